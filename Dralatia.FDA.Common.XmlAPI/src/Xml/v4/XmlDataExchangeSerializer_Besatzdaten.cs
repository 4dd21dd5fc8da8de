/*
 * Converts Besatzdaten entities to and from Besatzdaten XML elements, with the same attribute
 * names in DeserializeBesatzdaten and SerializeBesatzdaten. IdRevier, Datum, ArtCode, Laenge,
 * Anzahl and Timestamp are read and written on every element. Gewicht, Biomasse and Herkunft are
 * optional in both directions. A parsed entity is attached to the provider before being returned.
 */
using System;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v4
{
    internal partial class XmlDataExchangeSerializer
    {


        private Besatzdaten DeserializeBesatzdaten (XmlElement xmlElement, IBlobReader blobReader)
        {
            var entity = new Besatzdaten();

            entity.IdRevier = (int)ConvertTo(xmlElement.GetAttribute("IdRevier"), typeof(int));

            // Datum passes through ConvertTo as DateTime here and through ConvertToString on
            // export, so the text one produces must be readable by the other.
            entity.Datum = (DateTime)ConvertTo(xmlElement.GetAttribute("Datum"), typeof(DateTime));

            entity.ArtCode = (string)ConvertTo(xmlElement.GetAttribute("ArtCode"), typeof(string));

            // Laenge is required here and typed float, unlike the optional double Laenge of
            // Beifang. Changing one does not affect the other.
            entity.Laenge = (float)ConvertTo(xmlElement.GetAttribute("Laenge"), typeof(float));

            entity.Anzahl = (short)ConvertTo(xmlElement.GetAttribute("Anzahl"), typeof(short));

            // An absent Gewicht, Biomasse or Herkunft attribute leaves that property at its
            // initial value.
            if (xmlElement.HasAttribute("Gewicht"))
            {
                entity.Gewicht = (float)ConvertTo(xmlElement.GetAttribute("Gewicht"), typeof(float));

            }
            if (xmlElement.HasAttribute("Biomasse"))
            {
                entity.Biomasse = (float)ConvertTo(xmlElement.GetAttribute("Biomasse"), typeof(float));

            }
            if (xmlElement.HasAttribute("Herkunft"))
            {
                entity.Herkunft = (string)ConvertTo(xmlElement.GetAttribute("Herkunft"), typeof(string));

            }
             entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));


            // Attachment happens after every attribute has been applied, so the provider receives
            // a fully populated entity.
            m_provider.AttachEntity(entity, false);

            return entity;
        }

        private void SerializeBesatzdaten (XmlDocument xmlDoc, XmlNode xmlNode, Besatzdaten entity, IBlobWriter blobWriter)
        {
            var result = xmlDoc.CreateElement ("Besatzdaten");

            result.SetAttribute ("IdRevier", ConvertToString(entity.IdRevier));

            result.SetAttribute ("Datum", ConvertToString(entity.Datum));

            result.SetAttribute ("ArtCode", ConvertToString(entity.ArtCode));

            result.SetAttribute ("Laenge", ConvertToString(entity.Laenge));

            result.SetAttribute ("Anzahl", ConvertToString(entity.Anzahl));

            // Each optional field is written only when set. This is what lets the HasAttribute
            // checks above keep it unset on import.
            if (entity.Gewicht.HasValue)
            {
                result.SetAttribute ("Gewicht", ConvertToString(entity.Gewicht));

            }
            if (entity.Biomasse.HasValue)
            {
                result.SetAttribute ("Biomasse", ConvertToString(entity.Biomasse));

            }
            if (entity.Herkunft != null)
            {
                result.SetAttribute ("Herkunft", ConvertToString(entity.Herkunft));

            }
            result.SetAttribute ("Timestamp", ConvertToString(entity.Timestamp));

            xmlNode.AppendChild (result);

        }
    }
}

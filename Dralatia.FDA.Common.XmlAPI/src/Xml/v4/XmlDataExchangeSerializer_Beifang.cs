/*
 * Converts Beifang records between entities and Beifang XML elements in both directions, using the
 * same attribute names on each side. Deserialization reads required attributes unconditionally and
 * optional ones only when present, then registers the new entity with the provider. Serialization
 * writes optional attributes only when they hold a value, so a round trip leaves unset fields
 * unset.
 */
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v4
{
    internal partial class XmlDataExchangeSerializer
    {


        private Beifang DeserializeBeifang (XmlElement xmlElement, IBlobReader blobReader)
        {
            var entity = new Beifang();

            // GetAttribute yields an empty string, not null, for a missing attribute. These
            // required fields are therefore always passed to ConvertTo, even when they are absent
            // from the element.
            entity.IdBeifang = (int)ConvertTo(xmlElement.GetAttribute("IdBeifang"), typeof(int));

            entity.IdBefischung = (int)ConvertTo(xmlElement.GetAttribute("IdBefischung"), typeof(int));

            entity.IdAufnahme = (int)ConvertTo(xmlElement.GetAttribute("IdAufnahme"), typeof(int));

            entity.ArtCode = (string)ConvertTo(xmlElement.GetAttribute("ArtCode"), typeof(string));

            entity.Anzahl = (short)ConvertTo(xmlElement.GetAttribute("Anzahl"), typeof(short));

            // Optional fields are assigned only when the attribute exists; otherwise the property
            // keeps the value the new Beifang starts with.
            if (xmlElement.HasAttribute("Laenge"))
            {
                entity.Laenge = (double)ConvertTo(xmlElement.GetAttribute("Laenge"), typeof(double));

            }
            if (xmlElement.HasAttribute("Gewicht"))
            {
                entity.Gewicht = (double)ConvertTo(xmlElement.GetAttribute("Gewicht"), typeof(double));

            }
            if (xmlElement.HasAttribute("IdGeschlecht"))
            {
                entity.IdGeschlecht = (string)ConvertTo(xmlElement.GetAttribute("IdGeschlecht"), typeof(string));

            }
            if (xmlElement.HasAttribute("Bemerkung"))
            {
                entity.Bemerkung = (string)ConvertTo(xmlElement.GetAttribute("Bemerkung"), typeof(string));

            }
             // Timestamp is read unconditionally, matching SerializeBeifang, which writes it on
             // every element.
             entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));


            // The entity is attached only after all of its attributes have been assigned.
            m_provider.AttachEntity(entity, false);

            return entity;
        }

        private void SerializeBeifang (XmlDocument xmlDoc, XmlNode xmlNode, Beifang entity, IBlobWriter blobWriter)
        {
            var result = xmlDoc.CreateElement ("Beifang");

            result.SetAttribute ("IdBeifang", ConvertToString(entity.IdBeifang));

            result.SetAttribute ("IdBefischung", ConvertToString(entity.IdBefischung));

            result.SetAttribute ("IdAufnahme", ConvertToString(entity.IdAufnahme));

            result.SetAttribute ("ArtCode", ConvertToString(entity.ArtCode));

            result.SetAttribute ("Anzahl", ConvertToString(entity.Anzahl));

            // Laenge and Gewicht are skipped when null, so DeserializeBeifang's HasAttribute
            // checks leave them unassigned on the way back in.
            if (entity.Laenge.HasValue)
            {
                result.SetAttribute ("Laenge", ConvertToString(entity.Laenge));

            }
            if (entity.Gewicht.HasValue)
            {
                result.SetAttribute ("Gewicht", ConvertToString(entity.Gewicht));

            }
            // IdGeschlecht and Bemerkung are reference-typed and use a null check. An empty string
            // still produces an attribute, which DeserializeBeifang then reads back.
            if (entity.IdGeschlecht != null)
            {
                result.SetAttribute ("IdGeschlecht", ConvertToString(entity.IdGeschlecht));

            }
            if (entity.Bemerkung != null)
            {
                result.SetAttribute ("Bemerkung", ConvertToString(entity.Bemerkung));

            }
            result.SetAttribute ("Timestamp", ConvertToString(entity.Timestamp));

            xmlNode.AppendChild (result);

        }
    }
}

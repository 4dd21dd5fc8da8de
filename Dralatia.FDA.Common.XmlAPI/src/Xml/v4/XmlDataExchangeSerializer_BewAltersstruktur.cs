/*
 * Converts BewAltersstruktur entities to and from BewAltersstruktur XML elements. IdAufnahme,
 * ArtCode and Timestamp appear on every element. Abundanz, Biomasse, Bewertung and Vorbewertung
 * are written only when they have a value and read only when the attribute is present.
 * Deserialized entities are attached to the provider before being returned.
 */
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v4
{
    internal partial class XmlDataExchangeSerializer
    {


        private BewAltersstruktur DeserializeBewAltersstruktur (XmlElement xmlElement, IBlobReader blobReader)
        {
            var entity = new BewAltersstruktur();

            // This record has no identifier attribute of its own; IdAufnahme and ArtCode are its
            // only required fields besides Timestamp.
            entity.IdAufnahme = (int)ConvertTo(xmlElement.GetAttribute("IdAufnahme"), typeof(int));

            entity.ArtCode = (string)ConvertTo(xmlElement.GetAttribute("ArtCode"), typeof(string));

            // Abundanz and Biomasse are read as float, and Bewertung and Vorbewertung as short. On
            // each line, the type passed to ConvertTo matches the cast.
            if (xmlElement.HasAttribute("Abundanz"))
            {
                entity.Abundanz = (float)ConvertTo(xmlElement.GetAttribute("Abundanz"), typeof(float));

            }
            if (xmlElement.HasAttribute("Biomasse"))
            {
                entity.Biomasse = (float)ConvertTo(xmlElement.GetAttribute("Biomasse"), typeof(float));

            }
            if (xmlElement.HasAttribute("Bewertung"))
            {
                entity.Bewertung = (short)ConvertTo(xmlElement.GetAttribute("Bewertung"), typeof(short));

            }
            if (xmlElement.HasAttribute("Vorbewertung"))
            {
                entity.Vorbewertung = (short)ConvertTo(xmlElement.GetAttribute("Vorbewertung"), typeof(short));

            }
             entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));


            // The entity is attached only after the optional fields have been applied or skipped.
            m_provider.AttachEntity(entity, false);

            return entity;
        }

        private void SerializeBewAltersstruktur (XmlDocument xmlDoc, XmlNode xmlNode, BewAltersstruktur entity, IBlobWriter blobWriter)
        {
            var result = xmlDoc.CreateElement ("BewAltersstruktur");

            result.SetAttribute ("IdAufnahme", ConvertToString(entity.IdAufnahme));

            result.SetAttribute ("ArtCode", ConvertToString(entity.ArtCode));

            // Skipping null values here means a null field on export becomes an absent attribute,
            // which the import side leaves unassigned.
            if (entity.Abundanz.HasValue)
            {
                result.SetAttribute ("Abundanz", ConvertToString(entity.Abundanz));

            }
            if (entity.Biomasse.HasValue)
            {
                result.SetAttribute ("Biomasse", ConvertToString(entity.Biomasse));

            }
            if (entity.Bewertung.HasValue)
            {
                result.SetAttribute ("Bewertung", ConvertToString(entity.Bewertung));

            }
            if (entity.Vorbewertung.HasValue)
            {
                result.SetAttribute ("Vorbewertung", ConvertToString(entity.Vorbewertung));

            }
            // Timestamp is written for every element and read back unconditionally by
            // DeserializeBewAltersstruktur.
            result.SetAttribute ("Timestamp", ConvertToString(entity.Timestamp));

            xmlNode.AppendChild (result);

        }
    }
}

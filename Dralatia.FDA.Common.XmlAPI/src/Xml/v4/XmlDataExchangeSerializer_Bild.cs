/*
 * Converts Bild entities to and from Bild XML elements, keeping the image bytes out of the XML. On
 * export, the bytes go to the blob writer under a freshly generated key, and only that key is
 * stored in the BildDatenKey attribute. On import, the key is read back and used to fetch the
 * bytes from the blob reader. Both sides address the blob by the same names, "Bild" and
 * "BildDaten", so these strings must stay identical. All fields except IdBild, the blob key and
 * Timestamp are optional attributes.
 */
using System;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v4
{
    internal partial class XmlDataExchangeSerializer
    {


        private Bild DeserializeBild (XmlElement xmlElement, IBlobReader blobReader)
        {
            var entity = new Bild();

            entity.IdBild = (int)ConvertTo(xmlElement.GetAttribute("IdBild"), typeof(int));

            // Every field after IdBild, up to the blob key, is optional and is assigned only when
            // its attribute is present.
            if (xmlElement.HasAttribute("Pfad"))
            {
                entity.Pfad = (string)ConvertTo(xmlElement.GetAttribute("Pfad"), typeof(string));

            }
            if (xmlElement.HasAttribute("PfadThumb"))
            {
                entity.PfadThumb = (string)ConvertTo(xmlElement.GetAttribute("PfadThumb"), typeof(string));

            }
            if (xmlElement.HasAttribute("IdKategorie"))
            {
                entity.IdKategorie = (short)ConvertTo(xmlElement.GetAttribute("IdKategorie"), typeof(short));

            }
            if (xmlElement.HasAttribute("Eigentuemer"))
            {
                entity.Eigentuemer = (string)ConvertTo(xmlElement.GetAttribute("Eigentuemer"), typeof(string));

            }
            if (xmlElement.HasAttribute("Datum"))
            {
                entity.Datum = (DateTime)ConvertTo(xmlElement.GetAttribute("Datum"), typeof(DateTime));

            }
            if (xmlElement.HasAttribute("Beschreibung"))
            {
                entity.Beschreibung = (string)ConvertTo(xmlElement.GetAttribute("Beschreibung"), typeof(string));

            }
            if (xmlElement.HasAttribute("Hoehe"))
            {
                entity.Hoehe = (short)ConvertTo(xmlElement.GetAttribute("Hoehe"), typeof(short));

            }
            if (xmlElement.HasAttribute("Breite"))
            {
                entity.Breite = (short)ConvertTo(xmlElement.GetAttribute("Breite"), typeof(short));

            }
            if (xmlElement.HasAttribute("Groesse"))
            {
                entity.Groesse = (int)ConvertTo(xmlElement.GetAttribute("Groesse"), typeof(int));

            }
            // The blob lookup uses the key stored by SerializeBild. A missing BildDatenKey
            // attribute reaches ConvertTo as an empty string, because GetAttribute returns empty
            // for absent attributes.
            entity.BildDaten = blobReader.GetBlob("Bild", "BildDaten", (string)ConvertTo(xmlElement.GetAttribute("BildDatenKey"), typeof(string)));
             entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));


            // The entity is attached after its attributes and image data have all been assigned.
            m_provider.AttachEntity(entity, false);

            return entity;
        }

        private void SerializeBild (XmlDocument xmlDoc, XmlNode xmlNode, Bild entity, IBlobWriter blobWriter)
        {
            var result = xmlDoc.CreateElement ("Bild");

            result.SetAttribute ("IdBild", ConvertToString(entity.IdBild));

            // Pfad, PfadThumb, Eigentuemer and Beschreibung use a null check, while the numeric
            // and date fields use HasValue.
            if (entity.Pfad != null)
            {
                result.SetAttribute ("Pfad", ConvertToString(entity.Pfad));

            }
            if (entity.PfadThumb != null)
            {
                result.SetAttribute ("PfadThumb", ConvertToString(entity.PfadThumb));

            }
            if (entity.IdKategorie.HasValue)
            {
                result.SetAttribute ("IdKategorie", ConvertToString(entity.IdKategorie));

            }
            if (entity.Eigentuemer != null)
            {
                result.SetAttribute ("Eigentuemer", ConvertToString(entity.Eigentuemer));

            }
            if (entity.Datum.HasValue)
            {
                result.SetAttribute ("Datum", ConvertToString(entity.Datum));

            }
            if (entity.Beschreibung != null)
            {
                result.SetAttribute ("Beschreibung", ConvertToString(entity.Beschreibung));

            }
            if (entity.Hoehe.HasValue)
            {
                result.SetAttribute ("Hoehe", ConvertToString(entity.Hoehe));

            }
            if (entity.Breite.HasValue)
            {
                result.SetAttribute ("Breite", ConvertToString(entity.Breite));

            }
            if (entity.Groesse.HasValue)
            {
                result.SetAttribute ("Groesse", ConvertToString(entity.Groesse));

            }

            // A new GUID string is generated on every call. Serializing the same Bild twice
            // therefore stores its bytes twice under two different keys.
            var blobKeyBildDaten = System.Guid.NewGuid().ToString();

            // The bytes are written with the content type "image/jpeg" for every Bild. The blob
            // write happens before the key attribute is set, so the attribute only names a key
            // already handed to the writer.
            blobWriter.SetBlob("Bild", "BildDaten", blobKeyBildDaten, entity.BildDaten, "image/jpeg");

            // The key is stored as a plain string without ConvertToString, and DeserializeBild
            // reads it back as a string.
            result.SetAttribute ("BildDatenKey", blobKeyBildDaten);

            result.SetAttribute ("Timestamp", ConvertToString(entity.Timestamp));

            xmlNode.AppendChild (result);

        }
    }
}

/*
 * Writes one Befischung entity into the XML export as a Befischung element under a given parent
 * node. Its scalar fields become attributes, and its related records become nested child elements.
 * Fields written without a check appear on every element, while nullable and text fields appear
 * only when they hold a value, so an absent attribute marks an unset field. The three details
 * objects each get a wrapper element filled by the matching Serialize method, and the Durchgang
 * and Beifang collections each get a set element with one child per item. The blob writer is
 * passed unchanged to every nested serializer.
 */
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v4
{
    internal partial class XmlDataExchangeSerializer
    {


        private void SerializeBefischung (XmlDocument xmlDoc, XmlNode xmlNode, Befischung entity, IBlobWriter blobWriter)
        {
            // The element is created through xmlDoc because XmlDocument only accepts children
            // created by the same document.
            var result = xmlDoc.CreateElement ("Befischung");

            // The identifier, method and pass-count attributes are written without a presence
            // check, so they appear on every Befischung element.
            result.SetAttribute ("IdBefischung", ConvertToString(entity.IdBefischung));

            result.SetAttribute ("IdHabitattyp", ConvertToString(entity.IdHabitattyp));

            result.SetAttribute ("IdAufnahme", ConvertToString(entity.IdAufnahme));

            result.SetAttribute ("IdMethode", ConvertToString(entity.IdMethode));

            result.SetAttribute ("Durchgaenge", ConvertToString(entity.Durchgaenge));

            // Each nullable numeric field is emitted only when HasValue is true. For example, a
            // Befischung with StrLaenge null and StrBreite 4.5 gets a StrBreite attribute but no
            // StrLaenge attribute.
            if (entity.Streifen.HasValue)
            {
                result.SetAttribute ("Streifen", ConvertToString(entity.Streifen));

            }
            if (entity.StrLaenge.HasValue)
            {
                result.SetAttribute ("StrLaenge", ConvertToString(entity.StrLaenge));

            }
            if (entity.StrBreite.HasValue)
            {
                result.SetAttribute ("StrBreite", ConvertToString(entity.StrBreite));

            }
            if (entity.StrBenetzteBreite.HasValue)
            {
                result.SetAttribute ("StrBenetzteBreite", ConvertToString(entity.StrBenetzteBreite));

            }
            if (entity.StrAbstandUfer.HasValue)
            {
                result.SetAttribute ("StrAbstandUfer", ConvertToString(entity.StrAbstandUfer));

            }
            result.SetAttribute ("Berechnet", ConvertToString(entity.Berechnet));

            result.SetAttribute ("FangNull", ConvertToString(entity.FangNull));

            result.SetAttribute ("Nachtbefischung", ConvertToString(entity.Nachtbefischung));

            if (entity.Diversitaet.HasValue)
            {
                result.SetAttribute ("Diversitaet", ConvertToString(entity.Diversitaet));

            }
            if (entity.Aequitaet.HasValue)
            {
                result.SetAttribute ("Aequitaet", ConvertToString(entity.Aequitaet));

            }
            if (entity.UnitEffort.HasValue)
            {
                result.SetAttribute ("UnitEffort", ConvertToString(entity.UnitEffort));

            }
            if (entity.IdStrukturguete.HasValue)
            {
                result.SetAttribute ("IdStrukturguete", ConvertToString(entity.IdStrukturguete));

            }
            if (entity.HabitatKolk.HasValue)
            {
                result.SetAttribute ("HabitatKolk", ConvertToString(entity.HabitatKolk));

            }
            if (entity.HabitatFurt.HasValue)
            {
                result.SetAttribute ("HabitatFurt", ConvertToString(entity.HabitatFurt));

            }
            if (entity.HabitatRinner.HasValue)
            {
                result.SetAttribute ("HabitatRinner", ConvertToString(entity.HabitatRinner));

            }
            // Text fields use a null check instead of HasValue. An empty string is not null, so it
            // is still written as an attribute.
            if (entity.Bemerkung != null)
            {
                result.SetAttribute ("Bemerkung", ConvertToString(entity.Bemerkung));

            }
            result.SetAttribute ("FDkontrolliert", ConvertToString(entity.FDkontrolliert));

            if (entity.FDFehler != null)
            {
                result.SetAttribute ("FDFehler", ConvertToString(entity.FDFehler));

            }
            result.SetAttribute ("Timestamp", ConvertToString(entity.Timestamp));

            // The element is attached to the parent before its children are built. The blocks
            // below append to it in order, so the document order of the children follows the order
            // of those blocks.
            xmlNode.AppendChild (result);

            // Each details object yields at most one wrapper element. The wrapper is appended
            // first and then passed as the parent node to the matching Serialize method.
            if (entity.AndereMethodenDetails != null)
            {
                var aggregationNode = xmlDoc.CreateElement ("AndereMethodenDetails");

                result.AppendChild (aggregationNode);

                SerializeAndereMethodenDetails (xmlDoc, aggregationNode, entity.AndereMethodenDetails, blobWriter);
            }

            if (entity.EBefischungDetails != null)
            {
                var aggregationNode = xmlDoc.CreateElement ("EBefischungDetails");

                result.AppendChild (aggregationNode);

                SerializeEBefischungDetails (xmlDoc, aggregationNode, entity.EBefischungDetails, blobWriter);
            }

            if (entity.NetzBefischungDetails != null)
            {
                var aggregationNode = xmlDoc.CreateElement ("NetzBefischungDetails");

                result.AppendChild (aggregationNode);

                SerializeNetzBefischungDetails (xmlDoc, aggregationNode, entity.NetzBefischungDetails, blobWriter);
            }


            // The collections are read without a null check, so DurchgangSet and BeifaengSet must
            // be non-null. An empty collection produces no set element at all.
            if (entity.DurchgangSet.Count > 0)
            {
                var setNode = xmlDoc.CreateElement("DurchgangSet");

                result.AppendChild(setNode);

                // SerializeDurchgang appends one Durchgang element per item to setNode and nests
                // that item's FischSet under it.
                foreach (Durchgang set in entity.DurchgangSet)
                {
                    SerializeDurchgang(xmlDoc, setNode, set, blobWriter);
                }
            }

            if (entity.BeifaengSet.Count > 0)
            {
                var setNode = xmlDoc.CreateElement("BeifaengSet");

                result.AppendChild(setNode);

                // Each Beifang becomes one Beifang element under setNode, in the collection's
                // enumeration order.
                foreach (Beifang set in entity.BeifaengSet)
                {
                    SerializeBeifang(xmlDoc, setNode, set, blobWriter);
                }
            }

        }
    }
}

/*
 * Converts a group of lookup and catalogue entities to and from XML elements, with one Deserialize
 * and one Serialize method per type. Each Deserialize method builds a new entity from the
 * element's attributes through ConvertTo. It reads required attributes unconditionally and
 * optional ones only when HasAttribute reports them, and it parks any child nodes in
 * m_associcationList so associations can be resolved in a later pass such as
 * DeserializeLeitbildKatalogAssociations. Each Serialize method mirrors this: it writes required
 * attributes always, writes optional ones only when set, and appends the element under
 * xmlDoc.LastChild. Associations travel as named wrapper elements nested inside the entity's
 * element.
 */
using System;
using System.Collections.Generic;
using Dralatia.FDA.Common.ObjectModel;
using System.Xml;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v4
{
    internal partial class XmlDataPoolSerializer
    {

        #region Generated methods

        /// <summary>
        /// Builds a KoppeHistorischLookup from its element, with a string Code. The element's name
        /// is not checked here, so choosing this method for the right element is up to the caller.
        /// When Text_UBA or TextEN is absent, that property is not assigned and keeps whatever the
        /// new entity starts with.
        /// </summary>
        private KoppeHistorischLookup DeserializeKoppeHistorischLookup(XmlElement xmlElement)
        {
            var entity = new KoppeHistorischLookup();

            // GetAttribute returns an empty string for a missing attribute, so Code and TextDE
            // reach ConvertTo even when the element lacks them. What comes back in that case is
            // decided by ConvertTo.
            entity.Code = (string) ConvertTo(xmlElement.GetAttribute("Code"), typeof (string));
            entity.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (string));
            // Text_UBA appears only on this lookup among the types here. Like TextEN, it is read
            // only when present, which keeps a missing attribute apart from an empty one.
            if (xmlElement.HasAttribute("Text_UBA")) entity.Text_UBA = (string) ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof (string));
            if (xmlElement.HasAttribute("TextEN")) entity.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (string));

            // Any child node counts, including text or whitespace nodes if the document keeps
            // them. An element with no children is never registered by this method, so its entity
            // gets no association pass from here.
            if (xmlElement.ChildNodes.Count > 0)
            {
                // ChildNodes is a live list rather than a snapshot, so changes made to the element
                // after this point show up when the association pass reads it.
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        /// <summary>
        /// Writes a KoppeHistorischLookup as an element named after the type. Optional attributes
        /// are written only when non-null and read back only when present, so a round trip through
        /// DeserializeKoppeHistorischLookup restores the same set of assigned fields.
        /// </summary>
        private void SerializeKoppeHistorischLookup(XmlDocument xmlDoc, KoppeHistorischLookup entity)
        {
            var xmlElement = xmlDoc.CreateElement("KoppeHistorischLookup");

            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            // Skipping null optional values produces an absent attribute, not an empty one.
            // Writing an empty string instead would make HasAttribute true on reading, and the
            // property would receive ConvertTo's result for an empty string instead of staying
            // unassigned.
            if (entity.Text_UBA != null) xmlElement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
            if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));

            // LastChild is the document's last top-level node, normally the root element, so each
            // serialized entity is appended beneath it. The document must already have such a
            // node; otherwise LastChild is null and the call throws.
            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        private KruemmungserosionLookup DeserializeKruemmungserosionLookup(XmlElement xmlElement)
        {
            var entity = new KruemmungserosionLookup();

            // Code is a byte for this type, so codes run from 0 to 255. The (byte) cast unboxes
            // the object ConvertTo returns and succeeds only if that object is a boxed byte;
            // anything else throws InvalidCastException.
            entity.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
            entity.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (string));
            if (xmlElement.HasAttribute("TextEN")) entity.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (string));

            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        private void SerializeKruemmungserosionLookup(XmlDocument xmlDoc, KruemmungserosionLookup entity)
        {
            var xmlElement = xmlDoc.CreateElement("KruemmungserosionLookup");

            // ConvertToString receives the byte itself. For the round trip to work, ConvertTo in
            // DeserializeKruemmungserosionLookup has to parse the text written here back into the
            // same byte.
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));

            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        /// <summary>
        /// Follows the byte-coded lookup pattern: a byte Code, a required TextDE, an optional
        /// TextEN, and child nodes deferred to the association pass.
        /// </summary>
        private LaichgildeFIALookup DeserializeLaichgildeFIALookup(XmlElement xmlElement)
        {
            var entity = new LaichgildeFIALookup();

            entity.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
            entity.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (string));
            if (xmlElement.HasAttribute("TextEN")) entity.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (string));

            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        private void SerializeLaichgildeFIALookup(XmlDocument xmlDoc, LaichgildeFIALookup entity)
        {
            // The element name is the literal type name. Neither this method nor
            // DeserializeLaichgildeFIALookup maps or checks the name, so whatever dispatches
            // elements has to match it exactly.
            var xmlElement = xmlDoc.CreateElement("LaichgildeFIALookup");

            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));

            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        private LaichgildeLookup DeserializeLaichgildeLookup(XmlElement xmlElement)
        {
            var entity = new LaichgildeLookup();

            entity.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
            entity.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (string));
            if (xmlElement.HasAttribute("TextEN")) entity.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (string));

            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        private void SerializeLaichgildeLookup(XmlDocument xmlDoc, LaichgildeLookup entity)
        {
            var xmlElement = xmlDoc.CreateElement("LaichgildeLookup");

            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));

            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        /// <summary>
        /// LeitbildArt has no optional attributes: IdLeitbildkatalog, ArtCode, IdStatus and
        /// Timestamp are all read unconditionally. An element missing any of them hands an empty
        /// string to ConvertTo for that field.
        /// </summary>
        private LeitbildArt DeserializeLeitbildArt(XmlElement xmlElement)
        {
            var entity = new LeitbildArt();

            entity.IdLeitbildkatalog = (int) ConvertTo(xmlElement.GetAttribute("IdLeitbildkatalog"), typeof (int));
            entity.ArtCode = (string) ConvertTo(xmlElement.GetAttribute("ArtCode"), typeof (string));
            entity.IdStatus = (string) ConvertTo(xmlElement.GetAttribute("IdStatus"), typeof (string));
            // Timestamp comes back as a byte array. ConvertTo decides how the attribute text maps
            // to bytes, and SerializeLeitbildArt writes it through the matching ConvertToString
            // overload.
            entity.Timestamp = (byte[]) ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof (byte[]));

            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        private void SerializeLeitbildArt(XmlDocument xmlDoc, LeitbildArt entity)
        {
            var xmlElement = xmlDoc.CreateElement("LeitbildArt");

            xmlElement.SetAttribute("IdLeitbildkatalog", ConvertToString(entity.IdLeitbildkatalog));
            xmlElement.SetAttribute("ArtCode", ConvertToString(entity.ArtCode));
            xmlElement.SetAttribute("IdStatus", ConvertToString(entity.IdStatus));
            xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));

            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        /// <summary>
        /// Reads a LeitbildKatalog, where every column except IdLeitbildkatalog and Timestamp is
        /// optional. For example, an element carrying only IdLeitbildkatalog, IdGewaesser and
        /// Timestamp assigns those three and leaves IdFischregion, FlussKmVon, FlussKmBis, Datum,
        /// Adaptiert and the rest unassigned.
        /// </summary>
        private LeitbildKatalog DeserializeLeitbildKatalog(XmlElement xmlElement)
        {
            var entity = new LeitbildKatalog();

            entity.IdLeitbildkatalog = (int) ConvertTo(xmlElement.GetAttribute("IdLeitbildkatalog"), typeof (int));
            if (xmlElement.HasAttribute("IdFischregion")) entity.IdFischregion = (byte) ConvertTo(xmlElement.GetAttribute("IdFischregion"), typeof (byte));
            if (xmlElement.HasAttribute("IdFischbioregion")) entity.IdFischbioregion = (string) ConvertTo(xmlElement.GetAttribute("IdFischbioregion"), typeof (string));
            if (xmlElement.HasAttribute("IdGewaesser")) entity.IdGewaesser = (int) ConvertTo(xmlElement.GetAttribute("IdGewaesser"), typeof (int));
            if (xmlElement.HasAttribute("Abschnitt")) entity.Abschnitt = (string) ConvertTo(xmlElement.GetAttribute("Abschnitt"), typeof (string));
            if (xmlElement.HasAttribute("FlussKmVon")) entity.FlussKmVon = (float) ConvertTo(xmlElement.GetAttribute("FlussKmVon"), typeof (float));
            if (xmlElement.HasAttribute("FlussKmBis")) entity.FlussKmBis = (float) ConvertTo(xmlElement.GetAttribute("FlussKmBis"), typeof (float));
            if (xmlElement.HasAttribute("Beleg")) entity.Beleg = (string) ConvertTo(xmlElement.GetAttribute("Beleg"), typeof (string));
            // Datum and DatumAenderung rely on ConvertTo to parse the text form that
            // ConvertToString writes for a DateTime in SerializeLeitbildKatalog. The cast then
            // unboxes that DateTime into the nullable property.
            if (xmlElement.HasAttribute("Datum")) entity.Datum = (DateTime) ConvertTo(xmlElement.GetAttribute("Datum"), typeof (DateTime));
            if (xmlElement.HasAttribute("Adaptiert")) entity.Adaptiert = (bool) ConvertTo(xmlElement.GetAttribute("Adaptiert"), typeof (bool));
            if (xmlElement.HasAttribute("DatumAenderung")) entity.DatumAenderung = (DateTime) ConvertTo(xmlElement.GetAttribute("DatumAenderung"), typeof (DateTime));
            entity.Timestamp = (byte[]) ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof (byte[]));


            // The FliessGewaesser and LeitbildArtSet wrappers are not read here. The node list is
            // stored with the entity, and DeserializeLeitbildKatalogAssociations takes exactly
            // that entity-and-node-list pair.
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        /// <summary>
        /// Resolves the child wrappers that DeserializeLeitbildKatalog deferred. A FliessGewaesser
        /// wrapper yields one associated object from its first child, and a LeitbildArtSet wrapper
        /// yields one LeitbildArt per child element. Names are compared ordinally and
        /// case-insensitively, so leitbildartset also matches, and wrappers with any other name are
        /// skipped without error.
        /// </summary>
        private void DeserializeLeitbildKatalogAssociations(LeitbildKatalog entity, XmlNodeList xmlNodeList)
        {
            // The foreach casts every node to XmlElement, so the list must hold elements only. A
            // text, whitespace or comment node in it throws InvalidCastException.
            foreach (XmlElement childNode in xmlNodeList)
            {
                if (String.Compare(childNode.Name, "FliessGewaesser", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // Only FirstChild is read, matching SerializeLeitbildKatalog, which writes a
                    // single association inside this wrapper. A null result leaves the current
                    // FliessGewaesser value untouched.
                    var association = DeserializeAssociation<FliessGewaesser>(childNode.FirstChild);
                    if (association != null) entity.FliessGewaesser = association;
                }
                else if (String.Compare(childNode.Name, "LeitbildArtSet", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // Each child is resolved on its own and null results are dropped, so three
                    // children that all resolve add three entries. Entries are appended to the
                    // existing set, not swapped in for it.
                    foreach (XmlElement element in childNode.ChildNodes)
                    {
                        var association = DeserializeAssociation<LeitbildArt>(element);
                        if (association != null) entity.LeitbildArtSet.Add(association);
                    }
                    // The navigation property is marked loaded after the loop, even when the
                    // wrapper had no children. SerializeLeitbildKatalog omits the wrapper for an
                    // empty set, however, so such a catalogue never reaches this line.
                    entity.GetNavigationProperty("LeitbildArtSet").IsLoaded = true;
                }
            }
        }

        /// <summary>
        /// Writes the catalogue's attributes and attaches the element under xmlDoc.LastChild. It
        /// then nests the associations inside it as wrappers named FliessGewaesser and
        /// LeitbildArtSet, the same names DeserializeLeitbildKatalogAssociations matches on.
        /// </summary>
        private void SerializeLeitbildKatalog(XmlDocument xmlDoc, LeitbildKatalog entity)
        {
            var xmlElement = xmlDoc.CreateElement("LeitbildKatalog");

            xmlElement.SetAttribute("IdLeitbildkatalog", ConvertToString(entity.IdLeitbildkatalog));
            // Nullable columns are written through .Value only when HasValue is true.
            // ConvertToString therefore receives a plain byte, int, float, DateTime or bool, and a
            // null column produces no attribute at all.
            if (entity.IdFischregion.HasValue) xmlElement.SetAttribute("IdFischregion", ConvertToString(entity.IdFischregion.Value));
            if (entity.IdFischbioregion != null) xmlElement.SetAttribute("IdFischbioregion", ConvertToString(entity.IdFischbioregion));
            if (entity.IdGewaesser.HasValue) xmlElement.SetAttribute("IdGewaesser", ConvertToString(entity.IdGewaesser.Value));
            if (entity.Abschnitt != null) xmlElement.SetAttribute("Abschnitt", ConvertToString(entity.Abschnitt));
            if (entity.FlussKmVon.HasValue) xmlElement.SetAttribute("FlussKmVon", ConvertToString(entity.FlussKmVon.Value));
            if (entity.FlussKmBis.HasValue) xmlElement.SetAttribute("FlussKmBis", ConvertToString(entity.FlussKmBis.Value));
            if (entity.Beleg != null) xmlElement.SetAttribute("Beleg", ConvertToString(entity.Beleg));
            if (entity.Datum.HasValue) xmlElement.SetAttribute("Datum", ConvertToString(entity.Datum.Value));
            if (entity.Adaptiert.HasValue) xmlElement.SetAttribute("Adaptiert", ConvertToString(entity.Adaptiert.Value));
            if (entity.DatumAenderung.HasValue) xmlElement.SetAttribute("DatumAenderung", ConvertToString(entity.DatumAenderung.Value));
            xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));

            // The element is attached before its wrappers are built. The wrappers are appended to
            // xmlElement itself, so they stay nested under this catalogue rather than beside it.
            xmlDoc.LastChild.AppendChild(xmlElement);

            if (entity.FliessGewaesser != null)
            {
                var child = xmlDoc.CreateElement("FliessGewaesser");
                xmlElement.AppendChild(child);

                SerializeAssociation(xmlDoc, child, entity.FliessGewaesser);
            }
            // An empty LeitbildArtSet writes no wrapper. If FliessGewaesser is also null, the
            // element has no children at all, and on reading DeserializeLeitbildKatalog does not
            // register it for the association pass.
            if (entity.LeitbildArtSet.Count > 0)
            {
                var child = xmlDoc.CreateElement("LeitbildArtSet");
                xmlElement.AppendChild(child);

                foreach (var association in entity.LeitbildArtSet)
                {
                    SerializeAssociation(xmlDoc, child, association);
                }
            }
        }

        private LeitbildStatusLookup DeserializeLeitbildStatusLookup(XmlElement xmlElement)
        {
            var entity = new LeitbildStatusLookup();

            entity.Code = (string) ConvertTo(xmlElement.GetAttribute("Code"), typeof (string));
            entity.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (string));
            // TextEN is the only optional attribute of this lookup. TextDE is always written by
            // SerializeLeitbildStatusLookup and always read back here.
            if (xmlElement.HasAttribute("TextEN")) entity.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (string));

            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        private void SerializeLeitbildStatusLookup(XmlDocument xmlDoc, LeitbildStatusLookup entity)
        {
            var xmlElement = xmlDoc.CreateElement("LeitbildStatusLookup");

            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));

            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        private LinienfuehrungLookup DeserializeLinienfuehrungLookup(XmlElement xmlElement)
        {
            var entity = new LinienfuehrungLookup();

            // Linienfuehrung codes are strings, so the cast is a reference conversion. It accepts
            // any string or null that ConvertTo returns, and no unboxing can fail.
            entity.Code = (string) ConvertTo(xmlElement.GetAttribute("Code"), typeof (string));
            entity.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (string));
            if (xmlElement.HasAttribute("TextEN")) entity.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (string));

            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        private void SerializeLinienfuehrungLookup(XmlDocument xmlDoc, LinienfuehrungLookup entity)
        {
            var xmlElement = xmlDoc.CreateElement("LinienfuehrungLookup");

            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));

            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        private MengeVorhandenLookup DeserializeMengeVorhandenLookup(XmlElement xmlElement)
        {
            var entity = new MengeVorhandenLookup();

            entity.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
            entity.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (string));
            if (xmlElement.HasAttribute("TextEN")) entity.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (string));

            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        private void SerializeMengeVorhandenLookup(XmlDocument xmlDoc, MengeVorhandenLookup entity)
        {
            var xmlElement = xmlDoc.CreateElement("MengeVorhandenLookup");

            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));

            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        private MessStelleLookup DeserializeMessStelleLookup(XmlElement xmlElement)
        {
            var entity = new MessStelleLookup();

            entity.Code = (string) ConvertTo(xmlElement.GetAttribute("Code"), typeof (string));
            entity.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (string));
            if (xmlElement.HasAttribute("TextEN")) entity.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (string));

            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        private void SerializeMessStelleLookup(XmlDocument xmlDoc, MessStelleLookup entity)
        {
            var xmlElement = xmlDoc.CreateElement("MessStelleLookup");

            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));

            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        private MethodeLookup DeserializeMethodeLookup(XmlElement xmlElement)
        {
            var entity = new MethodeLookup();

            entity.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
            entity.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (string));
            if (xmlElement.HasAttribute("TextEN")) entity.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (string));

            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        private void SerializeMethodeLookup(XmlDocument xmlDoc, MethodeLookup entity)
        {
            var xmlElement = xmlDoc.CreateElement("MethodeLookup");

            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));

            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        private MorphologieRestwLookup DeserializeMorphologieRestwLookup(XmlElement xmlElement)
        {
            var entity = new MorphologieRestwLookup();

            entity.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
            entity.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (string));
            if (xmlElement.HasAttribute("TextEN")) entity.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (string));

            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        private void SerializeMorphologieRestwLookup(XmlDocument xmlDoc, MorphologieRestwLookup entity)
        {
            var xmlElement = xmlDoc.CreateElement("MorphologieRestwLookup");

            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));

            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        private NahrungsgildeLookup DeserializeNahrungsgildeLookup(XmlElement xmlElement)
        {
            var entity = new NahrungsgildeLookup();

            entity.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
            entity.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (string));
            if (xmlElement.HasAttribute("TextEN")) entity.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (string));

            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        private void SerializeNahrungsgildeLookup(XmlDocument xmlDoc, NahrungsgildeLookup entity)
        {
            var xmlElement = xmlDoc.CreateElement("NahrungsgildeLookup");

            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));

            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        private NetzTypLookup DeserializeNetzTypLookup(XmlElement xmlElement)
        {
            var entity = new NetzTypLookup();

            entity.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
            entity.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (string));
            if (xmlElement.HasAttribute("TextEN")) entity.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (string));

            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        private void SerializeNetzTypLookup(XmlDocument xmlDoc, NetzTypLookup entity)
        {
            var xmlElement = xmlDoc.CreateElement("NetzTypLookup");

            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));

            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        private OekoRegionLookup DeserializeOekoRegionLookup(XmlElement xmlElement)
        {
            var entity = new OekoRegionLookup();

            entity.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
            entity.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (string));
            if (xmlElement.HasAttribute("TextEN")) entity.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (string));

            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        private void SerializeOekoRegionLookup(XmlDocument xmlDoc, OekoRegionLookup entity)
        {
            var xmlElement = xmlDoc.CreateElement("OekoRegionLookup");

            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));

            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        private PegelFlusspositionLookup DeserializePegelFlusspositionLookup(XmlElement xmlElement)
        {
            var entity = new PegelFlusspositionLookup();

            entity.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
            entity.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (string));
            if (xmlElement.HasAttribute("TextEN")) entity.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (string));

            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        private void SerializePegelFlusspositionLookup(XmlDocument xmlDoc, PegelFlusspositionLookup entity)
        {
            var xmlElement = xmlDoc.CreateElement("PegelFlusspositionLookup");

            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));

            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        /// <summary>
        /// Reads PegelTypLookup like the other string-coded lookups. Nothing here checks
        /// xmlElement.Name, so the caller decides which elements come to this method.
        /// </summary>
        private PegelTypLookup DeserializePegelTypLookup(XmlElement xmlElement)
        {
            var entity = new PegelTypLookup();

            // Unlike the byte-coded lookups, this Code is a string. An absent Code therefore
            // yields ConvertTo's result for an empty string instead of an unboxing failure.
            entity.Code = (string) ConvertTo(xmlElement.GetAttribute("Code"), typeof (string));
            entity.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (string));
            if (xmlElement.HasAttribute("TextEN")) entity.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (string));

            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        #endregion
    }
}

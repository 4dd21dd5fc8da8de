/*
 * Converts lookup and species entities to and from XML elements, with one Deserialize/Serialize
 * pair per entity type, each mapping entity properties onto attributes of an element named after
 * the type. Deserialize methods read required attributes every time and optional ones only when
 * present. They never read child nodes: an element that has children is queued with its ChildNodes
 * in the shared m_associcationList. ApplyAssociations later walks that queue and passes the
 * entries whose key is exactly a FliessGewaesser, LeitbildKatalog, StreckeDetail or StreckeInfo to
 * a handler for that type. Serialize methods build elements that have attributes only and append
 * them under the document's last top-level node, writing an optional attribute only when its value
 * is not null.
 */
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;
using System.Collections.Generic;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v2
{
    internal partial class XmlDataPoolSerializer
    {

        /// <summary>
        /// Second pass over the child-node lists queued during deserialization. It sees only
        /// entries added by Deserialize calls made before it runs, so call it after all elements
        /// have been read. The checks compare exact runtime types, so a subclass of one of the four
        /// types matches none of them, and entries keyed by any other type are passed over here.
        /// The if blocks are not chained with else, but an object has one runtime type, so at most
        /// one handler runs per entry.
        /// </summary>
        private void ApplyAssociations()
        {
            // Each pair holds the entity built from an element and that element's ChildNodes.
            // ChildNodes is a live XmlNodeList, so nodes added to or removed from the element
            // after it was queued show up here.
            foreach (KeyValuePair<EntityBase, XmlNodeList> associationPair in m_associcationList)
            {
                if (associationPair.Key.GetType() == typeof(FliessGewaesser))
                {
                    // The as cast cannot give null here, because the exact-type check above has
                    // already matched; the same holds for the three branches below.
                    DeserializeFliessGewaesserAssociations(associationPair.Key as FliessGewaesser, associationPair.Value);
                }
                if (associationPair.Key.GetType() == typeof(LeitbildKatalog))
                {
                    DeserializeLeitbildKatalogAssociations(associationPair.Key as LeitbildKatalog, associationPair.Value);
                }
                if (associationPair.Key.GetType() == typeof(StreckeDetail))
                {
                    DeserializeStreckeDetailAssociations(associationPair.Key as StreckeDetail, associationPair.Value);
                }
                if (associationPair.Key.GetType() == typeof(StreckeInfo))
                {
                    DeserializeStreckeInfoAssociations(associationPair.Key as StreckeInfo, associationPair.Value);
                }
            }
        }


        /// <summary>
        /// Builds an AbflussregimeLookup from an element's attributes. Code and TextDE are read
        /// whether or not they exist: XmlElement.GetAttribute returns an empty string for a missing
        /// attribute, and ConvertTo receives that empty string. Text_UBA and TextEN are set only
        /// when the attribute exists, so an absent one leaves the property at its constructed
        /// value.
        /// </summary>
        private AbflussregimeLookup DeserializeAbflussregimeLookup(XmlElement xmlElement)
        {
            var newAbflussregimeLookup = new AbflussregimeLookup();
            // The (byte) cast unboxes the object returned by ConvertTo, so ConvertTo must return a
            // boxed byte for typeof(byte). A boxed int would throw InvalidCastException, even for
            // a small value such as 7.
            newAbflussregimeLookup.Code = (byte) (ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte)));
            newAbflussregimeLookup.TextDE = (string) (ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string)));
            // HasAttribute tells a missing attribute apart from one set to the empty string. An
            // attribute written as Text_UBA="" is still passed to ConvertTo.
            if (xmlElement.HasAttribute("Text_UBA")) newAbflussregimeLookup.Text_UBA = (string) (ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(string)));
            if (xmlElement.HasAttribute("TextEN")) newAbflussregimeLookup.TextEN = (string) (ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string)));
            // Any child node counts, including text and comment nodes. The children are not read
            // here; they are queued with the new entity for ApplyAssociations.
            if (xmlElement.ChildNodes.Count != 0)
            {
                // The key is this exact entity instance, so it is the object a handler in
                // ApplyAssociations receives, not a copy.
                m_associcationList.Add(newAbflussregimeLookup, xmlElement.ChildNodes);
            }
            return newAbflussregimeLookup;
        }
        /// <summary>
        /// Writes the entity as an AbflussregimeLookup element with attributes and no child nodes,
        /// so DeserializeAbflussregimeLookup reading this element back queues nothing.
        /// </summary>
        private void SerializeAbflussregimeLookup(XmlDocument xmlDoc, AbflussregimeLookup entity)
        {
            // CreateElement only creates an element owned by xmlDoc; it is not in the tree until
            // the AppendChild call at the end.
            XmlElement xmlElement = xmlDoc.CreateElement("AbflussregimeLookup");
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            // Null optional values are left out rather than written.
            // DeserializeAbflussregimeLookup's HasAttribute check then finds them absent and
            // leaves the properties unset again. Code and TextDE are written every time.
            if (entity.Text_UBA != null) xmlElement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
            if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            // Precondition: xmlDoc must already have a top-level node to act as the container.
            // LastChild is null on an empty document, and this call then throws
            // NullReferenceException. The element goes after any siblings already there, so the
            // output follows the order of the calls.
            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        /// <summary>
        /// Byte-coded lookup in which TextEN is the only optional attribute; no Text_UBA is read
        /// for this type.
        /// </summary>
        private AbwasserArtLookup DeserializeAbwasserArtLookup(XmlElement xmlElement)
        {
            var newAbwasserArtLookup = new AbwasserArtLookup();
            newAbwasserArtLookup.Code = (byte) (ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte)));
            newAbwasserArtLookup.TextDE = (string) (ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string)));
            if (xmlElement.HasAttribute("TextEN")) newAbwasserArtLookup.TextEN = (string) (ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string)));
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(newAbwasserArtLookup, xmlElement.ChildNodes);
            }
            return newAbwasserArtLookup;
        }
        /// <summary>
        /// Counterpart of DeserializeAbwasserArtLookup: Code and TextDE are written every time, and
        /// TextEN only when it is not null.
        /// </summary>
        private void SerializeAbwasserArtLookup(XmlDocument xmlDoc, AbwasserArtLookup entity)
        {
            XmlElement xmlElement = xmlDoc.CreateElement("AbwasserArtLookup");
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        /// <summary>
        /// Here Code is a string, so ConvertTo is asked for typeof(string) and the result goes
        /// through a reference cast rather than an unbox. A missing Code attribute still reaches
        /// ConvertTo as an empty string from GetAttribute, not as null.
        /// </summary>
        private AktBelastungscharakterLookup DeserializeAktBelastungscharakterLookup(XmlElement xmlElement)
        {
            var newAktBelastungscharakterLookup = new AktBelastungscharakterLookup();
            newAktBelastungscharakterLookup.Code = (string) (ConvertTo(xmlElement.GetAttribute("Code"), typeof(string)));
            newAktBelastungscharakterLookup.TextDE = (string) (ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string)));
            if (xmlElement.HasAttribute("Text_UBA")) newAktBelastungscharakterLookup.Text_UBA = (string) (ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(string)));
            if (xmlElement.HasAttribute("TextEN")) newAktBelastungscharakterLookup.TextEN = (string) (ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string)));
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(newAktBelastungscharakterLookup, xmlElement.ChildNodes);
            }
            return newAktBelastungscharakterLookup;
        }
        /// <summary>
        /// Same attributes and null checks as SerializeAbflussregimeLookup, with Code written from
        /// a string property.
        /// </summary>
        private void SerializeAktBelastungscharakterLookup(XmlDocument xmlDoc, AktBelastungscharakterLookup entity)
        {
            XmlElement xmlElement = xmlDoc.CreateElement("AktBelastungscharakterLookup");
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.Text_UBA != null) xmlElement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
            if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        /// <summary>
        /// String-coded lookup in which only TextEN is optional.
        /// </summary>
        private AktGefaehrdungLookup DeserializeAktGefaehrdungLookup(XmlElement xmlElement)
        {
            var newAktGefaehrdungLookup = new AktGefaehrdungLookup();
            newAktGefaehrdungLookup.Code = (string) (ConvertTo(xmlElement.GetAttribute("Code"), typeof(string)));
            newAktGefaehrdungLookup.TextDE = (string) (ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string)));
            if (xmlElement.HasAttribute("TextEN")) newAktGefaehrdungLookup.TextEN = (string) (ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string)));
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(newAktGefaehrdungLookup, xmlElement.ChildNodes);
            }
            return newAktGefaehrdungLookup;
        }
        /// <summary>
        /// Code and TextDE go to ConvertToString even when they are null, so what is written in
        /// that case depends on that helper. Only TextEN is skipped when null.
        /// </summary>
        private void SerializeAktGefaehrdungLookup(XmlDocument xmlDoc, AktGefaehrdungLookup entity)
        {
            XmlElement xmlElement = xmlDoc.CreateElement("AktGefaehrdungLookup");
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        /// <summary>
        /// Reads the same four attributes as DeserializeAktBelastungscharakterLookup. An optional
        /// attribute round-trips only when the HasAttribute read here matches a null-checked write
        /// in SerializeAktStreckencharakterLookup.
        /// </summary>
        private AktStreckencharakterLookup DeserializeAktStreckencharakterLookup(XmlElement xmlElement)
        {
            var newAktStreckencharakterLookup = new AktStreckencharakterLookup();
            newAktStreckencharakterLookup.Code = (string) (ConvertTo(xmlElement.GetAttribute("Code"), typeof(string)));
            newAktStreckencharakterLookup.TextDE = (string) (ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string)));
            if (xmlElement.HasAttribute("Text_UBA")) newAktStreckencharakterLookup.Text_UBA = (string) (ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(string)));
            if (xmlElement.HasAttribute("TextEN")) newAktStreckencharakterLookup.TextEN = (string) (ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string)));
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(newAktStreckencharakterLookup, xmlElement.ChildNodes);
            }
            return newAktStreckencharakterLookup;
        }
        /// <summary>
        /// Text_UBA and TextEN are left out when null, which matches the HasAttribute reads in
        /// DeserializeAktStreckencharakterLookup.
        /// </summary>
        private void SerializeAktStreckencharakterLookup(XmlDocument xmlDoc, AktStreckencharakterLookup entity)
        {
            XmlElement xmlElement = xmlDoc.CreateElement("AktStreckencharakterLookup");
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.Text_UBA != null) xmlElement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
            if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        /// <summary>
        /// Maps a species record rather than a code/text lookup. ArtCode and WissName are required
        /// strings, NameDt is the only optional attribute, and the three Ist flags plus Timestamp
        /// are read whether or not they exist.
        /// </summary>
        private AndereArt DeserializeAndereArt(XmlElement xmlElement)
        {
            var newAndereArt = new AndereArt();
            newAndereArt.ArtCode = (string) (ConvertTo(xmlElement.GetAttribute("ArtCode"), typeof(string)));
            newAndereArt.WissName = (string) (ConvertTo(xmlElement.GetAttribute("WissName"), typeof(string)));
            if (xmlElement.HasAttribute("NameDt")) newAndereArt.NameDt = (string) (ConvertTo(xmlElement.GetAttribute("NameDt"), typeof(string)));
            // Each flag is unboxed with (bool), so ConvertTo must return a boxed bool for
            // typeof(bool). A missing flag attribute reaches ConvertTo as an empty string, so its
            // outcome depends on how ConvertTo treats that string.
            newAndereArt.IstParasit = (bool) (ConvertTo(xmlElement.GetAttribute("IstParasit"), typeof(bool)));
            newAndereArt.IstBeifangart = (bool) (ConvertTo(xmlElement.GetAttribute("IstBeifangart"), typeof(bool)));
            newAndereArt.IstFischpreadator = (bool) (ConvertTo(xmlElement.GetAttribute("IstFischpreadator"), typeof(bool)));
            // Timestamp is a byte[], so this cast is a reference conversion, and a null result
            // from ConvertTo passes through unchanged.
            newAndereArt.Timestamp = (byte[]) (ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[])));
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(newAndereArt, xmlElement.ChildNodes);
            }
            return newAndereArt;
        }
        /// <summary>
        /// Writes every attribute except NameDt every time, which matches the reads in
        /// DeserializeAndereArt that do not check for the attribute.
        /// </summary>
        private void SerializeAndereArt(XmlDocument xmlDoc, AndereArt entity)
        {
            XmlElement xmlElement = xmlDoc.CreateElement("AndereArt");
            xmlElement.SetAttribute("ArtCode", ConvertToString(entity.ArtCode));
            xmlElement.SetAttribute("WissName", ConvertToString(entity.WissName));
            if (entity.NameDt != null) xmlElement.SetAttribute("NameDt", ConvertToString(entity.NameDt));
            xmlElement.SetAttribute("IstParasit", ConvertToString(entity.IstParasit));
            xmlElement.SetAttribute("IstBeifangart", ConvertToString(entity.IstBeifangart));
            xmlElement.SetAttribute("IstFischpreadator", ConvertToString(entity.IstFischpreadator));
            // Timestamp is passed on even when null. For a round trip, ConvertToString's text for
            // a byte array must be something ConvertTo with typeof(byte[]) turns back into the
            // same bytes.
            xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        /// <summary>
        /// Byte-coded lookup with only TextEN optional, read the same way as
        /// DeserializeAbwasserArtLookup.
        /// </summary>
        private BefischbarkeitLookup DeserializeBefischbarkeitLookup(XmlElement xmlElement)
        {
            var newBefischbarkeitLookup = new BefischbarkeitLookup();
            newBefischbarkeitLookup.Code = (byte) (ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte)));
            newBefischbarkeitLookup.TextDE = (string) (ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string)));
            if (xmlElement.HasAttribute("TextEN")) newBefischbarkeitLookup.TextEN = (string) (ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string)));
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(newBefischbarkeitLookup, xmlElement.ChildNodes);
            }
            return newBefischbarkeitLookup;
        }
        /// <summary>
        /// Writes Code and TextDE every time and TextEN only when it is not null.
        /// </summary>
        private void SerializeBefischbarkeitLookup(XmlDocument xmlDoc, BefischbarkeitLookup entity)
        {
            XmlElement xmlElement = xmlDoc.CreateElement("BefischbarkeitLookup");
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        /// <summary>
        /// Unlike every other lookup in this file, TextDE is optional here as well as TextEN, so
        /// only Code is read every time. An element with just a Code attribute gives an entity
        /// whose TextDE and TextEN keep their constructed values.
        /// </summary>
        private BeprobungsartLookup DeserializeBeprobungsartLookup(XmlElement xmlElement)
        {
            var newBeprobungsartLookup = new BeprobungsartLookup();
            newBeprobungsartLookup.Code = (string) (ConvertTo(xmlElement.GetAttribute("Code"), typeof(string)));
            if (xmlElement.HasAttribute("TextDE")) newBeprobungsartLookup.TextDE = (string) (ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string)));
            if (xmlElement.HasAttribute("TextEN")) newBeprobungsartLookup.TextEN = (string) (ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string)));
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(newBeprobungsartLookup, xmlElement.ChildNodes);
            }
            return newBeprobungsartLookup;
        }
        /// <summary>
        /// The null check on TextDE matches the HasAttribute read in
        /// DeserializeBeprobungsartLookup, so a null TextDE comes back as null rather than as
        /// ConvertTo's result for an empty string.
        /// </summary>
        private void SerializeBeprobungsartLookup(XmlDocument xmlDoc, BeprobungsartLookup entity)
        {
            XmlElement xmlElement = xmlDoc.CreateElement("BeprobungsartLookup");
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            if (entity.TextDE != null) xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        /// <summary>
        /// Byte-coded lookup; Code is unboxed as byte, so ConvertTo must return that exact boxed
        /// type.
        /// </summary>
        private BerechnungsTypLookup DeserializeBerechnungsTypLookup(XmlElement xmlElement)
        {
            var newBerechnungsTypLookup = new BerechnungsTypLookup();
            newBerechnungsTypLookup.Code = (byte) (ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte)));
            newBerechnungsTypLookup.TextDE = (string) (ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string)));
            if (xmlElement.HasAttribute("TextEN")) newBerechnungsTypLookup.TextEN = (string) (ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string)));
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(newBerechnungsTypLookup, xmlElement.ChildNodes);
            }
            return newBerechnungsTypLookup;
        }
        /// <summary>
        /// Writes Code and TextDE every time and TextEN only when it is not null.
        /// </summary>
        private void SerializeBerechnungsTypLookup(XmlDocument xmlDoc, BerechnungsTypLookup entity)
        {
            XmlElement xmlElement = xmlDoc.CreateElement("BerechnungsTypLookup");
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        /// <summary>
        /// Byte-coded lookup with the same three attributes as DeserializeBerechnungsTypLookup.
        /// </summary>
        private BeschattungLookup DeserializeBeschattungLookup(XmlElement xmlElement)
        {
            var newBeschattungLookup = new BeschattungLookup();
            newBeschattungLookup.Code = (byte) (ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte)));
            newBeschattungLookup.TextDE = (string) (ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string)));
            if (xmlElement.HasAttribute("TextEN")) newBeschattungLookup.TextEN = (string) (ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string)));
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(newBeschattungLookup, xmlElement.ChildNodes);
            }
            return newBeschattungLookup;
        }
        /// <summary>
        /// Writes Code and TextDE every time and TextEN only when it is not null.
        /// </summary>
        private void SerializeBeschattungLookup(XmlDocument xmlDoc, BeschattungLookup entity)
        {
            XmlElement xmlElement = xmlDoc.CreateElement("BeschattungLookup");
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        /// <summary>
        /// Code is a short here, so ConvertTo must return a boxed short; a boxed byte or int would
        /// fail the unbox. The property holds -32768 to 32767, where the byte-coded lookups hold 0
        /// to 255.
        /// </summary>
        private BildKategorieLookup DeserializeBildKategorieLookup(XmlElement xmlElement)
        {
            var newBildKategorieLookup = new BildKategorieLookup();
            newBildKategorieLookup.Code = (short) (ConvertTo(xmlElement.GetAttribute("Code"), typeof(short)));
            newBildKategorieLookup.TextDE = (string) (ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string)));
            if (xmlElement.HasAttribute("TextEN")) newBildKategorieLookup.TextEN = (string) (ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string)));
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(newBildKategorieLookup, xmlElement.ChildNodes);
            }
            return newBildKategorieLookup;
        }
        /// <summary>
        /// ConvertToString receives the short Code, so the text written must be something ConvertTo
        /// with typeof(short) reads back.
        /// </summary>
        private void SerializeBildKategorieLookup(XmlDocument xmlDoc, BildKategorieLookup entity)
        {
            XmlElement xmlElement = xmlDoc.CreateElement("BildKategorieLookup");
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        /// <summary>
        /// Byte-coded lookup with both Text_UBA and TextEN optional, the same shape as
        /// DeserializeAbflussregimeLookup.
        /// </summary>
        private BioregionLookup DeserializeBioregionLookup(XmlElement xmlElement)
        {
            var newBioregionLookup = new BioregionLookup();
            newBioregionLookup.Code = (byte) (ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte)));
            newBioregionLookup.TextDE = (string) (ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string)));
            if (xmlElement.HasAttribute("Text_UBA")) newBioregionLookup.Text_UBA = (string) (ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(string)));
            if (xmlElement.HasAttribute("TextEN")) newBioregionLookup.TextEN = (string) (ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string)));
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(newBioregionLookup, xmlElement.ChildNodes);
            }
            return newBioregionLookup;
        }
        /// <summary>
        /// Writes Code and TextDE every time and Text_UBA and TextEN only when they are not null,
        /// matching DeserializeBioregionLookup.
        /// </summary>
        private void SerializeBioregionLookup(XmlDocument xmlDoc, BioregionLookup entity)
        {
            XmlElement xmlElement = xmlDoc.CreateElement("BioregionLookup");
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.Text_UBA != null) xmlElement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
            if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        /// <summary>
        /// String-coded lookup with three optional attributes: BundeslandNr, read as a string, plus
        /// Text_UBA and TextEN.
        /// </summary>
        private BundeslandLookup DeserializeBundeslandLookup(XmlElement xmlElement)
        {
            var newBundeslandLookup = new BundeslandLookup();
            newBundeslandLookup.Code = (string) (ConvertTo(xmlElement.GetAttribute("Code"), typeof(string)));
            newBundeslandLookup.TextDE = (string) (ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string)));
            if (xmlElement.HasAttribute("BundeslandNr")) newBundeslandLookup.BundeslandNr = (string) (ConvertTo(xmlElement.GetAttribute("BundeslandNr"), typeof(string)));
            if (xmlElement.HasAttribute("Text_UBA")) newBundeslandLookup.Text_UBA = (string) (ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(string)));
            if (xmlElement.HasAttribute("TextEN")) newBundeslandLookup.TextEN = (string) (ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string)));
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(newBundeslandLookup, xmlElement.ChildNodes);
            }
            return newBundeslandLookup;
        }
        /// <summary>
        /// Each of the three optional attributes is written only when its property is not null. An
        /// element with none of them still carries Code and TextDE.
        /// </summary>
        private void SerializeBundeslandLookup(XmlDocument xmlDoc, BundeslandLookup entity)
        {
            XmlElement xmlElement = xmlDoc.CreateElement("BundeslandLookup");
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.BundeslandNr != null) xmlElement.SetAttribute("BundeslandNr", ConvertToString(entity.BundeslandNr));
            if (entity.Text_UBA != null) xmlElement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
            if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        /// <summary>
        /// Short-coded lookup like DeserializeBildKategorieLookup; ConvertTo must return a boxed
        /// short for Code.
        /// </summary>
        private DatenquelleLookup DeserializeDatenquelleLookup(XmlElement xmlElement)
        {
            var newDatenquelleLookup = new DatenquelleLookup();
            newDatenquelleLookup.Code = (short) (ConvertTo(xmlElement.GetAttribute("Code"), typeof(short)));
            newDatenquelleLookup.TextDE = (string) (ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string)));
            if (xmlElement.HasAttribute("TextEN")) newDatenquelleLookup.TextEN = (string) (ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string)));
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(newDatenquelleLookup, xmlElement.ChildNodes);
            }
            return newDatenquelleLookup;
        }
        /// <summary>
        /// Writes Code and TextDE every time and TextEN only when it is not null.
        /// </summary>
        private void SerializeDatenquelleLookup(XmlDocument xmlDoc, DatenquelleLookup entity)
        {
            XmlElement xmlElement = xmlDoc.CreateElement("DatenquelleLookup");
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        /// <summary>
        /// Byte-coded lookup with only TextEN optional.
        /// </summary>
        private DivVarianzLookup DeserializeDivVarianzLookup(XmlElement xmlElement)
        {
            var newDivVarianzLookup = new DivVarianzLookup();
            newDivVarianzLookup.Code = (byte) (ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte)));
            newDivVarianzLookup.TextDE = (string) (ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string)));
            if (xmlElement.HasAttribute("TextEN")) newDivVarianzLookup.TextEN = (string) (ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string)));
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(newDivVarianzLookup, xmlElement.ChildNodes);
            }
            return newDivVarianzLookup;
        }
        /// <summary>
        /// Writes Code and TextDE every time and TextEN only when it is not null.
        /// </summary>
        private void SerializeDivVarianzLookup(XmlDocument xmlDoc, DivVarianzLookup entity)
        {
            XmlElement xmlElement = xmlDoc.CreateElement("DivVarianzLookup");
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        /// <summary>
        /// Short-coded lookup that also has a required bool, ExportXML. Like the AndereArt flags,
        /// it is unboxed, so ConvertTo must return a boxed bool for it.
        /// </summary>
        private ErhebungsGrundLookup DeserializeErhebungsGrundLookup(XmlElement xmlElement)
        {
            var newErhebungsGrundLookup = new ErhebungsGrundLookup();
            newErhebungsGrundLookup.Code = (short) (ConvertTo(xmlElement.GetAttribute("Code"), typeof(short)));
            newErhebungsGrundLookup.TextDE = (string) (ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string)));
            newErhebungsGrundLookup.ExportXML = (bool) (ConvertTo(xmlElement.GetAttribute("ExportXML"), typeof(bool)));
            if (xmlElement.HasAttribute("TextEN")) newErhebungsGrundLookup.TextEN = (string) (ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string)));
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(newErhebungsGrundLookup, xmlElement.ChildNodes);
            }
            return newErhebungsGrundLookup;
        }
        /// <summary>
        /// ExportXML is always written, so every element produced here has the attribute that
        /// DeserializeErhebungsGrundLookup reads without a HasAttribute check.
        /// </summary>
        private void SerializeErhebungsGrundLookup(XmlDocument xmlDoc, ErhebungsGrundLookup entity)
        {
            XmlElement xmlElement = xmlDoc.CreateElement("ErhebungsGrundLookup");
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            xmlElement.SetAttribute("ExportXML", ConvertToString(entity.ExportXML));
            if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        /// <summary>
        /// Byte-coded lookup with only TextEN optional.
        /// </summary>
        private ErhebungsTypLookup DeserializeErhebungsTypLookup(XmlElement xmlElement)
        {
            var newErhebungsTypLookup = new ErhebungsTypLookup();
            newErhebungsTypLookup.Code = (byte) (ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte)));
            newErhebungsTypLookup.TextDE = (string) (ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string)));
            if (xmlElement.HasAttribute("TextEN")) newErhebungsTypLookup.TextEN = (string) (ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string)));
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(newErhebungsTypLookup, xmlElement.ChildNodes);
            }
            return newErhebungsTypLookup;
        }
        /// <summary>
        /// Writes Code and TextDE every time and TextEN only when it is not null.
        /// </summary>
        private void SerializeErhebungsTypLookup(XmlDocument xmlDoc, ErhebungsTypLookup entity)
        {
            XmlElement xmlElement = xmlDoc.CreateElement("ErhebungsTypLookup");
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        /// <summary>
        /// Byte-coded lookup with only TextEN optional. Like the others, it queues its children for
        /// ApplyAssociations when there are any.
        /// </summary>
        private ErlaubnisKategorieLookup DeserializeErlaubnisKategorieLookup(XmlElement xmlElement)
        {
            var newErlaubnisKategorieLookup = new ErlaubnisKategorieLookup();
            newErlaubnisKategorieLookup.Code = (byte) (ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte)));
            newErlaubnisKategorieLookup.TextDE = (string) (ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string)));
            if (xmlElement.HasAttribute("TextEN")) newErlaubnisKategorieLookup.TextEN = (string) (ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string)));
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(newErlaubnisKategorieLookup, xmlElement.ChildNodes);
            }
            return newErlaubnisKategorieLookup;
        }
        /// <summary>
        /// Appends under xmlDoc.LastChild like the other Serialize methods, so the same container
        /// precondition applies.
        /// </summary>
        private void SerializeErlaubnisKategorieLookup(XmlDocument xmlDoc, ErlaubnisKategorieLookup entity)
        {
            XmlElement xmlElement = xmlDoc.CreateElement("ErlaubnisKategorieLookup");
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            xmlDoc.LastChild.AppendChild(xmlElement);
        }
    }
}

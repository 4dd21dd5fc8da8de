/*
 * Converts entity objects to and from XML elements, one Deserialize/Serialize pair per type:
 * several code lookups, the fish species record FischArt, flowing waters FliessGewaesser and their
 * route ids. Each Deserialize method builds a new entity from the attributes of one element. It
 * reads required attributes unconditionally and optional ones only when present, then records any
 * child nodes in the shared m_associcationList instead of reading them. Each Serialize method does
 * the reverse: it writes optional attributes only for non-null values and appends the new element
 * to the document's last child, so that child must already exist. FliessGewaesser alone carries an
 * association, written as a nested Routen element and read back by
 * DeserializeFliessGewaesserAssociations.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;
using Dralatia.FDA.Common.XmlAPI.Xml.v2;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v2
{
    partial class XmlDataPoolSerializer
    {
        /// <summary>
        /// Reads Code as a byte and TextDE without a presence check; GetAttribute returns an empty
        /// string for a missing attribute, so an element lacking either still reaches ConvertTo
        /// with that empty text rather than being skipped. TextEN is optional and its property is
        /// simply not assigned when the attribute is absent.
        /// </summary>
        private Dralatia.FDA.Common.ObjectModel.ErscheinungsBildLookup DeserializeErscheinungsBildLookup(XmlElement xmlElement)
        {
            var entity = new Dralatia.FDA.Common.ObjectModel.ErscheinungsBildLookup();
            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.TextDE = (System.String)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (System.String)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String));
            }
            // Child nodes are not parsed here: the entity is stored with its XmlNodeList in
            // m_associcationList, the same entity and node-list pair that
            // DeserializeFliessGewaesserAssociations takes. Elements without children, such as
            // those every lookup serializer in this class writes, add no entry.
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        /// <summary>
        /// Mirrors the reader: Code and TextDE are always written, and TextEN only when non-null,
        /// so a null TextEN comes back as a missing attribute and the reader's HasAttribute check
        /// leaves the property unassigned.
        /// </summary>
        private void SerializeErscheinungsBildLookup(XmlDocument xmlDoc, ErscheinungsBildLookup entity)
        {
            var xmlEntityElement = xmlDoc.CreateElement("ErscheinungsBildLookup");
            xmlEntityElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlEntityElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                xmlEntityElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }
            // The element goes under the document's last child, not under a node found by name.
            // Whatever node is last at call time receives it, and an empty document has a null
            // LastChild, so the call fails with a NullReferenceException.
            xmlDoc.LastChild.AppendChild(xmlEntityElement);
        }

        /// <summary>
        /// Same shape as the ErscheinungsBildLookup reader, with Code as a byte and TextDE
        /// required, plus an optional Text_UBA. Attributes are fetched by name, so their order in
        /// the element does not matter.
        /// </summary>
        private Dralatia.FDA.Common.ObjectModel.EZGKlasseLookup DeserializeEZGKlasseLookup(XmlElement xmlElement)
        {
            var entity = new Dralatia.FDA.Common.ObjectModel.EZGKlasseLookup();
            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.TextDE = (System.String)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
            if (xmlElement.HasAttribute("Text_UBA"))
            {
                entity.Text_UBA = (System.String)ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(System.String));
            }
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (System.String)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String));
            }
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        /// <summary>
        /// Text_UBA and TextEN are each omitted when null, keeping the round trip symmetric with
        /// the reader's HasAttribute checks.
        /// </summary>
        private void SerializeEZGKlasseLookup(XmlDocument xmlDoc, EZGKlasseLookup entity)
        {
            var xmlEntityElement = xmlDoc.CreateElement("EZGKlasseLookup");
            xmlEntityElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlEntityElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.Text_UBA != null)
            {
                xmlEntityElement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
            }
            if (entity.TextEN != null)
            {
                xmlEntityElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }
            xmlDoc.LastChild.AppendChild(xmlEntityElement);
        }

        /// <summary>
        /// Unlike the byte codes of the other lookups, Code is read as a short, so values such as
        /// 300 or -1 fit here. BundeslandNr is kept as a string rather than converted to a number,
        /// and it is optional, like TextEN.
        /// </summary>
        private Dralatia.FDA.Common.ObjectModel.FDAFDBAuftraggeberLookup DeserializeFDAFDBAuftraggeberLookup(XmlElement xmlElement)
        {
            var entity = new Dralatia.FDA.Common.ObjectModel.FDAFDBAuftraggeberLookup();
            entity.Code = (short)ConvertTo(xmlElement.GetAttribute("Code"), typeof(short));
            entity.TextDE = (System.String)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
            if (xmlElement.HasAttribute("BundeslandNr"))
            {
                entity.BundeslandNr = (System.String)ConvertTo(xmlElement.GetAttribute("BundeslandNr"), typeof(System.String));
            }
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (System.String)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String));
            }
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        /// <summary>
        /// Code is a non-nullable short and is always written; BundeslandNr and TextEN appear only
        /// when they hold a value.
        /// </summary>
        private void SerializeFDAFDBAuftraggeberLookup(XmlDocument xmlDoc, FDAFDBAuftraggeberLookup entity)
        {
            var xmlEntityElement = xmlDoc.CreateElement("FDAFDBAuftraggeberLookup");
            xmlEntityElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlEntityElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.BundeslandNr != null)
            {
                xmlEntityElement.SetAttribute("BundeslandNr", ConvertToString(entity.BundeslandNr));
            }
            if (entity.TextEN != null)
            {
                xmlEntityElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }
            xmlDoc.LastChild.AppendChild(xmlEntityElement);
        }

        /// <summary>
        /// Required attributes, read without a presence check, are ArtCode, WissName, IdWissFamilie
        /// (a byte), SpeciesCode and Timestamp (a byte array). Every other attribute is optional
        /// and leaves its property unassigned when absent.
        /// </summary>
        private Dralatia.FDA.Common.ObjectModel.FischArt DeserializeFischArt(XmlElement xmlElement)
        {
            var entity = new Dralatia.FDA.Common.ObjectModel.FischArt();
            entity.ArtCode = (System.String)ConvertTo(xmlElement.GetAttribute("ArtCode"), typeof(System.String));
            entity.WissName = (System.String)ConvertTo(xmlElement.GetAttribute("WissName"), typeof(System.String));
            entity.IdWissFamilie = (byte)ConvertTo(xmlElement.GetAttribute("IdWissFamilie"), typeof(byte));
            if (xmlElement.HasAttribute("Genus"))
            {
                entity.Genus = (System.String)ConvertTo(xmlElement.GetAttribute("Genus"), typeof(System.String));
            }
            if (xmlElement.HasAttribute("NameDt"))
            {
                entity.NameDt = (System.String)ConvertTo(xmlElement.GetAttribute("NameDt"), typeof(System.String));
            }
            if (xmlElement.HasAttribute("HistNamenDt"))
            {
                entity.HistNamenDt = (System.String)ConvertTo(xmlElement.GetAttribute("HistNamenDt"), typeof(System.String));
            }
            if (xmlElement.HasAttribute("NameEngl"))
            {
                entity.NameEngl = (System.String)ConvertTo(xmlElement.GetAttribute("NameEngl"), typeof(System.String));
            }
            if (xmlElement.HasAttribute("WeitereNamen"))
            {
                entity.WeitereNamen = (System.String)ConvertTo(xmlElement.GetAttribute("WeitereNamen"), typeof(System.String));
            }
            if (xmlElement.HasAttribute("Fischregionsindex"))
            {
                // The text is converted as a float and cast to float?, so a present attribute such
                // as "4.5" yields 4.5. FischRegionLookup reads an attribute of the same name as a
                // double, so the two properties do not share a type.
                entity.Fischregionsindex = (float?)ConvertTo(xmlElement.GetAttribute("Fischregionsindex"), typeof(float));
            }
            if (xmlElement.HasAttribute("IdStroemungsgilde"))
            {
                // The gilde, Toleranz and Gefaehrdung ids request a byte from ConvertTo and are
                // stored as byte?, so a present value must fit the byte range of 0 to 255; for
                // example IdNahrungsgilde="3" gives 3.
                entity.IdStroemungsgilde = (byte?)ConvertTo(xmlElement.GetAttribute("IdStroemungsgilde"), typeof(byte));
            }
            if (xmlElement.HasAttribute("IdNahrungsgilde"))
            {
                entity.IdNahrungsgilde = (byte?)ConvertTo(xmlElement.GetAttribute("IdNahrungsgilde"), typeof(byte));
            }
            if (xmlElement.HasAttribute("IdLaichgilde"))
            {
                entity.IdLaichgilde = (byte?)ConvertTo(xmlElement.GetAttribute("IdLaichgilde"), typeof(byte));
            }
            if (xmlElement.HasAttribute("IdLaichgildeFIA"))
            {
                entity.IdLaichgildeFIA = (byte?)ConvertTo(xmlElement.GetAttribute("IdLaichgildeFIA"), typeof(byte));
            }
            if (xmlElement.HasAttribute("IdToleranz"))
            {
                entity.IdToleranz = (byte?)ConvertTo(xmlElement.GetAttribute("IdToleranz"), typeof(byte));
            }
            if (xmlElement.HasAttribute("IdHistGefaehrdung"))
            {
                entity.IdHistGefaehrdung = (byte?)ConvertTo(xmlElement.GetAttribute("IdHistGefaehrdung"), typeof(byte));
            }
            if (xmlElement.HasAttribute("IdAktGefaehrdung"))
            {
                // Despite its Id prefix, IdAktGefaehrdung is read as a string, unlike the
                // byte-valued Id attributes above it; the same holds for IdIUCN.
                entity.IdAktGefaehrdung = (System.String)ConvertTo(xmlElement.GetAttribute("IdAktGefaehrdung"), typeof(System.String));
            }
            if (xmlElement.HasAttribute("FFH"))
            {
                entity.FFH = (System.String)ConvertTo(xmlElement.GetAttribute("FFH"), typeof(System.String));
            }
            if (xmlElement.HasAttribute("IdIUCN"))
            {
                entity.IdIUCN = (System.String)ConvertTo(xmlElement.GetAttribute("IdIUCN"), typeof(System.String));
            }
            if (xmlElement.HasAttribute("Neozoa"))
            {
                entity.Neozoa = (System.String)ConvertTo(xmlElement.GetAttribute("Neozoa"), typeof(System.String));
            }
            // SpeciesCode sits among optional attributes but is required: it is read with no
            // HasAttribute guard, so a missing attribute is passed to ConvertTo as an empty
            // string.
            entity.SpeciesCode = (System.String)ConvertTo(xmlElement.GetAttribute("SpeciesCode"), typeof(System.String));
            if (xmlElement.HasAttribute("NameKottelat"))
            {
                entity.NameKottelat = (System.String)ConvertTo(xmlElement.GetAttribute("NameKottelat"), typeof(System.String));
            }
            if (xmlElement.HasAttribute("NameFAME"))
            {
                entity.NameFAME = (System.String)ConvertTo(xmlElement.GetAttribute("NameFAME"), typeof(System.String));
            }
            if (xmlElement.HasAttribute("NameFIA"))
            {
                entity.NameFIA = (System.String)ConvertTo(xmlElement.GetAttribute("NameFIA"), typeof(System.String));
            }
            // Timestamp is read as a byte array from its attribute text; its text form is whatever
            // ConvertToString writes in SerializeFischArt, so the two conversions must stay in
            // agreement.
            entity.Timestamp = (System.Byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(System.Byte[]));
            if (xmlElement.HasAttribute("NameCZ"))
            {
                entity.NameCZ = (System.String)ConvertTo(xmlElement.GetAttribute("NameCZ"), typeof(System.String));
            }
            if (xmlElement.HasAttribute("NameSK"))
            {
                entity.NameSK = (System.String)ConvertTo(xmlElement.GetAttribute("NameSK"), typeof(System.String));
            }
            if (xmlElement.HasAttribute("NameHU"))
            {
                entity.NameHU = (System.String)ConvertTo(xmlElement.GetAttribute("NameHU"), typeof(System.String));
            }
            if (xmlElement.HasAttribute("NameRO"))
            {
                entity.NameRO = (System.String)ConvertTo(xmlElement.GetAttribute("NameRO"), typeof(System.String));
            }
            if (xmlElement.HasAttribute("NameEFIplus"))
            {
                entity.NameEFIplus = (System.String)ConvertTo(xmlElement.GetAttribute("NameEFIplus"), typeof(System.String));
            }
            if (xmlElement.HasAttribute("NeozI"))
            {
                entity.NeozI = (System.String)ConvertTo(xmlElement.GetAttribute("NeozI"), typeof(System.String));
            }
            if (xmlElement.HasAttribute("NeozII"))
            {
                entity.NeozII = (System.String)ConvertTo(xmlElement.GetAttribute("NeozII"), typeof(System.String));
            }
            if (xmlElement.HasAttribute("NeozIII"))
            {
                entity.NeozIII = (System.String)ConvertTo(xmlElement.GetAttribute("NeozIII"), typeof(System.String));
            }
            // A FischArt element from SerializeFischArt has no children, so this entry is only
            // made for input that carries child nodes.
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        /// <summary>
        /// Writes the same attributes in the same order as the reader. Required fields are written
        /// unconditionally, and each optional one only when its value is non-null.
        /// </summary>
        private void SerializeFischArt(XmlDocument xmlDoc, FischArt entity)
        {
            var xmlEntityElement = xmlDoc.CreateElement("FischArt");
            xmlEntityElement.SetAttribute("ArtCode", ConvertToString(entity.ArtCode));
            xmlEntityElement.SetAttribute("WissName", ConvertToString(entity.WissName));
            // IdWissFamilie is a plain byte and is always written, including the value 0.
            xmlEntityElement.SetAttribute("IdWissFamilie", ConvertToString(entity.IdWissFamilie));
            if (entity.Genus != null)
            {
                xmlEntityElement.SetAttribute("Genus", ConvertToString(entity.Genus));
            }
            if (entity.NameDt != null)
            {
                xmlEntityElement.SetAttribute("NameDt", ConvertToString(entity.NameDt));
            }
            if (entity.HistNamenDt != null)
            {
                xmlEntityElement.SetAttribute("HistNamenDt", ConvertToString(entity.HistNamenDt));
            }
            if (entity.NameEngl != null)
            {
                xmlEntityElement.SetAttribute("NameEngl", ConvertToString(entity.NameEngl));
            }
            if (entity.WeitereNamen != null)
            {
                xmlEntityElement.SetAttribute("WeitereNamen", ConvertToString(entity.WeitereNamen));
            }
            // For the nullable value types, != null tests HasValue, so a stored 0 such as
            // Fischregionsindex 0.0 or IdToleranz 0 is still written; only an empty nullable is
            // omitted.
            if (entity.Fischregionsindex != null)
            {
                xmlEntityElement.SetAttribute("Fischregionsindex", ConvertToString(entity.Fischregionsindex));
            }
            if (entity.IdStroemungsgilde != null)
            {
                xmlEntityElement.SetAttribute("IdStroemungsgilde", ConvertToString(entity.IdStroemungsgilde));
            }
            if (entity.IdNahrungsgilde != null)
            {
                xmlEntityElement.SetAttribute("IdNahrungsgilde", ConvertToString(entity.IdNahrungsgilde));
            }
            if (entity.IdLaichgilde != null)
            {
                xmlEntityElement.SetAttribute("IdLaichgilde", ConvertToString(entity.IdLaichgilde));
            }
            if (entity.IdLaichgildeFIA != null)
            {
                xmlEntityElement.SetAttribute("IdLaichgildeFIA", ConvertToString(entity.IdLaichgildeFIA));
            }
            if (entity.IdToleranz != null)
            {
                xmlEntityElement.SetAttribute("IdToleranz", ConvertToString(entity.IdToleranz));
            }
            if (entity.IdHistGefaehrdung != null)
            {
                xmlEntityElement.SetAttribute("IdHistGefaehrdung", ConvertToString(entity.IdHistGefaehrdung));
            }
            // From here on the optional properties are strings; an empty string is not null and is
            // therefore written as an empty attribute.
            if (entity.IdAktGefaehrdung != null)
            {
                xmlEntityElement.SetAttribute("IdAktGefaehrdung", ConvertToString(entity.IdAktGefaehrdung));
            }
            if (entity.FFH != null)
            {
                xmlEntityElement.SetAttribute("FFH", ConvertToString(entity.FFH));
            }
            if (entity.IdIUCN != null)
            {
                xmlEntityElement.SetAttribute("IdIUCN", ConvertToString(entity.IdIUCN));
            }
            if (entity.Neozoa != null)
            {
                xmlEntityElement.SetAttribute("Neozoa", ConvertToString(entity.Neozoa));
            }
            // SpeciesCode is always written, matching the reader, which reads it without a
            // presence check.
            xmlEntityElement.SetAttribute("SpeciesCode", ConvertToString(entity.SpeciesCode));
            if (entity.NameKottelat != null)
            {
                xmlEntityElement.SetAttribute("NameKottelat", ConvertToString(entity.NameKottelat));
            }
            if (entity.NameFAME != null)
            {
                xmlEntityElement.SetAttribute("NameFAME", ConvertToString(entity.NameFAME));
            }
            if (entity.NameFIA != null)
            {
                xmlEntityElement.SetAttribute("NameFIA", ConvertToString(entity.NameFIA));
            }
            // Timestamp is always written, and its text form comes from ConvertToString for byte
            // arrays.
            xmlEntityElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
            if (entity.NameCZ != null)
            {
                xmlEntityElement.SetAttribute("NameCZ", ConvertToString(entity.NameCZ));
            }
            if (entity.NameSK != null)
            {
                xmlEntityElement.SetAttribute("NameSK", ConvertToString(entity.NameSK));
            }
            if (entity.NameHU != null)
            {
                xmlEntityElement.SetAttribute("NameHU", ConvertToString(entity.NameHU));
            }
            if (entity.NameRO != null)
            {
                xmlEntityElement.SetAttribute("NameRO", ConvertToString(entity.NameRO));
            }
            if (entity.NameEFIplus != null)
            {
                xmlEntityElement.SetAttribute("NameEFIplus", ConvertToString(entity.NameEFIplus));
            }
            if (entity.NeozI != null)
            {
                xmlEntityElement.SetAttribute("NeozI", ConvertToString(entity.NeozI));
            }
            if (entity.NeozII != null)
            {
                xmlEntityElement.SetAttribute("NeozII", ConvertToString(entity.NeozII));
            }
            if (entity.NeozIII != null)
            {
                xmlEntityElement.SetAttribute("NeozIII", ConvertToString(entity.NeozIII));
            }
            // Appended to the document's last child like every other entity element here, after
            // all attributes are set.
            xmlDoc.LastChild.AppendChild(xmlEntityElement);
        }

        /// <summary>
        /// Code is read as a string here, not as a number as in most lookups, so values such as
        /// "12" and "012" remain distinct.
        /// </summary>
        private Dralatia.FDA.Common.ObjectModel.FischBioregionLookup DeserializeFischBioregionLookup(XmlElement xmlElement)
        {
            var entity = new Dralatia.FDA.Common.ObjectModel.FischBioregionLookup();
            entity.Code = (System.String)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.String));
            entity.TextDE = (System.String)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
            if (xmlElement.HasAttribute("Text_UBA"))
            {
                entity.Text_UBA = (System.String)ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(System.String));
            }
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (System.String)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String));
            }
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        /// <summary>
        /// Writes Code and TextDE always, then Text_UBA and TextEN only when non-null.
        /// </summary>
        private void SerializeFischBioregionLookup(XmlDocument xmlDoc, FischBioregionLookup entity)
        {
            var xmlEntityElement = xmlDoc.CreateElement("FischBioregionLookup");
            xmlEntityElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlEntityElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.Text_UBA != null)
            {
                xmlEntityElement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
            }
            if (entity.TextEN != null)
            {
                xmlEntityElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }
            xmlDoc.LastChild.AppendChild(xmlEntityElement);
        }

        /// <summary>
        /// Same layout as ErscheinungsBildLookup and FWArtLookup: a byte Code, a required TextDE
        /// and an optional TextEN.
        /// </summary>
        private Dralatia.FDA.Common.ObjectModel.FischRegionHuetLookup DeserializeFischRegionHuetLookup(XmlElement xmlElement)
        {
            var entity = new Dralatia.FDA.Common.ObjectModel.FischRegionHuetLookup();
            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.TextDE = (System.String)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (System.String)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String));
            }
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        /// <summary>
        /// Omits TextEN when null so the reader's HasAttribute check leaves it unassigned on the
        /// way back.
        /// </summary>
        private void SerializeFischRegionHuetLookup(XmlDocument xmlDoc, FischRegionHuetLookup entity)
        {
            var xmlEntityElement = xmlDoc.CreateElement("FischRegionHuetLookup");
            xmlEntityElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlEntityElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                xmlEntityElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }
            xmlDoc.LastChild.AppendChild(xmlEntityElement);
        }

        /// <summary>
        /// Fischregionsindex is converted as a double and stored as double?, unlike the float used
        /// for the attribute of the same name in FischArt. It stays unassigned when the attribute
        /// is absent.
        /// </summary>
        private Dralatia.FDA.Common.ObjectModel.FischRegionLookup DeserializeFischRegionLookup(XmlElement xmlElement)
        {
            var entity = new Dralatia.FDA.Common.ObjectModel.FischRegionLookup();
            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.TextDE = (System.String)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
            if (xmlElement.HasAttribute("Fischregionsindex"))
            {
                entity.Fischregionsindex = (double?)ConvertTo(xmlElement.GetAttribute("Fischregionsindex"), typeof(double));
            }
            if (xmlElement.HasAttribute("Text_UBA"))
            {
                entity.Text_UBA = (System.String)ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(System.String));
            }
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (System.String)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String));
            }
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        /// <summary>
        /// Fischregionsindex is a nullable double, so it is written whenever it has a value,
        /// including 0.
        /// </summary>
        private void SerializeFischRegionLookup(XmlDocument xmlDoc, FischRegionLookup entity)
        {
            var xmlEntityElement = xmlDoc.CreateElement("FischRegionLookup");
            xmlEntityElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlEntityElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.Fischregionsindex != null)
            {
                xmlEntityElement.SetAttribute("Fischregionsindex", ConvertToString(entity.Fischregionsindex));
            }
            if (entity.Text_UBA != null)
            {
                xmlEntityElement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
            }
            if (entity.TextEN != null)
            {
                xmlEntityElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }
            xmlDoc.LastChild.AppendChild(xmlEntityElement);
        }

        /// <summary>
        /// IdGewaesser (Int32), Name and Timestamp are required; AliasName, RouteId and Flussregion
        /// (a nullable byte, 0 to 255) are optional. The Routen association is not read here but
        /// comes from the child nodes stored below.
        /// </summary>
        private Dralatia.FDA.Common.ObjectModel.FliessGewaesser DeserializeFliessGewaesser(XmlElement xmlElement)
        {
            var entity = new Dralatia.FDA.Common.ObjectModel.FliessGewaesser();
            entity.IdGewaesser = (System.Int32)ConvertTo(xmlElement.GetAttribute("IdGewaesser"), typeof(System.Int32));
            entity.Name = (System.String)ConvertTo(xmlElement.GetAttribute("Name"), typeof(System.String));
            if (xmlElement.HasAttribute("AliasName"))
            {
                entity.AliasName = (System.String)ConvertTo(xmlElement.GetAttribute("AliasName"), typeof(System.String));
            }
            if (xmlElement.HasAttribute("Flussregion"))
            {
                entity.Flussregion = (byte?)ConvertTo(xmlElement.GetAttribute("Flussregion"), typeof(byte));
            }
            if (xmlElement.HasAttribute("RouteId"))
            {
                entity.RouteId = (System.String)ConvertTo(xmlElement.GetAttribute("RouteId"), typeof(System.String));
            }
            entity.Timestamp = (System.Byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(System.Byte[]));
            // SerializeFliessGewaesser always nests a Routen element, so an element it wrote
            // always has a child and is always recorded here.
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        /// <summary>
        /// Walks the stored child nodes of one FliessGewaesser element. The foreach casts each node
        /// to XmlElement, so every node in the list must be an element. Names match
        /// case-insensitively, so "routen" also counts; elements with any other name are ignored.
        /// </summary>
        private void DeserializeFliessGewaesserAssociations(FliessGewaesser entity, XmlNodeList xmlNodeList)
        {
            foreach (XmlElement xmlAssociationElement in xmlNodeList)
            {
                if (string.Compare(xmlAssociationElement.Name, "Routen", true) == 0)
                {
                    // Only the first child of the Routen element is passed on, so further children
                    // are not read by this method. FirstChild is null when Routen is empty.
                    var association = DeserializeAssociation<Dralatia.FDA.Common.ObjectModel.FliessGewaesserRouten>(xmlAssociationElement.FirstChild);
                    // A null result leaves entity.Routen as it was. If several Routen elements
                    // occur, each non-null result overwrites the last.
                    if (association != null)
                    {
                        entity.Routen = association;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the same attributes as the reader, and then the Routen association as a child
        /// element.
        /// </summary>
        private void SerializeFliessGewaesser(XmlDocument xmlDoc, FliessGewaesser entity)
        {
            var xmlEntityElement = xmlDoc.CreateElement("FliessGewaesser");
            xmlEntityElement.SetAttribute("IdGewaesser", ConvertToString(entity.IdGewaesser));
            xmlEntityElement.SetAttribute("Name", ConvertToString(entity.Name));
            if (entity.AliasName != null)
            {
                xmlEntityElement.SetAttribute("AliasName", ConvertToString(entity.AliasName));
            }
            if (entity.Flussregion != null)
            {
                xmlEntityElement.SetAttribute("Flussregion", ConvertToString(entity.Flussregion));
            }
            if (entity.RouteId != null)
            {
                xmlEntityElement.SetAttribute("RouteId", ConvertToString(entity.RouteId));
            }
            // Timestamp is a required byte array and is written unconditionally.
            xmlEntityElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
            // The entity element is appended to the document first, and then the Routen element is
            // created and attached to it, so the association content ends up inside this entity's
            // element.
            xmlDoc.LastChild.AppendChild(xmlEntityElement);
            // The Routen element is created even when entity.Routen is null. What it then contains
            // is decided by SerializeAssociation.
            var associationElement = xmlDoc.CreateElement("Routen");
            xmlEntityElement.AppendChild(associationElement);
            SerializeAssociation(xmlDoc, associationElement, entity.Routen);
        }

        /// <summary>
        /// IdGewaesser (Int32), RouteId_v3 and KurzRID (Int64) are required; RouteId_v4 through
        /// RouteId_v8 are optional strings. RouteId_v8 is checked before RouteId_v7, which has no
        /// effect because each attribute is looked up by name.
        /// </summary>
        private Dralatia.FDA.Common.ObjectModel.FliessGewaesserRouten DeserializeFliessGewaesserRouten(XmlElement xmlElement)
        {
            var entity = new Dralatia.FDA.Common.ObjectModel.FliessGewaesserRouten();
            entity.IdGewaesser = (System.Int32)ConvertTo(xmlElement.GetAttribute("IdGewaesser"), typeof(System.Int32));
            entity.RouteId_v3 = (System.String)ConvertTo(xmlElement.GetAttribute("RouteId_v3"), typeof(System.String));
            if (xmlElement.HasAttribute("RouteId_v4"))
            {
                entity.RouteId_v4 = (System.String)ConvertTo(xmlElement.GetAttribute("RouteId_v4"), typeof(System.String));
            }
            if (xmlElement.HasAttribute("RouteId_v5"))
            {
                entity.RouteId_v5 = (System.String)ConvertTo(xmlElement.GetAttribute("RouteId_v5"), typeof(System.String));
            }
            if (xmlElement.HasAttribute("RouteId_v6"))
            {
                entity.RouteId_v6 = (System.String)ConvertTo(xmlElement.GetAttribute("RouteId_v6"), typeof(System.String));
            }
            if (xmlElement.HasAttribute("RouteId_v8"))
            {
                entity.RouteId_v8 = (System.String)ConvertTo(xmlElement.GetAttribute("RouteId_v8"), typeof(System.String));
            }
            if (xmlElement.HasAttribute("RouteId_v7"))
            {
                entity.RouteId_v7 = (System.String)ConvertTo(xmlElement.GetAttribute("RouteId_v7"), typeof(System.String));
            }
            // KurzRID is converted as Int64, so values beyond the Int32 range, such as 5000000000,
            // are accepted.
            entity.KurzRID = (System.Int64)ConvertTo(xmlElement.GetAttribute("KurzRID"), typeof(System.Int64));
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        /// <summary>
        /// The order of attributes matches the reader's, including v8 before v7; optional route ids
        /// are omitted when null.
        /// </summary>
        private void SerializeFliessGewaesserRouten(XmlDocument xmlDoc, FliessGewaesserRouten entity)
        {
            var xmlEntityElement = xmlDoc.CreateElement("FliessGewaesserRouten");
            xmlEntityElement.SetAttribute("IdGewaesser", ConvertToString(entity.IdGewaesser));
            xmlEntityElement.SetAttribute("RouteId_v3", ConvertToString(entity.RouteId_v3));
            if (entity.RouteId_v4 != null)
            {
                xmlEntityElement.SetAttribute("RouteId_v4", ConvertToString(entity.RouteId_v4));
            }
            if (entity.RouteId_v5 != null)
            {
                xmlEntityElement.SetAttribute("RouteId_v5", ConvertToString(entity.RouteId_v5));
            }
            if (entity.RouteId_v6 != null)
            {
                xmlEntityElement.SetAttribute("RouteId_v6", ConvertToString(entity.RouteId_v6));
            }
            if (entity.RouteId_v8 != null)
            {
                xmlEntityElement.SetAttribute("RouteId_v8", ConvertToString(entity.RouteId_v8));
            }
            if (entity.RouteId_v7 != null)
            {
                xmlEntityElement.SetAttribute("RouteId_v7", ConvertToString(entity.RouteId_v7));
            }
            // KurzRID is a non-nullable long and is always written.
            xmlEntityElement.SetAttribute("KurzRID", ConvertToString(entity.KurzRID));
            // Like the other serializers, this appends to the document's last child rather than to
            // a parent passed in.
            xmlDoc.LastChild.AppendChild(xmlEntityElement);
        }

        /// <summary>
        /// Only Code, a string, is required; TextDE is optional here, unlike every other lookup in
        /// this class, so an element may carry Code alone.
        /// </summary>
        private Dralatia.FDA.Common.ObjectModel.FlussOrdnungsZahlLookup DeserializeFlussOrdnungsZahlLookup(XmlElement xmlElement)
        {
            var entity = new Dralatia.FDA.Common.ObjectModel.FlussOrdnungsZahlLookup();
            entity.Code = (System.String)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.String));
            if (xmlElement.HasAttribute("Text_UBA"))
            {
                entity.Text_UBA = (System.String)ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(System.String));
            }
            if (xmlElement.HasAttribute("TextDE"))
            {
                entity.TextDE = (System.String)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
            }
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (System.String)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String));
            }
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        /// <summary>
        /// TextDE is written only when non-null, matching its optional read in
        /// DeserializeFlussOrdnungsZahlLookup.
        /// </summary>
        private void SerializeFlussOrdnungsZahlLookup(XmlDocument xmlDoc, FlussOrdnungsZahlLookup entity)
        {
            var xmlEntityElement = xmlDoc.CreateElement("FlussOrdnungsZahlLookup");
            xmlEntityElement.SetAttribute("Code", ConvertToString(entity.Code));
            if (entity.Text_UBA != null)
            {
                xmlEntityElement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
            }
            if (entity.TextDE != null)
            {
                xmlEntityElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            }
            if (entity.TextEN != null)
            {
                xmlEntityElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }
            xmlDoc.LastChild.AppendChild(xmlEntityElement);
        }

        /// <summary>
        /// A byte Code and TextDE are required and TextEN is optional, the same layout as
        /// FischRegionHuetLookup.
        /// </summary>
        private Dralatia.FDA.Common.ObjectModel.FWArtLookup DeserializeFWArtLookup(XmlElement xmlElement)
        {
            var entity = new Dralatia.FDA.Common.ObjectModel.FWArtLookup();
            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.TextDE = (System.String)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (System.String)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String));
            }
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        /// <summary>
        /// Code and TextDE are written unconditionally and TextEN only when non-null, and the
        /// element is appended under the document's last child.
        /// </summary>
        private void SerializeFWArtLookup(XmlDocument xmlDoc, FWArtLookup entity)
        {
            var xmlEntityElement = xmlDoc.CreateElement("FWArtLookup");
            xmlEntityElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlEntityElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                xmlEntityElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }
            xmlDoc.LastChild.AppendChild(xmlEntityElement);
        }
    }
}

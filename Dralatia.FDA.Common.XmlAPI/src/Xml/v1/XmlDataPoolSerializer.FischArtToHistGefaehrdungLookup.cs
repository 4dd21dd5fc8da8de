/*
 * Converts a set of fish and water-body reference entities between objects and flat XML elements,
 * with one Deserialize/Serialize pair per entity type. Each Deserialize method builds a fresh
 * entity from the element's attributes. It reads required attributes with no presence check and
 * optional ones only when HasAttribute finds them. When the element has any child nodes, it queues
 * them in the shared m_associcationList against the new entity for a later pass. Each Serialize
 * method creates an element named after the entity type, writes required attributes
 * unconditionally and optional ones only when non-null, and appends the element to the document's
 * last top-level node. All value conversion goes through the ConvertTo and ConvertToString
 * helpers, so an absent attribute and a null property stay matched across a round trip.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using Dralatia.FDA.Common.ObjectModel;

using Meshmakers.Common.Shared;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v1;

internal partial class XmlDataPoolSerializer
    {


        #region Deserialize\Serialize FischArt

        /// <summary>
        /// Rebuilds a FischArt from one element. ArtCode, WissName, IdWissFamilie, SpeciesCode and
        /// Timestamp are read with no presence check. Every other attribute is read only when
        /// HasAttribute finds it, so a missing optional attribute leaves that property as the
        /// constructor set it.
        /// </summary>
        private FischArt DeserializeFischArt(XmlElement xmlElement)
        {
            // A fresh instance per call, so each element yields its own entity to fill and, if it
            // has children, to register below.
            var result = new FischArt();

            // XmlElement.GetAttribute returns an empty string, not null, when the attribute is
            // missing. These required reads therefore always hand ConvertTo a string, and what
            // happens with a missing value is left to ConvertTo.
            result.ArtCode = (String)ConvertTo(xmlElement.GetAttribute("ArtCode"), typeof(System.String));
            result.WissName = (String)ConvertTo(xmlElement.GetAttribute("WissName"), typeof(System.String));
            // The plain Byte cast unboxes ConvertTo's result directly, so ConvertTo must return a
            // boxed Byte here. The nullable Byte? casts used for the optional Id attributes also
            // accept a null result.
            result.IdWissFamilie = (Byte)ConvertTo(xmlElement.GetAttribute("IdWissFamilie"), typeof(System.Byte));

            if (xmlElement.HasAttribute("Genus"))
                result.Genus = (String)ConvertTo(xmlElement.GetAttribute("Genus"), typeof(System.String));

            if (xmlElement.HasAttribute("NameDt"))
                result.NameDt = (String)ConvertTo(xmlElement.GetAttribute("NameDt"), typeof(System.String));

            if (xmlElement.HasAttribute("HistNamenDt"))
                result.HistNamenDt = (String)ConvertTo(xmlElement.GetAttribute("HistNamenDt"), typeof(System.String));

            if (xmlElement.HasAttribute("NameEngl"))
                result.NameEngl = (String)ConvertTo(xmlElement.GetAttribute("NameEngl"), typeof(System.String));

            if (xmlElement.HasAttribute("WeitereNamen"))
                result.WeitereNamen = (String)ConvertTo(xmlElement.GetAttribute("WeitereNamen"), typeof(System.String));

            // Fischregionsindex is converted as Single here, while FischRegionLookup reads an
            // attribute of the same name as Double. The typeof argument and the cast must name the
            // same numeric type, because unboxing a value to a different type throws
            // InvalidCastException.
            if (xmlElement.HasAttribute("Fischregionsindex"))
                result.Fischregionsindex =
                    (Single?)ConvertTo(xmlElement.GetAttribute("Fischregionsindex"), typeof(System.Single));

            if (xmlElement.HasAttribute("IdStroemungsgilde"))
                result.IdStroemungsgilde =
                    (Byte?)ConvertTo(xmlElement.GetAttribute("IdStroemungsgilde"), typeof(System.Byte));

            if (xmlElement.HasAttribute("IdNahrungsgilde"))
                result.IdNahrungsgilde = (Byte?)ConvertTo(xmlElement.GetAttribute("IdNahrungsgilde"), typeof(System.Byte));

            if (xmlElement.HasAttribute("IdLaichgilde"))
                result.IdLaichgilde = (Byte?)ConvertTo(xmlElement.GetAttribute("IdLaichgilde"), typeof(System.Byte));

            if (xmlElement.HasAttribute("IdLaichgildeFIA"))
                result.IdLaichgildeFIA = (Byte?)ConvertTo(xmlElement.GetAttribute("IdLaichgildeFIA"), typeof(System.Byte));

            if (xmlElement.HasAttribute("IdToleranz"))
                result.IdToleranz = (Byte?)ConvertTo(xmlElement.GetAttribute("IdToleranz"), typeof(System.Byte));

            if (xmlElement.HasAttribute("IdHistGefaehrdung"))
                result.IdHistGefaehrdung = (Byte?)ConvertTo(xmlElement.GetAttribute("IdHistGefaehrdung"), typeof(System.Byte));

            // IdAktGefaehrdung is text, unlike the Byte-typed Id attributes around it, so it is
            // converted and cast as String.
            if (xmlElement.HasAttribute("IdAktGefaehrdung"))
                result.IdAktGefaehrdung = (String)ConvertTo(xmlElement.GetAttribute("IdAktGefaehrdung"), typeof(System.String));

            if (xmlElement.HasAttribute("FFH"))
                result.FFH = (String)ConvertTo(xmlElement.GetAttribute("FFH"), typeof(System.String));

            if (xmlElement.HasAttribute("IdIUCN"))
                result.IdIUCN = (String)ConvertTo(xmlElement.GetAttribute("IdIUCN"), typeof(System.String));

            if (xmlElement.HasAttribute("Neozoa"))
                result.Neozoa = (String)ConvertTo(xmlElement.GetAttribute("Neozoa"), typeof(System.String));

            // SpeciesCode sits among the optional attributes but is read without a HasAttribute
            // check. SerializeFischArt writes it unconditionally at the same position.
            result.SpeciesCode = (String)ConvertTo(xmlElement.GetAttribute("SpeciesCode"), typeof(System.String));

            if (xmlElement.HasAttribute("NameKottelat"))
                result.NameKottelat = (String)ConvertTo(xmlElement.GetAttribute("NameKottelat"), typeof(System.String));

            if (xmlElement.HasAttribute("NameFAME"))
                result.NameFAME = (String)ConvertTo(xmlElement.GetAttribute("NameFAME"), typeof(System.String));

            if (xmlElement.HasAttribute("NameFIA"))
                result.NameFIA = (String)ConvertTo(xmlElement.GetAttribute("NameFIA"), typeof(System.String));

            // Timestamp is converted as a Byte array and written back by ConvertToString in
            // SerializeFischArt. Both helpers must agree on its text form for the value to survive
            // a round trip.
            result.Timestamp = (Byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(System.Byte[]));

            /* Associcatiosn must be processed later, because they may change the entity */
            if (xmlElement.ChildNodes.Count != 0)
                m_associcationList.Add(result, xmlElement.ChildNodes);
            // ChildNodes counts every node kind, so whitespace or text kept inside the element
            // also makes the check above true and registers the entity. An element with no content
            // at all is returned without an entry.
            return result;
        }

        /// <summary>
        /// Writes one FischArt as a FischArt element, using the attribute names DeserializeFischArt
        /// reads. A null optional property produces no attribute at all, not an empty one, which is
        /// what the reader's HasAttribute checks rely on. For example, an entity with NameDt null
        /// and NameEngl set yields an element with NameEngl but no NameDt, and reading it back
        /// skips the NameDt branch.
        /// </summary>
        private void SerializeFischArt(XmlDocument xmlDoc, FischArt entity)
        {
            var xmlElement = xmlDoc.CreateElement("FischArt");

            
            // Required attributes are set without null checks. SetAttribute adds each new
            // attribute after the existing ones, so the output keeps the order of these calls.
            xmlElement.SetAttribute("ArtCode", ConvertToString(entity.ArtCode));
            xmlElement.SetAttribute("WissName", ConvertToString(entity.WissName));
            xmlElement.SetAttribute("IdWissFamilie", ConvertToString(entity.IdWissFamilie));
            
            if (entity.Genus != null)
                xmlElement.SetAttribute("Genus", ConvertToString(entity.Genus));

            if (entity.NameDt != null)
                xmlElement.SetAttribute("NameDt", ConvertToString(entity.NameDt));

            if (entity.HistNamenDt != null)
                xmlElement.SetAttribute("HistNamenDt", ConvertToString(entity.HistNamenDt));

            if (entity.NameEngl != null)
                xmlElement.SetAttribute("NameEngl", ConvertToString(entity.NameEngl));

            if (entity.WeitereNamen != null)
                xmlElement.SetAttribute("WeitereNamen", ConvertToString(entity.WeitereNamen));

            // Comparing a nullable value with null omits only a missing value. A Fischregionsindex
            // of 0 or an IdToleranz of 0 is still written.
            if (entity.Fischregionsindex != null)
                xmlElement.SetAttribute("Fischregionsindex", ConvertToString(entity.Fischregionsindex));

            if (entity.IdStroemungsgilde != null)
                xmlElement.SetAttribute("IdStroemungsgilde", ConvertToString(entity.IdStroemungsgilde));

            if (entity.IdNahrungsgilde != null)
                xmlElement.SetAttribute("IdNahrungsgilde", ConvertToString(entity.IdNahrungsgilde));

            if (entity.IdLaichgilde != null)
                xmlElement.SetAttribute("IdLaichgilde", ConvertToString(entity.IdLaichgilde));

            if (entity.IdLaichgildeFIA != null)
                xmlElement.SetAttribute("IdLaichgildeFIA", ConvertToString(entity.IdLaichgildeFIA));

            if (entity.IdToleranz != null)
                xmlElement.SetAttribute("IdToleranz", ConvertToString(entity.IdToleranz));

            if (entity.IdHistGefaehrdung != null)
                xmlElement.SetAttribute("IdHistGefaehrdung", ConvertToString(entity.IdHistGefaehrdung));

            // IdAktGefaehrdung is a reference-type property, so this check skips null but still
            // writes an empty string.
            if (entity.IdAktGefaehrdung != null)
                xmlElement.SetAttribute("IdAktGefaehrdung", ConvertToString(entity.IdAktGefaehrdung));

            if (entity.FFH != null)
                xmlElement.SetAttribute("FFH", ConvertToString(entity.FFH));

            if (entity.IdIUCN != null)
                xmlElement.SetAttribute("IdIUCN", ConvertToString(entity.IdIUCN));

            if (entity.Neozoa != null)
                xmlElement.SetAttribute("Neozoa", ConvertToString(entity.Neozoa));

            // SpeciesCode is written without a null check, matching the unconditional read in
            // DeserializeFischArt.
            xmlElement.SetAttribute("SpeciesCode", ConvertToString(entity.SpeciesCode));

            if (entity.NameKottelat != null)
                xmlElement.SetAttribute("NameKottelat", ConvertToString(entity.NameKottelat));

            if (entity.NameFAME != null)
                xmlElement.SetAttribute("NameFAME", ConvertToString(entity.NameFAME));

            if (entity.NameFIA != null)
                xmlElement.SetAttribute("NameFIA", ConvertToString(entity.NameFIA));

            // Timestamp is set after all optional attributes, so it is the last attribute of every
            // FischArt element.
            xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));

            // The element goes under xmlDoc.LastChild, so the caller must already have made the
            // container node the document's last top-level child. Any node added after the
            // container would become the parent AppendChild is called on.
            xmlDoc.LastChild.AppendChild(xmlElement);
        }
        #endregion

        #region Deserialize\Serialize FischBioregionLookup

        /// <summary>
        /// FischBioregionLookup uses a String Code, unlike the Byte codes of most lookups here.
        /// Text is required and Text_UBA is optional.
        /// </summary>
        private FischBioregionLookup DeserializeFischBioregionLookup(XmlElement xmlElement)
        {
            var result = new FischBioregionLookup();

            result.Code = (String)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.String));
            result.Text = (String)ConvertTo(xmlElement.GetAttribute("Text"), typeof(System.String));

            if (xmlElement.HasAttribute("Text_UBA"))
                result.Text_UBA = (String)ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(System.String));

            
            /* Associcatiosn must be processed later, because they may change the entity */
            if (xmlElement.ChildNodes.Count != 0)
                m_associcationList.Add(result, xmlElement.ChildNodes);
            return result;
        }

        /// <summary>
        /// Mirrors DeserializeFischBioregionLookup: Code and Text are written unconditionally,
        /// Text_UBA only when it is not null.
        /// </summary>
        private void SerializeFischBioregionLookup(XmlDocument xmlDoc, FischBioregionLookup entity)
        {
            var xmlElement = xmlDoc.CreateElement("FischBioregionLookup");

            
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("Text", ConvertToString(entity.Text));
            
            if (entity.Text_UBA != null)
                xmlElement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));

            xmlDoc.LastChild.AppendChild(xmlElement);
        }
        #endregion

        #region Deserialize\Serialize FischRegionHuetLookup

        /// <summary>
        /// A two-attribute lookup with a Byte Code and a String Text. Both are required and there
        /// are no optional attributes or presence checks.
        /// </summary>
        private FischRegionHuetLookup DeserializeFischRegionHuetLookup(XmlElement xmlElement)
        {
            var result = new FischRegionHuetLookup();

            result.Code = (Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
            result.Text = (String)ConvertTo(xmlElement.GetAttribute("Text"), typeof(System.String));

            
            /* Associcatiosn must be processed later, because they may change the entity */
            if (xmlElement.ChildNodes.Count != 0)
                m_associcationList.Add(result, xmlElement.ChildNodes);
            return result;
        }

        /// <summary>
        /// Writes back the same two attributes. With no optional attributes, it needs no null
        /// checks.
        /// </summary>
        private void SerializeFischRegionHuetLookup(XmlDocument xmlDoc, FischRegionHuetLookup entity)
        {
            var xmlElement = xmlDoc.CreateElement("FischRegionHuetLookup");

            
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("Text", ConvertToString(entity.Text));

            xmlDoc.LastChild.AppendChild(xmlElement);
        }
        #endregion

        #region Deserialize\Serialize FischRegionLookup

        /// <summary>
        /// Same shape as FischBioregionLookup, but the Code is a Byte and there is an extra
        /// optional Fischregionsindex.
        /// </summary>
        private FischRegionLookup DeserializeFischRegionLookup(XmlElement xmlElement)
        {
            var result = new FischRegionLookup();

            result.Code = (Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
            result.Text = (String)ConvertTo(xmlElement.GetAttribute("Text"), typeof(System.String));

            // Read as Double here, not as the Single used for FischArt's attribute of the same
            // name, so the value is converted and cast at Double precision.
            if (xmlElement.HasAttribute("Fischregionsindex"))
                result.Fischregionsindex =
                    (Double?)ConvertTo(xmlElement.GetAttribute("Fischregionsindex"), typeof(System.Double));

            if (xmlElement.HasAttribute("Text_UBA"))
                result.Text_UBA = (String)ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(System.String));

            
            /* Associcatiosn must be processed later, because they may change the entity */
            if (xmlElement.ChildNodes.Count != 0)
                m_associcationList.Add(result, xmlElement.ChildNodes);
            return result;
        }

        /// <summary>
        /// Emits Fischregionsindex only when it has a value, keeping it optional in the XML as the
        /// reader expects. A lookup row with no index produces an element carrying only Code, Text
        /// and possibly Text_UBA.
        /// </summary>
        private void SerializeFischRegionLookup(XmlDocument xmlDoc, FischRegionLookup entity)
        {
            var xmlElement = xmlDoc.CreateElement("FischRegionLookup");

            
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("Text", ConvertToString(entity.Text));
            
            if (entity.Fischregionsindex != null)
                xmlElement.SetAttribute("Fischregionsindex", ConvertToString(entity.Fischregionsindex));

            if (entity.Text_UBA != null)
                xmlElement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));

            xmlDoc.LastChild.AppendChild(xmlElement);
        }
        #endregion

        #region Deserialize\Serialize FliessGewaesser

        /// <summary>
        /// FliessGewaesser is the only entity in this set read with an Int32, for IdGewaesser. Name
        /// and Timestamp are also required; AliasName, Flussregion and RouteId are optional.
        /// </summary>
        private FliessGewaesser DeserializeFliessGewaesser(XmlElement xmlElement)
        {
            var result = new FliessGewaesser();

            // The Int32 cast unboxes directly, so ConvertTo must return a boxed Int32 for this
            // attribute. A boxed value of any other numeric type would throw InvalidCastException.
            result.IdGewaesser = (Int32)ConvertTo(xmlElement.GetAttribute("IdGewaesser"), typeof(System.Int32));
            result.Name = (String)ConvertTo(xmlElement.GetAttribute("Name"), typeof(System.String));

            if (xmlElement.HasAttribute("AliasName"))
                result.AliasName = (String)ConvertTo(xmlElement.GetAttribute("AliasName"), typeof(System.String));

            if (xmlElement.HasAttribute("Flussregion"))
                result.Flussregion = (Byte?)ConvertTo(xmlElement.GetAttribute("Flussregion"), typeof(System.Byte));

            if (xmlElement.HasAttribute("RouteId"))
                result.RouteId = (String)ConvertTo(xmlElement.GetAttribute("RouteId"), typeof(System.String));

            // Timestamp is required here, as in FischArt, and must convert back from the same text
            // SerializeFliessGewaesser writes through ConvertToString.
            result.Timestamp = (Byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(System.Byte[]));

            /* Associcatiosn must be processed later, because they may change the entity */
            if (xmlElement.ChildNodes.Count != 0)
                m_associcationList.Add(result, xmlElement.ChildNodes);
            return result;
        }

        /// <summary>
        /// Writes IdGewaesser, Name and Timestamp unconditionally, and AliasName, Flussregion and
        /// RouteId only when non-null. Timestamp comes last, after the optional attributes.
        /// </summary>
        private void SerializeFliessGewaesser(XmlDocument xmlDoc, FliessGewaesser entity)
        {
            var xmlElement = xmlDoc.CreateElement("FliessGewaesser");

            
            xmlElement.SetAttribute("IdGewaesser", ConvertToString(entity.IdGewaesser));
            xmlElement.SetAttribute("Name", ConvertToString(entity.Name));
            
            if (entity.AliasName != null)
                xmlElement.SetAttribute("AliasName", ConvertToString(entity.AliasName));

            if (entity.Flussregion != null)
                xmlElement.SetAttribute("Flussregion", ConvertToString(entity.Flussregion));

            if (entity.RouteId != null)
                xmlElement.SetAttribute("RouteId", ConvertToString(entity.RouteId));

            xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));

            xmlDoc.LastChild.AppendChild(xmlElement);
        }
        #endregion

        #region Deserialize\Serialize FlussOrdnungsZahlLookup
        /// <summary>
        /// This lookup has no Text attribute, only a required String Code and an optional Text_UBA.
        /// </summary>
        private FlussOrdnungsZahlLookup DeserializeFlussOrdnungsZahlLookup(XmlElement xmlElement)
        {
            var result = new FlussOrdnungsZahlLookup();

            result.Code = (String)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.String));

            if (xmlElement.HasAttribute("Text_UBA"))
                result.Text_UBA = (String)ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(System.String));


            /* Associcatiosn must be processed later, because they may change the entity */
            if (xmlElement.ChildNodes.Count != 0)
                m_associcationList.Add(result, xmlElement.ChildNodes);
            return result;
        }

        /// <summary>
        /// Writes just Code and, when present, Text_UBA, the same two attributes the reader
        /// accepts.
        /// </summary>
        private void SerializeFlussOrdnungsZahlLookup(XmlDocument xmlDoc, FlussOrdnungsZahlLookup entity)
        {
            var xmlElement = xmlDoc.CreateElement("FlussOrdnungsZahlLookup");


            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));

            if (entity.Text_UBA != null)
                xmlElement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));

            xmlDoc.LastChild.AppendChild(xmlElement);
        }
        #endregion

        #region Deserialize\Serialize FWArtLookup

        /// <summary>
        /// FWArtLookup, FWFunktionLookup, GenetEinstufungLookup, HabitattypLookup,
        /// HaeufigkeitLookup and HistGefaehrdungLookup share this shape: a required Byte Code and
        /// String Text, with no optional attributes.
        /// </summary>
        private FWArtLookup DeserializeFWArtLookup(XmlElement xmlElement)
        {
            var result = new FWArtLookup();

            result.Code = (Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
            result.Text = (String)ConvertTo(xmlElement.GetAttribute("Text"), typeof(System.String));

            
            /* Associcatiosn must be processed later, because they may change the entity */
            if (xmlElement.ChildNodes.Count != 0)
                m_associcationList.Add(result, xmlElement.ChildNodes);
            return result;
        }

        /// <summary>
        /// The element name is the fixed entity type name, identical for every row of this lookup,
        /// so rows differ only in their Code and Text attributes.
        /// </summary>
        private void SerializeFWArtLookup(XmlDocument xmlDoc, FWArtLookup entity)
        {
            var xmlElement = xmlDoc.CreateElement("FWArtLookup");

            
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("Text", ConvertToString(entity.Text));

            xmlDoc.LastChild.AppendChild(xmlElement);
        }
        #endregion

        #region Deserialize\Serialize FWFunktionLookup

        /// <summary>
        /// Same two required attributes as FWArtLookup. Because Code is unboxed as a Byte, the
        /// stored value lies between 0 and 255.
        /// </summary>
        private FWFunktionLookup DeserializeFWFunktionLookup(XmlElement xmlElement)
        {
            var result = new FWFunktionLookup();

            result.Code = (Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
            result.Text = (String)ConvertTo(xmlElement.GetAttribute("Text"), typeof(System.String));

            
            /* Associcatiosn must be processed later, because they may change the entity */
            if (xmlElement.ChildNodes.Count != 0)
                m_associcationList.Add(result, xmlElement.ChildNodes);
            return result;
        }

        /// <summary>
        /// Writes Code then Text, with no optional attributes to check.
        /// </summary>
        private void SerializeFWFunktionLookup(XmlDocument xmlDoc, FWFunktionLookup entity)
        {
            var xmlElement = xmlDoc.CreateElement("FWFunktionLookup");

            
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("Text", ConvertToString(entity.Text));

            xmlDoc.LastChild.AppendChild(xmlElement);
        }
        #endregion

        #region Deserialize\Serialize GenetEinstufungLookup

        /// <summary>
        /// Reads the Byte Code and String Text pair. Child nodes, if any, are queued like every
        /// other entity in this set.
        /// </summary>
        private GenetEinstufungLookup DeserializeGenetEinstufungLookup(XmlElement xmlElement)
        {
            var result = new GenetEinstufungLookup();

            result.Code = (Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
            result.Text = (String)ConvertTo(xmlElement.GetAttribute("Text"), typeof(System.String));

            
            /* Associcatiosn must be processed later, because they may change the entity */
            if (xmlElement.ChildNodes.Count != 0)
                m_associcationList.Add(result, xmlElement.ChildNodes);
            return result;
        }

        /// <summary>
        /// Emits a GenetEinstufungLookup element with Code and Text only.
        /// </summary>
        private void SerializeGenetEinstufungLookup(XmlDocument xmlDoc, GenetEinstufungLookup entity)
        {
            var xmlElement = xmlDoc.CreateElement("GenetEinstufungLookup");

            
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("Text", ConvertToString(entity.Text));

            xmlDoc.LastChild.AppendChild(xmlElement);
        }
        #endregion

        #region Deserialize\Serialize GeolTypologieLookup

        /// <summary>
        /// Adds an optional Text_UBA to the Byte Code and Text pair. GeschiebefuehrungLookup and
        /// GewCharakterLookup below follow the same pattern.
        /// </summary>
        private GeolTypologieLookup DeserializeGeolTypologieLookup(XmlElement xmlElement)
        {
            var result = new GeolTypologieLookup();

            result.Code = (Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
            result.Text = (String)ConvertTo(xmlElement.GetAttribute("Text"), typeof(System.String));

            if (xmlElement.HasAttribute("Text_UBA"))
                result.Text_UBA = (String)ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(System.String));

            
            /* Associcatiosn must be processed later, because they may change the entity */
            if (xmlElement.ChildNodes.Count != 0)
                m_associcationList.Add(result, xmlElement.ChildNodes);
            return result;
        }

        /// <summary>
        /// Text_UBA is skipped when null, so an entity without it round-trips to an element
        /// carrying only Code and Text.
        /// </summary>
        private void SerializeGeolTypologieLookup(XmlDocument xmlDoc, GeolTypologieLookup entity)
        {
            var xmlElement = xmlDoc.CreateElement("GeolTypologieLookup");

            
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("Text", ConvertToString(entity.Text));
            
            if (entity.Text_UBA != null)
                xmlElement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));

            xmlDoc.LastChild.AppendChild(xmlElement);
        }
        #endregion

        #region Deserialize\Serialize GeschiebefuehrungLookup

        /// <summary>
        /// Same pattern as GeolTypologieLookup: Byte Code, required Text and an optional Text_UBA.
        /// </summary>
        private GeschiebefuehrungLookup DeserializeGeschiebefuehrungLookup(XmlElement xmlElement)
        {
            var result = new GeschiebefuehrungLookup();

            result.Code = (Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
            result.Text = (String)ConvertTo(xmlElement.GetAttribute("Text"), typeof(System.String));

            if (xmlElement.HasAttribute("Text_UBA"))
                result.Text_UBA = (String)ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(System.String));

            
            /* Associcatiosn must be processed later, because they may change the entity */
            if (xmlElement.ChildNodes.Count != 0)
                m_associcationList.Add(result, xmlElement.ChildNodes);
            return result;
        }

        /// <summary>
        /// Writes Code and Text, then Text_UBA only when it is set.
        /// </summary>
        private void SerializeGeschiebefuehrungLookup(XmlDocument xmlDoc, GeschiebefuehrungLookup entity)
        {
            var xmlElement = xmlDoc.CreateElement("GeschiebefuehrungLookup");

            
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("Text", ConvertToString(entity.Text));
            
            if (entity.Text_UBA != null)
                xmlElement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));

            xmlDoc.LastChild.AppendChild(xmlElement);
        }
        #endregion

        #region Deserialize\Serialize GeschlechtLookup

        /// <summary>
        /// GeschlechtLookup's Code is a String rather than a Byte, so it is converted and cast as
        /// text.
        /// </summary>
        private GeschlechtLookup DeserializeGeschlechtLookup(XmlElement xmlElement)
        {
            var result = new GeschlechtLookup();

            result.Code = (String)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.String));
            result.Text = (String)ConvertTo(xmlElement.GetAttribute("Text"), typeof(System.String));

            
            /* Associcatiosn must be processed later, because they may change the entity */
            if (xmlElement.ChildNodes.Count != 0)
                m_associcationList.Add(result, xmlElement.ChildNodes);
            return result;
        }

        /// <summary>
        /// Writes the String Code and Text unconditionally.
        /// </summary>
        private void SerializeGeschlechtLookup(XmlDocument xmlDoc, GeschlechtLookup entity)
        {
            var xmlElement = xmlDoc.CreateElement("GeschlechtLookup");

            
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("Text", ConvertToString(entity.Text));

            xmlDoc.LastChild.AppendChild(xmlElement);
        }
        #endregion

        #region Deserialize\Serialize GewCharakterLookup

        /// <summary>
        /// A Byte Code and Text, plus Text_UBA when the element carries it.
        /// </summary>
        private GewCharakterLookup DeserializeGewCharakterLookup(XmlElement xmlElement)
        {
            var result = new GewCharakterLookup();

            result.Code = (Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
            result.Text = (String)ConvertTo(xmlElement.GetAttribute("Text"), typeof(System.String));

            if (xmlElement.HasAttribute("Text_UBA"))
                result.Text_UBA = (String)ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(System.String));

            
            /* Associcatiosn must be processed later, because they may change the entity */
            if (xmlElement.ChildNodes.Count != 0)
                m_associcationList.Add(result, xmlElement.ChildNodes);
            return result;
        }

        /// <summary>
        /// Writes Text_UBA after Code and Text only when the entity has one.
        /// </summary>
        private void SerializeGewCharakterLookup(XmlDocument xmlDoc, GewCharakterLookup entity)
        {
            var xmlElement = xmlDoc.CreateElement("GewCharakterLookup");

            
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("Text", ConvertToString(entity.Text));
            
            if (entity.Text_UBA != null)
                xmlElement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));

            xmlDoc.LastChild.AppendChild(xmlElement);
        }
        #endregion

        #region Deserialize\Serialize HabitattypLookup

        /// <summary>
        /// A plain Byte Code and Text lookup with no optional attributes.
        /// </summary>
        private HabitattypLookup DeserializeHabitattypLookup(XmlElement xmlElement)
        {
            var result = new HabitattypLookup();

            result.Code = (Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
            result.Text = (String)ConvertTo(xmlElement.GetAttribute("Text"), typeof(System.String));

            
            /* Associcatiosn must be processed later, because they may change the entity */
            if (xmlElement.ChildNodes.Count != 0)
                m_associcationList.Add(result, xmlElement.ChildNodes);
            return result;
        }

        /// <summary>
        /// Emits a HabitattypLookup element with its two required attributes.
        /// </summary>
        private void SerializeHabitattypLookup(XmlDocument xmlDoc, HabitattypLookup entity)
        {
            var xmlElement = xmlDoc.CreateElement("HabitattypLookup");

            
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("Text", ConvertToString(entity.Text));

            xmlDoc.LastChild.AppendChild(xmlElement);
        }
        #endregion

        #region Deserialize\Serialize HaeufigkeitLookup

        /// <summary>
        /// A plain Byte Code and Text lookup, read the same way as HabitattypLookup.
        /// </summary>
        private HaeufigkeitLookup DeserializeHaeufigkeitLookup(XmlElement xmlElement)
        {
            var result = new HaeufigkeitLookup();

            result.Code = (Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
            result.Text = (String)ConvertTo(xmlElement.GetAttribute("Text"), typeof(System.String));

            
            /* Associcatiosn must be processed later, because they may change the entity */
            if (xmlElement.ChildNodes.Count != 0)
                m_associcationList.Add(result, xmlElement.ChildNodes);
            return result;
        }

        /// <summary>
        /// Emits a HaeufigkeitLookup element with Code and Text.
        /// </summary>
        private void SerializeHaeufigkeitLookup(XmlDocument xmlDoc, HaeufigkeitLookup entity)
        {
            var xmlElement = xmlDoc.CreateElement("HaeufigkeitLookup");

            
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("Text", ConvertToString(entity.Text));

            xmlDoc.LastChild.AppendChild(xmlElement);
        }
        #endregion

        #region Deserialize\Serialize HistGefaehrdungLookup

        /// <summary>
        /// Reads the lookup whose Code values FischArt refers to through its optional
        /// IdHistGefaehrdung attribute. Both are Byte, so the same numeric range applies on each
        /// side.
        /// </summary>
        private HistGefaehrdungLookup DeserializeHistGefaehrdungLookup(XmlElement xmlElement)
        {
            var result = new HistGefaehrdungLookup();

            result.Code = (Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
            result.Text = (String)ConvertTo(xmlElement.GetAttribute("Text"), typeof(System.String));

            
            /* Associcatiosn must be processed later, because they may change the entity */
            if (xmlElement.ChildNodes.Count != 0)
                m_associcationList.Add(result, xmlElement.ChildNodes);
            return result;
        }

        /// <summary>
        /// Emits a HistGefaehrdungLookup element with Code and Text, appended under the same last
        /// top-level node as every other entity.
        /// </summary>
        private void SerializeHistGefaehrdungLookup(XmlDocument xmlDoc, HistGefaehrdungLookup entity)
        {
            var xmlElement = xmlDoc.CreateElement("HistGefaehrdungLookup");

            
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("Text", ConvertToString(entity.Text));

            xmlDoc.LastChild.AppendChild(xmlElement);
        }
        #endregion
    }

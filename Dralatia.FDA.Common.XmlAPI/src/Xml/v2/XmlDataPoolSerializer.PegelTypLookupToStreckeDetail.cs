/*
 * Converts a set of lookup entities and StreckeDetail records to and from XML elements, one pair
 * of methods per type. Each Serialize method builds an element named after the type, writes scalar
 * properties as attributes through ConvertToString, leaves out null optional values, and appends
 * the element to the document's last child. Each Deserialize method reads those attributes back
 * through ConvertTo, reading optional ones only when present. When an element has child nodes, it
 * stores them in m_associcationList paired with the new entity, so they can be resolved later.
 * DeserializeStreckeDetailAssociations does that resolution for StreckeDetail, turning a Leitbild
 * wrapper that SerializeStreckeDetail writes back into the Leitbild property.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;
using Meshmakers.Common.Shared;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v2
{
    /// <summary>
    /// Version 2
    /// </summary>
    internal partial class XmlDataPoolSerializer
    {

        /// <summary>
        /// Serializes a PegelTypLookup element.
        /// </summary>
        /// <param name="xmlDoc">Document</param>
        /// <param name="entity">Entity to serialize</param>
        private void SerializePegelTypLookup(XmlDocument xmlDoc, PegelTypLookup entity)
        {
            // The element name matches the type name, just as every other writer in this class
            // names its element after its entity type.
            var xmlElement = xmlDoc.CreateElement("PegelTypLookup");

            // Code and TextDE are written every time, and only TextEN depends on a null check. An
            // entity whose TextEN is null therefore gives an element with just the Code and TextDE
            // attributes.
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }

            // XmlDocument.LastChild is the document's last top-level node, normally the root
            // container. Each call adds its element after the siblings already there, so the
            // output order follows the call order. Appending here does not change
            // xmlDoc.LastChild, so later writers keep adding to the same container. The document
            // must already have a child, because a null LastChild would make this call throw a
            // NullReferenceException.
            xmlDoc.LastChild.AppendChild(xmlElement);
        }


        /// <summary>
        /// Deserializes a single ReifegradLookup element.
        /// </summary>
        private ReifegradLookup DeserializeReifegradLookup(XmlElement xmlElement)
        {
            var entity = new ReifegradLookup();

            // The cast unboxes the object that ConvertTo returns, so that object must be a boxed
            // Byte and not, say, a boxed Int32, or an InvalidCastException follows.
            // XmlElement.GetAttribute returns an empty string for a missing attribute, so a
            // missing Code is handled however ConvertTo treats that input.
            entity.Code = (System.Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
            entity.TextDE = (System.String)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
            // TextEN is read only when the attribute exists, which mirrors the writer leaving it
            // out for null. If the attribute is absent, TextEN keeps whatever value the freshly
            // constructed entity holds.
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (System.String)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String));
            }

            // Child nodes are not read here. The entity is paired with its child list in
            // m_associcationList so the associations can be resolved in a later step, the way
            // DeserializeStreckeDetailAssociations does for StreckeDetail. The writers here never
            // give lookup elements any children, so this branch runs only for input that carries
            // child nodes.
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            // The entity is returned whether or not children were deferred. Any associations are
            // attached only later, through m_associcationList.
            return entity;
        }


        /// <summary>
        /// Writes ReifegradLookup in the layout its reader above expects: Code and TextDE always,
        /// and TextEN only when it is non-null.
        /// </summary>
        private void SerializeReifegradLookup(XmlDocument xmlDoc, ReifegradLookup entity)
        {
            var xmlElement = xmlDoc.CreateElement("ReifegradLookup");

            // The byte Code is boxed to object for ConvertToString. Whatever text comes out must
            // be accepted by ConvertTo with typeof(Byte) in the reader, or the value will not read
            // back.
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }

            xmlDoc.LastChild.AppendChild(xmlElement);
        }


        /// <summary>
        /// Deserializes a single ReuseAusrichtungLookup element.
        /// </summary>
        private ReuseAusrichtungLookup DeserializeReuseAusrichtungLookup(XmlElement xmlElement)
        {
            var entity = new ReuseAusrichtungLookup();

            // Code is a byte, so only values from 0 to 255 fit. For example, Code 7 is written as
            // the text that ConvertToString makes from 7 and comes back as the byte 7.
            entity.Code = (System.Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
            entity.TextDE = (System.String)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (System.String)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String));
            }

            // Pairing the entity with its child list postpones any association work until the
            // later step that reads m_associcationList.
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }


        private void SerializeReuseAusrichtungLookup(XmlDocument xmlDoc, ReuseAusrichtungLookup entity)
        {
            // Same layout as the other lookups: Code and TextDE always written, and TextEN only
            // when it is set.
            var xmlElement = xmlDoc.CreateElement("ReuseAusrichtungLookup");

            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }

            // Appends to the same container as every other writer here, since xmlDoc.LastChild
            // stays the document's top-level node.
            xmlDoc.LastChild.AppendChild(xmlElement);
        }


        /// <summary>
        /// Deserializes a single ReusenTypLookup element.
        /// </summary>
        private ReusenTypLookup DeserializeReusenTypLookup(XmlElement xmlElement)
        {
            var entity = new ReusenTypLookup();

            entity.Code = (System.Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
            // Unlike most lookups in this class, ReusenTypLookup treats TextDE as optional. An
            // element with only Code is valid and leaves both texts at the entity's initial
            // values.
            if (xmlElement.HasAttribute("TextDE"))
            {
                entity.TextDE = (System.String)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
            }

            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (System.String)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String));
            }

            // The same child-node deferral as the other readers, so ReusenTypLookup elements with
            // children are also recorded in m_associcationList.
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }


        private void SerializeReusenTypLookup(XmlDocument xmlDoc, ReusenTypLookup entity)
        {
            var xmlElement = xmlDoc.CreateElement("ReusenTypLookup");

            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            // Matches the optional TextDE in the reader: a null TextDE is left out, so an element
            // may carry Code alone.
            if (entity.TextDE != null)
            {
                xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            }

            if (entity.TextEN != null)
            {
                xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }

            xmlDoc.LastChild.AppendChild(xmlElement);
        }


        /// <summary>
        /// Deserializes a single RichtungLookup element.
        /// </summary>
        private RichtungLookup DeserializeRichtungLookup(XmlElement xmlElement)
        {
            var entity = new RichtungLookup();

            entity.Code = (System.Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
            // TextDE is read without a HasAttribute check, so the reader expects it to be present,
            // as the writer always provides it.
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


        private void SerializeRichtungLookup(XmlDocument xmlDoc, RichtungLookup entity)
        {
            var xmlElement = xmlDoc.CreateElement("RichtungLookup");

            // Code is written first, but the reader looks attributes up by name, so their order in
            // the element does not matter on the way back.
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }

            xmlDoc.LastChild.AppendChild(xmlElement);
        }


        /// <summary>
        /// Deserializes a single RisikoLookup element.
        /// </summary>
        private RisikoLookup DeserializeRisikoLookup(XmlElement xmlElement)
        {
            var entity = new RisikoLookup();

            // This is another byte-coded lookup. The unboxing cast needs ConvertTo to return
            // exactly a Byte for the type requested.
            entity.Code = (System.Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
            entity.TextDE = (System.String)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (System.String)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String));
            }

            // Child nodes, if any, are deferred through m_associcationList like those of every
            // other type read here.
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }


        private void SerializeRisikoLookup(XmlDocument xmlDoc, RisikoLookup entity)
        {
            var xmlElement = xmlDoc.CreateElement("RisikoLookup");

            // The attribute names here must match the names DeserializeRisikoLookup reads, since
            // both sides refer to attributes only by string.
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }

            xmlDoc.LastChild.AppendChild(xmlElement);
        }


        /// <summary>
        /// Deserializes a single SeiteLookup element.
        /// </summary>
        private SeiteLookup DeserializeSeiteLookup(XmlElement xmlElement)
        {
            var entity = new SeiteLookup();

            // Code is a string for this lookup, so ConvertTo is asked for String and no numeric
            // range applies. Among the readers in this class, only SeiteLookup, StaatLookup and
            // StelleArtLookup read Code as a string.
            entity.Code = (System.String)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.String));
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


        private void SerializeSeiteLookup(XmlDocument xmlDoc, SeiteLookup entity)
        {
            var xmlElement = xmlDoc.CreateElement("SeiteLookup");

            // The string Code goes to ConvertToString unchecked, unlike TextEN, which is written
            // only when non-null.
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }

            xmlDoc.LastChild.AppendChild(xmlElement);
        }


        /// <summary>
        /// Deserializes a single SohlenverbauLookup element.
        /// </summary>
        private SohlenverbauLookup DeserializeSohlenverbauLookup(XmlElement xmlElement)
        {
            var entity = new SohlenverbauLookup();

            // This is the byte-coded pattern again: the converted value is unboxed to Byte, so
            // Code is limited to 0 through 255.
            entity.Code = (System.Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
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


        private void SerializeSohlenverbauLookup(XmlDocument xmlDoc, SohlenverbauLookup entity)
        {
            var xmlElement = xmlDoc.CreateElement("SohlenverbauLookup");

            // Code and TextDE are unconditional, matching the reader's required attributes.
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }

            xmlDoc.LastChild.AppendChild(xmlElement);
        }


        /// <summary>
        /// Deserializes a single StaatLookup element.
        /// </summary>
        private StaatLookup DeserializeStaatLookup(XmlElement xmlElement)
        {
            var entity = new StaatLookup();

            // Another string-coded lookup: ConvertTo is asked for String, and the result is cast
            // without any numeric conversion.
            entity.Code = (System.String)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.String));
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


        private void SerializeStaatLookup(XmlDocument xmlDoc, StaatLookup entity)
        {
            var xmlElement = xmlDoc.CreateElement("StaatLookup");

            // The writer stores the string Code directly as an attribute through ConvertToString.
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }

            xmlDoc.LastChild.AppendChild(xmlElement);
        }


        /// <summary>
        /// Deserializes a single StatusLookup element.
        /// </summary>
        private StatusLookup DeserializeStatusLookup(XmlElement xmlElement)
        {
            var entity = new StatusLookup();

            entity.Code = (System.Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
            // As with ReusenTypLookup, TextDE is optional for StatusLookup, so only Code is
            // required when reading.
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


        private void SerializeStatusLookup(XmlDocument xmlDoc, StatusLookup entity)
        {
            var xmlElement = xmlDoc.CreateElement("StatusLookup");

            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            // The writer omits a null TextDE to match the optional read in
            // DeserializeStatusLookup.
            if (entity.TextDE != null)
            {
                xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            }

            if (entity.TextEN != null)
            {
                xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }

            xmlDoc.LastChild.AppendChild(xmlElement);
        }


        /// <summary>
        /// Deserializes a single StelleArtLookup element.
        /// </summary>
        private StelleArtLookup DeserializeStelleArtLookup(XmlElement xmlElement)
        {
            var entity = new StelleArtLookup();

            // This is the third string-coded lookup. Code keeps its text form and is not parsed
            // into a number.
            entity.Code = (System.String)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.String));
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


        private void SerializeStelleArtLookup(XmlDocument xmlDoc, StelleArtLookup entity)
        {
            var xmlElement = xmlDoc.CreateElement("StelleArtLookup");

            // Same three-attribute layout as the other lookups, with only TextEN omitted when
            // null.
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }

            xmlDoc.LastChild.AppendChild(xmlElement);
        }


        /// <summary>
        /// Deserializes a single StreckeDetail element.
        /// </summary>
        private StreckeDetail DeserializeStreckeDetail(XmlElement xmlElement)
        {
            var entity = new StreckeDetail();

            // IdStrecke is read unconditionally as an Int32. It is the only identifier that every
            // StreckeDetail element must carry.
            entity.IdStrecke = (System.Int32)ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(System.Int32));
            // Each optional attribute follows this pattern: check HasAttribute, then convert. When
            // an attribute is absent, the property keeps its initial value. Together with the
            // writer's null and HasValue checks, this makes an unset value survive a round trip as
            // a missing attribute.
            if (xmlElement.HasAttribute("IdStaat"))
            {
                entity.IdStaat = (System.String)ConvertTo(xmlElement.GetAttribute("IdStaat"), typeof(System.String));
            }

            if (xmlElement.HasAttribute("IdBundesland"))
            {
                entity.IdBundesland = (System.String)ConvertTo(xmlElement.GetAttribute("IdBundesland"), typeof(System.String));
            }

            if (xmlElement.HasAttribute("Bezirk"))
            {
                entity.Bezirk = (System.String)ConvertTo(xmlElement.GetAttribute("Bezirk"), typeof(System.String));
            }

            if (xmlElement.HasAttribute("Gemeinde"))
            {
                entity.Gemeinde = (System.String)ConvertTo(xmlElement.GetAttribute("Gemeinde"), typeof(System.String));
            }

            // These four flags, along with Intermittierend, Fischleer, FIDES, ExportXML,
            // DatenKorrigiert and DSKontrolliert, are read without HasAttribute.
            // SerializeStreckeDetail always writes all ten, so elements from that writer always
            // have them. Any other input lacking one passes GetAttribute's empty result to
            // ConvertTo.
            entity.EhemReferenzStelle = (System.Boolean)ConvertTo(xmlElement.GetAttribute("EhemReferenzStelle"), typeof(System.Boolean));
            entity.EhemEichStelle = (System.Boolean)ConvertTo(xmlElement.GetAttribute("EhemEichStelle"), typeof(System.Boolean));
            entity.EhemInterkalibStelle = (System.Boolean)ConvertTo(xmlElement.GetAttribute("EhemInterkalibStelle"), typeof(System.Boolean));
            entity.EhemWGEVStelle = (System.Boolean)ConvertTo(xmlElement.GetAttribute("EhemWGEVStelle"), typeof(System.Boolean));
            if (xmlElement.HasAttribute("EZGGroesse"))
            {
                // ConvertTo must return a boxed Single, which is then stored in the nullable
                // property. For example, a value of 12.5 written by the serializer must convert
                // back to 12.5f.
                entity.EZGGroesse = (System.Single)ConvertTo(xmlElement.GetAttribute("EZGGroesse"), typeof(System.Single));
            }

            if (xmlElement.HasAttribute("IdEZGKlasse"))
            {
                // The byte-typed identifiers (IdEZGKlasse, IdBioregion, IdOekoRegion,
                // IdGeolTypologie, IdAbflussregime, IdFischRegionHuet) can only hold values from 0
                // to 255.
                entity.IdEZGKlasse = (System.Byte)ConvertTo(xmlElement.GetAttribute("IdEZGKlasse"), typeof(System.Byte));
            }

            if (xmlElement.HasAttribute("IdBioregion"))
            {
                entity.IdBioregion = (System.Byte)ConvertTo(xmlElement.GetAttribute("IdBioregion"), typeof(System.Byte));
            }

            if (xmlElement.HasAttribute("IdOekoRegion"))
            {
                entity.IdOekoRegion = (System.Byte)ConvertTo(xmlElement.GetAttribute("IdOekoRegion"), typeof(System.Byte));
            }

            if (xmlElement.HasAttribute("IdGeolTypologie"))
            {
                entity.IdGeolTypologie = (System.Byte)ConvertTo(xmlElement.GetAttribute("IdGeolTypologie"), typeof(System.Byte));
            }

            if (xmlElement.HasAttribute("IdAbflussregime"))
            {
                entity.IdAbflussregime = (System.Byte)ConvertTo(xmlElement.GetAttribute("IdAbflussregime"), typeof(System.Byte));
            }

            entity.Intermittierend = (System.Boolean)ConvertTo(xmlElement.GetAttribute("Intermittierend"), typeof(System.Boolean));
            if (xmlElement.HasAttribute("IdFischRegionHuet"))
            {
                entity.IdFischRegionHuet = (System.Byte)ConvertTo(xmlElement.GetAttribute("IdFischRegionHuet"), typeof(System.Byte));
            }

            if (xmlElement.HasAttribute("IdFischBioregion"))
            {
                entity.IdFischBioregion = (System.String)ConvertTo(xmlElement.GetAttribute("IdFischBioregion"), typeof(System.String));
            }

            if (xmlElement.HasAttribute("IdLeitbildStatus"))
            {
                entity.IdLeitbildStatus = (System.String)ConvertTo(xmlElement.GetAttribute("IdLeitbildStatus"), typeof(System.String));
            }

            if (xmlElement.HasAttribute("IdLeitbild"))
            {
                // IdLeitbild is a plain Int32 attribute, separate from the Leitbild object that
                // DeserializeStreckeDetailAssociations resolves. Nothing here checks that the two
                // agree.
                entity.IdLeitbild = (System.Int32)ConvertTo(xmlElement.GetAttribute("IdLeitbild"), typeof(System.Int32));
            }

            if (xmlElement.HasAttribute("DistMuendung"))
            {
                entity.DistMuendung = (System.Single)ConvertTo(xmlElement.GetAttribute("DistMuendung"), typeof(System.Single));
            }

            if (xmlElement.HasAttribute("DistQuelle"))
            {
                entity.DistQuelle = (System.Single)ConvertTo(xmlElement.GetAttribute("DistQuelle"), typeof(System.Single));
            }

            if (xmlElement.HasAttribute("KeinPegel"))
            {
                // KeinPegel is the only boolean this reader treats as optional, because the writer
                // checks HasValue on it. It therefore has three states: true, false, or missing
                // when unset.
                entity.KeinPegel = (System.Boolean)ConvertTo(xmlElement.GetAttribute("KeinPegel"), typeof(System.Boolean));
            }

            entity.Fischleer = (System.Boolean)ConvertTo(xmlElement.GetAttribute("Fischleer"), typeof(System.Boolean));
            if (xmlElement.HasAttribute("Kategorie"))
            {
                entity.Kategorie = (System.String)ConvertTo(xmlElement.GetAttribute("Kategorie"), typeof(System.String));
            }

            entity.FIDES = (System.Boolean)ConvertTo(xmlElement.GetAttribute("FIDES"), typeof(System.Boolean));
            entity.ExportXML = (System.Boolean)ConvertTo(xmlElement.GetAttribute("ExportXML"), typeof(System.Boolean));
            entity.DatenKorrigiert = (System.Boolean)ConvertTo(xmlElement.GetAttribute("DatenKorrigiert"), typeof(System.Boolean));
            entity.DSKontrolliert = (System.Boolean)ConvertTo(xmlElement.GetAttribute("DSKontrolliert"), typeof(System.Boolean));
            if (xmlElement.HasAttribute("Basiswasserkoerper"))
            {
                entity.Basiswasserkoerper = (System.Int32)ConvertTo(xmlElement.GetAttribute("Basiswasserkoerper"), typeof(System.Int32));
            }

            if (xmlElement.HasAttribute("IdFlussOrdZahl"))
            {
                entity.IdFlussOrdZahl = (System.String)ConvertTo(xmlElement.GetAttribute("IdFlussOrdZahl"), typeof(System.String));
            }

            if (xmlElement.HasAttribute("IdAktStreckencharakter"))
            {
                entity.IdAktStreckencharakter = (System.String)ConvertTo(xmlElement.GetAttribute("IdAktStreckencharakter"), typeof(System.String));
            }

            if (xmlElement.HasAttribute("IdAktBelastungscharakter"))
            {
                entity.IdAktBelastungscharakter = (System.String)ConvertTo(xmlElement.GetAttribute("IdAktBelastungscharakter"), typeof(System.String));
            }

            if (xmlElement.HasAttribute("Seehoehe"))
            {
                // Seehoehe is an Int16, so ConvertTo must return a boxed Int16, and only values
                // from -32768 to 32767 fit.
                entity.Seehoehe = (System.Int16)ConvertTo(xmlElement.GetAttribute("Seehoehe"), typeof(System.Int16));
            }

            if (xmlElement.HasAttribute("Gefaelle"))
            {
                entity.Gefaelle = (System.Single)ConvertTo(xmlElement.GetAttribute("Gefaelle"), typeof(System.Single));
            }

            if (xmlElement.HasAttribute("MessStelleNummer"))
            {
                entity.MessStelleNummer = (System.String)ConvertTo(xmlElement.GetAttribute("MessStelleNummer"), typeof(System.String));
            }

            if (xmlElement.HasAttribute("IdMessStelleArt"))
            {
                entity.IdMessStelleArt = (System.String)ConvertTo(xmlElement.GetAttribute("IdMessStelleArt"), typeof(System.String));
            }

            if (xmlElement.HasAttribute("MessStelleStation"))
            {
                entity.MessStelleStation = (System.Single)ConvertTo(xmlElement.GetAttribute("MessStelleStation"), typeof(System.Single));
            }

            if (xmlElement.HasAttribute("Planungsraum"))
            {
                entity.Planungsraum = (System.String)ConvertTo(xmlElement.GetAttribute("Planungsraum"), typeof(System.String));
            }

            if (xmlElement.HasAttribute("BemerkungIntern"))
            {
                entity.BemerkungIntern = (System.String)ConvertTo(xmlElement.GetAttribute("BemerkungIntern"), typeof(System.String));
            }

            // StreckeDetail's children, such as the Leitbild wrapper that SerializeStreckeDetail
            // adds, are deferred here. The entity that is returned has no Leitbild until
            // DeserializeStreckeDetailAssociations runs for it with this node list.
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }


        /// <summary>
        /// Resolves the deferred children of one StreckeDetail. Each child named Leitbild is turned
        /// into a LeitbildKatalog through DeserializeAssociation and stored in entity.Leitbild.
        /// Children with any other name are skipped without error.
        /// </summary>
        private void DeserializeStreckeDetailAssociations(StreckeDetail entity, XmlNodeList xmlNodeList)
        {
            // The foreach casts each node to XmlElement, so the list must contain only elements. A
            // text or comment node in it would raise an InvalidCastException.
            foreach (XmlElement xmlChildElement in xmlNodeList)
            {
                // String.Compare with ignoreCase set to true returns 0 on a match, so "leitbild"
                // and "LEITBILD" are accepted as well as "Leitbild".
                if (String.Compare(xmlChildElement.Name, "Leitbild", true) == 0)
                {
                    // The association sits inside the wrapper, so the wrapper's first child is
                    // passed on. An empty wrapper passes null to DeserializeAssociation.
                    var leitbild = DeserializeAssociation<LeitbildKatalog>(xmlChildElement.FirstChild);
                    // A null result leaves any existing Leitbild in place. If there are several
                    // Leitbild wrappers, the last one that resolves to a non-null value wins.
                    if (leitbild != null)
                    {
                        entity.Leitbild = leitbild;
                    }
                }
            }
        }


        private void SerializeStreckeDetail(XmlDocument xmlDoc, StreckeDetail entity)
        {
            var xmlElement = xmlDoc.CreateElement("StreckeDetail");

            // IdStrecke is written every time, matching its unconditional read in
            // DeserializeStreckeDetail.
            xmlElement.SetAttribute("IdStrecke", ConvertToString(entity.IdStrecke));
            if (entity.IdStaat != null)
            {
                xmlElement.SetAttribute("IdStaat", ConvertToString(entity.IdStaat));
            }

            if (entity.IdBundesland != null)
            {
                xmlElement.SetAttribute("IdBundesland", ConvertToString(entity.IdBundesland));
            }

            if (entity.Bezirk != null)
            {
                xmlElement.SetAttribute("Bezirk", ConvertToString(entity.Bezirk));
            }

            if (entity.Gemeinde != null)
            {
                xmlElement.SetAttribute("Gemeinde", ConvertToString(entity.Gemeinde));
            }

            // The ten non-nullable booleans are written whatever their value, so a false flag
            // still appears as an attribute, unlike the optional properties below.
            xmlElement.SetAttribute("EhemReferenzStelle", ConvertToString(entity.EhemReferenzStelle));
            xmlElement.SetAttribute("EhemEichStelle", ConvertToString(entity.EhemEichStelle));
            xmlElement.SetAttribute("EhemInterkalibStelle", ConvertToString(entity.EhemInterkalibStelle));
            xmlElement.SetAttribute("EhemWGEVStelle", ConvertToString(entity.EhemWGEVStelle));
            // Nullable value properties are gated on HasValue. A nullable that has a value boxes
            // to its underlying type, so ConvertToString receives a Single here and not a Nullable
            // wrapper.
            if (entity.EZGGroesse.HasValue)
            {
                xmlElement.SetAttribute("EZGGroesse", ConvertToString(entity.EZGGroesse));
            }

            if (entity.IdEZGKlasse.HasValue)
            {
                xmlElement.SetAttribute("IdEZGKlasse", ConvertToString(entity.IdEZGKlasse));
            }

            if (entity.IdBioregion.HasValue)
            {
                xmlElement.SetAttribute("IdBioregion", ConvertToString(entity.IdBioregion));
            }

            if (entity.IdOekoRegion.HasValue)
            {
                xmlElement.SetAttribute("IdOekoRegion", ConvertToString(entity.IdOekoRegion));
            }

            if (entity.IdGeolTypologie.HasValue)
            {
                xmlElement.SetAttribute("IdGeolTypologie", ConvertToString(entity.IdGeolTypologie));
            }

            if (entity.IdAbflussregime.HasValue)
            {
                xmlElement.SetAttribute("IdAbflussregime", ConvertToString(entity.IdAbflussregime));
            }

            xmlElement.SetAttribute("Intermittierend", ConvertToString(entity.Intermittierend));
            if (entity.IdFischRegionHuet.HasValue)
            {
                xmlElement.SetAttribute("IdFischRegionHuet", ConvertToString(entity.IdFischRegionHuet));
            }

            // Reference-typed properties use a null check instead of HasValue, but they give the
            // same result: the attribute appears only when a value is set.
            if (entity.IdFischBioregion != null)
            {
                xmlElement.SetAttribute("IdFischBioregion", ConvertToString(entity.IdFischBioregion));
            }

            if (entity.IdLeitbildStatus != null)
            {
                xmlElement.SetAttribute("IdLeitbildStatus", ConvertToString(entity.IdLeitbildStatus));
            }

            if (entity.IdLeitbild.HasValue)
            {
                xmlElement.SetAttribute("IdLeitbild", ConvertToString(entity.IdLeitbild));
            }

            if (entity.DistMuendung.HasValue)
            {
                xmlElement.SetAttribute("DistMuendung", ConvertToString(entity.DistMuendung));
            }

            if (entity.DistQuelle.HasValue)
            {
                xmlElement.SetAttribute("DistQuelle", ConvertToString(entity.DistQuelle));
            }

            // When KeinPegel is null, no attribute is written, which keeps its unset state apart
            // from an explicit false.
            if (entity.KeinPegel.HasValue)
            {
                xmlElement.SetAttribute("KeinPegel", ConvertToString(entity.KeinPegel));
            }

            xmlElement.SetAttribute("Fischleer", ConvertToString(entity.Fischleer));
            if (entity.Kategorie != null)
            {
                xmlElement.SetAttribute("Kategorie", ConvertToString(entity.Kategorie));
            }

            xmlElement.SetAttribute("FIDES", ConvertToString(entity.FIDES));
            xmlElement.SetAttribute("ExportXML", ConvertToString(entity.ExportXML));
            xmlElement.SetAttribute("DatenKorrigiert", ConvertToString(entity.DatenKorrigiert));
            xmlElement.SetAttribute("DSKontrolliert", ConvertToString(entity.DSKontrolliert));
            if (entity.Basiswasserkoerper.HasValue)
            {
                xmlElement.SetAttribute("Basiswasserkoerper", ConvertToString(entity.Basiswasserkoerper));
            }

            if (entity.IdFlussOrdZahl != null)
            {
                xmlElement.SetAttribute("IdFlussOrdZahl", ConvertToString(entity.IdFlussOrdZahl));
            }

            if (entity.IdAktStreckencharakter != null)
            {
                xmlElement.SetAttribute("IdAktStreckencharakter", ConvertToString(entity.IdAktStreckencharakter));
            }

            if (entity.IdAktBelastungscharakter != null)
            {
                xmlElement.SetAttribute("IdAktBelastungscharakter", ConvertToString(entity.IdAktBelastungscharakter));
            }

            if (entity.Seehoehe.HasValue)
            {
                xmlElement.SetAttribute("Seehoehe", ConvertToString(entity.Seehoehe));
            }

            if (entity.Gefaelle.HasValue)
            {
                xmlElement.SetAttribute("Gefaelle", ConvertToString(entity.Gefaelle));
            }

            if (entity.MessStelleNummer != null)
            {
                xmlElement.SetAttribute("MessStelleNummer", ConvertToString(entity.MessStelleNummer));
            }

            if (entity.IdMessStelleArt != null)
            {
                xmlElement.SetAttribute("IdMessStelleArt", ConvertToString(entity.IdMessStelleArt));
            }

            if (entity.MessStelleStation.HasValue)
            {
                xmlElement.SetAttribute("MessStelleStation", ConvertToString(entity.MessStelleStation));
            }

            if (entity.Planungsraum != null)
            {
                xmlElement.SetAttribute("Planungsraum", ConvertToString(entity.Planungsraum));
            }

            if (entity.BemerkungIntern != null)
            {
                xmlElement.SetAttribute("BemerkungIntern", ConvertToString(entity.BemerkungIntern));
            }


            // The element joins the document before its Leitbild child is built. Because it is
            // already in the tree, the child added afterwards still ends up inside it in the
            // output.
            xmlDoc.LastChild.AppendChild(xmlElement);
            // With no Leitbild, the element gets no child. On reading, DeserializeStreckeDetail
            // then finds no child nodes and defers nothing.
            if (entity.Leitbild != null)
            {
                var leitbildChild = xmlDoc.CreateElement("Leitbild");
                // The wrapper is attached before SerializeAssociation runs, so that method is
                // given a parent that is already part of the document.
                xmlElement.AppendChild(leitbildChild);
                // The reader takes the wrapper's FirstChild as the association. Whatever
                // SerializeAssociation writes into leitbildChild must therefore start with the
                // node that DeserializeAssociation<LeitbildKatalog> expects.
                SerializeAssociation(xmlDoc, leitbildChild, entity.Leitbild);
            }
        }
    }
}

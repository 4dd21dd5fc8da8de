/*
 * Converts coded lookup entries and the StreckeDetail record between object model instances and
 * XML elements, as one part of the partial XmlDataPoolSerializer class. Each Serialize method
 * builds a single element named after the entity type, writes the entity's values as attributes
 * through ConvertToString, and appends the element under whatever node is the document's last
 * child at that moment. Each Deserialize method reads the attributes back through ConvertTo with a
 * target type and casts the boxed result to the property type. When an element has child nodes,
 * the new entity and its child list are handed to m_associcationList. A later pass such as
 * DeserializeStreckeDetailAssociations then turns those children into references to other
 * entities.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v1
{
    internal partial class XmlDataPoolSerializer
    {


        /// <summary>
        /// Writes a MengeVorhandenLookup as an empty element with only Code and Text attributes.
        /// The element name is spelled exactly as the type name, as in every Serialize method here.
        /// </summary>
        private void SerializeMengeVorhandenLookup(XmlDocument xmlDoc, MengeVorhandenLookup entity)
        {
            // The element is created by the document but stays detached until AppendChild below,
            // so attributes can be set on it first.
            var topElement = xmlDoc.CreateElement("MengeVorhandenLookup");
            topElement.SetAttribute("Code", ConvertToString(entity.Code));
            topElement.SetAttribute("Text", ConvertToString(entity.Text));
            // LastChild is the document's last top-level node, so the container element must
            // already exist and be last. Entries then appear in the order the methods are called.
            // On an empty document LastChild is null and this line throws.
            xmlDoc.LastChild.AppendChild(topElement);
        }

        /// <summary>
        /// Rebuilds a MessStelleLookup from its element. Both Code and Text are strings for this
        /// type, so ConvertTo is asked for string twice.
        /// </summary>
        private MessStelleLookup DeserializeMessStelleLookup(XmlElement xmlElement)
        {
            var entity = new MessStelleLookup();

            // GetAttribute returns an empty string, not null, for a missing attribute, so a
            // missing Code still goes through ConvertTo instead of leaving the property unset.
            entity.Code = (string) ConvertTo(xmlElement.GetAttribute("Code"), typeof (string));
            entity.Text = (string) ConvertTo(xmlElement.GetAttribute("Text"), typeof (string));

            // Any child node counts here, including text. The children are not read now but are
            // stored with this entity in m_associcationList for a later association pass. Entities
            // without children are never added.
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        /// <summary>
        /// Writes a MessStelleLookup with its string Code unchanged apart from ConvertToString, as
        /// the counterpart of DeserializeMessStelleLookup.
        /// </summary>
        private void SerializeMessStelleLookup(XmlDocument xmlDoc, MessStelleLookup entity)
        {
            var topElement = xmlDoc.CreateElement("MessStelleLookup");
            topElement.SetAttribute("Code", ConvertToString(entity.Code));
            topElement.SetAttribute("Text", ConvertToString(entity.Text));
            xmlDoc.LastChild.AppendChild(topElement);
        }

        /// <summary>
        /// Rebuilds a MethodeLookup, whose Code is a byte rather than a string.
        /// </summary>
        private MethodeLookup DeserializeMethodeLookup(XmlElement xmlElement)
        {
            var entity = new MethodeLookup();

            // The cast unboxes, so ConvertTo must hand back a boxed byte. A boxed int or string
            // here would throw InvalidCastException, and byte limits the code to 0 through 255.
            entity.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
            entity.Text = (string) ConvertTo(xmlElement.GetAttribute("Text"), typeof (string));

            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        /// <summary>
        /// Writes a MethodeLookup; ConvertToString turns the byte Code into the attribute text that
        /// ConvertTo reads back.
        /// </summary>
        private void SerializeMethodeLookup(XmlDocument xmlDoc, MethodeLookup entity)
        {
            var topElement = xmlDoc.CreateElement("MethodeLookup");
            topElement.SetAttribute("Code", ConvertToString(entity.Code));
            topElement.SetAttribute("Text", ConvertToString(entity.Text));
            xmlDoc.LastChild.AppendChild(topElement);
        }

        /// <summary>
        /// Rebuilds a MorphologieRestwLookup, with a byte Code and a string Text, both required
        /// attributes.
        /// </summary>
        private MorphologieRestwLookup DeserializeMorphologieRestwLookup(XmlElement xmlElement)
        {
            var entity = new MorphologieRestwLookup();

            entity.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
            entity.Text = (string) ConvertTo(xmlElement.GetAttribute("Text"), typeof (string));

            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        /// <summary>
        /// Writes a MorphologieRestwLookup as a Code and Text pair under the document's current
        /// last child.
        /// </summary>
        private void SerializeMorphologieRestwLookup(XmlDocument xmlDoc, MorphologieRestwLookup entity)
        {
            var topElement = xmlDoc.CreateElement("MorphologieRestwLookup");
            topElement.SetAttribute("Code", ConvertToString(entity.Code));
            topElement.SetAttribute("Text", ConvertToString(entity.Text));
            xmlDoc.LastChild.AppendChild(topElement);
        }

        /// <summary>
        /// Rebuilds a NahrungsgildeLookup. It follows the byte-code pattern: Code unboxed as byte,
        /// Text as string, children deferred.
        /// </summary>
        private NahrungsgildeLookup DeserializeNahrungsgildeLookup(XmlElement xmlElement)
        {
            var entity = new NahrungsgildeLookup();

            entity.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
            entity.Text = (string) ConvertTo(xmlElement.GetAttribute("Text"), typeof (string));

            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        /// <summary>
        /// Writes a NahrungsgildeLookup; the attribute names match exactly what
        /// DeserializeNahrungsgildeLookup reads.
        /// </summary>
        private void SerializeNahrungsgildeLookup(XmlDocument xmlDoc, NahrungsgildeLookup entity)
        {
            var topElement = xmlDoc.CreateElement("NahrungsgildeLookup");
            topElement.SetAttribute("Code", ConvertToString(entity.Code));
            topElement.SetAttribute("Text", ConvertToString(entity.Text));
            xmlDoc.LastChild.AppendChild(topElement);
        }

        /// <summary>
        /// Rebuilds a NetzTypLookup from a byte Code and a string Text.
        /// </summary>
        private NetzTypLookup DeserializeNetzTypLookup(XmlElement xmlElement)
        {
            var entity = new NetzTypLookup();

            entity.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
            entity.Text = (string) ConvertTo(xmlElement.GetAttribute("Text"), typeof (string));

            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        /// <summary>
        /// Writes a NetzTypLookup element; both attributes are always written, even when Text is
        /// null.
        /// </summary>
        private void SerializeNetzTypLookup(XmlDocument xmlDoc, NetzTypLookup entity)
        {
            var topElement = xmlDoc.CreateElement("NetzTypLookup");
            topElement.SetAttribute("Code", ConvertToString(entity.Code));
            topElement.SetAttribute("Text", ConvertToString(entity.Text));
            xmlDoc.LastChild.AppendChild(topElement);
        }

        /// <summary>
        /// Rebuilds an OekoRegionLookup. Its byte Code has the same type as the nullable
        /// IdOekoRegion read in DeserializeStreckeDetail.
        /// </summary>
        private OekoRegionLookup DeserializeOekoRegionLookup(XmlElement xmlElement)
        {
            var entity = new OekoRegionLookup();

            entity.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
            entity.Text = (string) ConvertTo(xmlElement.GetAttribute("Text"), typeof (string));

            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        /// <summary>
        /// Writes an OekoRegionLookup as a Code and Text element.
        /// </summary>
        private void SerializeOekoRegionLookup(XmlDocument xmlDoc, OekoRegionLookup entity)
        {
            var topElement = xmlDoc.CreateElement("OekoRegionLookup");
            topElement.SetAttribute("Code", ConvertToString(entity.Code));
            topElement.SetAttribute("Text", ConvertToString(entity.Text));
            xmlDoc.LastChild.AppendChild(topElement);
        }

        /// <summary>
        /// Rebuilds a PegelFlusspositionLookup with a byte Code.
        /// </summary>
        private PegelFlusspositionLookup DeserializePegelFlusspositionLookup(XmlElement xmlElement)
        {
            var entity = new PegelFlusspositionLookup();

            entity.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
            entity.Text = (string) ConvertTo(xmlElement.GetAttribute("Text"), typeof (string));

            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        /// <summary>
        /// Writes a PegelFlusspositionLookup; the order of SetAttribute calls only fixes the
        /// attribute order in the output text.
        /// </summary>
        private void SerializePegelFlusspositionLookup(XmlDocument xmlDoc, PegelFlusspositionLookup entity)
        {
            var topElement = xmlDoc.CreateElement("PegelFlusspositionLookup");
            topElement.SetAttribute("Code", ConvertToString(entity.Code));
            topElement.SetAttribute("Text", ConvertToString(entity.Text));
            xmlDoc.LastChild.AppendChild(topElement);
        }

        /// <summary>
        /// Rebuilds a PegelTypLookup, one of the lookups keyed by a string Code instead of a byte.
        /// </summary>
        private PegelTypLookup DeserializePegelTypLookup(XmlElement xmlElement)
        {
            var entity = new PegelTypLookup();

            entity.Code = (string) ConvertTo(xmlElement.GetAttribute("Code"), typeof (string));
            entity.Text = (string) ConvertTo(xmlElement.GetAttribute("Text"), typeof (string));

            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        /// <summary>
        /// Writes a PegelTypLookup; the string Code passes through ConvertToString like every other
        /// value.
        /// </summary>
        private void SerializePegelTypLookup(XmlDocument xmlDoc, PegelTypLookup entity)
        {
            var topElement = xmlDoc.CreateElement("PegelTypLookup");
            topElement.SetAttribute("Code", ConvertToString(entity.Code));
            topElement.SetAttribute("Text", ConvertToString(entity.Text));
            xmlDoc.LastChild.AppendChild(topElement);
        }

        /// <summary>
        /// Rebuilds a ReifegradLookup from a byte Code and a string Text.
        /// </summary>
        private ReifegradLookup DeserializeReifegradLookup(XmlElement xmlElement)
        {
            var entity = new ReifegradLookup();

            entity.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
            entity.Text = (string) ConvertTo(xmlElement.GetAttribute("Text"), typeof (string));

            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        /// <summary>
        /// Writes a ReifegradLookup element under the current last child.
        /// </summary>
        private void SerializeReifegradLookup(XmlDocument xmlDoc, ReifegradLookup entity)
        {
            var topElement = xmlDoc.CreateElement("ReifegradLookup");
            topElement.SetAttribute("Code", ConvertToString(entity.Code));
            topElement.SetAttribute("Text", ConvertToString(entity.Text));
            xmlDoc.LastChild.AppendChild(topElement);
        }

        /// <summary>
        /// Rebuilds a ReuseAusrichtungLookup with a byte Code.
        /// </summary>
        private ReuseAusrichtungLookup DeserializeReuseAusrichtungLookup(XmlElement xmlElement)
        {
            var entity = new ReuseAusrichtungLookup();

            entity.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
            entity.Text = (string) ConvertTo(xmlElement.GetAttribute("Text"), typeof (string));

            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        /// <summary>
        /// Writes a ReuseAusrichtungLookup as a Code and Text element.
        /// </summary>
        private void SerializeReuseAusrichtungLookup(XmlDocument xmlDoc, ReuseAusrichtungLookup entity)
        {
            var topElement = xmlDoc.CreateElement("ReuseAusrichtungLookup");
            topElement.SetAttribute("Code", ConvertToString(entity.Code));
            topElement.SetAttribute("Text", ConvertToString(entity.Text));
            xmlDoc.LastChild.AppendChild(topElement);
        }

        /// <summary>
        /// Rebuilds a ReusenTypLookup. Unlike most lookups here, Text is optional while Code is
        /// still required.
        /// </summary>
        private ReusenTypLookup DeserializeReusenTypLookup(XmlElement xmlElement)
        {
            var entity = new ReusenTypLookup();

            entity.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));

            // When Text is absent, the property keeps whatever value the new instance started
            // with, instead of receiving the result of converting an empty string.
            if (xmlElement.HasAttribute("Text"))
            {
                entity.Text = (string) ConvertTo(xmlElement.GetAttribute("Text"), typeof (string));
            }

            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        /// <summary>
        /// Writes a ReusenTypLookup and leaves out Text when it is null.
        /// </summary>
        private void SerializeReusenTypLookup(XmlDocument xmlDoc, ReusenTypLookup entity)
        {
            var topElement = xmlDoc.CreateElement("ReusenTypLookup");
            topElement.SetAttribute("Code", ConvertToString(entity.Code));

            // A null Text is written as a missing attribute. That matches the HasAttribute check
            // in DeserializeReusenTypLookup, so the absence on write pairs with the skipped
            // assignment on read.
            if (entity.Text != null)
            {
                topElement.SetAttribute("Text", ConvertToString(entity.Text));
            }

            xmlDoc.LastChild.AppendChild(topElement);
        }

        /// <summary>
        /// Rebuilds a RichtungLookup from a byte Code and a required Text.
        /// </summary>
        private RichtungLookup DeserializeRichtungLookup(XmlElement xmlElement)
        {
            var entity = new RichtungLookup();

            entity.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
            entity.Text = (string) ConvertTo(xmlElement.GetAttribute("Text"), typeof (string));

            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        /// <summary>
        /// Writes a RichtungLookup element with both attributes.
        /// </summary>
        private void SerializeRichtungLookup(XmlDocument xmlDoc, RichtungLookup entity)
        {
            var topElement = xmlDoc.CreateElement("RichtungLookup");
            topElement.SetAttribute("Code", ConvertToString(entity.Code));
            topElement.SetAttribute("Text", ConvertToString(entity.Text));
            xmlDoc.LastChild.AppendChild(topElement);
        }

        /// <summary>
        /// Rebuilds a RisikoLookup with a byte Code.
        /// </summary>
        private RisikoLookup DeserializeRisikoLookup(XmlElement xmlElement)
        {
            var entity = new RisikoLookup();

            entity.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
            entity.Text = (string) ConvertTo(xmlElement.GetAttribute("Text"), typeof (string));

            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        /// <summary>
        /// Writes a RisikoLookup as a Code and Text element.
        /// </summary>
        private void SerializeRisikoLookup(XmlDocument xmlDoc, RisikoLookup entity)
        {
            var topElement = xmlDoc.CreateElement("RisikoLookup");
            topElement.SetAttribute("Code", ConvertToString(entity.Code));
            topElement.SetAttribute("Text", ConvertToString(entity.Text));
            xmlDoc.LastChild.AppendChild(topElement);
        }

        /// <summary>
        /// Rebuilds a SeiteLookup, which uses a string Code.
        /// </summary>
        private SeiteLookup DeserializeSeiteLookup(XmlElement xmlElement)
        {
            var entity = new SeiteLookup();

            entity.Code = (string) ConvertTo(xmlElement.GetAttribute("Code"), typeof (string));
            entity.Text = (string) ConvertTo(xmlElement.GetAttribute("Text"), typeof (string));

            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        /// <summary>
        /// Writes a SeiteLookup element; the Code is written as text just as it was read.
        /// </summary>
        private void SerializeSeiteLookup(XmlDocument xmlDoc, SeiteLookup entity)
        {
            var topElement = xmlDoc.CreateElement("SeiteLookup");
            topElement.SetAttribute("Code", ConvertToString(entity.Code));
            topElement.SetAttribute("Text", ConvertToString(entity.Text));
            xmlDoc.LastChild.AppendChild(topElement);
        }

        /// <summary>
        /// Rebuilds a SohlenverbauLookup with a byte Code.
        /// </summary>
        private SohlenverbauLookup DeserializeSohlenverbauLookup(XmlElement xmlElement)
        {
            var entity = new SohlenverbauLookup();

            entity.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
            entity.Text = (string) ConvertTo(xmlElement.GetAttribute("Text"), typeof (string));

            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        /// <summary>
        /// Writes a SohlenverbauLookup element under the document's last child.
        /// </summary>
        private void SerializeSohlenverbauLookup(XmlDocument xmlDoc, SohlenverbauLookup entity)
        {
            var topElement = xmlDoc.CreateElement("SohlenverbauLookup");
            topElement.SetAttribute("Code", ConvertToString(entity.Code));
            topElement.SetAttribute("Text", ConvertToString(entity.Text));
            xmlDoc.LastChild.AppendChild(topElement);
        }

        /// <summary>
        /// Rebuilds a StaatLookup with a string Code, the same type as StreckeDetail.IdStaat.
        /// </summary>
        private StaatLookup DeserializeStaatLookup(XmlElement xmlElement)
        {
            var entity = new StaatLookup();

            entity.Code = (string) ConvertTo(xmlElement.GetAttribute("Code"), typeof (string));
            entity.Text = (string) ConvertTo(xmlElement.GetAttribute("Text"), typeof (string));

            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        /// <summary>
        /// Writes a StaatLookup as a Code and Text element.
        /// </summary>
        private void SerializeStaatLookup(XmlDocument xmlDoc, StaatLookup entity)
        {
            var topElement = xmlDoc.CreateElement("StaatLookup");
            topElement.SetAttribute("Code", ConvertToString(entity.Code));
            topElement.SetAttribute("Text", ConvertToString(entity.Text));
            xmlDoc.LastChild.AppendChild(topElement);
        }

        /// <summary>
        /// Rebuilds a StatusLookup; like ReusenTypLookup, it treats Text as optional.
        /// </summary>
        private StatusLookup DeserializeStatusLookup(XmlElement xmlElement)
        {
            var entity = new StatusLookup();

            entity.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));

            // The HasAttribute guard separates an absent Text from one written as an empty value;
            // only a present attribute is converted and assigned.
            if (xmlElement.HasAttribute("Text"))
            {
                entity.Text = (string) ConvertTo(xmlElement.GetAttribute("Text"), typeof (string));
            }

            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        /// <summary>
        /// Writes a StatusLookup and omits Text when it is null, mirroring the optional read in
        /// DeserializeStatusLookup.
        /// </summary>
        private void SerializeStatusLookup(XmlDocument xmlDoc, StatusLookup entity)
        {
            var topElement = xmlDoc.CreateElement("StatusLookup");
            topElement.SetAttribute("Code", ConvertToString(entity.Code));

            // Skipping the attribute, rather than writing it empty, keeps null distinct from an
            // empty Text in the output.
            if (entity.Text != null)
            {
                topElement.SetAttribute("Text", ConvertToString(entity.Text));
            }

            xmlDoc.LastChild.AppendChild(topElement);
        }

        /// <summary>
        /// Rebuilds a StelleArtLookup with a string Code and Text.
        /// </summary>
        private StelleArtLookup DeserializeStelleArtLookup(XmlElement xmlElement)
        {
            var entity = new StelleArtLookup();

            entity.Code = (string) ConvertTo(xmlElement.GetAttribute("Code"), typeof (string));
            entity.Text = (string) ConvertTo(xmlElement.GetAttribute("Text"), typeof (string));

            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        /// <summary>
        /// Writes a StelleArtLookup element.
        /// </summary>
        private void SerializeStelleArtLookup(XmlDocument xmlDoc, StelleArtLookup entity)
        {
            var topElement = xmlDoc.CreateElement("StelleArtLookup");
            topElement.SetAttribute("Code", ConvertToString(entity.Code));
            topElement.SetAttribute("Text", ConvertToString(entity.Text));
            xmlDoc.LastChild.AppendChild(topElement);
        }

        /// <summary>
        /// Rebuilds a StreckeDetail from one flat element. IdStrecke and ten bool flags are read
        /// unconditionally. Every other attribute is read only when present, so missing ones leave
        /// the property at the new instance's value, which for the nullable and string properties
        /// is whatever StreckeDetail starts with.
        /// </summary>
        private StreckeDetail DeserializeStreckeDetail(XmlElement xmlElement)
        {
            var entity = new StreckeDetail();

            // IdStrecke is required: it is read with no HasAttribute check and unboxed to a
            // non-nullable int.
            entity.IdStrecke = (int) ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof (int));

            // Example of the optional pattern: for an element with only IdStrecke="7" and the
            // required flags, this block is skipped and IdStaat is never assigned.
            if (xmlElement.HasAttribute("IdStaat"))
            {
                entity.IdStaat = (string) ConvertTo(xmlElement.GetAttribute("IdStaat"), typeof (string));
            }

            if (xmlElement.HasAttribute("IdBundesland"))
            {
                entity.IdBundesland = (string) ConvertTo(xmlElement.GetAttribute("IdBundesland"), typeof (string));
            }

            if (xmlElement.HasAttribute("Bezirk"))
            {
                entity.Bezirk = (string) ConvertTo(xmlElement.GetAttribute("Bezirk"), typeof (string));
            }

            if (xmlElement.HasAttribute("Gemeinde"))
            {
                entity.Gemeinde = (string) ConvertTo(xmlElement.GetAttribute("Gemeinde"), typeof (string));
            }

            // These four flags have no presence check. A missing one reaches ConvertTo as an empty
            // string, and the result must be a boxed bool for the unboxing cast to succeed.
            entity.EhemReferenzStelle = (bool) ConvertTo(xmlElement.GetAttribute("EhemReferenzStelle"), typeof (bool));
            entity.EhemEichStelle = (bool) ConvertTo(xmlElement.GetAttribute("EhemEichStelle"), typeof (bool));
            entity.EhemInterkalibStelle = (bool) ConvertTo(xmlElement.GetAttribute("EhemInterkalibStelle"), typeof (bool));
            entity.EhemWGEVStelle = (bool) ConvertTo(xmlElement.GetAttribute("EhemWGEVStelle"), typeof (bool));

            // Attribute order in the XML does not matter. Each value is looked up by name, so
            // these blocks can be reordered without changing the result.
            if (xmlElement.HasAttribute("EZGGroesse"))
            {
                // Casting to float? accepts a boxed float and wraps it. If ConvertTo returned
                // null, the property would become null instead of throwing, as a non-nullable cast
                // would.
                entity.EZGGroesse = (float?) ConvertTo(xmlElement.GetAttribute("EZGGroesse"), typeof (float));
            }

            if (xmlElement.HasAttribute("IdEZGKlasse"))
            {
                // The byte-valued Id attributes are converted as byte and wrapped as byte?, so the
                // stored ids are limited to 0 through 255.
                entity.IdEZGKlasse = (byte?) ConvertTo(xmlElement.GetAttribute("IdEZGKlasse"), typeof (byte));
            }

            if (xmlElement.HasAttribute("IdBioregion"))
            {
                entity.IdBioregion = (byte?) ConvertTo(xmlElement.GetAttribute("IdBioregion"), typeof (byte));
            }

            if (xmlElement.HasAttribute("IdOekoRegion"))
            {
                entity.IdOekoRegion = (byte?) ConvertTo(xmlElement.GetAttribute("IdOekoRegion"), typeof (byte));
            }

            if (xmlElement.HasAttribute("IdGeolTypologie"))
            {
                entity.IdGeolTypologie = (byte?) ConvertTo(xmlElement.GetAttribute("IdGeolTypologie"), typeof (byte));
            }

            if (xmlElement.HasAttribute("IdAbflussregime"))
            {
                entity.IdAbflussregime = (byte?) ConvertTo(xmlElement.GetAttribute("IdAbflussregime"), typeof (byte));
            }

            // Intermittierend sits among the optional attributes but is required; it is read
            // unconditionally like the other non-nullable flags.
            entity.Intermittierend = (bool) ConvertTo(xmlElement.GetAttribute("Intermittierend"), typeof (bool));

            if (xmlElement.HasAttribute("IdFischRegionHuet"))
            {
                entity.IdFischRegionHuet = (byte?) ConvertTo(xmlElement.GetAttribute("IdFischRegionHuet"), typeof (byte));
            }

            if (xmlElement.HasAttribute("IdFischBioregion"))
            {
                entity.IdFischBioregion = (string) ConvertTo(xmlElement.GetAttribute("IdFischBioregion"), typeof (string));
            }

            if (xmlElement.HasAttribute("IdLeitbildStatus"))
            {
                entity.IdLeitbildStatus = (string) ConvertTo(xmlElement.GetAttribute("IdLeitbildStatus"), typeof (string));
            }

            // IdLeitbild is only a number on the entity. The Leitbild object itself is attached
            // separately from a child element in DeserializeStreckeDetailAssociations, and neither
            // step reads the other.
            if (xmlElement.HasAttribute("IdLeitbild"))
            {
                entity.IdLeitbild = (int?) ConvertTo(xmlElement.GetAttribute("IdLeitbild"), typeof (int));
            }

            if (xmlElement.HasAttribute("DistMuendung"))
            {
                entity.DistMuendung = (float?) ConvertTo(xmlElement.GetAttribute("DistMuendung"), typeof (float));
            }

            if (xmlElement.HasAttribute("DistQuelle"))
            {
                entity.DistQuelle = (float?) ConvertTo(xmlElement.GetAttribute("DistQuelle"), typeof (float));
            }

            // KeinPegel is the only nullable bool here, so, unlike Fischleer below, it may be
            // omitted.
            if (xmlElement.HasAttribute("KeinPegel"))
            {
                entity.KeinPegel = (bool?) ConvertTo(xmlElement.GetAttribute("KeinPegel"), typeof (bool));
            }

            // Fischleer is required and non-nullable, read with no presence check.
            entity.Fischleer = (bool) ConvertTo(xmlElement.GetAttribute("Fischleer"), typeof (bool));

            if (xmlElement.HasAttribute("Kategorie"))
            {
                entity.Kategorie = (string) ConvertTo(xmlElement.GetAttribute("Kategorie"), typeof (string));
            }

            // The last four flags are also required bools, each read unconditionally.
            entity.FIDES = (bool) ConvertTo(xmlElement.GetAttribute("FIDES"), typeof (bool));
            entity.ExportXML = (bool) ConvertTo(xmlElement.GetAttribute("ExportXML"), typeof (bool));
            entity.DatenKorrigiert = (bool) ConvertTo(xmlElement.GetAttribute("DatenKorrigiert"), typeof (bool));
            entity.DSKontrolliert = (bool) ConvertTo(xmlElement.GetAttribute("DSKontrolliert"), typeof (bool));

            if (xmlElement.HasAttribute("Basiswasserkoerper"))
            {
                entity.Basiswasserkoerper = (int?) ConvertTo(xmlElement.GetAttribute("Basiswasserkoerper"), typeof (int));
            }

            if (xmlElement.HasAttribute("IdFlussOrdZahl"))
            {
                entity.IdFlussOrdZahl = (string) ConvertTo(xmlElement.GetAttribute("IdFlussOrdZahl"), typeof (string));
            }

            if (xmlElement.HasAttribute("IdAktStreckencharakter"))
            {
                entity.IdAktStreckencharakter = (string) ConvertTo(xmlElement.GetAttribute("IdAktStreckencharakter"), typeof (string));
            }

            if (xmlElement.HasAttribute("IdAktBelastungscharakter"))
            {
                entity.IdAktBelastungscharakter = (string) ConvertTo(xmlElement.GetAttribute("IdAktBelastungscharakter"), typeof (string));
            }

            // Seehoehe is converted as short, so the stored value lies between -32768 and 32767.
            if (xmlElement.HasAttribute("Seehoehe"))
            {
                entity.Seehoehe = (short?) ConvertTo(xmlElement.GetAttribute("Seehoehe"), typeof (short));
            }

            if (xmlElement.HasAttribute("Gefaelle"))
            {
                entity.Gefaelle = (float?) ConvertTo(xmlElement.GetAttribute("Gefaelle"), typeof (float));
            }

            if (xmlElement.HasAttribute("MessStelleNummer"))
            {
                entity.MessStelleNummer = (string) ConvertTo(xmlElement.GetAttribute("MessStelleNummer"), typeof (string));
            }

            if (xmlElement.HasAttribute("IdMessStelleArt"))
            {
                entity.IdMessStelleArt = (string) ConvertTo(xmlElement.GetAttribute("IdMessStelleArt"), typeof (string));
            }

            if (xmlElement.HasAttribute("MessStelleStation"))
            {
                entity.MessStelleStation = (float?) ConvertTo(xmlElement.GetAttribute("MessStelleStation"), typeof (float));
            }

            if (xmlElement.HasAttribute("Planungsraum"))
            {
                entity.Planungsraum = (string) ConvertTo(xmlElement.GetAttribute("Planungsraum"), typeof (string));
            }

            if (xmlElement.HasAttribute("BemerkungIntern"))
            {
                entity.BemerkungIntern = (string) ConvertTo(xmlElement.GetAttribute("BemerkungIntern"), typeof (string));
            }

            // Children of a StreckeDetail element are deferred in the same way as for the lookups,
            // and are later read by DeserializeStreckeDetailAssociations.
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        /// <summary>
        /// Second-stage reader for a StreckeDetail: it walks the child nodes stored for the entity
        /// and turns a Leitbild child into a LeitbildKatalog reference. Children with any other
        /// name are ignored.
        /// </summary>
        private void DeserializeStreckeDetailAssociations(StreckeDetail entity, XmlNodeList xmlNodeList)
        {
            // The foreach casts every node to XmlElement, so the list must hold only elements. A
            // text or comment node among them would throw InvalidCastException.
            foreach (XmlElement xmlElement in xmlNodeList)
            {
                // The comparison ignores case under the current culture, so "leitbild" and
                // "LEITBILD" both match "Leitbild".
                if (string.Compare(xmlElement.Name, "Leitbild", StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    // The Leitbild element's first child, not the Leitbild element itself, is
                    // passed on. If it has no children, FirstChild is null.
                    var assoc = DeserializeAssociation<LeitbildKatalog>(xmlElement.FirstChild);
                    // A null result leaves entity.Leitbild unchanged. With several Leitbild
                    // children, the last one that resolves to an object is the one kept.
                    if (assoc != null)
                    {
                        entity.Leitbild = assoc;
                    }
                }
            }
        }
    }
}

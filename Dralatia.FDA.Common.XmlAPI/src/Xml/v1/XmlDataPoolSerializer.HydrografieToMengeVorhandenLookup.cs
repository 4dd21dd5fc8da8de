/*
 * Converts data-pool entities to and from XML elements whose attributes carry the property values.
 * Each DeserializeX method reads one element's attributes into a new entity. Required properties
 * are read unconditionally, and optional ones only when HasAttribute finds them. Any element that
 * has child nodes is recorded in m_associcationList for a later association pass. Each SerializeX
 * method does the reverse: it emits an optional attribute only for a non-null value, so absence
 * survives a round trip, and appends the element under xmlDoc.LastChild. LeitbildKatalog also
 * nests its FliessGewaesser and LeitbildArtSet references, which
 * DeserializeLeitbildKatalogAssociations reads back from the recorded child nodes.
 */
#region

using System;
using System.Collections.Generic;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;

#endregion

namespace Dralatia.FDA.Common.XmlAPI.Xml.v1
{
    internal partial class XmlDataPoolSerializer
    {

        #region Serializer

        #region Hydrografie

        /// <summary>
        /// Builds a Hydrografie from one element. IdHydrografie, IdStrecke and Timestamp are read
        /// even when absent; in that case GetAttribute hands ConvertTo an empty string. The six
        /// Pegel attributes are optional, and each leaves its property untouched when missing. For
        /// example, an element with only IdHydrografie="7", IdStrecke="3" and Timestamp yields an
        /// entity whose PegelNr and Pegelname stay as the constructor left them.
        /// </summary>
        private Hydrografie DeserializeHydrografie(
            XmlElement xmlElement)
        {
            Hydrografie e = new Hydrografie();


            // ConvertTo returns object, so the (int) cast is an unboxing. It throws
            // InvalidCastException unless the boxed value is exactly an int, and
            // NullReferenceException if the result is null.
            e.IdHydrografie = (int) ConvertTo(xmlElement.GetAttribute("IdHydrografie"), typeof (int));
            

            e.IdStrecke = (int) ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof (int));
            

            // Optional attributes are guarded by HasAttribute, not by testing GetAttribute for an
            // empty string. An attribute that is present but empty therefore still goes through
            // ConvertTo.
            if (xmlElement.HasAttribute("PegelNr"))
            {
                int? conversionValue;

                // The result is unboxed to int and then widened to int?, so the nullable local
                // never receives null here. What matters is only that the property stays unset
                // when the attribute is absent.
                conversionValue = (int) ConvertTo(xmlElement.GetAttribute("PegelNr"),
                    typeof (int));

                e.PegelNr = conversionValue;
            }

            if (xmlElement.HasAttribute("IdPegelTyp"))
            {
                string conversionValue;

                // Casting object to string is a reference conversion, so unlike the value-type
                // casts it accepts a null result from ConvertTo without throwing.
                conversionValue = (string) ConvertTo(xmlElement.GetAttribute("IdPegelTyp"),
                    typeof (string));

                e.IdPegelTyp = conversionValue;
            }

            if (xmlElement.HasAttribute("PegelAbstandStrecke"))
            {
                float? conversionValue;

                // Unboxing to float needs a boxed float exactly; a boxed double of the same value
                // would throw InvalidCastException.
                conversionValue = (float) ConvertTo(xmlElement.GetAttribute("PegelAbstandStrecke"),
                    typeof (float));

                e.PegelAbstandStrecke = conversionValue;
            }

            if (xmlElement.HasAttribute("IdPegelFlussposition"))
            {
                byte? conversionValue;

                // The boxed value must be a byte; an int box holding the same number would not
                // unbox to byte.
                conversionValue = (byte) ConvertTo(xmlElement.GetAttribute("IdPegelFlussposition"),
                    typeof (byte));

                e.IdPegelFlussposition = conversionValue;
            }

            if (xmlElement.HasAttribute("Pegelname"))
            {
                string conversionValue;

                conversionValue = (string) ConvertTo(xmlElement.GetAttribute("Pegelname"),
                    typeof (string));

                e.Pegelname = conversionValue;
            }

            if (xmlElement.HasAttribute("PegelBis"))
            {
                DateTime? conversionValue;

                // As with the other value types, PegelBis is only assigned when the attribute
                // exists, so a missing date is distinguishable from a converted one.
                conversionValue = (DateTime) ConvertTo(xmlElement.GetAttribute("PegelBis"),
                    typeof (DateTime));

                e.PegelBis = conversionValue;
            }


            // Timestamp is treated as required and always read; the byte[] cast passes a null
            // result through unchanged.
            e.Timestamp = (byte[]) ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof (byte[]));

            // Only elements with child nodes are registered, keyed by the new entity, so the
            // association pass sees only entities that actually carry nested references.
            // ChildNodes is the element's live child list, not a snapshot.
            if (xmlElement.ChildNodes.Count != 0)
                m_associcationList.Add(e, xmlElement.ChildNodes);

            return e;
        }

        /// <summary>
        /// Mirrors DeserializeHydrografie. The three required properties are always written, and
        /// each optional one only when it has a value. A null PegelNr therefore produces no PegelNr
        /// attribute and reads back as an untouched property, not as a converted empty string.
        /// </summary>
        private void SerializeHydrografie(
            XmlDocument xmlDoc,
            Hydrografie entity)
        {
            XmlElement xmlElement;

            // CreateElement only makes a node owned by xmlDoc; it joins the tree at the
            // AppendChild at the end.
            xmlElement = xmlDoc.CreateElement("Hydrografie");
            xmlElement.SetAttribute("IdHydrografie", ConvertToString(entity.IdHydrografie));
            xmlElement.SetAttribute("IdStrecke", ConvertToString(entity.IdStrecke));
            // HasValue checks keep ConvertToString from receiving null for the nullable value
            // types; the string properties use a null check for the same purpose.
            if (entity.PegelNr.HasValue)
                xmlElement.SetAttribute("PegelNr", ConvertToString(entity.PegelNr));
            if (entity.IdPegelTyp != null)
                xmlElement.SetAttribute("IdPegelTyp", ConvertToString(entity.IdPegelTyp));
            if (entity.PegelAbstandStrecke.HasValue)
                xmlElement.SetAttribute("PegelAbstandStrecke", ConvertToString(entity.PegelAbstandStrecke));
            if (entity.IdPegelFlussposition.HasValue)
                xmlElement.SetAttribute("IdPegelFlussposition", ConvertToString(entity.IdPegelFlussposition));
            if (entity.Pegelname != null)
                xmlElement.SetAttribute("Pegelname", ConvertToString(entity.Pegelname));
            if (entity.PegelBis.HasValue)
                xmlElement.SetAttribute("PegelBis", ConvertToString(entity.PegelBis));
            // Timestamp has no guard, pairing with its unconditional read in
            // DeserializeHydrografie.
            xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));


            // The element goes under the document's last top-level node, so the caller must
            // already have added the container element as that node. If the document has no child,
            // LastChild is null and this throws NullReferenceException.
            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        #endregion


        #region KandidatLookup

        /// <summary>
        /// Lookup entries carry just a byte Code and a Text, and both are read unconditionally. For
        /// example, Code="4" gives Code 4, provided ConvertTo returns a boxed byte.
        /// </summary>
        private KandidatLookup DeserializeKandidatLookup(
            XmlElement xmlElement)
        {
            KandidatLookup e = new KandidatLookup();


            e.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));


            e.Text = (string) ConvertTo(xmlElement.GetAttribute("Text"), typeof (string));

            if (xmlElement.ChildNodes.Count != 0)
                m_associcationList.Add(e, xmlElement.ChildNodes);

            return e;
        }

        /// <summary>
        /// Writes Code and Text with no null checks, so both attributes always appear, as
        /// DeserializeKandidatLookup expects.
        /// </summary>
        private void SerializeKandidatLookup(
            XmlDocument xmlDoc,
            KandidatLookup entity)
        {
            XmlElement xmlElement;

            xmlElement = xmlDoc.CreateElement("KandidatLookup");
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("Text", ConvertToString(entity.Text));

            // The lookup element is written with attributes only and no children, so reading it
            // back never registers it in m_associcationList.
            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        #endregion


        #region KlaeranlageLookup

        /// <summary>
        /// Same shape as DeserializeKandidatLookup; only the element name and result type differ.
        /// </summary>
        private KlaeranlageLookup DeserializeKlaeranlageLookup(
            XmlElement xmlElement)
        {
            KlaeranlageLookup e = new KlaeranlageLookup();


            e.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));


            e.Text = (string) ConvertTo(xmlElement.GetAttribute("Text"), typeof (string));

            // Elements written by SerializeKlaeranlageLookup have no children, so this
            // registration is skipped for them.
            if (xmlElement.ChildNodes.Count != 0)
                m_associcationList.Add(e, xmlElement.ChildNodes);

            return e;
        }

        /// <summary>
        /// Both attributes are unconditional here, matching the two unconditional reads in
        /// DeserializeKlaeranlageLookup.
        /// </summary>
        private void SerializeKlaeranlageLookup(
            XmlDocument xmlDoc,
            KlaeranlageLookup entity)
        {
            XmlElement xmlElement;

            xmlElement = xmlDoc.CreateElement("KlaeranlageLookup");
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("Text", ConvertToString(entity.Text));

            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        #endregion


        #region KoederLookup

        /// <summary>
        /// Byte-coded lookup like KandidatLookup. The cast on Code requires ConvertTo to yield a
        /// boxed byte.
        /// </summary>
        private KoederLookup DeserializeKoederLookup(
            XmlElement xmlElement)
        {
            KoederLookup e = new KoederLookup();


            e.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));


            e.Text = (string) ConvertTo(xmlElement.GetAttribute("Text"), typeof (string));

            if (xmlElement.ChildNodes.Count != 0)
                m_associcationList.Add(e, xmlElement.ChildNodes);

            return e;
        }

        /// <summary>
        /// No optional attributes exist for this lookup, so the element always carries exactly Code
        /// and Text.
        /// </summary>
        private void SerializeKoederLookup(
            XmlDocument xmlDoc,
            KoederLookup entity)
        {
            XmlElement xmlElement;

            xmlElement = xmlDoc.CreateElement("KoederLookup");
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("Text", ConvertToString(entity.Text));

            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        #endregion


        #region Kontakt

        /// <summary>
        /// IdKontakt, the five Ist flags and Timestamp are required; UniqueID and every name,
        /// address and contact string are optional. For example, an element with IdKontakt="12",
        /// the five flags and Timestamp but no Vorname leaves Vorname untouched. SerializeKontakt
        /// then omits the Vorname attribute again.
        /// </summary>
        private Kontakt DeserializeKontakt(
            XmlElement xmlElement)
        {
            Kontakt e = new Kontakt();


            e.IdKontakt = (int) ConvertTo(xmlElement.GetAttribute("IdKontakt"), typeof (int));


            if (xmlElement.HasAttribute("UniqueID"))
            {
                Guid? conversionValue;

                // Unboxing requires a boxed Guid; the result is then wrapped into Guid?, so
                // UniqueID is either untouched or a real Guid.
                conversionValue = (Guid) ConvertTo(xmlElement.GetAttribute("UniqueID"),
                    typeof (Guid));

                e.UniqueID = conversionValue;
            }

            // Every optional string below follows the same pattern: absent means the property
            // keeps its constructed value, and present means whatever string ConvertTo returns,
            // possibly empty.
            if (xmlElement.HasAttribute("Institution"))
            {
                string conversionValue;

                conversionValue = (string) ConvertTo(xmlElement.GetAttribute("Institution"),
                    typeof (string));

                e.Institution = conversionValue;
            }

            if (xmlElement.HasAttribute("Anrede"))
            {
                string conversionValue;

                conversionValue = (string) ConvertTo(xmlElement.GetAttribute("Anrede"),
                    typeof (string));

                e.Anrede = conversionValue;
            }

            if (xmlElement.HasAttribute("Titel"))
            {
                string conversionValue;

                conversionValue = (string) ConvertTo(xmlElement.GetAttribute("Titel"),
                    typeof (string));

                e.Titel = conversionValue;
            }

            if (xmlElement.HasAttribute("Vorname"))
            {
                string conversionValue;

                conversionValue = (string) ConvertTo(xmlElement.GetAttribute("Vorname"),
                    typeof (string));

                e.Vorname = conversionValue;
            }

            if (xmlElement.HasAttribute("Nachname"))
            {
                string conversionValue;

                conversionValue = (string) ConvertTo(xmlElement.GetAttribute("Nachname"),
                    typeof (string));

                e.Nachname = conversionValue;
            }

            if (xmlElement.HasAttribute("IdStaat"))
            {
                string conversionValue;

                conversionValue = (string) ConvertTo(xmlElement.GetAttribute("IdStaat"),
                    typeof (string));

                e.IdStaat = conversionValue;
            }

            if (xmlElement.HasAttribute("PLZ"))
            {
                string conversionValue;

                conversionValue = (string) ConvertTo(xmlElement.GetAttribute("PLZ"),
                    typeof (string));

                e.PLZ = conversionValue;
            }

            if (xmlElement.HasAttribute("Ort"))
            {
                string conversionValue;

                conversionValue = (string) ConvertTo(xmlElement.GetAttribute("Ort"),
                    typeof (string));

                e.Ort = conversionValue;
            }

            if (xmlElement.HasAttribute("Strasse"))
            {
                string conversionValue;

                conversionValue = (string) ConvertTo(xmlElement.GetAttribute("Strasse"),
                    typeof (string));

                e.Strasse = conversionValue;
            }

            if (xmlElement.HasAttribute("Email1"))
            {
                string conversionValue;

                conversionValue = (string) ConvertTo(xmlElement.GetAttribute("Email1"),
                    typeof (string));

                e.Email1 = conversionValue;
            }

            if (xmlElement.HasAttribute("Email2"))
            {
                string conversionValue;

                conversionValue = (string) ConvertTo(xmlElement.GetAttribute("Email2"),
                    typeof (string));

                e.Email2 = conversionValue;
            }

            if (xmlElement.HasAttribute("Mobil"))
            {
                string conversionValue;

                conversionValue = (string) ConvertTo(xmlElement.GetAttribute("Mobil"),
                    typeof (string));

                e.Mobil = conversionValue;
            }

            if (xmlElement.HasAttribute("Tel1"))
            {
                string conversionValue;

                conversionValue = (string) ConvertTo(xmlElement.GetAttribute("Tel1"),
                    typeof (string));

                e.Tel1 = conversionValue;
            }

            if (xmlElement.HasAttribute("Tel2"))
            {
                string conversionValue;

                conversionValue = (string) ConvertTo(xmlElement.GetAttribute("Tel2"),
                    typeof (string));

                e.Tel2 = conversionValue;
            }

            if (xmlElement.HasAttribute("Fax"))
            {
                string conversionValue;

                conversionValue = (string) ConvertTo(xmlElement.GetAttribute("Fax"),
                    typeof (string));

                e.Fax = conversionValue;
            }


            // Each flag is read unconditionally. The (bool) unboxing throws unless ConvertTo
            // returns a boxed bool, so how a missing flag behaves depends entirely on what
            // ConvertTo does with an empty string.
            e.IstFBerechtigter = (bool) ConvertTo(xmlElement.GetAttribute("IstFBerechtigter"), typeof (bool));


            e.IstFAusuebungsBer = (bool) ConvertTo(xmlElement.GetAttribute("IstFAusuebungsBer"),
                typeof (bool));


            e.IstUrheber = (bool) ConvertTo(xmlElement.GetAttribute("IstUrheber"), typeof (bool));


            e.IstAuftraggeber = (bool) ConvertTo(xmlElement.GetAttribute("IstAuftraggeber"),
                typeof (bool));


            e.IstProjektBearbeiter = (bool) ConvertTo(xmlElement.GetAttribute("IstProjektBearbeiter"),
                typeof (bool));


            // Read last, like the other entities' Timestamp; attribute order in the element does
            // not matter to GetAttribute.
            e.Timestamp = (byte[]) ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof (byte[]));

            // A Kontakt element with nested children is handed to the association pass like every
            // other entity here.
            if (xmlElement.ChildNodes.Count != 0)
                m_associcationList.Add(e, xmlElement.ChildNodes);

            return e;
        }

        /// <summary>
        /// Each null or HasValue check here must stay paired with a HasAttribute check in
        /// DeserializeKontakt, so that optional properties round-trip as absent rather than as
        /// empty strings.
        /// </summary>
        private void SerializeKontakt(
            XmlDocument xmlDoc,
            Kontakt entity)
        {
            XmlElement xmlElement;

            xmlElement = xmlDoc.CreateElement("Kontakt");
            xmlElement.SetAttribute("IdKontakt", ConvertToString(entity.IdKontakt));
            // UniqueID is the only nullable value type among Kontakt's optional properties; the
            // rest are strings checked against null.
            if (entity.UniqueID.HasValue)
                xmlElement.SetAttribute("UniqueID", ConvertToString(entity.UniqueID));
            if (entity.Institution != null)
                xmlElement.SetAttribute("Institution", ConvertToString(entity.Institution));
            if (entity.Anrede != null)
                xmlElement.SetAttribute("Anrede", ConvertToString(entity.Anrede));
            if (entity.Titel != null)
                xmlElement.SetAttribute("Titel", ConvertToString(entity.Titel));
            if (entity.Vorname != null)
                xmlElement.SetAttribute("Vorname", ConvertToString(entity.Vorname));
            if (entity.Nachname != null)
                xmlElement.SetAttribute("Nachname", ConvertToString(entity.Nachname));
            if (entity.IdStaat != null)
                xmlElement.SetAttribute("IdStaat", ConvertToString(entity.IdStaat));
            if (entity.PLZ != null)
                xmlElement.SetAttribute("PLZ", ConvertToString(entity.PLZ));
            if (entity.Ort != null)
                xmlElement.SetAttribute("Ort", ConvertToString(entity.Ort));
            if (entity.Strasse != null)
                xmlElement.SetAttribute("Strasse", ConvertToString(entity.Strasse));
            if (entity.Email1 != null)
                xmlElement.SetAttribute("Email1", ConvertToString(entity.Email1));
            if (entity.Email2 != null)
                xmlElement.SetAttribute("Email2", ConvertToString(entity.Email2));
            if (entity.Mobil != null)
                xmlElement.SetAttribute("Mobil", ConvertToString(entity.Mobil));
            if (entity.Tel1 != null)
                xmlElement.SetAttribute("Tel1", ConvertToString(entity.Tel1));
            if (entity.Tel2 != null)
                xmlElement.SetAttribute("Tel2", ConvertToString(entity.Tel2));
            if (entity.Fax != null)
                xmlElement.SetAttribute("Fax", ConvertToString(entity.Fax));
            // The five flags and Timestamp have no guard and are always written, matching their
            // unconditional reads.
            xmlElement.SetAttribute("IstFBerechtigter", ConvertToString(entity.IstFBerechtigter));
            xmlElement.SetAttribute("IstFAusuebungsBer", ConvertToString(entity.IstFAusuebungsBer));
            xmlElement.SetAttribute("IstUrheber", ConvertToString(entity.IstUrheber));
            xmlElement.SetAttribute("IstAuftraggeber", ConvertToString(entity.IstAuftraggeber));
            xmlElement.SetAttribute("IstProjektBearbeiter", ConvertToString(entity.IstProjektBearbeiter));
            xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));


            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        #endregion


        #region KoppeHistorischLookup

        /// <summary>
        /// Unlike the byte-coded lookups, Code here is a string, so a missing Code attribute
        /// reaches ConvertTo as an empty string rather than failing an unboxing. Text_UBA is an
        /// optional third attribute.
        /// </summary>
        private KoppeHistorischLookup DeserializeKoppeHistorischLookup(
            XmlElement xmlElement)
        {
            KoppeHistorischLookup e = new KoppeHistorischLookup();


            e.Code = (string) ConvertTo(xmlElement.GetAttribute("Code"), typeof (string));


            e.Text = (string) ConvertTo(xmlElement.GetAttribute("Text"), typeof (string));

            // Text_UBA is the only optional attribute among the lookups in this class.
            if (xmlElement.HasAttribute("Text_UBA"))
            {
                string conversionValue;

                conversionValue = (string) ConvertTo(xmlElement.GetAttribute("Text_UBA"),
                    typeof (string));

                e.Text_UBA = conversionValue;
            }

            if (xmlElement.ChildNodes.Count != 0)
                m_associcationList.Add(e, xmlElement.ChildNodes);

            return e;
        }

        /// <summary>
        /// Code and Text are always written; Text_UBA only when non-null, mirroring its
        /// HasAttribute read.
        /// </summary>
        private void SerializeKoppeHistorischLookup(
            XmlDocument xmlDoc,
            KoppeHistorischLookup entity)
        {
            XmlElement xmlElement;

            xmlElement = xmlDoc.CreateElement("KoppeHistorischLookup");
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("Text", ConvertToString(entity.Text));
            if (entity.Text_UBA != null)
                xmlElement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));

            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        #endregion


        #region KruemmungserosionLookup

        /// <summary>
        /// Byte Code plus Text, both required, same as the other byte-coded lookups.
        /// </summary>
        private KruemmungserosionLookup DeserializeKruemmungserosionLookup(
            XmlElement xmlElement)
        {
            KruemmungserosionLookup e = new KruemmungserosionLookup();


            e.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));


            e.Text = (string) ConvertTo(xmlElement.GetAttribute("Text"), typeof (string));

            if (xmlElement.ChildNodes.Count != 0)
                m_associcationList.Add(e, xmlElement.ChildNodes);

            return e;
        }

        /// <summary>
        /// Writes the two required attributes only; the element has no children.
        /// </summary>
        private void SerializeKruemmungserosionLookup(
            XmlDocument xmlDoc,
            KruemmungserosionLookup entity)
        {
            XmlElement xmlElement;

            xmlElement = xmlDoc.CreateElement("KruemmungserosionLookup");
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("Text", ConvertToString(entity.Text));

            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        #endregion


        #region LaichgildeFIALookup

        /// <summary>
        /// Byte Code plus Text; any child nodes are still registered for the association pass.
        /// </summary>
        private LaichgildeFIALookup DeserializeLaichgildeFIALookup(
            XmlElement xmlElement)
        {
            LaichgildeFIALookup e = new LaichgildeFIALookup();


            e.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));


            e.Text = (string) ConvertTo(xmlElement.GetAttribute("Text"), typeof (string));

            if (xmlElement.ChildNodes.Count != 0)
                m_associcationList.Add(e, xmlElement.ChildNodes);

            return e;
        }

        /// <summary>
        /// Unconditional Code and Text, as DeserializeLaichgildeFIALookup expects.
        /// </summary>
        private void SerializeLaichgildeFIALookup(
            XmlDocument xmlDoc,
            LaichgildeFIALookup entity)
        {
            XmlElement xmlElement;

            xmlElement = xmlDoc.CreateElement("LaichgildeFIALookup");
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("Text", ConvertToString(entity.Text));

            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        #endregion


        #region LaichgildeLookup

        /// <summary>
        /// Byte Code plus Text, both read unconditionally.
        /// </summary>
        private LaichgildeLookup DeserializeLaichgildeLookup(
            XmlElement xmlElement)
        {
            LaichgildeLookup e = new LaichgildeLookup();


            e.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));


            e.Text = (string) ConvertTo(xmlElement.GetAttribute("Text"), typeof (string));

            if (xmlElement.ChildNodes.Count != 0)
                m_associcationList.Add(e, xmlElement.ChildNodes);

            return e;
        }

        /// <summary>
        /// Writes both attributes unconditionally and appends under xmlDoc.LastChild like every
        /// other serializer here.
        /// </summary>
        private void SerializeLaichgildeLookup(
            XmlDocument xmlDoc,
            LaichgildeLookup entity)
        {
            XmlElement xmlElement;

            xmlElement = xmlDoc.CreateElement("LaichgildeLookup");
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("Text", ConvertToString(entity.Text));

            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        #endregion


        #region LeitbildArt

        /// <summary>
        /// Reads all four attributes unconditionally, including the string ArtCode and IdStatus; no
        /// property is optional. LeitbildArt elements also appear nested inside a LeitbildKatalog's
        /// LeitbildArtSet wrapper, where they are read through
        /// DeserializeAssociation&lt;LeitbildArt&gt;.
        /// </summary>
        private LeitbildArt DeserializeLeitbildArt(
            XmlElement xmlElement)
        {
            LeitbildArt e = new LeitbildArt();


            // IdLeitbildkatalog is the same attribute name LeitbildKatalog uses for its own key.
            e.IdLeitbildkatalog =
                (int) ConvertTo(xmlElement.GetAttribute("IdLeitbildkatalog"), typeof (int));
            
            
            e.ArtCode = (string) ConvertTo(xmlElement.GetAttribute("ArtCode"), typeof (string));
            


            e.IdStatus = (string) ConvertTo(xmlElement.GetAttribute("IdStatus"), typeof (string));


            e.Timestamp = (byte[]) ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof (byte[]));

            if (xmlElement.ChildNodes.Count != 0)
                m_associcationList.Add(e, xmlElement.ChildNodes);

            return e;
        }

        /// <summary>
        /// All four attributes are written without null checks, so a null ArtCode or IdStatus still
        /// reaches ConvertToString.
        /// </summary>
        private void SerializeLeitbildArt(
            XmlDocument xmlDoc,
            LeitbildArt entity)
        {
            XmlElement xmlElement;

            xmlElement = xmlDoc.CreateElement("LeitbildArt");
            xmlElement.SetAttribute("IdLeitbildkatalog", ConvertToString(entity.IdLeitbildkatalog));
            xmlElement.SetAttribute("ArtCode", ConvertToString(entity.ArtCode));
            xmlElement.SetAttribute("IdStatus", ConvertToString(entity.IdStatus));
            xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));


            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        #endregion


        #region LeitbildKatalog

        /// <summary>
        /// Only IdLeitbildkatalog and Timestamp are required. The nested FliessGewaesser and
        /// LeitbildArtSet wrappers are not read here; the element's child list is recorded instead,
        /// to be read by DeserializeLeitbildKatalogAssociations.
        /// </summary>
        private LeitbildKatalog DeserializeLeitbildKatalog(
            XmlElement xmlElement)
        {
            LeitbildKatalog e = new LeitbildKatalog();


            e.IdLeitbildkatalog =
                (int) ConvertTo(xmlElement.GetAttribute("IdLeitbildkatalog"), typeof (int));
            

            // IdFischregion is a byte and IdFischbioregion a string, so they need different casts
            // even though both are optional ids.
            if (xmlElement.HasAttribute("IdFischregion"))
            {
                byte? conversionValue;

                conversionValue = (byte) ConvertTo(xmlElement.GetAttribute("IdFischregion"),
                    typeof (byte));

                e.IdFischregion = conversionValue;
            }

            if (xmlElement.HasAttribute("IdFischbioregion"))
            {
                string conversionValue;

                conversionValue = (string) ConvertTo(xmlElement.GetAttribute("IdFischbioregion"),
                    typeof (string));

                e.IdFischbioregion = conversionValue;
            }

            if (xmlElement.HasAttribute("IdGewaesser"))
            {
                int? conversionValue;

                conversionValue = (int) ConvertTo(xmlElement.GetAttribute("IdGewaesser"),
                    typeof (int));

                e.IdGewaesser = conversionValue;
            }

            if (xmlElement.HasAttribute("Abschnitt"))
            {
                string conversionValue;

                conversionValue = (string) ConvertTo(xmlElement.GetAttribute("Abschnitt"),
                    typeof (string));

                e.Abschnitt = conversionValue;
            }

            // FlussKmVon and FlussKmBis are independently optional. One may be present without the
            // other, and nothing here compares them.
            if (xmlElement.HasAttribute("FlussKmVon"))
            {
                float? conversionValue;

                conversionValue = (float) ConvertTo(xmlElement.GetAttribute("FlussKmVon"),
                    typeof (float));

                e.FlussKmVon = conversionValue;
            }

            if (xmlElement.HasAttribute("FlussKmBis"))
            {
                float? conversionValue;

                conversionValue = (float) ConvertTo(xmlElement.GetAttribute("FlussKmBis"),
                    typeof (float));

                e.FlussKmBis = conversionValue;
            }

            if (xmlElement.HasAttribute("Beleg"))
            {
                string conversionValue;

                conversionValue = (string) ConvertTo(xmlElement.GetAttribute("Beleg"), typeof (string));

                e.Beleg = conversionValue;
            }

            if (xmlElement.HasAttribute("Datum"))
            {
                DateTime? conversionValue;

                conversionValue = (DateTime) ConvertTo(xmlElement.GetAttribute("Datum"),
                    typeof (DateTime));

                e.Datum = conversionValue;
            }

            // Adaptiert has three states: absent leaves it untouched, and present yields true or
            // false from the bool unboxing.
            if (xmlElement.HasAttribute("Adaptiert"))
            {
                bool? conversionValue;

                conversionValue = (bool) ConvertTo(xmlElement.GetAttribute("Adaptiert"), typeof (bool));

                e.Adaptiert = conversionValue;
            }

            if (xmlElement.HasAttribute("DatumAenderung"))
            {
                DateTime? conversionValue;

                conversionValue = (DateTime) ConvertTo(xmlElement.GetAttribute("DatumAenderung"),
                    typeof (DateTime));

                e.DatumAenderung = conversionValue;
            }


            // Timestamp is read unconditionally, like the IdLeitbildkatalog key.
            e.Timestamp = (byte[]) ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof (byte[]));

            // A LeitbildKatalog that was serialized with a FliessGewaesser or a non-empty
            // LeitbildArtSet has child wrappers, so it lands in this branch and gets its
            // references restored later.
            if (xmlElement.ChildNodes.Count != 0)
                m_associcationList.Add(e, xmlElement.ChildNodes);

            return e;
        }

        /// <summary>
        /// Second-pass reader for the child list that DeserializeLeitbildKatalog recorded. Each
        /// child is matched by name, case-insensitively, against the two wrappers that
        /// SerializeLeitbildKatalog writes; children with other names are skipped. Example: a
        /// FliessGewaesser wrapper with one child plus a LeitbildArtSet wrapper with two children
        /// sets FliessGewaesser once and adds up to two LeitbildArt items.
        /// </summary>
        private void DeserializeLeitbildKatalogAssociations(
            LeitbildKatalog entity,
            XmlNodeList xmlNodeList)
        {
            // The foreach casts every node to XmlElement, so the list must hold only elements. A
            // text, whitespace or comment node would raise InvalidCastException.
            foreach (XmlElement xmlNestedElement in xmlNodeList)
            {
                if (string.Compare(xmlNestedElement.Name, "FliessGewaesser", true) == 0)
                {
                    FliessGewaesser target;

                    // The FliessGewaesser wrapper stands for a single reference, so only its first
                    // child is read and any further children are ignored.
                    target = DeserializeAssociation<FliessGewaesser>(xmlNestedElement.FirstChild);

                    // A null result leaves the existing FliessGewaesser value in place instead of
                    // clearing it.
                    if (target != null)
                        entity.FliessGewaesser = target;
                }
                else if (string.Compare(xmlNestedElement.Name, "LeitbildArtSet", true) == 0)
                {
                    // The same element-only precondition applies to the wrapper's children: each
                    // must be an XmlElement for the cast to succeed.
                    foreach (XmlElement nestedElement in xmlNestedElement.ChildNodes)
                    {
                        LeitbildArt target;

                        target = DeserializeAssociation<LeitbildArt>(nestedElement);

                        // Items are appended to the existing collection; entries already present
                        // in LeitbildArtSet are not removed first.
                        if (target != null)
                            entity.LeitbildArtSet.Add(target);
                    }

                    // The flag is set whenever the wrapper exists, even if every target came back
                    // null. When SerializeLeitbildKatalog skipped an empty set, there is no
                    // wrapper, and the flag is not touched here.
                    entity.GetNavigationProperty("LeitbildArtSet").IsLoaded = true;
                }
            }
        }

        /// <summary>
        /// Writes the attribute part like the other serializers and then nests wrapper elements for
        /// the two references. The wrapper names must match the names
        /// DeserializeLeitbildKatalogAssociations compares against.
        /// </summary>
        private void SerializeLeitbildKatalog(
            XmlDocument xmlDoc,
            LeitbildKatalog entity)
        {
            XmlElement xmlElement;

            xmlElement = xmlDoc.CreateElement("LeitbildKatalog");
            xmlElement.SetAttribute("IdLeitbildkatalog", ConvertToString(entity.IdLeitbildkatalog));
            // The guards mirror the HasAttribute checks in DeserializeLeitbildKatalog, so each
            // absent optional value stays absent after a round trip.
            if (entity.IdFischregion.HasValue)
                xmlElement.SetAttribute("IdFischregion", ConvertToString(entity.IdFischregion));
            if (entity.IdFischbioregion != null)
                xmlElement.SetAttribute("IdFischbioregion", ConvertToString(entity.IdFischbioregion));
            if (entity.IdGewaesser.HasValue)
                xmlElement.SetAttribute("IdGewaesser", ConvertToString(entity.IdGewaesser));
            if (entity.Abschnitt != null)
                xmlElement.SetAttribute("Abschnitt", ConvertToString(entity.Abschnitt));
            if (entity.FlussKmVon.HasValue)
                xmlElement.SetAttribute("FlussKmVon", ConvertToString(entity.FlussKmVon));
            if (entity.FlussKmBis.HasValue)
                xmlElement.SetAttribute("FlussKmBis", ConvertToString(entity.FlussKmBis));
            if (entity.Beleg != null)
                xmlElement.SetAttribute("Beleg", ConvertToString(entity.Beleg));
            if (entity.Datum.HasValue)
                xmlElement.SetAttribute("Datum", ConvertToString(entity.Datum));
            if (entity.Adaptiert.HasValue)
                xmlElement.SetAttribute("Adaptiert", ConvertToString(entity.Adaptiert));
            if (entity.DatumAenderung.HasValue)
                xmlElement.SetAttribute("DatumAenderung", ConvertToString(entity.DatumAenderung));
            xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));


            // The katalog element is attached to the container first; the wrappers below are then
            // hung off xmlElement itself, not off LastChild.
            xmlDoc.LastChild.AppendChild(xmlElement);

            // One wrapper holding the single referenced FliessGewaesser, matching the FirstChild
            // read in the association pass.
            if (entity.FliessGewaesser != null)
            {
                XmlElement xmlNestedElement;

                xmlNestedElement = xmlDoc.CreateElement("FliessGewaesser");
                xmlElement.AppendChild(xmlNestedElement);
                SerializeAssociation(xmlDoc, xmlNestedElement, entity.FliessGewaesser);
            }

            // An empty set writes no wrapper at all, so the association pass does not flag
            // LeitbildArtSet as loaded when reading back.
            if (entity.LeitbildArtSet.Count > 0)
            {
                XmlElement xmlNestedElement;

                xmlNestedElement = xmlDoc.CreateElement("LeitbildArtSet");
                xmlElement.AppendChild(xmlNestedElement);

                // Each item becomes one child of the shared wrapper. Three items give three
                // children, which the association pass reads back in document order.
                foreach (LeitbildArt item in entity.LeitbildArtSet)
                {
                    SerializeAssociation(xmlDoc, xmlNestedElement, item);
                }
            }

        }

        #endregion


        #region LeitbildStatusLookup

        /// <summary>
        /// String-coded lookup: Code is cast to string, so an absent Code reaches the entity as
        /// whatever ConvertTo makes of an empty string.
        /// </summary>
        private LeitbildStatusLookup DeserializeLeitbildStatusLookup(
            XmlElement xmlElement)
        {
            LeitbildStatusLookup e = new LeitbildStatusLookup();


            e.Code = (string) ConvertTo(xmlElement.GetAttribute("Code"), typeof (string));


            e.Text = (string) ConvertTo(xmlElement.GetAttribute("Text"), typeof (string));

            if (xmlElement.ChildNodes.Count != 0)
                m_associcationList.Add(e, xmlElement.ChildNodes);

            return e;
        }

        /// <summary>
        /// Both attributes are written unconditionally, paired with the two unconditional reads
        /// above.
        /// </summary>
        private void SerializeLeitbildStatusLookup(
            XmlDocument xmlDoc,
            LeitbildStatusLookup entity)
        {
            XmlElement xmlElement;

            xmlElement = xmlDoc.CreateElement("LeitbildStatusLookup");
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("Text", ConvertToString(entity.Text));

            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        #endregion


        #region LinienfuehrungLookup

        /// <summary>
        /// String Code plus Text, the same pattern as LeitbildStatusLookup.
        /// </summary>
        private LinienfuehrungLookup DeserializeLinienfuehrungLookup(
            XmlElement xmlElement)
        {
            LinienfuehrungLookup e = new LinienfuehrungLookup();


            e.Code = (string) ConvertTo(xmlElement.GetAttribute("Code"), typeof (string));


            e.Text = (string) ConvertTo(xmlElement.GetAttribute("Text"), typeof (string));

            if (xmlElement.ChildNodes.Count != 0)
                m_associcationList.Add(e, xmlElement.ChildNodes);

            return e;
        }

        /// <summary>
        /// Writes Code and Text without guards and appends under xmlDoc.LastChild.
        /// </summary>
        private void SerializeLinienfuehrungLookup(
            XmlDocument xmlDoc,
            LinienfuehrungLookup entity)
        {
            XmlElement xmlElement;

            xmlElement = xmlDoc.CreateElement("LinienfuehrungLookup");
            xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlElement.SetAttribute("Text", ConvertToString(entity.Text));

            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        #endregion


        #region MengeVorhandenLookup

        /// <summary>
        /// Byte-coded lookup: Code must come back from ConvertTo as a boxed byte for the cast to
        /// succeed, and Text is read unconditionally.
        /// </summary>
        private MengeVorhandenLookup DeserializeMengeVorhandenLookup(
            XmlElement xmlElement)
        {
            MengeVorhandenLookup e = new MengeVorhandenLookup();


            e.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));


            e.Text = (string) ConvertTo(xmlElement.GetAttribute("Text"), typeof (string));

            // As everywhere in this class, only elements with child nodes are registered for the
            // association pass.
            if (xmlElement.ChildNodes.Count != 0)
                m_associcationList.Add(e, xmlElement.ChildNodes);

            return e;
        }

        #endregion
    }
}
#endregion

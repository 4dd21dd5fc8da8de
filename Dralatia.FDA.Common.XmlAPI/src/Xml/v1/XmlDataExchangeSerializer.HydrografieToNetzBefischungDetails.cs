/*
 * Converts five entity types to and from XML elements, one element per entity with each scalar
 * property stored as an attribute of that element. Each Serialize method builds an element in the
 * given document, fills its attributes and appends it under the supplied parent node. Each
 * Deserialize method reads the attributes back through ConvertTo, sets optional properties only
 * when their attribute is present, and registers the new entity with m_provider through
 * AttachEntity. LeitbildKatalog also carries its LeitbildArt collection as a nested LeitbildArtSet
 * element; the collection is written on serialization and rebuilt on deserialization. Attribute
 * names must match exactly between each Serialize/Deserialize pair for a round trip to work.
 */
using System;
using Meshmakers.Common.Shared;
using System.Linq.Expressions;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v1
{
    internal partial class XmlDataExchangeSerializer
    {
        #region Serialization Methods

        /// <summary>
        /// IdHydrografie, IdStrecke and Timestamp are always written. The six gauge properties are
        /// written only when non-null, so a null property shows up as a missing attribute rather
        /// than an attribute with some placeholder value.
        /// </summary>
        private void SerializeHydrografie(XmlDocument xmlDoc, XmlNode xmlNode, Hydrografie entity)
        {
            // The element is created from xmlDoc, which makes it owned by that document.
            // XmlNode.AppendChild throws ArgumentException for a node created by a different
            // document, so xmlNode must belong to xmlDoc as well.
            XmlElement xmlEntityElement = xmlDoc.CreateElement("Hydrografie");
			xmlEntityElement.SetAttribute("IdHydrografie", ConvertToString(entity.IdHydrografie));
			xmlEntityElement.SetAttribute("IdStrecke", ConvertToString(entity.IdStrecke));
			if (entity.PegelNr != null) {
				xmlEntityElement.SetAttribute("PegelNr", ConvertToString(entity.PegelNr));
			}
			if (entity.IdPegelTyp != null) {
				xmlEntityElement.SetAttribute("IdPegelTyp", ConvertToString(entity.IdPegelTyp));
			}
			if (entity.PegelAbstandStrecke != null) {
				xmlEntityElement.SetAttribute("PegelAbstandStrecke", ConvertToString(entity.PegelAbstandStrecke));
			}
			if (entity.IdPegelFlussposition != null) {
				xmlEntityElement.SetAttribute("IdPegelFlussposition", ConvertToString(entity.IdPegelFlussposition));
			}
			if (entity.Pegelname != null) {
				xmlEntityElement.SetAttribute("Pegelname", ConvertToString(entity.Pegelname));
			}
			if (entity.PegelBis != null) {
				xmlEntityElement.SetAttribute("PegelBis", ConvertToString(entity.PegelBis));
			}
			// Timestamp is written unconditionally as the last attribute. The deserializers in
			// this class read the same attribute back as byte[].
			xmlEntityElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
			// The element is attached to the parent only after all of its attributes are set.
			// Attributes appear in the output in the order of the SetAttribute calls above.
			xmlNode.AppendChild(xmlEntityElement);
		}
		
        /// <summary>
        /// Properties whose attribute is read without a HasAttribute check are required: IdKontakt,
        /// the five Ist flags and Timestamp. For these, XmlElement.GetAttribute returns an empty
        /// string when the attribute is absent, and that empty string is what gets passed on to
        /// ConvertTo.
        /// </summary>
        private Kontakt DeserializeKontakt(XmlElement xmlElement)
        {
			Kontakt entity = new Kontakt();
			// ConvertTo returns object, and the (int) cast unboxes it. The cast throws if the
			// result is null or is not a boxed int.
			entity.IdKontakt = (int) ConvertTo(xmlElement.GetAttribute("IdKontakt"), typeof(int));
			if (xmlElement.HasAttribute("UniqueID")) {
				// ConvertTo is asked for Guid, not Guid?. C# allows a boxed Guid to be unboxed
				// directly into Nullable<Guid>, so the cast succeeds and the property receives a
				// value.
				entity.UniqueID = (System.Nullable<System.Guid>) ConvertTo(xmlElement.GetAttribute("UniqueID"), typeof(System.Guid));
			}
			if (xmlElement.HasAttribute("Institution")) {
				// Optional string attributes are only read when present. When an attribute is
				// missing, the property keeps whatever value the Kontakt constructor gave it.
				entity.Institution = (string) ConvertTo(xmlElement.GetAttribute("Institution"), typeof(string));
			}
			if (xmlElement.HasAttribute("Anrede")) {
				entity.Anrede = (string) ConvertTo(xmlElement.GetAttribute("Anrede"), typeof(string));
			}
			if (xmlElement.HasAttribute("Titel")) {
				entity.Titel = (string) ConvertTo(xmlElement.GetAttribute("Titel"), typeof(string));
			}
			if (xmlElement.HasAttribute("Vorname")) {
				entity.Vorname = (string) ConvertTo(xmlElement.GetAttribute("Vorname"), typeof(string));
			}
			if (xmlElement.HasAttribute("Nachname")) {
				entity.Nachname = (string) ConvertTo(xmlElement.GetAttribute("Nachname"), typeof(string));
			}
			if (xmlElement.HasAttribute("IdStaat")) {
				entity.IdStaat = (string) ConvertTo(xmlElement.GetAttribute("IdStaat"), typeof(string));
			}
			if (xmlElement.HasAttribute("PLZ")) {
				entity.PLZ = (string) ConvertTo(xmlElement.GetAttribute("PLZ"), typeof(string));
			}
			if (xmlElement.HasAttribute("Ort")) {
				entity.Ort = (string) ConvertTo(xmlElement.GetAttribute("Ort"), typeof(string));
			}
			if (xmlElement.HasAttribute("Strasse")) {
				entity.Strasse = (string) ConvertTo(xmlElement.GetAttribute("Strasse"), typeof(string));
			}
			if (xmlElement.HasAttribute("Email1")) {
				entity.Email1 = (string) ConvertTo(xmlElement.GetAttribute("Email1"), typeof(string));
			}
			if (xmlElement.HasAttribute("Email2")) {
				entity.Email2 = (string) ConvertTo(xmlElement.GetAttribute("Email2"), typeof(string));
			}
			if (xmlElement.HasAttribute("Mobil")) {
				entity.Mobil = (string) ConvertTo(xmlElement.GetAttribute("Mobil"), typeof(string));
			}
			if (xmlElement.HasAttribute("Tel1")) {
				entity.Tel1 = (string) ConvertTo(xmlElement.GetAttribute("Tel1"), typeof(string));
			}
			if (xmlElement.HasAttribute("Tel2")) {
				entity.Tel2 = (string) ConvertTo(xmlElement.GetAttribute("Tel2"), typeof(string));
			}
			if (xmlElement.HasAttribute("Fax")) {
				entity.Fax = (string) ConvertTo(xmlElement.GetAttribute("Fax"), typeof(string));
			}
			// These flags are always expected, which matches SerializeKontakt: it writes all five
			// flags without any null check.
			entity.IstFBerechtigter = (bool) ConvertTo(xmlElement.GetAttribute("IstFBerechtigter"), typeof(bool));
			entity.IstFAusuebungsBer = (bool) ConvertTo(xmlElement.GetAttribute("IstFAusuebungsBer"), typeof(bool));
			entity.IstUrheber = (bool) ConvertTo(xmlElement.GetAttribute("IstUrheber"), typeof(bool));
			entity.IstAuftraggeber = (bool) ConvertTo(xmlElement.GetAttribute("IstAuftraggeber"), typeof(bool));
			entity.IstProjektBearbeiter = (bool) ConvertTo(xmlElement.GetAttribute("IstProjektBearbeiter"), typeof(bool));
			entity.Timestamp = (byte[]) ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
			// The entity is attached only after all of its scalar properties have been filled in,
			// so AttachEntity receives a fully populated Kontakt. Each call of this method
			// attaches exactly one new instance.
			m_provider.AttachEntity<Kontakt>(entity, false);

            return entity;
		}
		
        /// <summary>
        /// Mirrors DeserializeKontakt attribute for attribute. An attribute added to or removed
        /// from one method must be changed in the other too, or the round trip loses that value.
        /// </summary>
        private void SerializeKontakt(XmlDocument xmlDoc, XmlNode xmlNode, Kontakt entity)
        {
            XmlElement xmlEntityElement = xmlDoc.CreateElement("Kontakt");
			xmlEntityElement.SetAttribute("IdKontakt", ConvertToString(entity.IdKontakt));
			// For the nullable Guid, comparing to null tests whether it has a value. A Guid?
			// without a value produces no UniqueID attribute, and on reading, DeserializeKontakt
			// leaves UniqueID unset.
			if (entity.UniqueID != null) {
				xmlEntityElement.SetAttribute("UniqueID", ConvertToString(entity.UniqueID));
			}
			if (entity.Institution != null) {
				xmlEntityElement.SetAttribute("Institution", ConvertToString(entity.Institution));
			}
			if (entity.Anrede != null) {
				xmlEntityElement.SetAttribute("Anrede", ConvertToString(entity.Anrede));
			}
			if (entity.Titel != null) {
				xmlEntityElement.SetAttribute("Titel", ConvertToString(entity.Titel));
			}
			if (entity.Vorname != null) {
				xmlEntityElement.SetAttribute("Vorname", ConvertToString(entity.Vorname));
			}
			if (entity.Nachname != null) {
				xmlEntityElement.SetAttribute("Nachname", ConvertToString(entity.Nachname));
			}
			if (entity.IdStaat != null) {
				xmlEntityElement.SetAttribute("IdStaat", ConvertToString(entity.IdStaat));
			}
			if (entity.PLZ != null) {
				xmlEntityElement.SetAttribute("PLZ", ConvertToString(entity.PLZ));
			}
			if (entity.Ort != null) {
				xmlEntityElement.SetAttribute("Ort", ConvertToString(entity.Ort));
			}
			if (entity.Strasse != null) {
				xmlEntityElement.SetAttribute("Strasse", ConvertToString(entity.Strasse));
			}
			if (entity.Email1 != null) {
				xmlEntityElement.SetAttribute("Email1", ConvertToString(entity.Email1));
			}
			if (entity.Email2 != null) {
				xmlEntityElement.SetAttribute("Email2", ConvertToString(entity.Email2));
			}
			if (entity.Mobil != null) {
				xmlEntityElement.SetAttribute("Mobil", ConvertToString(entity.Mobil));
			}
			if (entity.Tel1 != null) {
				xmlEntityElement.SetAttribute("Tel1", ConvertToString(entity.Tel1));
			}
			if (entity.Tel2 != null) {
				xmlEntityElement.SetAttribute("Tel2", ConvertToString(entity.Tel2));
			}
			if (entity.Fax != null) {
				xmlEntityElement.SetAttribute("Fax", ConvertToString(entity.Fax));
			}
			// The bool flags are non-nullable, so they are always written.
			xmlEntityElement.SetAttribute("IstFBerechtigter", ConvertToString(entity.IstFBerechtigter));
			xmlEntityElement.SetAttribute("IstFAusuebungsBer", ConvertToString(entity.IstFAusuebungsBer));
			xmlEntityElement.SetAttribute("IstUrheber", ConvertToString(entity.IstUrheber));
			xmlEntityElement.SetAttribute("IstAuftraggeber", ConvertToString(entity.IstAuftraggeber));
			xmlEntityElement.SetAttribute("IstProjektBearbeiter", ConvertToString(entity.IstProjektBearbeiter));
			xmlEntityElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
			xmlNode.AppendChild(xmlEntityElement);
		}
		
        /// <summary>
        /// All four attributes are treated as required; there are no optional properties. The
        /// method is called directly and also from DeserializeLeitbildKatalog, once for each child
        /// of a LeitbildArtSet element.
        /// </summary>
        private LeitbildArt DeserializeLeitbildArt(XmlElement xmlElement)
        {
			LeitbildArt entity = new LeitbildArt();
			entity.IdLeitbildkatalog = (int) ConvertTo(xmlElement.GetAttribute("IdLeitbildkatalog"), typeof(int));
			entity.ArtCode = (string) ConvertTo(xmlElement.GetAttribute("ArtCode"), typeof(string));
			entity.IdStatus = (string) ConvertTo(xmlElement.GetAttribute("IdStatus"), typeof(string));
			entity.Timestamp = (byte[]) ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
			// Each LeitbildArt is attached on its own, before the caller adds it to a catalog's
			// LeitbildArtSet.
			m_provider.AttachEntity<LeitbildArt>(entity, false);

            return entity;
		}
		
        /// <summary>
        /// Writes all four attributes without null checks, including the string properties ArtCode
        /// and IdStatus. SerializeLeitbildKatalog passes the LeitbildArtSet element as xmlNode
        /// here, so these elements nest under it.
        /// </summary>
        private void SerializeLeitbildArt(XmlDocument xmlDoc, XmlNode xmlNode, LeitbildArt entity)
        {
            XmlElement xmlEntityElement = xmlDoc.CreateElement("LeitbildArt");
			xmlEntityElement.SetAttribute("IdLeitbildkatalog", ConvertToString(entity.IdLeitbildkatalog));
			xmlEntityElement.SetAttribute("ArtCode", ConvertToString(entity.ArtCode));
			xmlEntityElement.SetAttribute("IdStatus", ConvertToString(entity.IdStatus));
			xmlEntityElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
			xmlNode.AppendChild(xmlEntityElement);
		}
		
        /// <summary>
        /// Reads the catalog's own attributes first, then attaches the catalog, and only then walks
        /// its child elements to rebuild LeitbildArtSet. The parent is therefore attached before
        /// any of its LeitbildArt children.
        /// </summary>
        private LeitbildKatalog DeserializeLeitbildKatalog(XmlElement xmlElement)
        {
			LeitbildKatalog entity = new LeitbildKatalog();
			entity.IdLeitbildkatalog = (int) ConvertTo(xmlElement.GetAttribute("IdLeitbildkatalog"), typeof(int));
			if (xmlElement.HasAttribute("IdFischregion")) {
				// A boxed byte from ConvertTo unboxes into byte?. The conversion type must be
				// exactly byte: a boxed int would make this cast throw, even if the number fits in
				// a byte.
				entity.IdFischregion = (System.Nullable<byte>) ConvertTo(xmlElement.GetAttribute("IdFischregion"), typeof(byte));
			}
			if (xmlElement.HasAttribute("IdFischbioregion")) {
				entity.IdFischbioregion = (string) ConvertTo(xmlElement.GetAttribute("IdFischbioregion"), typeof(string));
			}
			if (xmlElement.HasAttribute("IdGewaesser")) {
				entity.IdGewaesser = (System.Nullable<int>) ConvertTo(xmlElement.GetAttribute("IdGewaesser"), typeof(int));
			}
			if (xmlElement.HasAttribute("Abschnitt")) {
				entity.Abschnitt = (string) ConvertTo(xmlElement.GetAttribute("Abschnitt"), typeof(string));
			}
			if (xmlElement.HasAttribute("FlussKmVon")) {
				// FlussKmVon and FlussKmBis are read independently of each other, so either one
				// can be present without the other.
				entity.FlussKmVon = (System.Nullable<float>) ConvertTo(xmlElement.GetAttribute("FlussKmVon"), typeof(float));
			}
			if (xmlElement.HasAttribute("FlussKmBis")) {
				entity.FlussKmBis = (System.Nullable<float>) ConvertTo(xmlElement.GetAttribute("FlussKmBis"), typeof(float));
			}
			if (xmlElement.HasAttribute("Beleg")) {
				entity.Beleg = (string) ConvertTo(xmlElement.GetAttribute("Beleg"), typeof(string));
			}
			if (xmlElement.HasAttribute("Datum")) {
				// Datum and DatumAenderung are parsed by ConvertTo as DateTime. Their text format
				// must therefore match what ConvertToString produced in SerializeLeitbildKatalog.
				entity.Datum = (System.Nullable<System.DateTime>) ConvertTo(xmlElement.GetAttribute("Datum"), typeof(System.DateTime));
			}
			if (xmlElement.HasAttribute("Adaptiert")) {
				entity.Adaptiert = (System.Nullable<bool>) ConvertTo(xmlElement.GetAttribute("Adaptiert"), typeof(bool));
			}
			if (xmlElement.HasAttribute("DatumAenderung")) {
				entity.DatumAenderung = (System.Nullable<System.DateTime>) ConvertTo(xmlElement.GetAttribute("DatumAenderung"), typeof(System.DateTime));
			}
			entity.Timestamp = (byte[]) ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
			m_provider.AttachEntity<LeitbildKatalog>(entity, false);

            // The foreach casts every child node to XmlElement, so the catalog element is expected
            // to contain only element children.
            foreach(XmlElement xmlChildElement in xmlElement.ChildNodes)
            {
				// The name match ignores case, so "leitbildartset" is also recognised. Child
				// elements with any other name are skipped without error.
				if (string.Compare(xmlChildElement.Name, "LeitbildArtSet", true) == 0)
                {
                    // Every child of the set element is deserialized as a LeitbildArt, whatever
                    // its tag name. After the loop the LeitbildArtSet navigation property is
                    // marked loaded, even when the set element had no children.
                    foreach (XmlElement xmlRelatedEntityChildElement in xmlChildElement.ChildNodes)
	                {						
						LeitbildArt relatedEntity = DeserializeLeitbildArt(xmlRelatedEntityChildElement);
						// The related entity is already attached by DeserializeLeitbildArt at this
						// point; here it is only added to the parent's collection.
						entity.LeitbildArtSet.Add(relatedEntity);
                    }
                    ((EntityBase)entity).GetNavigationProperty("LeitbildArtSet").IsLoaded = true;
                }
			}

            return entity;
		}
		
        /// <summary>
        /// Writes the catalog's scalar attributes, appends the element to xmlNode, and then adds
        /// the nested LeitbildArtSet element. This is the nesting that DeserializeLeitbildKatalog
        /// reads back.
        /// </summary>
        private void SerializeLeitbildKatalog(XmlDocument xmlDoc, XmlNode xmlNode, LeitbildKatalog entity)
        {
            XmlElement xmlEntityElement = xmlDoc.CreateElement("LeitbildKatalog");
			xmlEntityElement.SetAttribute("IdLeitbildkatalog", ConvertToString(entity.IdLeitbildkatalog));
			if (entity.IdFischregion != null) {
				xmlEntityElement.SetAttribute("IdFischregion", ConvertToString(entity.IdFischregion));
			}
			if (entity.IdFischbioregion != null) {
				xmlEntityElement.SetAttribute("IdFischbioregion", ConvertToString(entity.IdFischbioregion));
			}
			if (entity.IdGewaesser != null) {
				xmlEntityElement.SetAttribute("IdGewaesser", ConvertToString(entity.IdGewaesser));
			}
			if (entity.Abschnitt != null) {
				xmlEntityElement.SetAttribute("Abschnitt", ConvertToString(entity.Abschnitt));
			}
			if (entity.FlussKmVon != null) {
				xmlEntityElement.SetAttribute("FlussKmVon", ConvertToString(entity.FlussKmVon));
			}
			if (entity.FlussKmBis != null) {
				xmlEntityElement.SetAttribute("FlussKmBis", ConvertToString(entity.FlussKmBis));
			}
			if (entity.Beleg != null) {
				xmlEntityElement.SetAttribute("Beleg", ConvertToString(entity.Beleg));
			}
			if (entity.Datum != null) {
				xmlEntityElement.SetAttribute("Datum", ConvertToString(entity.Datum));
			}
			if (entity.Adaptiert != null) {
				xmlEntityElement.SetAttribute("Adaptiert", ConvertToString(entity.Adaptiert));
			}
			if (entity.DatumAenderung != null) {
				xmlEntityElement.SetAttribute("DatumAenderung", ConvertToString(entity.DatumAenderung));
			}
			xmlEntityElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
			// The element is appended before its child set element is added. Because
			// xmlEntityElement is the same node now in the tree, children appended to it
			// afterwards still end up in the output.
			xmlNode.AppendChild(xmlEntityElement);
			
			// With three LeitbildArt entries, the output is one LeitbildArtSet element holding
			// three LeitbildArt elements. With zero entries, no LeitbildArtSet element is written
			// at all, so on reading, DeserializeLeitbildKatalog never reaches the step that marks
			// the navigation property loaded.
			if (entity.LeitbildArtSet.Count > 0) {
				XmlElement xmlChildElement = xmlDoc.CreateElement("LeitbildArtSet"); 
				xmlEntityElement.AppendChild(xmlChildElement);
				
				// The set element is passed as the parent, which gives the structure
				// LeitbildKatalog > LeitbildArtSet > LeitbildArt. Entries are written in the
				// collection's enumeration order.
				foreach(LeitbildArt relatedEntity in entity.LeitbildArtSet) {
					SerializeLeitbildArt(xmlDoc, xmlChildElement, relatedEntity);
				}
			}
		}
		
        /// <summary>
        /// IdBefischung, IdNetzTyp and Timestamp are required. The other sixteen properties are
        /// optional and are only read when their attribute exists, mirroring the null checks in
        /// SerializeNetzBefischungDetails.
        /// </summary>
        private NetzBefischungDetails DeserializeNetzBefischungDetails(XmlElement xmlElement)
        {
			NetzBefischungDetails entity = new NetzBefischungDetails();
			entity.IdBefischung = (int) ConvertTo(xmlElement.GetAttribute("IdBefischung"), typeof(int));
			// IdNetzTyp is a non-nullable byte, so ConvertTo must return a boxed byte here. A
			// missing attribute still reaches ConvertTo, as an empty string.
			entity.IdNetzTyp = (byte) ConvertTo(xmlElement.GetAttribute("IdNetzTyp"), typeof(byte));
			if (xmlElement.HasAttribute("IdReusenTyp")) {
				entity.IdReusenTyp = (System.Nullable<byte>) ConvertTo(xmlElement.GetAttribute("IdReusenTyp"), typeof(byte));
			}
			if (xmlElement.HasAttribute("XKoord")) {
				// XKoord and YKoord are read independently, so an element may carry only one
				// coordinate.
				entity.XKoord = (System.Nullable<double>) ConvertTo(xmlElement.GetAttribute("XKoord"), typeof(double));
			}
			if (xmlElement.HasAttribute("YKoord")) {
				entity.YKoord = (System.Nullable<double>) ConvertTo(xmlElement.GetAttribute("YKoord"), typeof(double));
			}
			if (xmlElement.HasAttribute("tmspBeginn")) {
				// tmspBeginn and tmspEnde are separate optional DateTime values. Nothing here
				// relates one to the other.
				entity.tmspBeginn = (System.Nullable<System.DateTime>) ConvertTo(xmlElement.GetAttribute("tmspBeginn"), typeof(System.DateTime));
			}
			if (xmlElement.HasAttribute("tmspEnde")) {
				entity.tmspEnde = (System.Nullable<System.DateTime>) ConvertTo(xmlElement.GetAttribute("tmspEnde"), typeof(System.DateTime));
			}
			if (xmlElement.HasAttribute("Laenge")) {
				entity.Laenge = (System.Nullable<float>) ConvertTo(xmlElement.GetAttribute("Laenge"), typeof(float));
			}
			if (xmlElement.HasAttribute("Hoehe")) {
				entity.Hoehe = (System.Nullable<float>) ConvertTo(xmlElement.GetAttribute("Hoehe"), typeof(float));
			}
			if (xmlElement.HasAttribute("TiefeMin")) {
				entity.TiefeMin = (System.Nullable<float>) ConvertTo(xmlElement.GetAttribute("TiefeMin"), typeof(float));
			}
			if (xmlElement.HasAttribute("TiefeMax")) {
				entity.TiefeMax = (System.Nullable<float>) ConvertTo(xmlElement.GetAttribute("TiefeMax"), typeof(float));
			}
			if (xmlElement.HasAttribute("TiefeUeberGrund")) {
				entity.TiefeUeberGrund = (System.Nullable<float>) ConvertTo(xmlElement.GetAttribute("TiefeUeberGrund"), typeof(float));
			}
			if (xmlElement.HasAttribute("IdAusrichtung")) {
				entity.IdAusrichtung = (System.Nullable<byte>) ConvertTo(xmlElement.GetAttribute("IdAusrichtung"), typeof(byte));
			}
			if (xmlElement.HasAttribute("Kehlweite")) {
				// Kehlweite is converted as short and unboxed into short?. The attribute text must
				// hold a value that ConvertTo can produce as a short.
				entity.Kehlweite = (System.Nullable<short>) ConvertTo(xmlElement.GetAttribute("Kehlweite"), typeof(short));
			}
			if (xmlElement.HasAttribute("Bekoedert")) {
				entity.Bekoedert = (System.Nullable<bool>) ConvertTo(xmlElement.GetAttribute("Bekoedert"), typeof(bool));
			}
			if (xmlElement.HasAttribute("IdReuseAusrichtung")) {
				entity.IdReuseAusrichtung = (System.Nullable<byte>) ConvertTo(xmlElement.GetAttribute("IdReuseAusrichtung"), typeof(byte));
			}
			if (xmlElement.HasAttribute("IdStroemungsRichtung")) {
				entity.IdStroemungsRichtung = (System.Nullable<byte>) ConvertTo(xmlElement.GetAttribute("IdStroemungsRichtung"), typeof(byte));
			}
			if (xmlElement.HasAttribute("Grundkontakt")) {
				entity.Grundkontakt = (System.Nullable<bool>) ConvertTo(xmlElement.GetAttribute("Grundkontakt"), typeof(bool));
			}
			entity.Timestamp = (byte[]) ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
			// The entity is attached after every attribute has been read. Unlike
			// DeserializeLeitbildKatalog, this method ends here and does not examine any child
			// elements.
			m_provider.AttachEntity<NetzBefischungDetails>(entity, false);

            return entity;
		}
		
        /// <summary>
        /// Mirrors DeserializeNetzBefischungDetails: IdBefischung, IdNetzTyp and Timestamp are
        /// always written, and each nullable property is written only when it holds a value.
        /// </summary>
        private void SerializeNetzBefischungDetails(XmlDocument xmlDoc, XmlNode xmlNode, NetzBefischungDetails entity)
        {
            XmlElement xmlEntityElement = xmlDoc.CreateElement("NetzBefischungDetails");
			// The two required keys are written first, without null checks, because they are
			// non-nullable value types.
			xmlEntityElement.SetAttribute("IdBefischung", ConvertToString(entity.IdBefischung));
			xmlEntityElement.SetAttribute("IdNetzTyp", ConvertToString(entity.IdNetzTyp));
			if (entity.IdReusenTyp != null) {
				xmlEntityElement.SetAttribute("IdReusenTyp", ConvertToString(entity.IdReusenTyp));
			}
			if (entity.XKoord != null) {
				xmlEntityElement.SetAttribute("XKoord", ConvertToString(entity.XKoord));
			}
			if (entity.YKoord != null) {
				xmlEntityElement.SetAttribute("YKoord", ConvertToString(entity.YKoord));
			}
			if (entity.tmspBeginn != null) {
				xmlEntityElement.SetAttribute("tmspBeginn", ConvertToString(entity.tmspBeginn));
			}
			if (entity.tmspEnde != null) {
				xmlEntityElement.SetAttribute("tmspEnde", ConvertToString(entity.tmspEnde));
			}
			if (entity.Laenge != null) {
				xmlEntityElement.SetAttribute("Laenge", ConvertToString(entity.Laenge));
			}
			if (entity.Hoehe != null) {
				xmlEntityElement.SetAttribute("Hoehe", ConvertToString(entity.Hoehe));
			}
			if (entity.TiefeMin != null) {
				xmlEntityElement.SetAttribute("TiefeMin", ConvertToString(entity.TiefeMin));
			}
			if (entity.TiefeMax != null) {
				xmlEntityElement.SetAttribute("TiefeMax", ConvertToString(entity.TiefeMax));
			}
			if (entity.TiefeUeberGrund != null) {
				xmlEntityElement.SetAttribute("TiefeUeberGrund", ConvertToString(entity.TiefeUeberGrund));
			}
			if (entity.IdAusrichtung != null) {
				xmlEntityElement.SetAttribute("IdAusrichtung", ConvertToString(entity.IdAusrichtung));
			}
			if (entity.Kehlweite != null) {
				xmlEntityElement.SetAttribute("Kehlweite", ConvertToString(entity.Kehlweite));
			}
			if (entity.Bekoedert != null) {
				xmlEntityElement.SetAttribute("Bekoedert", ConvertToString(entity.Bekoedert));
			}
			if (entity.IdReuseAusrichtung != null) {
				xmlEntityElement.SetAttribute("IdReuseAusrichtung", ConvertToString(entity.IdReuseAusrichtung));
			}
			if (entity.IdStroemungsRichtung != null) {
				xmlEntityElement.SetAttribute("IdStroemungsRichtung", ConvertToString(entity.IdStroemungsRichtung));
			}
			if (entity.Grundkontakt != null) {
				xmlEntityElement.SetAttribute("Grundkontakt", ConvertToString(entity.Grundkontakt));
			}
			xmlEntityElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
			// Only a single flat element is produced; no child elements are added for this entity.
			xmlNode.AppendChild(xmlEntityElement);
		}

		#endregion
    }
}

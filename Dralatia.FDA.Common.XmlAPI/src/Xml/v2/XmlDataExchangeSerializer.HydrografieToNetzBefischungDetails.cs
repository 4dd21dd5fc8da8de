/*
 * Converts several object-model entities to and from XML elements, with one attribute per scalar
 * property. Each Serialize method creates an element named after the entity, writes the required
 * properties every time and the optional ones only when they are not null, then appends the
 * element under the given parent node. Each Deserialize method does the reverse: required
 * attributes are read directly, optional ones only if HasAttribute finds them, every value is
 * passed through ConvertTo and unboxed, and the new entity is handed to m_provider.AttachEntity
 * before it is returned. LeitbildKatalog carries its LeitbildArt children inside a LeitbildArtSet
 * wrapper element, which both directions walk using the LeitbildArt methods. The ConvertTo and
 * ConvertToString helpers and m_provider are shared with the rest of the partial class.
 */
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;
// ReSharper disable PossibleInvalidOperationException
// ReSharper disable InconsistentNaming

namespace Dralatia.FDA.Common.XmlAPI.Xml.v2
{
    // ReSharper disable once PartialTypeWithSinglePart
    internal partial class XmlDataExchangeSerializer 
    {
        /// <summary>
        /// Writes one Hydrografie as a "Hydrografie" element under xmlNode. The two ids and
        /// Timestamp are always written; each other property gets an attribute only when it holds a
        /// value, so a reader cannot tell a null property from a missing attribute.
        /// </summary>
        private void SerializeHydrografie(XmlDocument xmlDoc, XmlNode xmlNode, Hydrografie entity)
        {
            var tEntityElement = xmlDoc.CreateElement("Hydrografie");
            tEntityElement.SetAttribute("IdHydrografie", ConvertToString(entity.IdHydrografie));
            tEntityElement.SetAttribute("IdStrecke", ConvertToString(entity.IdStrecke));
            // For nullable value types this test checks HasValue, and for strings it checks the
            // reference. An empty string is not null, so it is still written, as an attribute with
            // an empty value.
            if (entity.PegelNr != null)
                tEntityElement.SetAttribute("PegelNr", ConvertToString(entity.PegelNr));
            if (entity.IdPegelTyp != null)
                tEntityElement.SetAttribute("IdPegelTyp", ConvertToString(entity.IdPegelTyp));
            if (entity.PegelAbstandStrecke != null)
                tEntityElement.SetAttribute("PegelAbstandStrecke", ConvertToString(entity.PegelAbstandStrecke));
            if (entity.IdPegelFlussposition != null)
                tEntityElement.SetAttribute("IdPegelFlussposition", ConvertToString(entity.IdPegelFlussposition));
            if (entity.Pegelname != null)
                tEntityElement.SetAttribute("Pegelname", ConvertToString(entity.Pegelname));
            if (entity.PegelBis != null)
                tEntityElement.SetAttribute("PegelBis", ConvertToString(entity.PegelBis));
            // Timestamp has no null check, so the element always carries it, and the deserializers
            // below read it back without a presence check.
            tEntityElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
            // The element is appended only after all its attributes are set. xmlNode must belong
            // to xmlDoc, because XmlNode.AppendChild rejects a node that a different document
            // created.
            xmlNode.AppendChild(tEntityElement);
        }

        /// <summary>
        /// Rebuilds a Kontakt from an element in the form SerializeKontakt writes. For example, an
        /// element with Vorname but no Titel sets Vorname and leaves Titel at whatever value new
        /// Kontakt() gave it.
        /// </summary>
        private Kontakt DeserializeKontakt(XmlElement xmlElement)
        {
            var entity = new Kontakt();
            // There is no HasAttribute check here. GetAttribute returns an empty string for a
            // missing attribute, so a missing IdKontakt reaches ConvertTo as "" instead of being
            // skipped. The (int) cast is an unboxing, so ConvertTo must return a boxed int
            // exactly, or the cast throws InvalidCastException.
            entity.IdKontakt = (int) ConvertTo(xmlElement.GetAttribute("IdKontakt"), typeof (int));
            if (xmlElement.HasAttribute("UniqueID"))
                entity.UniqueID = (System.Guid?) ConvertTo(xmlElement.GetAttribute("UniqueID"), typeof (System.Guid));
            if (xmlElement.HasAttribute("Institution"))
                entity.Institution = (string) ConvertTo(xmlElement.GetAttribute("Institution"), typeof (string));
            if (xmlElement.HasAttribute("Anrede"))
                entity.Anrede = (string) ConvertTo(xmlElement.GetAttribute("Anrede"), typeof (string));
            if (xmlElement.HasAttribute("Titel"))
                entity.Titel = (string) ConvertTo(xmlElement.GetAttribute("Titel"), typeof (string));
            if (xmlElement.HasAttribute("Vorname"))
                entity.Vorname = (string) ConvertTo(xmlElement.GetAttribute("Vorname"), typeof (string));
            if (xmlElement.HasAttribute("Nachname"))
                entity.Nachname = (string) ConvertTo(xmlElement.GetAttribute("Nachname"), typeof (string));
            if (xmlElement.HasAttribute("IdStaat"))
                entity.IdStaat = (string) ConvertTo(xmlElement.GetAttribute("IdStaat"), typeof (string));
            if (xmlElement.HasAttribute("PLZ"))
                entity.PLZ = (string) ConvertTo(xmlElement.GetAttribute("PLZ"), typeof (string));
            if (xmlElement.HasAttribute("Ort"))
                entity.Ort = (string) ConvertTo(xmlElement.GetAttribute("Ort"), typeof (string));
            if (xmlElement.HasAttribute("Strasse"))
                entity.Strasse = (string) ConvertTo(xmlElement.GetAttribute("Strasse"), typeof (string));
            if (xmlElement.HasAttribute("Email1"))
                entity.Email1 = (string) ConvertTo(xmlElement.GetAttribute("Email1"), typeof (string));
            if (xmlElement.HasAttribute("Email2"))
                entity.Email2 = (string) ConvertTo(xmlElement.GetAttribute("Email2"), typeof (string));
            if (xmlElement.HasAttribute("Mobil"))
                entity.Mobil = (string) ConvertTo(xmlElement.GetAttribute("Mobil"), typeof (string));
            if (xmlElement.HasAttribute("Tel1"))
                entity.Tel1 = (string) ConvertTo(xmlElement.GetAttribute("Tel1"), typeof (string));
            if (xmlElement.HasAttribute("Tel2"))
                entity.Tel2 = (string) ConvertTo(xmlElement.GetAttribute("Tel2"), typeof (string));
            if (xmlElement.HasAttribute("Fax"))
                entity.Fax = (string) ConvertTo(xmlElement.GetAttribute("Fax"), typeof (string));
            // The five flags are plain bool and are read without a presence check. This matches
            // SerializeKontakt, which writes all five every time.
            entity.IstFBerechtigter = (bool) ConvertTo(xmlElement.GetAttribute("IstFBerechtigter"), typeof (bool));
            entity.IstFAusuebungsBer = (bool) ConvertTo(xmlElement.GetAttribute("IstFAusuebungsBer"), typeof (bool));
            entity.IstUrheber = (bool) ConvertTo(xmlElement.GetAttribute("IstUrheber"), typeof (bool));
            entity.IstAuftraggeber = (bool) ConvertTo(xmlElement.GetAttribute("IstAuftraggeber"), typeof (bool));
            entity.IstProjektBearbeiter = (bool) ConvertTo(xmlElement.GetAttribute("IstProjektBearbeiter"), typeof (bool));
            entity.Timestamp = (byte[]) ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof (byte[]));
            // The entity is attached only after every property, Timestamp included, has been set.
            // The same instance that was attached is the one returned.
            m_provider.AttachEntity(entity, false);
            return entity;
        }

        /// <summary>
        /// Mirrors DeserializeKontakt attribute for attribute. If an optional attribute name
        /// changes here but not there, HasAttribute fails on read and the value is silently left at
        /// its default; a changed required name reaches ConvertTo as an empty string.
        /// </summary>
        private void SerializeKontakt(XmlDocument xmlDoc, XmlNode xmlNode, Kontakt entity)
        {
            var tEntityElement = xmlDoc.CreateElement("Kontakt");
            tEntityElement.SetAttribute("IdKontakt", ConvertToString(entity.IdKontakt));
            if (entity.UniqueID != null)
                tEntityElement.SetAttribute("UniqueID", ConvertToString(entity.UniqueID));
            if (entity.Institution != null)
                tEntityElement.SetAttribute("Institution", ConvertToString(entity.Institution));
            if (entity.Anrede != null)
                tEntityElement.SetAttribute("Anrede", ConvertToString(entity.Anrede));
            if (entity.Titel != null)
                tEntityElement.SetAttribute("Titel", ConvertToString(entity.Titel));
            if (entity.Vorname != null)
                tEntityElement.SetAttribute("Vorname", ConvertToString(entity.Vorname));
            if (entity.Nachname != null)
                tEntityElement.SetAttribute("Nachname", ConvertToString(entity.Nachname));
            if (entity.IdStaat != null)
                tEntityElement.SetAttribute("IdStaat", ConvertToString(entity.IdStaat));
            if (entity.PLZ != null)
                tEntityElement.SetAttribute("PLZ", ConvertToString(entity.PLZ));
            if (entity.Ort != null)
                tEntityElement.SetAttribute("Ort", ConvertToString(entity.Ort));
            if (entity.Strasse != null)
                tEntityElement.SetAttribute("Strasse", ConvertToString(entity.Strasse));
            if (entity.Email1 != null)
                tEntityElement.SetAttribute("Email1", ConvertToString(entity.Email1));
            if (entity.Email2 != null)
                tEntityElement.SetAttribute("Email2", ConvertToString(entity.Email2));
            if (entity.Mobil != null)
                tEntityElement.SetAttribute("Mobil", ConvertToString(entity.Mobil));
            if (entity.Tel1 != null)
                tEntityElement.SetAttribute("Tel1", ConvertToString(entity.Tel1));
            if (entity.Tel2 != null)
                tEntityElement.SetAttribute("Tel2", ConvertToString(entity.Tel2));
            if (entity.Fax != null)
                tEntityElement.SetAttribute("Fax", ConvertToString(entity.Fax));
            // These flags and Timestamp are non-optional and are written on every call, whatever
            // their values.
            tEntityElement.SetAttribute("IstFBerechtigter", ConvertToString(entity.IstFBerechtigter));
            tEntityElement.SetAttribute("IstFAusuebungsBer", ConvertToString(entity.IstFAusuebungsBer));
            tEntityElement.SetAttribute("IstUrheber", ConvertToString(entity.IstUrheber));
            tEntityElement.SetAttribute("IstAuftraggeber", ConvertToString(entity.IstAuftraggeber));
            tEntityElement.SetAttribute("IstProjektBearbeiter", ConvertToString(entity.IstProjektBearbeiter));
            tEntityElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
            xmlNode.AppendChild(tEntityElement);
        }

        /// <summary>
        /// Reads a LeitbildArt, including for each child of a LeitbildArtSet wrapper in
        /// DeserializeLeitbildKatalog. All four attributes are required, so any that is missing
        /// reaches ConvertTo as an empty string.
        /// </summary>
        private LeitbildArt DeserializeLeitbildArt(XmlElement xmlElement)
        {
            var entity = new LeitbildArt();
            // The child's IdLeitbildkatalog comes from its own attribute, not from the enclosing
            // LeitbildKatalog element.
            entity.IdLeitbildkatalog = (int) ConvertTo(xmlElement.GetAttribute("IdLeitbildkatalog"), typeof (int));
            entity.ArtCode = (string) ConvertTo(xmlElement.GetAttribute("ArtCode"), typeof (string));
            entity.IdStatus = (string) ConvertTo(xmlElement.GetAttribute("IdStatus"), typeof (string));
            entity.Timestamp = (byte[]) ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof (byte[]));
            // Because this runs inside the parent's child loop, each child is attached before
            // DeserializeLeitbildKatalog adds it to LeitbildArtSet.
            m_provider.AttachEntity(entity, false);
            return entity;
        }

        /// <summary>
        /// Writes all four LeitbildArt properties unconditionally, including the two strings, so
        /// this element has no optional attributes.
        /// </summary>
        private void SerializeLeitbildArt(XmlDocument xmlDoc, XmlNode xmlNode, LeitbildArt entity)
        {
            var tEntityElement = xmlDoc.CreateElement("LeitbildArt");
            tEntityElement.SetAttribute("IdLeitbildkatalog", ConvertToString(entity.IdLeitbildkatalog));
            tEntityElement.SetAttribute("ArtCode", ConvertToString(entity.ArtCode));
            tEntityElement.SetAttribute("IdStatus", ConvertToString(entity.IdStatus));
            tEntityElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
            xmlNode.AppendChild(tEntityElement);
        }

        /// <summary>
        /// Reads the catalog's own attributes and attaches the catalog. It then looks for a
        /// LeitbildArtSet child element and deserializes each element inside it into the navigation
        /// collection.
        /// </summary>
        private LeitbildKatalog DeserializeLeitbildKatalog(XmlElement xmlElement)
        {
            var entity = new LeitbildKatalog();
            entity.IdLeitbildkatalog = (int) ConvertTo(xmlElement.GetAttribute("IdLeitbildkatalog"), typeof (int));
            if (xmlElement.HasAttribute("IdFischregion"))
                entity.IdFischregion = (byte?) ConvertTo(xmlElement.GetAttribute("IdFischregion"), typeof (byte));
            if (xmlElement.HasAttribute("IdFischbioregion"))
                entity.IdFischbioregion = (string) ConvertTo(xmlElement.GetAttribute("IdFischbioregion"), typeof (string));
            if (xmlElement.HasAttribute("IdGewaesser"))
                entity.IdGewaesser = (int?) ConvertTo(xmlElement.GetAttribute("IdGewaesser"), typeof (int));
            if (xmlElement.HasAttribute("Abschnitt"))
                entity.Abschnitt = (string) ConvertTo(xmlElement.GetAttribute("Abschnitt"), typeof (string));
            if (xmlElement.HasAttribute("FlussKmVon"))
                entity.FlussKmVon = (float?) ConvertTo(xmlElement.GetAttribute("FlussKmVon"), typeof (float));
            if (xmlElement.HasAttribute("FlussKmBis"))
                entity.FlussKmBis = (float?) ConvertTo(xmlElement.GetAttribute("FlussKmBis"), typeof (float));
            if (xmlElement.HasAttribute("Beleg"))
                entity.Beleg = (string) ConvertTo(xmlElement.GetAttribute("Beleg"), typeof (string));
            if (xmlElement.HasAttribute("Datum"))
                entity.Datum = (System.DateTime?) ConvertTo(xmlElement.GetAttribute("Datum"), typeof (System.DateTime));
            if (xmlElement.HasAttribute("Adaptiert"))
                entity.Adaptiert = (bool?) ConvertTo(xmlElement.GetAttribute("Adaptiert"), typeof (bool));
            if (xmlElement.HasAttribute("DatumAenderung"))
                entity.DatumAenderung = (System.DateTime?) ConvertTo(xmlElement.GetAttribute("DatumAenderung"), typeof (System.DateTime));
            entity.Timestamp = (byte[]) ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof (byte[]));
            // Attaching happens before the child loop, so the parent is already attached when each
            // LeitbildArt child is read, attached and added to LeitbildArtSet.
            m_provider.AttachEntity(entity, false);
            // The foreach casts every child node to XmlElement. The element must therefore hold
            // only element children: a comment or a retained whitespace text node would raise
            // InvalidCastException here, and the inner loop has the same requirement.
            foreach (XmlElement childNode in xmlElement.ChildNodes)
            {
                // The name is compared case-insensitively (third argument true), so
                // "leitbildartset" also matches. Other child elements are ignored. If the wrapper
                // appears twice, the children of both are added.
                if (string.Compare(childNode.Name, "LeitbildArtSet", true) == 0)
                {
                    foreach (XmlElement childElement in childNode.ChildNodes)
                    {
                        var childEntity = DeserializeLeitbildArt(childElement);
                        entity.LeitbildArtSet.Add(childEntity);
                    }
                    // The flag is set only when a wrapper was found, and an empty wrapper still
                    // sets it. SerializeLeitbildKatalog writes no wrapper for a catalog with zero
                    // arts, so reading such XML back leaves the flag as the new entity had it.
                    entity.GetNavigationProperty("LeitbildArtSet").IsLoaded = true;
                }
            }
            return entity;
        }

        /// <summary>
        /// Writes the catalog attributes with the same required/optional pattern as the other
        /// serializers, appends the element, and then nests the LeitbildArt children under a
        /// wrapper.
        /// </summary>
        private void SerializeLeitbildKatalog(XmlDocument xmlDoc, XmlNode xmlNode, LeitbildKatalog entity)
        {
            var tEntityElement = xmlDoc.CreateElement("LeitbildKatalog");
            tEntityElement.SetAttribute("IdLeitbildkatalog", ConvertToString(entity.IdLeitbildkatalog));
            if (entity.IdFischregion != null)
                tEntityElement.SetAttribute("IdFischregion", ConvertToString(entity.IdFischregion));
            if (entity.IdFischbioregion != null)
                tEntityElement.SetAttribute("IdFischbioregion", ConvertToString(entity.IdFischbioregion));
            if (entity.IdGewaesser != null)
                tEntityElement.SetAttribute("IdGewaesser", ConvertToString(entity.IdGewaesser));
            if (entity.Abschnitt != null)
                tEntityElement.SetAttribute("Abschnitt", ConvertToString(entity.Abschnitt));
            if (entity.FlussKmVon != null)
                tEntityElement.SetAttribute("FlussKmVon", ConvertToString(entity.FlussKmVon));
            if (entity.FlussKmBis != null)
                tEntityElement.SetAttribute("FlussKmBis", ConvertToString(entity.FlussKmBis));
            if (entity.Beleg != null)
                tEntityElement.SetAttribute("Beleg", ConvertToString(entity.Beleg));
            if (entity.Datum != null)
                tEntityElement.SetAttribute("Datum", ConvertToString(entity.Datum));
            if (entity.Adaptiert != null)
                tEntityElement.SetAttribute("Adaptiert", ConvertToString(entity.Adaptiert));
            if (entity.DatumAenderung != null)
                tEntityElement.SetAttribute("DatumAenderung", ConvertToString(entity.DatumAenderung));
            tEntityElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
            xmlNode.AppendChild(tEntityElement);
            // The wrapper is written only when there is at least one child. With three arts the
            // output is one LeitbildArtSet holding three LeitbildArt elements; with zero there is
            // no wrapper at all.
            if (entity.LeitbildArtSet.Count > 0)
            {
                var tChildElement = xmlDoc.CreateElement("LeitbildArtSet");
                // The wrapper goes into tEntityElement after tEntityElement is already in the
                // tree. The DOM accepts this, and the finished XML is the same as if the child
                // elements were built first.
                tEntityElement.AppendChild(tChildElement);
                foreach (var childEntity in entity.LeitbildArtSet)
                {
                    // Reuses SerializeLeitbildArt with the wrapper as the parent, so each child
                    // gets exactly the attributes DeserializeLeitbildArt expects.
                    SerializeLeitbildArt(xmlDoc, tChildElement, childEntity);
                }
            }
        }

        /// <summary>
        /// Reads one NetzBefischungDetails. IdBefischung, IdNetzTyp and Timestamp are required;
        /// every other property is set only if its attribute is present, and otherwise keeps the
        /// value new NetzBefischungDetails() gave it.
        /// </summary>
        private NetzBefischungDetails DeserializeNetzBefischungDetails(XmlElement xmlElement)
        {
            var entity = new NetzBefischungDetails();
            entity.IdBefischung = (int) ConvertTo(xmlElement.GetAttribute("IdBefischung"), typeof (int));
            // The cast unboxes, so ConvertTo must return a boxed byte here, not an int. The model
            // field holds only 0 to 255.
            entity.IdNetzTyp = (byte) ConvertTo(xmlElement.GetAttribute("IdNetzTyp"), typeof (byte));
            if (xmlElement.HasAttribute("IdReusenTyp"))
                entity.IdReusenTyp = (byte?) ConvertTo(xmlElement.GetAttribute("IdReusenTyp"), typeof (byte));
            if (xmlElement.HasAttribute("XKoord"))
                entity.XKoord = (double?) ConvertTo(xmlElement.GetAttribute("XKoord"), typeof (double));
            if (xmlElement.HasAttribute("YKoord"))
                entity.YKoord = (double?) ConvertTo(xmlElement.GetAttribute("YKoord"), typeof (double));
            if (xmlElement.HasAttribute("tmspBeginn"))
                entity.tmspBeginn = (System.DateTime?) ConvertTo(xmlElement.GetAttribute("tmspBeginn"), typeof (System.DateTime));
            if (xmlElement.HasAttribute("tmspEnde"))
                entity.tmspEnde = (System.DateTime?) ConvertTo(xmlElement.GetAttribute("tmspEnde"), typeof (System.DateTime));
            if (xmlElement.HasAttribute("Laenge"))
                entity.Laenge = (float?) ConvertTo(xmlElement.GetAttribute("Laenge"), typeof (float));
            if (xmlElement.HasAttribute("Hoehe"))
                entity.Hoehe = (float?) ConvertTo(xmlElement.GetAttribute("Hoehe"), typeof (float));
            if (xmlElement.HasAttribute("TiefeMin"))
                entity.TiefeMin = (float?) ConvertTo(xmlElement.GetAttribute("TiefeMin"), typeof (float));
            if (xmlElement.HasAttribute("TiefeMax"))
                entity.TiefeMax = (float?) ConvertTo(xmlElement.GetAttribute("TiefeMax"), typeof (float));
            if (xmlElement.HasAttribute("TiefeUeberGrund"))
                entity.TiefeUeberGrund = (float?) ConvertTo(xmlElement.GetAttribute("TiefeUeberGrund"), typeof (float));
            if (xmlElement.HasAttribute("IdAusrichtung"))
                entity.IdAusrichtung = (byte?) ConvertTo(xmlElement.GetAttribute("IdAusrichtung"), typeof (byte));
            // Kehlweite is a short, so ConvertTo is asked for short and must return a boxed short
            // for this cast to succeed.
            if (xmlElement.HasAttribute("Kehlweite"))
                entity.Kehlweite = (short?) ConvertTo(xmlElement.GetAttribute("Kehlweite"), typeof (short));
            if (xmlElement.HasAttribute("Bekoedert"))
                entity.Bekoedert = (bool?) ConvertTo(xmlElement.GetAttribute("Bekoedert"), typeof (bool));
            if (xmlElement.HasAttribute("IdReuseAusrichtung"))
                entity.IdReuseAusrichtung = (byte?) ConvertTo(xmlElement.GetAttribute("IdReuseAusrichtung"), typeof (byte));
            if (xmlElement.HasAttribute("IdStroemungsRichtung"))
                entity.IdStroemungsRichtung = (byte?) ConvertTo(xmlElement.GetAttribute("IdStroemungsRichtung"), typeof (byte));
            if (xmlElement.HasAttribute("Grundkontakt"))
                entity.Grundkontakt = (bool?) ConvertTo(xmlElement.GetAttribute("Grundkontakt"), typeof (bool));
            // Timestamp is read between the optional attributes. Attributes are looked up by name,
            // so its position in this method or in the XML has no effect on what is read.
            entity.Timestamp = (byte[]) ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof (byte[]));
            if (xmlElement.HasAttribute("Rahmenhoehe"))
                entity.Rahmenhoehe = (float?) ConvertTo(xmlElement.GetAttribute("Rahmenhoehe"), typeof (float));
            if (xmlElement.HasAttribute("Rahmenbreite"))
                entity.Rahmenbreite = (float?) ConvertTo(xmlElement.GetAttribute("Rahmenbreite"), typeof (float));
            if (xmlElement.HasAttribute("Ausgangsspannung"))
                entity.Ausgangsspannung = (float?) ConvertTo(xmlElement.GetAttribute("Ausgangsspannung"), typeof (float));
            if (xmlElement.HasAttribute("Spannung"))
                entity.Spannung = (float?) ConvertTo(xmlElement.GetAttribute("Spannung"), typeof (float));
            if (xmlElement.HasAttribute("Stromstaerke"))
                entity.Stromstaerke = (float?) ConvertTo(xmlElement.GetAttribute("Stromstaerke"), typeof (float));
            if (xmlElement.HasAttribute("Leistung"))
                entity.Leistung = (float?) ConvertTo(xmlElement.GetAttribute("Leistung"), typeof (float));
            if (xmlElement.HasAttribute("KathodeLaenge"))
                entity.KathodeLaenge = (float?) ConvertTo(xmlElement.GetAttribute("KathodeLaenge"), typeof (float));
            if (xmlElement.HasAttribute("IdKathodePosition"))
                entity.IdKathodePosition = (byte?) ConvertTo(xmlElement.GetAttribute("IdKathodePosition"), typeof (byte));
            // As in the other deserializers, the entity is attached only after all of its
            // properties are set.
            m_provider.AttachEntity(entity, false);
            return entity;
        }

        /// <summary>
        /// Writes attributes in the same order the deserializer reads them, with Timestamp between
        /// Grundkontakt and Rahmenhoehe. Readers here look attributes up by name, so that order
        /// carries no meaning.
        /// </summary>
        private void SerializeNetzBefischungDetails(XmlDocument xmlDoc, XmlNode xmlNode, NetzBefischungDetails entity)
        {
            var tEntityElement = xmlDoc.CreateElement("NetzBefischungDetails");
            tEntityElement.SetAttribute("IdBefischung", ConvertToString(entity.IdBefischung));
            tEntityElement.SetAttribute("IdNetzTyp", ConvertToString(entity.IdNetzTyp));
            if (entity.IdReusenTyp != null)
                tEntityElement.SetAttribute("IdReusenTyp", ConvertToString(entity.IdReusenTyp));
            if (entity.XKoord != null)
                tEntityElement.SetAttribute("XKoord", ConvertToString(entity.XKoord));
            if (entity.YKoord != null)
                tEntityElement.SetAttribute("YKoord", ConvertToString(entity.YKoord));
            if (entity.tmspBeginn != null)
                tEntityElement.SetAttribute("tmspBeginn", ConvertToString(entity.tmspBeginn));
            if (entity.tmspEnde != null)
                tEntityElement.SetAttribute("tmspEnde", ConvertToString(entity.tmspEnde));
            if (entity.Laenge != null)
                tEntityElement.SetAttribute("Laenge", ConvertToString(entity.Laenge));
            if (entity.Hoehe != null)
                tEntityElement.SetAttribute("Hoehe", ConvertToString(entity.Hoehe));
            if (entity.TiefeMin != null)
                tEntityElement.SetAttribute("TiefeMin", ConvertToString(entity.TiefeMin));
            if (entity.TiefeMax != null)
                tEntityElement.SetAttribute("TiefeMax", ConvertToString(entity.TiefeMax));
            if (entity.TiefeUeberGrund != null)
                tEntityElement.SetAttribute("TiefeUeberGrund", ConvertToString(entity.TiefeUeberGrund));
            if (entity.IdAusrichtung != null)
                tEntityElement.SetAttribute("IdAusrichtung", ConvertToString(entity.IdAusrichtung));
            if (entity.Kehlweite != null)
                tEntityElement.SetAttribute("Kehlweite", ConvertToString(entity.Kehlweite));
            if (entity.Bekoedert != null)
                tEntityElement.SetAttribute("Bekoedert", ConvertToString(entity.Bekoedert));
            if (entity.IdReuseAusrichtung != null)
                tEntityElement.SetAttribute("IdReuseAusrichtung", ConvertToString(entity.IdReuseAusrichtung));
            if (entity.IdStroemungsRichtung != null)
                tEntityElement.SetAttribute("IdStroemungsRichtung", ConvertToString(entity.IdStroemungsRichtung));
            if (entity.Grundkontakt != null)
                tEntityElement.SetAttribute("Grundkontakt", ConvertToString(entity.Grundkontakt));
            // Timestamp is written unconditionally, matching the required read in
            // DeserializeNetzBefischungDetails.
            tEntityElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
            if (entity.Rahmenhoehe != null)
                tEntityElement.SetAttribute("Rahmenhoehe", ConvertToString(entity.Rahmenhoehe));
            if (entity.Rahmenbreite != null)
                tEntityElement.SetAttribute("Rahmenbreite", ConvertToString(entity.Rahmenbreite));
            if (entity.Ausgangsspannung != null)
                tEntityElement.SetAttribute("Ausgangsspannung", ConvertToString(entity.Ausgangsspannung));
            if (entity.Spannung != null)
                tEntityElement.SetAttribute("Spannung", ConvertToString(entity.Spannung));
            if (entity.Stromstaerke != null)
                tEntityElement.SetAttribute("Stromstaerke", ConvertToString(entity.Stromstaerke));
            if (entity.Leistung != null)
                tEntityElement.SetAttribute("Leistung", ConvertToString(entity.Leistung));
            if (entity.KathodeLaenge != null)
                tEntityElement.SetAttribute("KathodeLaenge", ConvertToString(entity.KathodeLaenge));
            if (entity.IdKathodePosition != null)
                tEntityElement.SetAttribute("IdKathodePosition", ConvertToString(entity.IdKathodePosition));
            // The element is attached last, once every attribute is set, so xmlNode never holds a
            // partly built NetzBefischungDetails element.
            xmlNode.AppendChild(tEntityElement);
        }
    }
}

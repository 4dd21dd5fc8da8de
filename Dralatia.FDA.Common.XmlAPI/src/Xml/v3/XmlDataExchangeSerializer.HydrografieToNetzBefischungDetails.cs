/*
 * Converts a few entity types to and from XML, one element per entity with each scalar property as
 * an attribute of the same name. The Serialize methods create an element named after the entity
 * and write the required properties unconditionally. They write nullable properties only when they
 * hold a value, then append the element to the parent node the caller passes in. The Deserialize
 * methods read the same attribute names back through ConvertTo, set optional properties only when
 * the attribute is present, register the new entity with m_provider and return it. LeitbildKatalog
 * nests its LeitbildArt items under a LeitbildArtSet wrapper element, and both directions recurse
 * through the LeitbildArt methods for them.
 */
using System;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v3
{
    internal partial class XmlDataExchangeSerializer
    {
        /// <summary>
        /// Builds one Hydrografie element and appends it under xmlNode. The element is created from
        /// xmlDoc, so xmlNode must belong to that same document or AppendChild fails.
        /// </summary>
        private void SerializeHydrografie(XmlDocument xmlDoc, XmlNode xmlNode, Hydrografie entity)
        {
            XmlElement xmlElement = xmlDoc.CreateElement("Hydrografie");

            // IdHydrografie and IdStrecke are written without a null check, so every Hydrografie
            // element carries them.
            xmlElement.SetAttribute("IdHydrografie", this.ConvertToString(entity.IdHydrografie));
            xmlElement.SetAttribute("IdStrecke", this.ConvertToString(entity.IdStrecke));
            // Each optional property becomes an attribute only when it is not null. For example,
            // an entity with PegelNr null and Pegelname set produces IdHydrografie, IdStrecke,
            // Pegelname and Timestamp attributes, and no PegelNr attribute at all.
            if (entity.PegelNr != null)
            {
                xmlElement.SetAttribute("PegelNr", this.ConvertToString(entity.PegelNr));
            }
            if (entity.IdPegelTyp != null)
            {
                xmlElement.SetAttribute("IdPegelTyp", this.ConvertToString(entity.IdPegelTyp));
            }
            if (entity.PegelAbstandStrecke != null)
            {
                xmlElement.SetAttribute("PegelAbstandStrecke", this.ConvertToString(entity.PegelAbstandStrecke));
            }
            if (entity.IdPegelFlussposition != null)
            {
                xmlElement.SetAttribute("IdPegelFlussposition", this.ConvertToString(entity.IdPegelFlussposition));
            }
            if (entity.Pegelname != null)
            {
                xmlElement.SetAttribute("Pegelname", this.ConvertToString(entity.Pegelname));
            }
            if (entity.PegelBis != null)
            {
                xmlElement.SetAttribute("PegelBis", this.ConvertToString(entity.PegelBis));
            }
            // Timestamp is always written, whatever the optional properties hold.
            xmlElement.SetAttribute("Timestamp", this.ConvertToString(entity.Timestamp));
            // The element is attached to the parent only after all its attributes are set.
            xmlNode.AppendChild(xmlElement);
        }

        /// <summary>
        /// Rebuilds a Kontakt from an element written by SerializeKontakt, matching attributes by
        /// name, so their order in the element does not matter.
        /// </summary>
        Kontakt DeserializeKontakt(XmlElement xmlElement)
        {
            Kontakt kontakt = new Kontakt();
            // IdKontakt is read without a HasAttribute check, so the element is expected to carry
            // it. The cast unboxes, so ConvertTo must return a boxed value of exactly the
            // requested type; a boxed value of another numeric type would throw
            // InvalidCastException.
            kontakt.IdKontakt = (int)this.ConvertTo(xmlElement.GetAttribute("IdKontakt"), typeof(int));
            // For each optional attribute, absence leaves the property at whatever value a freshly
            // constructed Kontakt holds. This mirrors the serializer, which omits the attribute
            // when the property is null.
            if (xmlElement.HasAttribute("UniqueID"))
            {
                kontakt.UniqueID = (Guid)this.ConvertTo(xmlElement.GetAttribute("UniqueID"), typeof(Guid));
            }
            if (xmlElement.HasAttribute("Institution"))
            {
                kontakt.Institution = (string)this.ConvertTo(xmlElement.GetAttribute("Institution"), typeof(string));
            }
            if (xmlElement.HasAttribute("Anrede"))
            {
                kontakt.Anrede = (string)this.ConvertTo(xmlElement.GetAttribute("Anrede"), typeof(string));
            }
            if (xmlElement.HasAttribute("Titel"))
            {
                kontakt.Titel = (string)this.ConvertTo(xmlElement.GetAttribute("Titel"), typeof(string));
            }
            if (xmlElement.HasAttribute("Vorname"))
            {
                kontakt.Vorname = (string)this.ConvertTo(xmlElement.GetAttribute("Vorname"), typeof(string));
            }
            if (xmlElement.HasAttribute("Nachname"))
            {
                kontakt.Nachname = (string)this.ConvertTo(xmlElement.GetAttribute("Nachname"), typeof(string));
            }
            if (xmlElement.HasAttribute("IdStaat"))
            {
                kontakt.IdStaat = (string)this.ConvertTo(xmlElement.GetAttribute("IdStaat"), typeof(string));
            }
            if (xmlElement.HasAttribute("PLZ"))
            {
                kontakt.PLZ = (string)this.ConvertTo(xmlElement.GetAttribute("PLZ"), typeof(string));
            }
            if (xmlElement.HasAttribute("Ort"))
            {
                kontakt.Ort = (string)this.ConvertTo(xmlElement.GetAttribute("Ort"), typeof(string));
            }
            if (xmlElement.HasAttribute("Strasse"))
            {
                kontakt.Strasse = (string)this.ConvertTo(xmlElement.GetAttribute("Strasse"), typeof(string));
            }
            if (xmlElement.HasAttribute("Email1"))
            {
                kontakt.Email1 = (string)this.ConvertTo(xmlElement.GetAttribute("Email1"), typeof(string));
            }
            if (xmlElement.HasAttribute("Email2"))
            {
                kontakt.Email2 = (string)this.ConvertTo(xmlElement.GetAttribute("Email2"), typeof(string));
            }
            if (xmlElement.HasAttribute("Mobil"))
            {
                kontakt.Mobil = (string)this.ConvertTo(xmlElement.GetAttribute("Mobil"), typeof(string));
            }
            if (xmlElement.HasAttribute("Tel1"))
            {
                kontakt.Tel1 = (string)this.ConvertTo(xmlElement.GetAttribute("Tel1"), typeof(string));
            }
            if (xmlElement.HasAttribute("Tel2"))
            {
                kontakt.Tel2 = (string)this.ConvertTo(xmlElement.GetAttribute("Tel2"), typeof(string));
            }
            if (xmlElement.HasAttribute("Fax"))
            {
                kontakt.Fax = (string)this.ConvertTo(xmlElement.GetAttribute("Fax"), typeof(string));
            }
            // The five flags are required on every Kontakt element; SerializeKontakt always writes
            // them, and here they are converted without a presence check.
            kontakt.IstFBerechtigter = (bool)this.ConvertTo(xmlElement.GetAttribute("IstFBerechtigter"), typeof(bool));
            kontakt.IstFAusuebungsBer = (bool)this.ConvertTo(xmlElement.GetAttribute("IstFAusuebungsBer"), typeof(bool));
            kontakt.IstUrheber = (bool)this.ConvertTo(xmlElement.GetAttribute("IstUrheber"), typeof(bool));
            kontakt.IstAuftraggeber = (bool)this.ConvertTo(xmlElement.GetAttribute("IstAuftraggeber"), typeof(bool));
            kontakt.IstProjektBearbeiter = (bool)this.ConvertTo(xmlElement.GetAttribute("IstProjektBearbeiter"), typeof(bool));
            // Timestamp round-trips as a byte array, so ConvertToString and ConvertTo must use the
            // same text encoding for byte[].
            kontakt.Timestamp = (byte[])this.ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
            // The entity is registered with m_provider only after every property has been set from
            // the element.
            m_provider.AttachEntity<Kontakt>(kontakt, false);
            return kontakt;
        }

        /// <summary>
        /// Writes the attributes that DeserializeKontakt reads. Each property null-checked here is
        /// one the reader treats as optional, and each unconditional one is one the reader
        /// requires.
        /// </summary>
        private void SerializeKontakt(XmlDocument xmlDoc, XmlNode xmlNode, Kontakt entity)
        {
            XmlElement xmlElement = xmlDoc.CreateElement("Kontakt");

            xmlElement.SetAttribute("IdKontakt", this.ConvertToString(entity.IdKontakt));
            // UniqueID is written only when the null check passes, and DeserializeKontakt reads it
            // only when the attribute exists.
            if (entity.UniqueID != null)
            {
                xmlElement.SetAttribute("UniqueID", this.ConvertToString(entity.UniqueID));
            }
            if (entity.Institution != null)
            {
                xmlElement.SetAttribute("Institution", this.ConvertToString(entity.Institution));
            }
            if (entity.Anrede != null)
            {
                xmlElement.SetAttribute("Anrede", this.ConvertToString(entity.Anrede));
            }
            if (entity.Titel != null)
            {
                xmlElement.SetAttribute("Titel", this.ConvertToString(entity.Titel));
            }
            if (entity.Vorname != null)
            {
                xmlElement.SetAttribute("Vorname", this.ConvertToString(entity.Vorname));
            }
            if (entity.Nachname != null)
            {
                xmlElement.SetAttribute("Nachname", this.ConvertToString(entity.Nachname));
            }
            if (entity.IdStaat != null)
            {
                xmlElement.SetAttribute("IdStaat", this.ConvertToString(entity.IdStaat));
            }
            if (entity.PLZ != null)
            {
                xmlElement.SetAttribute("PLZ", this.ConvertToString(entity.PLZ));
            }
            if (entity.Ort != null)
            {
                xmlElement.SetAttribute("Ort", this.ConvertToString(entity.Ort));
            }
            if (entity.Strasse != null)
            {
                xmlElement.SetAttribute("Strasse", this.ConvertToString(entity.Strasse));
            }
            if (entity.Email1 != null)
            {
                xmlElement.SetAttribute("Email1", this.ConvertToString(entity.Email1));
            }
            if (entity.Email2 != null)
            {
                xmlElement.SetAttribute("Email2", this.ConvertToString(entity.Email2));
            }
            if (entity.Mobil != null)
            {
                xmlElement.SetAttribute("Mobil", this.ConvertToString(entity.Mobil));
            }
            if (entity.Tel1 != null)
            {
                xmlElement.SetAttribute("Tel1", this.ConvertToString(entity.Tel1));
            }
            if (entity.Tel2 != null)
            {
                xmlElement.SetAttribute("Tel2", this.ConvertToString(entity.Tel2));
            }
            if (entity.Fax != null)
            {
                xmlElement.SetAttribute("Fax", this.ConvertToString(entity.Fax));
            }
            // The flags and Timestamp are written without null checks; DeserializeKontakt reads
            // all six unconditionally.
            xmlElement.SetAttribute("IstFBerechtigter", this.ConvertToString(entity.IstFBerechtigter));
            xmlElement.SetAttribute("IstFAusuebungsBer", this.ConvertToString(entity.IstFAusuebungsBer));
            xmlElement.SetAttribute("IstUrheber", this.ConvertToString(entity.IstUrheber));
            xmlElement.SetAttribute("IstAuftraggeber", this.ConvertToString(entity.IstAuftraggeber));
            xmlElement.SetAttribute("IstProjektBearbeiter", this.ConvertToString(entity.IstProjektBearbeiter));
            xmlElement.SetAttribute("Timestamp", this.ConvertToString(entity.Timestamp));
            xmlNode.AppendChild(xmlElement);
        }

        /// <summary>
        /// Reads one LeitbildArt; all four attributes are required, with none of them guarded by
        /// HasAttribute. DeserializeLeitbildKatalog calls it for each child of a LeitbildArtSet
        /// element.
        /// </summary>
        LeitbildArt DeserializeLeitbildArt(XmlElement xmlElement)
        {
            LeitbildArt leitbildArt = new LeitbildArt();
            leitbildArt.IdLeitbildkatalog = (int)this.ConvertTo(xmlElement.GetAttribute("IdLeitbildkatalog"), typeof(int));
            leitbildArt.ArtCode = (string)this.ConvertTo(xmlElement.GetAttribute("ArtCode"), typeof(string));
            leitbildArt.IdStatus = (string)this.ConvertTo(xmlElement.GetAttribute("IdStatus"), typeof(string));
            leitbildArt.Timestamp = (byte[])this.ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
            // Each LeitbildArt is registered with m_provider on its own, before the caller adds it
            // to its catalogue's collection.
            m_provider.AttachEntity<LeitbildArt>(leitbildArt, false);
            return leitbildArt;
        }

        /// <summary>
        /// Writes all four LeitbildArt properties unconditionally, matching the reader.
        /// SerializeLeitbildKatalog calls it with the LeitbildArtSet wrapper as parent.
        /// </summary>
        private void SerializeLeitbildArt(XmlDocument xmlDoc, XmlNode xmlNode, LeitbildArt entity)
        {
            XmlElement xmlElement = xmlDoc.CreateElement("LeitbildArt");

            xmlElement.SetAttribute("IdLeitbildkatalog", this.ConvertToString(entity.IdLeitbildkatalog));
            xmlElement.SetAttribute("ArtCode", this.ConvertToString(entity.ArtCode));
            xmlElement.SetAttribute("IdStatus", this.ConvertToString(entity.IdStatus));
            xmlElement.SetAttribute("Timestamp", this.ConvertToString(entity.Timestamp));
            xmlNode.AppendChild(xmlElement);
        }

        /// <summary>
        /// Rebuilds a LeitbildKatalog from its attributes and then from a nested LeitbildArtSet
        /// element, if one is present.
        /// </summary>
        LeitbildKatalog DeserializeLeitbildKatalog(XmlElement xmlElement)
        {
            LeitbildKatalog leitbildKatalog = new LeitbildKatalog();
            leitbildKatalog.IdLeitbildkatalog = (int)this.ConvertTo(xmlElement.GetAttribute("IdLeitbildkatalog"), typeof(int));
            if (xmlElement.HasAttribute("IdFischregion"))
            {
                // IdFischregion is unboxed as byte, so ConvertTo must return a boxed byte here,
                // not a wider integer type.
                leitbildKatalog.IdFischregion = (byte)this.ConvertTo(xmlElement.GetAttribute("IdFischregion"), typeof(byte));
            }
            if (xmlElement.HasAttribute("IdFischbioregion"))
            {
                leitbildKatalog.IdFischbioregion = (string)this.ConvertTo(xmlElement.GetAttribute("IdFischbioregion"), typeof(string));
            }
            if (xmlElement.HasAttribute("IdGewaesser"))
            {
                leitbildKatalog.IdGewaesser = (int)this.ConvertTo(xmlElement.GetAttribute("IdGewaesser"), typeof(int));
            }
            if (xmlElement.HasAttribute("Abschnitt"))
            {
                leitbildKatalog.Abschnitt = (string)this.ConvertTo(xmlElement.GetAttribute("Abschnitt"), typeof(string));
            }
            if (xmlElement.HasAttribute("FlussKmVon"))
            {
                // FlussKmVon and FlussKmBis are read as float; the text written by ConvertToString
                // for these values must parse back through ConvertTo.
                leitbildKatalog.FlussKmVon = (float)this.ConvertTo(xmlElement.GetAttribute("FlussKmVon"), typeof(float));
            }
            if (xmlElement.HasAttribute("FlussKmBis"))
            {
                leitbildKatalog.FlussKmBis = (float)this.ConvertTo(xmlElement.GetAttribute("FlussKmBis"), typeof(float));
            }
            if (xmlElement.HasAttribute("Beleg"))
            {
                leitbildKatalog.Beleg = (string)this.ConvertTo(xmlElement.GetAttribute("Beleg"), typeof(string));
            }
            if (xmlElement.HasAttribute("Datum"))
            {
                // Datum and DatumAenderung rely on ConvertToString and ConvertTo agreeing on a
                // DateTime text format.
                leitbildKatalog.Datum = (DateTime)this.ConvertTo(xmlElement.GetAttribute("Datum"), typeof(DateTime));
            }
            if (xmlElement.HasAttribute("Adaptiert"))
            {
                leitbildKatalog.Adaptiert = (bool)this.ConvertTo(xmlElement.GetAttribute("Adaptiert"), typeof(bool));
            }
            if (xmlElement.HasAttribute("DatumAenderung"))
            {
                leitbildKatalog.DatumAenderung = (DateTime)this.ConvertTo(xmlElement.GetAttribute("DatumAenderung"), typeof(DateTime));
            }
            leitbildKatalog.Timestamp = (byte[])this.ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
            // The catalogue is attached to m_provider before its children are read, so each
            // LeitbildArt is added to the collection of an entity the provider already holds.
            m_provider.AttachEntity<LeitbildKatalog>(leitbildKatalog, false);

            // Every child node is cast to XmlElement by the foreach. Any text, whitespace or
            // comment node under the catalogue element would throw InvalidCastException.
            foreach (XmlElement childElement in xmlElement.ChildNodes)
            {
                // The wrapper name is matched case-insensitively, so "leitbildartset" is accepted
                // too; children with any other name are skipped.
                if (String.Compare(childElement.Name, "LeitbildArtSet", true) == 0)
                {
                    foreach (XmlElement setElement in childElement.ChildNodes)
                    {
                        // Each set child is read as a LeitbildArt whatever its element name, and
                        // each one is attached through DeserializeLeitbildArt.
                        LeitbildArt item = this.DeserializeLeitbildArt(setElement);
                        // After all items are added, the LeitbildArtSet navigation property is
                        // marked loaded. This happens only when a wrapper element exists; if there
                        // is none, the flag is left untouched.
                        leitbildKatalog.LeitbildArtSet.Add(item);
                    }
                    ((EntityBase)leitbildKatalog).GetNavigationProperty("LeitbildArtSet").IsLoaded = true;
                }
            }
            // The returned catalogue holds exactly the LeitbildArt items found under its
            // LeitbildArtSet element or elements.
            return leitbildKatalog;
        }

        /// <summary>
        /// Writes the catalogue's attributes and then, as a nested child, its LeitbildArt
        /// collection.
        /// </summary>
        private void SerializeLeitbildKatalog(XmlDocument xmlDoc, XmlNode xmlNode, LeitbildKatalog entity)
        {
            XmlElement xmlElement = xmlDoc.CreateElement("LeitbildKatalog");

            xmlElement.SetAttribute("IdLeitbildkatalog", this.ConvertToString(entity.IdLeitbildkatalog));
            // Nullable catalogue properties follow the same rule: an attribute is emitted only
            // when a value is present, and DeserializeLeitbildKatalog checks HasAttribute for
            // exactly these.
            if (entity.IdFischregion != null)
            {
                xmlElement.SetAttribute("IdFischregion", this.ConvertToString(entity.IdFischregion));
            }
            if (entity.IdFischbioregion != null)
            {
                xmlElement.SetAttribute("IdFischbioregion", this.ConvertToString(entity.IdFischbioregion));
            }
            if (entity.IdGewaesser != null)
            {
                xmlElement.SetAttribute("IdGewaesser", this.ConvertToString(entity.IdGewaesser));
            }
            if (entity.Abschnitt != null)
            {
                xmlElement.SetAttribute("Abschnitt", this.ConvertToString(entity.Abschnitt));
            }
            if (entity.FlussKmVon != null)
            {
                xmlElement.SetAttribute("FlussKmVon", this.ConvertToString(entity.FlussKmVon));
            }
            if (entity.FlussKmBis != null)
            {
                xmlElement.SetAttribute("FlussKmBis", this.ConvertToString(entity.FlussKmBis));
            }
            if (entity.Beleg != null)
            {
                xmlElement.SetAttribute("Beleg", this.ConvertToString(entity.Beleg));
            }
            if (entity.Datum != null)
            {
                xmlElement.SetAttribute("Datum", this.ConvertToString(entity.Datum));
            }
            if (entity.Adaptiert != null)
            {
                xmlElement.SetAttribute("Adaptiert", this.ConvertToString(entity.Adaptiert));
            }
            if (entity.DatumAenderung != null)
            {
                xmlElement.SetAttribute("DatumAenderung", this.ConvertToString(entity.DatumAenderung));
            }
            xmlElement.SetAttribute("Timestamp", this.ConvertToString(entity.Timestamp));
            // The catalogue element is appended before its set child is built; since the set is
            // added to xmlElement itself, this order does not change the resulting tree.
            xmlNode.AppendChild(xmlElement);
            // An empty collection produces no LeitbildArtSet element. Reading such an element back
            // therefore leaves the navigation property's IsLoaded flag unset rather than marking
            // an empty, loaded set.
            if (entity.LeitbildArtSet.Count > 0)
            {
                XmlElement setElement = xmlDoc.CreateElement("LeitbildArtSet");
                xmlElement.AppendChild(setElement);
                foreach (LeitbildArt item in entity.LeitbildArtSet)
                {
                    // Each item is written under the wrapper, not directly under the catalogue
                    // element, which is where DeserializeLeitbildKatalog looks for them.
                    this.SerializeLeitbildArt(xmlDoc, setElement, item);
                }
            }
        }

        /// <summary>
        /// Rebuilds a NetzBefischungDetails; IdBefischung, IdNetzTyp and Timestamp are required,
        /// and every other property is optional.
        /// </summary>
        NetzBefischungDetails DeserializeNetzBefischungDetails(XmlElement xmlElement)
        {
            NetzBefischungDetails netzBefischungDetails = new NetzBefischungDetails();
            netzBefischungDetails.IdBefischung = (int)this.ConvertTo(xmlElement.GetAttribute("IdBefischung"), typeof(int));
            // IdNetzTyp is unboxed as byte, so ConvertTo must hand back a boxed byte for this
            // call.
            netzBefischungDetails.IdNetzTyp = (byte)this.ConvertTo(xmlElement.GetAttribute("IdNetzTyp"), typeof(byte));
            if (xmlElement.HasAttribute("IdReusenTyp"))
            {
                netzBefischungDetails.IdReusenTyp = (byte)this.ConvertTo(xmlElement.GetAttribute("IdReusenTyp"), typeof(byte));
            }
            if (xmlElement.HasAttribute("XKoord"))
            {
                netzBefischungDetails.XKoord = (double)this.ConvertTo(xmlElement.GetAttribute("XKoord"), typeof(double));
            }
            if (xmlElement.HasAttribute("YKoord"))
            {
                netzBefischungDetails.YKoord = (double)this.ConvertTo(xmlElement.GetAttribute("YKoord"), typeof(double));
            }
            if (xmlElement.HasAttribute("tmspBeginn"))
            {
                netzBefischungDetails.tmspBeginn = (DateTime)this.ConvertTo(xmlElement.GetAttribute("tmspBeginn"), typeof(DateTime));
            }
            if (xmlElement.HasAttribute("tmspEnde"))
            {
                netzBefischungDetails.tmspEnde = (DateTime)this.ConvertTo(xmlElement.GetAttribute("tmspEnde"), typeof(DateTime));
            }
            if (xmlElement.HasAttribute("Laenge"))
            {
                netzBefischungDetails.Laenge = (float)this.ConvertTo(xmlElement.GetAttribute("Laenge"), typeof(float));
            }
            if (xmlElement.HasAttribute("Hoehe"))
            {
                netzBefischungDetails.Hoehe = (float)this.ConvertTo(xmlElement.GetAttribute("Hoehe"), typeof(float));
            }
            if (xmlElement.HasAttribute("TiefeMin"))
            {
                netzBefischungDetails.TiefeMin = (float)this.ConvertTo(xmlElement.GetAttribute("TiefeMin"), typeof(float));
            }
            if (xmlElement.HasAttribute("TiefeMax"))
            {
                netzBefischungDetails.TiefeMax = (float)this.ConvertTo(xmlElement.GetAttribute("TiefeMax"), typeof(float));
            }
            if (xmlElement.HasAttribute("TiefeUeberGrund"))
            {
                netzBefischungDetails.TiefeUeberGrund = (float)this.ConvertTo(xmlElement.GetAttribute("TiefeUeberGrund"), typeof(float));
            }
            if (xmlElement.HasAttribute("IdAusrichtung"))
            {
                netzBefischungDetails.IdAusrichtung = (byte)this.ConvertTo(xmlElement.GetAttribute("IdAusrichtung"), typeof(byte));
            }
            if (xmlElement.HasAttribute("Kehlweite"))
            {
                // Kehlweite is the one short-typed property here, so ConvertTo must return a boxed
                // short for it.
                netzBefischungDetails.Kehlweite = (short)this.ConvertTo(xmlElement.GetAttribute("Kehlweite"), typeof(short));
            }
            if (xmlElement.HasAttribute("Bekoedert"))
            {
                netzBefischungDetails.Bekoedert = (bool)this.ConvertTo(xmlElement.GetAttribute("Bekoedert"), typeof(bool));
            }
            if (xmlElement.HasAttribute("IdReuseAusrichtung"))
            {
                netzBefischungDetails.IdReuseAusrichtung = (byte)this.ConvertTo(xmlElement.GetAttribute("IdReuseAusrichtung"), typeof(byte));
            }
            if (xmlElement.HasAttribute("IdStroemungsRichtung"))
            {
                netzBefischungDetails.IdStroemungsRichtung = (byte)this.ConvertTo(xmlElement.GetAttribute("IdStroemungsRichtung"), typeof(byte));
            }
            if (xmlElement.HasAttribute("Grundkontakt"))
            {
                netzBefischungDetails.Grundkontakt = (bool)this.ConvertTo(xmlElement.GetAttribute("Grundkontakt"), typeof(bool));
            }
            // Timestamp is read between the optional attributes, in the same position the
            // serializer writes it. Attributes are looked up by name, so their position has no
            // effect on reading.
            netzBefischungDetails.Timestamp = (byte[])this.ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
            if (xmlElement.HasAttribute("Rahmenhoehe"))
            {
                netzBefischungDetails.Rahmenhoehe = (float)this.ConvertTo(xmlElement.GetAttribute("Rahmenhoehe"), typeof(float));
            }
            if (xmlElement.HasAttribute("Rahmenbreite"))
            {
                netzBefischungDetails.Rahmenbreite = (float)this.ConvertTo(xmlElement.GetAttribute("Rahmenbreite"), typeof(float));
            }
            if (xmlElement.HasAttribute("Ausgangsspannung"))
            {
                netzBefischungDetails.Ausgangsspannung = (float)this.ConvertTo(xmlElement.GetAttribute("Ausgangsspannung"), typeof(float));
            }
            if (xmlElement.HasAttribute("Spannung"))
            {
                netzBefischungDetails.Spannung = (float)this.ConvertTo(xmlElement.GetAttribute("Spannung"), typeof(float));
            }
            if (xmlElement.HasAttribute("Stromstaerke"))
            {
                netzBefischungDetails.Stromstaerke = (float)this.ConvertTo(xmlElement.GetAttribute("Stromstaerke"), typeof(float));
            }
            if (xmlElement.HasAttribute("Leistung"))
            {
                netzBefischungDetails.Leistung = (float)this.ConvertTo(xmlElement.GetAttribute("Leistung"), typeof(float));
            }
            if (xmlElement.HasAttribute("KathodeLaenge"))
            {
                netzBefischungDetails.KathodeLaenge = (float)this.ConvertTo(xmlElement.GetAttribute("KathodeLaenge"), typeof(float));
            }
            if (xmlElement.HasAttribute("IdKathodePosition"))
            {
                netzBefischungDetails.IdKathodePosition = (byte)this.ConvertTo(xmlElement.GetAttribute("IdKathodePosition"), typeof(byte));
            }
            // Registration with m_provider happens once, after both required and optional
            // properties are filled in.
            m_provider.AttachEntity<NetzBefischungDetails>(netzBefischungDetails, false);
            return netzBefischungDetails;
        }

        /// <summary>
        /// Writes the attributes that DeserializeNetzBefischungDetails reads back, with a null
        /// check on every property except IdBefischung, IdNetzTyp and Timestamp.
        /// </summary>
        private void SerializeNetzBefischungDetails(XmlDocument xmlDoc, XmlNode xmlNode, NetzBefischungDetails entity)
        {
            XmlElement xmlElement = xmlDoc.CreateElement("NetzBefischungDetails");

            xmlElement.SetAttribute("IdBefischung", this.ConvertToString(entity.IdBefischung));
            xmlElement.SetAttribute("IdNetzTyp", this.ConvertToString(entity.IdNetzTyp));
            if (entity.IdReusenTyp != null)
            {
                xmlElement.SetAttribute("IdReusenTyp", this.ConvertToString(entity.IdReusenTyp));
            }
            if (entity.XKoord != null)
            {
                xmlElement.SetAttribute("XKoord", this.ConvertToString(entity.XKoord));
            }
            if (entity.YKoord != null)
            {
                xmlElement.SetAttribute("YKoord", this.ConvertToString(entity.YKoord));
            }
            if (entity.tmspBeginn != null)
            {
                xmlElement.SetAttribute("tmspBeginn", this.ConvertToString(entity.tmspBeginn));
            }
            if (entity.tmspEnde != null)
            {
                xmlElement.SetAttribute("tmspEnde", this.ConvertToString(entity.tmspEnde));
            }
            if (entity.Laenge != null)
            {
                xmlElement.SetAttribute("Laenge", this.ConvertToString(entity.Laenge));
            }
            if (entity.Hoehe != null)
            {
                xmlElement.SetAttribute("Hoehe", this.ConvertToString(entity.Hoehe));
            }
            if (entity.TiefeMin != null)
            {
                xmlElement.SetAttribute("TiefeMin", this.ConvertToString(entity.TiefeMin));
            }
            if (entity.TiefeMax != null)
            {
                xmlElement.SetAttribute("TiefeMax", this.ConvertToString(entity.TiefeMax));
            }
            if (entity.TiefeUeberGrund != null)
            {
                xmlElement.SetAttribute("TiefeUeberGrund", this.ConvertToString(entity.TiefeUeberGrund));
            }
            if (entity.IdAusrichtung != null)
            {
                xmlElement.SetAttribute("IdAusrichtung", this.ConvertToString(entity.IdAusrichtung));
            }
            if (entity.Kehlweite != null)
            {
                xmlElement.SetAttribute("Kehlweite", this.ConvertToString(entity.Kehlweite));
            }
            if (entity.Bekoedert != null)
            {
                xmlElement.SetAttribute("Bekoedert", this.ConvertToString(entity.Bekoedert));
            }
            if (entity.IdReuseAusrichtung != null)
            {
                xmlElement.SetAttribute("IdReuseAusrichtung", this.ConvertToString(entity.IdReuseAusrichtung));
            }
            if (entity.IdStroemungsRichtung != null)
            {
                xmlElement.SetAttribute("IdStroemungsRichtung", this.ConvertToString(entity.IdStroemungsRichtung));
            }
            if (entity.Grundkontakt != null)
            {
                xmlElement.SetAttribute("Grundkontakt", this.ConvertToString(entity.Grundkontakt));
            }
            // Timestamp is written unconditionally in the middle of the optional attributes.
            // Readers match attributes by name, so moving this line would not affect
            // deserialization.
            xmlElement.SetAttribute("Timestamp", this.ConvertToString(entity.Timestamp));
            if (entity.Rahmenhoehe != null)
            {
                xmlElement.SetAttribute("Rahmenhoehe", this.ConvertToString(entity.Rahmenhoehe));
            }
            if (entity.Rahmenbreite != null)
            {
                xmlElement.SetAttribute("Rahmenbreite", this.ConvertToString(entity.Rahmenbreite));
            }
            if (entity.Ausgangsspannung != null)
            {
                xmlElement.SetAttribute("Ausgangsspannung", this.ConvertToString(entity.Ausgangsspannung));
            }
            if (entity.Spannung != null)
            {
                xmlElement.SetAttribute("Spannung", this.ConvertToString(entity.Spannung));
            }
            if (entity.Stromstaerke != null)
            {
                xmlElement.SetAttribute("Stromstaerke", this.ConvertToString(entity.Stromstaerke));
            }
            if (entity.Leistung != null)
            {
                xmlElement.SetAttribute("Leistung", this.ConvertToString(entity.Leistung));
            }
            if (entity.KathodeLaenge != null)
            {
                xmlElement.SetAttribute("KathodeLaenge", this.ConvertToString(entity.KathodeLaenge));
            }
            if (entity.IdKathodePosition != null)
            {
                xmlElement.SetAttribute("IdKathodePosition", this.ConvertToString(entity.IdKathodePosition));
            }
            // The element is appended only after all optional attributes are decided, so the
            // parent never sees a partly filled element.
            xmlNode.AppendChild(xmlElement);
        }
    }
}

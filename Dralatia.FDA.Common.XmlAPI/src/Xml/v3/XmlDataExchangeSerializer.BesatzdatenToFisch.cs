/*
 * Converts Besatzdaten, BewAltersstruktur, Bild, Durchgang, EBefischungDetails, Ertrag and Fisch
 * between entities and XML elements for the version 3 exchange format. Serialize methods append a
 * new element to the parent node they are given and write each optional value only when it is set.
 * Deserialize methods read required attributes unconditionally and optional ones behind
 * HasAttribute, then register the finished entity through m_provider.AttachEntity. Nested data
 * travels in child wrappers: a Durchgang holds a FischSet of Fisch elements, and a Fisch may hold
 * a FischDetails wrapper whose first child goes to DeserializeFischDetails.
 */
using System;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v3
{
    internal partial class XmlDataExchangeSerializer
    {
        /// <summary>
        /// Required fields are written unconditionally. Gewicht and Biomasse are guarded by
        /// HasValue and Herkunft by a null check, so an unset value produces no attribute rather
        /// than an empty one.
        /// </summary>
        private void SerializeBesatzdaten(
            XmlDocument xmlDoc, XmlNode xmlNode, Besatzdaten entity)
        {
            var textNode = xmlDoc.CreateElement("Besatzdaten");
            textNode.SetAttribute("IdRevier", ConvertToString(entity.IdRevier));
            // Datum is always written here, whereas Bild treats its Datum as optional.
            textNode.SetAttribute("Datum", ConvertToString(entity.Datum));
            textNode.SetAttribute("ArtCode", ConvertToString(entity.ArtCode));
            textNode.SetAttribute("Laenge", ConvertToString(entity.Laenge));
            textNode.SetAttribute("Anzahl", ConvertToString(entity.Anzahl));
            if (entity.Gewicht.HasValue)
            {
                textNode.SetAttribute("Gewicht", ConvertToString(entity.Gewicht));
            }
            if (entity.Biomasse.HasValue)
            {
                textNode.SetAttribute("Biomasse", ConvertToString(entity.Biomasse));
            }
            if (entity.Herkunft != null)
            {
                textNode.SetAttribute("Herkunft", ConvertToString(entity.Herkunft));
            }
            textNode.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
            // The element is attached only after all attributes are set. Because the parent is
            // supplied by the caller, the same method serves any parent node.
            xmlNode.AppendChild(textNode);
        }

        /// <summary>
        /// Builds a BewAltersstruktur. IdAufnahme, ArtCode and Timestamp are required, and the four
        /// numeric values are each optional.
        /// </summary>
        private BewAltersstruktur DeserializeBewAltersstruktur(XmlElement xmlElement)
        {
            var entity = new BewAltersstruktur();
            entity.IdAufnahme = (int)ConvertTo(xmlElement.GetAttribute("IdAufnahme"), typeof(int));
            entity.ArtCode = (string)ConvertTo(xmlElement.GetAttribute("ArtCode"), typeof(string));
            if (xmlElement.HasAttribute("Abundanz"))
            {
                // The converted float is unboxed and stored into a nullable property. A present
                // attribute sets a value, and an absent one leaves the property as constructed,
                // matching the HasValue check in SerializeBewAltersstruktur.
                entity.Abundanz = (float)ConvertTo(xmlElement.GetAttribute("Abundanz"), typeof(float));
            }
            if (xmlElement.HasAttribute("Biomasse"))
            {
                entity.Biomasse = (float)ConvertTo(xmlElement.GetAttribute("Biomasse"), typeof(float));
            }
            if (xmlElement.HasAttribute("Bewertung"))
            {
                entity.Bewertung = (short)ConvertTo(xmlElement.GetAttribute("Bewertung"), typeof(short));
            }
            if (xmlElement.HasAttribute("Vorbewertung"))
            {
                entity.Vorbewertung = (short)ConvertTo(xmlElement.GetAttribute("Vorbewertung"), typeof(short));
            }
            entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));

            // The entity is handed to the provider only once every attribute is set; every reader
            // in this file passes false here in the same way.
            m_provider.AttachEntity<BewAltersstruktur>(entity, false);

            return entity;
        }

        /// <summary>
        /// For example, Bewertung = 3 with Vorbewertung unset yields a Bewertung attribute and no
        /// Vorbewertung attribute. Reading that element back leaves Vorbewertung unset.
        /// </summary>
        private void SerializeBewAltersstruktur(
            XmlDocument xmlDoc, XmlNode xmlNode, BewAltersstruktur entity)
        {
            var textNode = xmlDoc.CreateElement("BewAltersstruktur");
            textNode.SetAttribute("IdAufnahme", ConvertToString(entity.IdAufnahme));
            textNode.SetAttribute("ArtCode", ConvertToString(entity.ArtCode));
            if (entity.Abundanz.HasValue)
            {
                textNode.SetAttribute("Abundanz", ConvertToString(entity.Abundanz));
            }
            if (entity.Biomasse.HasValue)
            {
                textNode.SetAttribute("Biomasse", ConvertToString(entity.Biomasse));
            }
            if (entity.Bewertung.HasValue)
            {
                textNode.SetAttribute("Bewertung", ConvertToString(entity.Bewertung));
            }
            if (entity.Vorbewertung.HasValue)
            {
                textNode.SetAttribute("Vorbewertung", ConvertToString(entity.Vorbewertung));
            }
            textNode.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
            xmlNode.AppendChild(textNode);
        }

        /// <summary>
        /// Builds a Bild where only IdBild and Timestamp are required; every other field, including
        /// BildDaten, is optional.
        /// </summary>
        private Bild DeserializeBild(XmlElement xmlElement)
        {
            var entity = new Bild();
            entity.IdBild = (int)ConvertTo(xmlElement.GetAttribute("IdBild"), typeof(int));
            if (xmlElement.HasAttribute("Pfad"))
            {
                entity.Pfad = (string)ConvertTo(xmlElement.GetAttribute("Pfad"), typeof(string));
            }
            if (xmlElement.HasAttribute("PfadThumb"))
            {
                entity.PfadThumb = (string)ConvertTo(
                    xmlElement.GetAttribute("PfadThumb"), typeof(string));
            }
            if (xmlElement.HasAttribute("IdKategorie"))
            {
                entity.IdKategorie = (short)ConvertTo(
                    xmlElement.GetAttribute("IdKategorie"), typeof(short));
            }
            if (xmlElement.HasAttribute("Eigentuemer"))
            {
                entity.Eigentuemer = (string)ConvertTo(
                    xmlElement.GetAttribute("Eigentuemer"), typeof(string));
            }
            if (xmlElement.HasAttribute("Datum"))
            {
                // A Datum attribute must hold text that ConvertTo can turn into a DateTime; an
                // absent one leaves Datum unset.
                entity.Datum = (DateTime)ConvertTo(
                    xmlElement.GetAttribute("Datum"), typeof(DateTime));
            }
            if (xmlElement.HasAttribute("Beschreibung"))
            {
                entity.Beschreibung = (string)ConvertTo(
                    xmlElement.GetAttribute("Beschreibung"), typeof(string));
            }
            if (xmlElement.HasAttribute("Hoehe"))
            {
                entity.Hoehe = (short)ConvertTo(xmlElement.GetAttribute("Hoehe"), typeof(short));
            }
            if (xmlElement.HasAttribute("Breite"))
            {
                entity.Breite = (short)ConvertTo(xmlElement.GetAttribute("Breite"), typeof(short));
            }
            if (xmlElement.HasAttribute("Groesse"))
            {
                entity.Groesse = (int)ConvertTo(xmlElement.GetAttribute("Groesse"), typeof(int));
            }
            if (xmlElement.HasAttribute("BildDaten"))
            {
                // BildDaten is a byte array held in a single attribute, carried the same way as
                // Timestamp.
                entity.BildDaten = (byte[])ConvertTo(xmlElement.GetAttribute("BildDaten"), typeof(byte[]));
            }
            entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));

            m_provider.AttachEntity<Bild>(entity, false);

            return entity;
        }

        /// <summary>
        /// Reference-typed fields are tested against null and value types with HasValue, so each
        /// unset field is left out and DeserializeBild skips it on the way back.
        /// </summary>
        private void SerializeBild(
            XmlDocument xmlDoc, XmlNode xmlNode, Bild entity)
        {
            var textNode = xmlDoc.CreateElement("Bild");
            textNode.SetAttribute("IdBild", ConvertToString(entity.IdBild));
            if (entity.Pfad != null)
            {
                textNode.SetAttribute("Pfad", ConvertToString(entity.Pfad));
            }
            if (entity.PfadThumb != null)
            {
                textNode.SetAttribute("PfadThumb", ConvertToString(entity.PfadThumb));
            }
            if (entity.IdKategorie.HasValue)
            {
                textNode.SetAttribute("IdKategorie", ConvertToString(entity.IdKategorie));
            }
            if (entity.Eigentuemer != null)
            {
                textNode.SetAttribute("Eigentuemer", ConvertToString(entity.Eigentuemer));
            }
            if (entity.Datum.HasValue)
            {
                textNode.SetAttribute("Datum", ConvertToString(entity.Datum));
            }
            if (entity.Beschreibung != null)
            {
                textNode.SetAttribute("Beschreibung", ConvertToString(entity.Beschreibung));
            }
            if (entity.Hoehe.HasValue)
            {
                textNode.SetAttribute("Hoehe", ConvertToString(entity.Hoehe));
            }
            if (entity.Breite.HasValue)
            {
                textNode.SetAttribute("Breite", ConvertToString(entity.Breite));
            }
            if (entity.Groesse.HasValue)
            {
                textNode.SetAttribute("Groesse", ConvertToString(entity.Groesse));
            }
            if (entity.BildDaten != null)
            {
                textNode.SetAttribute("BildDaten", ConvertToString(entity.BildDaten));
            }
            textNode.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
            xmlNode.AppendChild(textNode);
        }

        /// <summary>
        /// Builds a Durchgang from five required attributes plus Timestamp, registers it, then
        /// reads a FischSet wrapper if one is present.
        /// </summary>
        private Durchgang DeserializeDurchgang(XmlElement xmlElement)
        {
            var entity = new Durchgang();
            entity.IdDurchgang = (int)ConvertTo(xmlElement.GetAttribute("IdDurchgang"), typeof(int));
            entity.IdBefischung = (int)ConvertTo(xmlElement.GetAttribute("IdBefischung"), typeof(int));
            entity.DGNr = (byte)ConvertTo(xmlElement.GetAttribute("DGNr"), typeof(byte));
            // DGBerechnet and FangNull are required bools; a missing one reaches ConvertTo as an
            // empty string, because GetAttribute returns that for absent attributes.
            entity.DGBerechnet = (bool)ConvertTo(xmlElement.GetAttribute("DGBerechnet"), typeof(bool));
            entity.FangNull = (bool)ConvertTo(xmlElement.GetAttribute("FangNull"), typeof(bool));
            entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));

            // The Durchgang is attached before its fish are read, and DeserializeFisch attaches
            // each Fisch before it is added to FischSet.
            m_provider.AttachEntity<Durchgang>(entity, false);
            // The foreach casts every child to XmlElement, so the Durchgang element must contain
            // only element children.
            foreach (XmlElement childNode in xmlElement.ChildNodes)
            {
                // Names are compared case-insensitively, and children with any other name are
                // skipped.
                if (String.Compare(childNode.Name, "FischSet", true) == 0)
                {
                    foreach (XmlElement xmlFischElement in childNode.ChildNodes)
                    {
                        var fisch = DeserializeFisch(xmlFischElement);
                        // Each element inside the wrapper is read as a Fisch, whatever its own
                        // element name.
                        entity.FischSet.Add(fisch);
                    }
                    // The loaded flag is set whenever a FischSet wrapper is found, even an empty
                    // one. With no wrapper, the flag is not touched.
                    entity.GetNavigationProperty("FischSet").IsLoaded = true;
                }
            }

            return entity;
        }

        /// <summary>
        /// Writes a Durchgang and, when it has fish, a FischSet wrapper holding one element per
        /// Fisch.
        /// </summary>
        private void SerializeDurchgang(
            XmlDocument xmlDoc, XmlNode xmlNode, Durchgang entity)
        {
            var textNode = xmlDoc.CreateElement("Durchgang");
            textNode.SetAttribute("IdDurchgang", ConvertToString(entity.IdDurchgang));
            textNode.SetAttribute("IdBefischung", ConvertToString(entity.IdBefischung));
            textNode.SetAttribute("DGNr", ConvertToString(entity.DGNr));
            textNode.SetAttribute("DGBerechnet", ConvertToString(entity.DGBerechnet));
            textNode.SetAttribute("FangNull", ConvertToString(entity.FangNull));
            textNode.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
            xmlNode.AppendChild(textNode);
            // An empty FischSet writes no wrapper, so reading the element back leaves the loaded
            // flag as it was. With two fish, the wrapper gets two Fisch children.
            if (entity.FischSet.Count > 0)
            {
                var childXmlNode = xmlDoc.CreateElement("FischSet");
                textNode.AppendChild(childXmlNode);
                foreach (Fisch element in entity.FischSet)
                {
                    SerializeFisch(xmlDoc, childXmlNode, element);
                }
            }
        }

        /// <summary>
        /// Builds an EBefischungDetails where only IdBefischung and Timestamp are required; every
        /// other attribute is optional and converted to its own type.
        /// </summary>
        private EBefischungDetails DeserializeEBefischungDetails(XmlElement xmlElement)
        {
            var entity = new EBefischungDetails();
            entity.IdBefischung = (int)ConvertTo(xmlElement.GetAttribute("IdBefischung"), typeof(int));
            if (xmlElement.HasAttribute("IdBeprobungsart"))
            {
                entity.IdBeprobungsart = (string)ConvertTo(
                    xmlElement.GetAttribute("IdBeprobungsart"), typeof(string));
            }
            // Optional bools stay unset when absent, so the property can be true, false or unset.
            if (xmlElement.HasAttribute("Anodenrechen"))
            {
                entity.Anodenrechen = (bool)ConvertTo(
                    xmlElement.GetAttribute("Anodenrechen"), typeof(bool));
            }
            if (xmlElement.HasAttribute("Anodenring"))
            {
                entity.Anodenring = (bool)ConvertTo(
                    xmlElement.GetAttribute("Anodenring"), typeof(bool));
            }
            if (xmlElement.HasAttribute("AnzahlPole"))
            {
                entity.AnzahlPole = (byte)ConvertTo(
                    xmlElement.GetAttribute("AnzahlPole"), typeof(byte));
            }
            if (xmlElement.HasAttribute("IdStromart"))
            {
                entity.IdStromart = (byte)ConvertTo(
                    xmlElement.GetAttribute("IdStromart"), typeof(byte));
            }
            if (xmlElement.HasAttribute("Zeitpunkt"))
            {
                entity.Zeitpunkt = (DateTime)ConvertTo(
                    xmlElement.GetAttribute("Zeitpunkt"), typeof(DateTime));
            }
            if (xmlElement.HasAttribute("XAnfang"))
            {
                entity.XAnfang = (double)ConvertTo(
                    xmlElement.GetAttribute("XAnfang"), typeof(double));
            }
            if (xmlElement.HasAttribute("YAnfang"))
            {
                entity.YAnfang = (double)ConvertTo(
                    xmlElement.GetAttribute("YAnfang"), typeof(double));
            }
            if (xmlElement.HasAttribute("XEnde"))
            {
                entity.XEnde = (double)ConvertTo(
                    xmlElement.GetAttribute("XEnde"), typeof(double));
            }
            if (xmlElement.HasAttribute("YEnde"))
            {
                entity.YEnde = (double)ConvertTo(
                    xmlElement.GetAttribute("YEnde"), typeof(double));
            }
            if (xmlElement.HasAttribute("Leistung"))
            {
                entity.Leistung = (float)ConvertTo(
                    xmlElement.GetAttribute("Leistung"), typeof(float));
            }
            if (xmlElement.HasAttribute("Stromstaerke"))
            {
                entity.Stromstaerke = (float)ConvertTo(
                    xmlElement.GetAttribute("Stromstaerke"), typeof(float));
            }
            if (xmlElement.HasAttribute("Spannung"))
            {
                entity.Spannung = (float)ConvertTo(
                    xmlElement.GetAttribute("Spannung"), typeof(float));
            }
            if (xmlElement.HasAttribute("Ausgangsspannung"))
            {
                entity.Ausgangsspannung = (float)ConvertTo(
                    xmlElement.GetAttribute("Ausgangsspannung"), typeof(float));
            }
            // The _2, _3 and _4 groups repeat Leistung, Stromstaerke, Spannung and
            // Ausgangsspannung as separate optional attributes. Each is read on its own, so any
            // subset may appear, for example Leistung and Leistung_3 without the rest.
            if (xmlElement.HasAttribute("Leistung_2"))
            {
                entity.Leistung_2 = (float)ConvertTo(
                    xmlElement.GetAttribute("Leistung_2"), typeof(float));
            }
            if (xmlElement.HasAttribute("Stromstaerke_2"))
            {
                entity.Stromstaerke_2 = (float)ConvertTo(
                    xmlElement.GetAttribute("Stromstaerke_2"), typeof(float));
            }
            if (xmlElement.HasAttribute("Spannung_2"))
            {
                entity.Spannung_2 = (float)ConvertTo(
                    xmlElement.GetAttribute("Spannung_2"), typeof(float));
            }
            if (xmlElement.HasAttribute("Ausgangsspannung_2"))
            {
                entity.Ausgangsspannung_2 = (float)ConvertTo(
                    xmlElement.GetAttribute("Ausgangsspannung_2"), typeof(float));
            }
            if (xmlElement.HasAttribute("Leistung_3"))
            {
                entity.Leistung_3 = (float)ConvertTo(
                    xmlElement.GetAttribute("Leistung_3"), typeof(float));
            }
            if (xmlElement.HasAttribute("Stromstaerke_3"))
            {
                entity.Stromstaerke_3 = (float)ConvertTo(
                    xmlElement.GetAttribute("Stromstaerke_3"), typeof(float));
            }
            if (xmlElement.HasAttribute("Spannung_3"))
            {
                entity.Spannung_3 = (float)ConvertTo(
                    xmlElement.GetAttribute("Spannung_3"), typeof(float));
            }
            if (xmlElement.HasAttribute("Ausgangsspannung_3"))
            {
                entity.Ausgangsspannung_3 = (float)ConvertTo(
                    xmlElement.GetAttribute("Ausgangsspannung_3"), typeof(float));
            }
            if (xmlElement.HasAttribute("Leistung_4"))
            {
                entity.Leistung_4 = (float)ConvertTo(
                    xmlElement.GetAttribute("Leistung_4"), typeof(float));
            }
            if (xmlElement.HasAttribute("Stromstaerke_4"))
            {
                entity.Stromstaerke_4 = (float)ConvertTo(
                    xmlElement.GetAttribute("Stromstaerke_4"), typeof(float));
            }
            if (xmlElement.HasAttribute("Spannung_4"))
            {
                entity.Spannung_4 = (float)ConvertTo(
                    xmlElement.GetAttribute("Spannung_4"), typeof(float));
            }
            if (xmlElement.HasAttribute("Ausgangsspannung_4"))
            {
                entity.Ausgangsspannung_4 = (float)ConvertTo(
                    xmlElement.GetAttribute("Ausgangsspannung_4"), typeof(float));
            }
            if (xmlElement.HasAttribute("NatuerlAbsperrung"))
            {
                entity.NatuerlAbsperrung = (bool)ConvertTo(
                    xmlElement.GetAttribute("NatuerlAbsperrung"), typeof(bool));
            }
            if (xmlElement.HasAttribute("AbgesperrtNetz"))
            {
                entity.AbgesperrtNetz = (bool)ConvertTo(
                    xmlElement.GetAttribute("AbgesperrtNetz"), typeof(bool));
            }
            if (xmlElement.HasAttribute("Maschenweite"))
            {
                entity.Maschenweite = (float)ConvertTo(
                    xmlElement.GetAttribute("Maschenweite"), typeof(float));
            }
            if (xmlElement.HasAttribute("AbgesperrtElektr"))
            {
                entity.AbgesperrtElektr = (bool)ConvertTo(
                    xmlElement.GetAttribute("AbgesperrtElektr"), typeof(bool));
            }
            // Timestamp is the only required value besides IdBefischung and is read last, just
            // before the entity is registered.
            entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));

            m_provider.AttachEntity<EBefischungDetails>(entity, false);

            return entity;
        }

        /// <summary>
        /// Each optional value is written behind HasValue, except IdBeprobungsart, which is a
        /// string and is tested against null.
        /// </summary>
        private void SerializeEBefischungDetails(
            XmlDocument xmlDoc, XmlNode xmlNode, EBefischungDetails entity)
        {
            var textNode = xmlDoc.CreateElement("EBefischungDetails");
            textNode.SetAttribute("IdBefischung", ConvertToString(entity.IdBefischung));
            if (entity.IdBeprobungsart != null)
            {
                textNode.SetAttribute("IdBeprobungsart", ConvertToString(entity.IdBeprobungsart));
            }
            if (entity.Anodenrechen.HasValue)
            {
                textNode.SetAttribute("Anodenrechen", ConvertToString(entity.Anodenrechen));
            }
            if (entity.Anodenring.HasValue)
            {
                textNode.SetAttribute("Anodenring", ConvertToString(entity.Anodenring));
            }
            if (entity.AnzahlPole.HasValue)
            {
                textNode.SetAttribute("AnzahlPole", ConvertToString(entity.AnzahlPole));
            }
            if (entity.IdStromart.HasValue)
            {
                textNode.SetAttribute("IdStromart", ConvertToString(entity.IdStromart));
            }
            if (entity.Zeitpunkt.HasValue)
            {
                textNode.SetAttribute("Zeitpunkt", ConvertToString(entity.Zeitpunkt));
            }
            if (entity.XAnfang.HasValue)
            {
                textNode.SetAttribute("XAnfang", ConvertToString(entity.XAnfang));
            }
            if (entity.YAnfang.HasValue)
            {
                textNode.SetAttribute("YAnfang", ConvertToString(entity.YAnfang));
            }
            if (entity.XEnde.HasValue)
            {
                textNode.SetAttribute("XEnde", ConvertToString(entity.XEnde));
            }
            if (entity.YEnde.HasValue)
            {
                textNode.SetAttribute("YEnde", ConvertToString(entity.YEnde));
            }
            if (entity.Leistung.HasValue)
            {
                textNode.SetAttribute("Leistung", ConvertToString(entity.Leistung));
            }
            if (entity.Stromstaerke.HasValue)
            {
                textNode.SetAttribute("Stromstaerke", ConvertToString(entity.Stromstaerke));
            }
            if (entity.Spannung.HasValue)
            {
                textNode.SetAttribute("Spannung", ConvertToString(entity.Spannung));
            }
            if (entity.Ausgangsspannung.HasValue)
            {
                textNode.SetAttribute("Ausgangsspannung", ConvertToString(entity.Ausgangsspannung));
            }
            // The numbered groups are written in the order they are read, each behind its own
            // HasValue test. The reader looks every attribute up by name, so this order carries no
            // meaning.
            if (entity.Leistung_2.HasValue)
            {
                textNode.SetAttribute("Leistung_2", ConvertToString(entity.Leistung_2));
            }
            if (entity.Stromstaerke_2.HasValue)
            {
                textNode.SetAttribute("Stromstaerke_2", ConvertToString(entity.Stromstaerke_2));
            }
            if (entity.Spannung_2.HasValue)
            {
                textNode.SetAttribute("Spannung_2", ConvertToString(entity.Spannung_2));
            }
            if (entity.Ausgangsspannung_2.HasValue)
            {
                textNode.SetAttribute("Ausgangsspannung_2", ConvertToString(entity.Ausgangsspannung_2));
            }
            if (entity.Leistung_3.HasValue)
            {
                textNode.SetAttribute("Leistung_3", ConvertToString(entity.Leistung_3));
            }
            if (entity.Stromstaerke_3.HasValue)
            {
                textNode.SetAttribute("Stromstaerke_3", ConvertToString(entity.Stromstaerke_3));
            }
            if (entity.Spannung_3.HasValue)
            {
                textNode.SetAttribute("Spannung_3", ConvertToString(entity.Spannung_3));
            }
            if (entity.Ausgangsspannung_3.HasValue)
            {
                textNode.SetAttribute("Ausgangsspannung_3", ConvertToString(entity.Ausgangsspannung_3));
            }
            if (entity.Leistung_4.HasValue)
            {
                textNode.SetAttribute("Leistung_4", ConvertToString(entity.Leistung_4));
            }
            if (entity.Stromstaerke_4.HasValue)
            {
                textNode.SetAttribute("Stromstaerke_4", ConvertToString(entity.Stromstaerke_4));
            }
            if (entity.Spannung_4.HasValue)
            {
                textNode.SetAttribute("Spannung_4", ConvertToString(entity.Spannung_4));
            }
            if (entity.Ausgangsspannung_4.HasValue)
            {
                textNode.SetAttribute("Ausgangsspannung_4", ConvertToString(entity.Ausgangsspannung_4));
            }
            if (entity.NatuerlAbsperrung.HasValue)
            {
                textNode.SetAttribute("NatuerlAbsperrung", ConvertToString(entity.NatuerlAbsperrung));
            }
            if (entity.AbgesperrtNetz.HasValue)
            {
                textNode.SetAttribute("AbgesperrtNetz", ConvertToString(entity.AbgesperrtNetz));
            }
            if (entity.Maschenweite.HasValue)
            {
                textNode.SetAttribute("Maschenweite", ConvertToString(entity.Maschenweite));
            }
            if (entity.AbgesperrtElektr.HasValue)
            {
                textNode.SetAttribute("AbgesperrtElektr", ConvertToString(entity.AbgesperrtElektr));
            }
            // Timestamp is written unconditionally because DeserializeEBefischungDetails reads it
            // without a presence check.
            textNode.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
            xmlNode.AppendChild(textNode);
        }

        /// <summary>
        /// Builds an Ertrag. IdRevier, Jahr, ArtCode and Timestamp are required, and Anzahl and
        /// MittlGewicht are optional.
        /// </summary>
        private Ertrag DeserializeErtrag(XmlElement xmlElement)
        {
            var entity = new Ertrag();
            entity.IdRevier = (int)ConvertTo(xmlElement.GetAttribute("IdRevier"), typeof(int));
            // Jahr is converted to string rather than to a numeric type.
            entity.Jahr = (string)ConvertTo(xmlElement.GetAttribute("Jahr"), typeof(string));
            entity.ArtCode = (string)ConvertTo(xmlElement.GetAttribute("ArtCode"), typeof(string));
            if (xmlElement.HasAttribute("Anzahl"))
            {
                entity.Anzahl = (int)ConvertTo(xmlElement.GetAttribute("Anzahl"), typeof(int));
            }
            if (xmlElement.HasAttribute("MittlGewicht"))
            {
                entity.MittlGewicht = (float)ConvertTo(
                    xmlElement.GetAttribute("MittlGewicht"), typeof(float));
            }
            entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));

            m_provider.AttachEntity<Ertrag>(entity, false);

            return entity;
        }

        /// <summary>
        /// Only Anzahl and MittlGewicht are guarded, so SetAttribute is called for IdRevier, Jahr,
        /// ArtCode and Timestamp on every entity.
        /// </summary>
        private void SerializeErtrag(
            XmlDocument xmlDoc, XmlNode xmlNode, Ertrag entity)
        {
            var textNode = xmlDoc.CreateElement("Ertrag");
            textNode.SetAttribute("IdRevier", ConvertToString(entity.IdRevier));
            textNode.SetAttribute("Jahr", ConvertToString(entity.Jahr));
            textNode.SetAttribute("ArtCode", ConvertToString(entity.ArtCode));
            if (entity.Anzahl.HasValue)
            {
                textNode.SetAttribute("Anzahl", ConvertToString(entity.Anzahl));
            }
            if (entity.MittlGewicht.HasValue)
            {
                textNode.SetAttribute("MittlGewicht", ConvertToString(entity.MittlGewicht));
            }
            textNode.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
            xmlNode.AppendChild(textNode);
        }

        /// <summary>
        /// Builds a Fisch, registers it, and reads an optional FischDetails wrapper. Besides the
        /// ids, ArtCode, Anzahl and Timestamp, all nine bool flags are required. The measurements,
        /// calculated values and Bemerkung are optional.
        /// </summary>
        private Fisch DeserializeFisch(XmlElement xmlElement)
        {
            var entity = new Fisch();
            entity.IdFisch = (int)ConvertTo(xmlElement.GetAttribute("IdFisch"), typeof(int));
            entity.IdBefischung = (int)ConvertTo(xmlElement.GetAttribute("IdBefischung"), typeof(int));
            entity.IdDurchgang = (int)ConvertTo(xmlElement.GetAttribute("IdDurchgang"), typeof(int));
            entity.IdAufnahme = (int)ConvertTo(xmlElement.GetAttribute("IdAufnahme"), typeof(int));
            entity.ArtCode = (string)ConvertTo(xmlElement.GetAttribute("ArtCode"), typeof(string));
            // Anzahl is a required short; unlike Laenge and Gewicht, it has no HasAttribute guard.
            entity.Anzahl = (short)ConvertTo(xmlElement.GetAttribute("Anzahl"), typeof(short));
            if (xmlElement.HasAttribute("Laenge"))
            {
                entity.Laenge = (float)ConvertTo(xmlElement.GetAttribute("Laenge"), typeof(float));
            }
            if (xmlElement.HasAttribute("Gewicht"))
            {
                entity.Gewicht = (float)ConvertTo(xmlElement.GetAttribute("Gewicht"), typeof(float));
            }
            // Each required bool must come back from ConvertTo as a boxed bool, since the cast
            // unboxes it directly into a non-nullable field.
            entity.LaengeBerechnet = (bool)ConvertTo(xmlElement.GetAttribute("LaengeBerechnet"), typeof(bool));
            entity.GewichtBerechnet = (bool)ConvertTo(xmlElement.GetAttribute("GewichtBerechnet"), typeof(bool));
            if (xmlElement.HasAttribute("LGBerechnetKey"))
            {
                entity.LGBerechnetKey = (string)ConvertTo(
                    xmlElement.GetAttribute("LGBerechnetKey"), typeof(string));
            }
            if (xmlElement.HasAttribute("KF"))
            {
                entity.KF = (float)ConvertTo(xmlElement.GetAttribute("KF"), typeof(float));
            }
            if (xmlElement.HasAttribute("IdGeschlecht"))
            {
                entity.IdGeschlecht = (string)ConvertTo(
                    xmlElement.GetAttribute("IdGeschlecht"), typeof(string));
            }
            if (xmlElement.HasAttribute("IdReifegrad"))
            {
                entity.IdReifegrad = (byte)ConvertTo(
                    xmlElement.GetAttribute("IdReifegrad"), typeof(byte));
            }
            if (xmlElement.HasAttribute("Fischalter"))
            {
                entity.Fischalter = (byte)ConvertTo(
                    xmlElement.GetAttribute("Fischalter"), typeof(byte));
            }
            entity.Verletzt = (bool)ConvertTo(xmlElement.GetAttribute("Verletzt"), typeof(bool));
            entity.Markiert = (bool)ConvertTo(xmlElement.GetAttribute("Markiert"), typeof(bool));
            entity.Besatzfisch = (bool)ConvertTo(xmlElement.GetAttribute("Besatzfisch"), typeof(bool));
            entity.Parasitiert = (bool)ConvertTo(xmlElement.GetAttribute("Parasitiert"), typeof(bool));
            entity.Erkrankt = (bool)ConvertTo(xmlElement.GetAttribute("Erkrankt"), typeof(bool));
            if (xmlElement.HasAttribute("Maschenweite"))
            {
                entity.Maschenweite = (float)ConvertTo(
                    xmlElement.GetAttribute("Maschenweite"), typeof(float));
            }
            if (xmlElement.HasAttribute("FangW"))
            {
                entity.FangW = (float)ConvertTo(
                    xmlElement.GetAttribute("FangW"), typeof(float));
            }
            if (xmlElement.HasAttribute("BerechnetAnzahl"))
            {
                entity.BerechnetAnzahl = (float)ConvertTo(
                    xmlElement.GetAttribute("BerechnetAnzahl"), typeof(float));
            }
            if (xmlElement.HasAttribute("BerechnetGewicht"))
            {
                entity.BerechnetGewicht = (float)ConvertTo(
                    xmlElement.GetAttribute("BerechnetGewicht"), typeof(float));
            }
            // DetailsVorh and Fehler are required bools placed after the optional block; each
            // attribute is looked up by name, so its position in the XML is irrelevant.
            entity.DetailsVorh = (bool)ConvertTo(xmlElement.GetAttribute("DetailsVorh"), typeof(bool));
            entity.Fehler = (bool)ConvertTo(xmlElement.GetAttribute("Fehler"), typeof(bool));
            // A present but empty Bemerkung and an absent one both give an empty string from
            // GetAttribute, so HasAttribute, not the value, decides whether the property is set.
            if (xmlElement.HasAttribute("Bemerkung"))
            {
                entity.Bemerkung = (string)ConvertTo(
                    xmlElement.GetAttribute("Bemerkung"), typeof(string));
            }
            entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));

            // The Fisch is attached before its FischDetails is read, the same order
            // DeserializeDurchgang uses for its fish.
            m_provider.AttachEntity<Fisch>(entity, false);
            // As in DeserializeDurchgang, every child must be an element for the foreach cast to
            // succeed.
            foreach (XmlElement childNode in xmlElement.ChildNodes)
            {
                if (String.Compare(childNode.Name, "FischDetails", true) == 0)
                {
                    // Only the wrapper's first child is read and cast to XmlElement; further
                    // children of the same wrapper are ignored.
                    var xmlFischDetailsElement = (XmlElement)childNode.FirstChild;
                    var fischDetails = DeserializeFischDetails(xmlFischDetailsElement);
                    // If more than one FischDetails wrapper appears, the last one read is kept.
                    entity.FischDetails = fischDetails;
                }
            }

            return entity;
        }
    }
}

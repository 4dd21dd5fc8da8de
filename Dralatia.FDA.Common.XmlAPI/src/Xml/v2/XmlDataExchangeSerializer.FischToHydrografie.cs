/*
 * Maps fish-survey entities to XmlDocument elements and back, as one part of a partial serializer.
 * Serialize methods build an element named after the entity and write scalar properties as
 * attributes through ConvertToString, leaving out nullable ones that are null. They append the
 * element to the given parent, then recurse into non-empty child collections inside a wrapper
 * element named after the collection. Deserialize methods read the same attribute names through
 * ConvertTo, read optional ones only when present, attach the new entity to m_provider, then
 * rebuild child collections from matching wrapper elements.
 */
using System;
using Dralatia.FDA.Common.ObjectModel;
using System.Xml;
using Meshmakers.Common.Shared;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v2
{
    internal partial class XmlDataExchangeSerializer
    {
        /// <summary>
        /// Writes one Fisch as a "Fisch" element under xmlNode. Ids, Anzahl, the computed length
        /// and weight, the flags, DetailsVorh, Fehler and Timestamp are always written. Nullable
        /// ones such as Laenge or Bemerkung are written only when they hold a value, so a reader
        /// must check HasAttribute for those.
        /// </summary>
        private void SerializeFisch(XmlDocument xmlDoc, XmlNode xmlNode, Fisch entity)
        {
            var xmlElement = xmlDoc.CreateElement("Fisch");
            xmlElement.SetAttribute("IdFisch", ConvertToString(entity.IdFisch));
            xmlElement.SetAttribute("IdBefischung", ConvertToString(entity.IdBefischung));
            xmlElement.SetAttribute("IdDurchgang", ConvertToString(entity.IdDurchgang));
            xmlElement.SetAttribute("IdAufnahme", ConvertToString(entity.IdAufnahme));
            xmlElement.SetAttribute("ArtCode", ConvertToString(entity.ArtCode));
            xmlElement.SetAttribute("Anzahl", ConvertToString(entity.Anzahl));
            // A null value leaves the attribute out entirely instead of writing an empty string;
            // the Deserialize methods here use HasAttribute to tell "no value" apart in the same
            // way.
            if (entity.Laenge != null)
                xmlElement.SetAttribute("Laenge", ConvertToString(entity.Laenge));
            if (entity.Gewicht != null)
                xmlElement.SetAttribute("Gewicht", ConvertToString(entity.Gewicht));
            // LaengeBerechnet and GewichtBerechnet have no null check, unlike Laenge and Gewicht,
            // so they are written every time.
            xmlElement.SetAttribute("LaengeBerechnet", ConvertToString(entity.LaengeBerechnet));
            xmlElement.SetAttribute("GewichtBerechnet", ConvertToString(entity.GewichtBerechnet));
            if (entity.LGBerechnetKey != null)
                xmlElement.SetAttribute("LGBerechnetKey", ConvertToString(entity.LGBerechnetKey));
            if (entity.KF != null)
                xmlElement.SetAttribute("KF", ConvertToString(entity.KF));
            if (entity.IdGeschlecht != null)
                xmlElement.SetAttribute("IdGeschlecht", ConvertToString(entity.IdGeschlecht));
            if (entity.IdReifegrad != null)
                xmlElement.SetAttribute("IdReifegrad", ConvertToString(entity.IdReifegrad));
            if (entity.Fischalter != null)
                xmlElement.SetAttribute("Fischalter", ConvertToString(entity.Fischalter));
            // Verletzt, Markiert, Besatzfisch, Parasitiert and Erkrankt are written without null
            // checks, so they appear on every Fisch element.
            xmlElement.SetAttribute("Verletzt", ConvertToString(entity.Verletzt));
            xmlElement.SetAttribute("Markiert", ConvertToString(entity.Markiert));
            xmlElement.SetAttribute("Besatzfisch", ConvertToString(entity.Besatzfisch));
            xmlElement.SetAttribute("Parasitiert", ConvertToString(entity.Parasitiert));
            xmlElement.SetAttribute("Erkrankt", ConvertToString(entity.Erkrankt));
            if (entity.Maschenweite != null)
                xmlElement.SetAttribute("Maschenweite", ConvertToString(entity.Maschenweite));
            if (entity.FangW != null)
                xmlElement.SetAttribute("FangW", ConvertToString(entity.FangW));
            if (entity.BerechnetAnzahl != null)
                xmlElement.SetAttribute("BerechnetAnzahl", ConvertToString(entity.BerechnetAnzahl));
            if (entity.BerechnetGewicht != null)
                xmlElement.SetAttribute("BerechnetGewicht", ConvertToString(entity.BerechnetGewicht));
            // DetailsVorh is written on its own value, whether or not FischDetails is actually set
            // below.
            xmlElement.SetAttribute("DetailsVorh", ConvertToString(entity.DetailsVorh));
            xmlElement.SetAttribute("Fehler", ConvertToString(entity.Fehler));
            if (entity.Bemerkung != null)
                xmlElement.SetAttribute("Bemerkung", ConvertToString(entity.Bemerkung));
            xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));

            // The element is appended to the parent first; the optional details then go beneath
            // this element, not beneath xmlNode.
            xmlNode.AppendChild(xmlElement);

            // When FischDetails is set, a "FischDetails" wrapper is appended to the Fisch element,
            // and SerializeFischDetails appends its own "FischDetails" element inside that
            // wrapper. The details record therefore sits two levels below Fisch, and reading code
            // has to expect that nesting.
            if (entity.FischDetails != null)
            {
                var childElement = xmlDoc.CreateElement("FischDetails");
                xmlElement.AppendChild(childElement);
                SerializeFischDetails(xmlDoc, childElement, entity.FischDetails);
            }
        }

        /// <summary>
        /// Rebuilds a FischDetails from the attributes written by SerializeFischDetails. Attributes
        /// that the serializer writes unconditionally are read without a presence check. Each
        /// nullable property is read only when its attribute exists, so an absent attribute leaves
        /// the property at its default instead of reaching ConvertTo.
        /// </summary>
        private FischDetails DeserializeFischDetails(XmlElement xmlElement)
        {
            var result = new FischDetails();
            // Each cast unboxes ConvertTo's object result, so ConvertTo must return a boxed value
            // of exactly the requested type. For example, a boxed int returned where typeof(byte)
            // was asked would throw InvalidCastException at the cast.
            result.IdFisch = (int)ConvertTo(xmlElement.GetAttribute("IdFisch"), typeof(int));
            result.VerletztKopf = (bool)ConvertTo(xmlElement.GetAttribute("VerletztKopf"), typeof(bool));
            result.VerletztRuecken = (bool)ConvertTo(xmlElement.GetAttribute("VerletztRuecken"), typeof(bool));
            result.VerletztBauch = (bool)ConvertTo(xmlElement.GetAttribute("VerletztBauch"), typeof(bool));
            result.VerletztSeite = (bool)ConvertTo(xmlElement.GetAttribute("VerletztSeite"), typeof(bool));
            result.VerletztFlossen = (bool)ConvertTo(xmlElement.GetAttribute("VerletztFlossen"), typeof(bool));
            // If VerletztUrsache was null on write, no attribute exists, and the property keeps
            // whatever new FischDetails() gave it.
            if (xmlElement.HasAttribute("VerletztUrsache"))
                result.VerletztUrsache = (string)ConvertTo(xmlElement.GetAttribute("VerletztUrsache"), typeof(string));
            if (xmlElement.HasAttribute("IdGenEinstufung"))
                result.IdGenEinstufung = (byte)ConvertTo(xmlElement.GetAttribute("IdGenEinstufung"), typeof(byte));
            result.Untersucht = (bool)ConvertTo(xmlElement.GetAttribute("Untersucht"), typeof(bool));
            if (xmlElement.HasAttribute("InfektBakt"))
                result.InfektBakt = (bool)ConvertTo(xmlElement.GetAttribute("InfektBakt"), typeof(bool));
            if (xmlElement.HasAttribute("InfektViral"))
                result.InfektViral = (bool)ConvertTo(xmlElement.GetAttribute("InfektViral"), typeof(bool));
            if (xmlElement.HasAttribute("InfektPilz"))
                result.InfektPilz = (bool)ConvertTo(xmlElement.GetAttribute("InfektPilz"), typeof(bool));
            // MagenFuellGrad and the MagInh values are optional bytes, each checked on its own, so
            // any subset of them may be present on the element.
            if (xmlElement.HasAttribute("MagenFuellGrad"))
                result.MagenFuellGrad = (byte)ConvertTo(xmlElement.GetAttribute("MagenFuellGrad"), typeof(byte));
            if (xmlElement.HasAttribute("MagInhDrift"))
                result.MagInhDrift = (byte)ConvertTo(xmlElement.GetAttribute("MagInhDrift"), typeof(byte));
            if (xmlElement.HasAttribute("MagInhBodenfauna"))
                result.MagInhBodenfauna = (byte)ConvertTo(xmlElement.GetAttribute("MagInhBodenfauna"), typeof(byte));
            if (xmlElement.HasAttribute("MagInhZooplankton"))
                result.MagInhZooplankton = (byte)ConvertTo(xmlElement.GetAttribute("MagInhZooplankton"), typeof(byte));
            if (xmlElement.HasAttribute("MagInhFisch"))
                result.MagInhFisch = (byte)ConvertTo(xmlElement.GetAttribute("MagInhFisch"), typeof(byte));
            if (xmlElement.HasAttribute("MagInhAnflug"))
                result.MagInhAnflug = (byte)ConvertTo(xmlElement.GetAttribute("MagInhAnflug"), typeof(byte));
            if (xmlElement.HasAttribute("MagInhPflanzlich"))
                result.MagInhPflanzlich = (byte)ConvertTo(xmlElement.GetAttribute("MagInhPflanzlich"), typeof(byte));
            if (xmlElement.HasAttribute("MagInhDetritus"))
                result.MagInhDetritus = (byte)ConvertTo(xmlElement.GetAttribute("MagInhDetritus"), typeof(byte));
            if (xmlElement.HasAttribute("MagInhChiropuppen"))
                result.MagInhChiropuppen = (byte)ConvertTo(xmlElement.GetAttribute("MagInhChiropuppen"), typeof(byte));
            // Markierung is required, like the Verletzt flags and Untersucht, while the MarkGrp
            // and MarkInd values that follow are all optional.
            result.Markierung = (bool)ConvertTo(xmlElement.GetAttribute("Markierung"), typeof(bool));
            if (xmlElement.HasAttribute("MarkGrpAlcyanblau"))
                result.MarkGrpAlcyanblau = (bool)ConvertTo(xmlElement.GetAttribute("MarkGrpAlcyanblau"), typeof(bool));
            if (xmlElement.HasAttribute("MarkGrpFettflossen"))
                result.MarkGrpFettflossen = (bool)ConvertTo(xmlElement.GetAttribute("MarkGrpFettflossen"), typeof(bool));
            if (xmlElement.HasAttribute("MarkGrpNummer"))
                result.MarkGrpNummer = (string)ConvertTo(xmlElement.GetAttribute("MarkGrpNummer"), typeof(string));
            if (xmlElement.HasAttribute("MarkGrpAndereFlossen"))
                result.MarkGrpAndereFlossen = (string)ConvertTo(xmlElement.GetAttribute("MarkGrpAndereFlossen"), typeof(string));
            if (xmlElement.HasAttribute("MarkGrpHartteil"))
                result.MarkGrpHartteil = (string)ConvertTo(xmlElement.GetAttribute("MarkGrpHartteil"), typeof(string));
            if (xmlElement.HasAttribute("MarkGrpAndere"))
                result.MarkGrpAndere = (string)ConvertTo(xmlElement.GetAttribute("MarkGrpAndere"), typeof(string));
            if (xmlElement.HasAttribute("MarkIndFettflossen"))
                result.MarkIndFettflossen = (bool)ConvertTo(xmlElement.GetAttribute("MarkIndFettflossen"), typeof(bool));
            if (xmlElement.HasAttribute("MarkIndAlcyanblau"))
                result.MarkIndAlcyanblau = (string)ConvertTo(xmlElement.GetAttribute("MarkIndAlcyanblau"), typeof(string));
            if (xmlElement.HasAttribute("MarkIndVIT"))
                result.MarkIndVIT = (string)ConvertTo(xmlElement.GetAttribute("MarkIndVIT"), typeof(string));
            if (xmlElement.HasAttribute("MarkIndCWT"))
                result.MarkIndCWT = (string)ConvertTo(xmlElement.GetAttribute("MarkIndCWT"), typeof(string));
            if (xmlElement.HasAttribute("MarkIndAndere"))
                result.MarkIndAndere = (string)ConvertTo(xmlElement.GetAttribute("MarkIndAndere"), typeof(string));
            // Timestamp is read unconditionally, and every Serialize method here writes it
            // unconditionally, so it is expected on each element these methods read.
            result.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));

            // Attaches the rebuilt entity to the provider, passing false. FischDetails has no
            // child collections here, so attaching is the last step before returning.
            m_provider.AttachEntity(result, false);

            return result;
        }

        /// <summary>
        /// Mirror of DeserializeFischDetails: same attribute names and same required/optional
        /// split, with nullable properties written only when not null. Adding or renaming an
        /// attribute here needs the matching change there.
        /// </summary>
        private void SerializeFischDetails(XmlDocument xmlDoc, XmlNode xmlNode, FischDetails entity)
        {
            var xmlElement = xmlDoc.CreateElement("FischDetails");
            xmlElement.SetAttribute("IdFisch", ConvertToString(entity.IdFisch));
            xmlElement.SetAttribute("VerletztKopf", ConvertToString(entity.VerletztKopf));
            xmlElement.SetAttribute("VerletztRuecken", ConvertToString(entity.VerletztRuecken));
            xmlElement.SetAttribute("VerletztBauch", ConvertToString(entity.VerletztBauch));
            xmlElement.SetAttribute("VerletztSeite", ConvertToString(entity.VerletztSeite));
            xmlElement.SetAttribute("VerletztFlossen", ConvertToString(entity.VerletztFlossen));
            if (entity.VerletztUrsache != null)
                xmlElement.SetAttribute("VerletztUrsache", ConvertToString(entity.VerletztUrsache));
            if (entity.IdGenEinstufung != null)
                xmlElement.SetAttribute("IdGenEinstufung", ConvertToString(entity.IdGenEinstufung));
            xmlElement.SetAttribute("Untersucht", ConvertToString(entity.Untersucht));
            if (entity.InfektBakt != null)
                xmlElement.SetAttribute("InfektBakt", ConvertToString(entity.InfektBakt));
            if (entity.InfektViral != null)
                xmlElement.SetAttribute("InfektViral", ConvertToString(entity.InfektViral));
            if (entity.InfektPilz != null)
                xmlElement.SetAttribute("InfektPilz", ConvertToString(entity.InfektPilz));
            if (entity.MagenFuellGrad != null)
                xmlElement.SetAttribute("MagenFuellGrad", ConvertToString(entity.MagenFuellGrad));
            if (entity.MagInhDrift != null)
                xmlElement.SetAttribute("MagInhDrift", ConvertToString(entity.MagInhDrift));
            if (entity.MagInhBodenfauna != null)
                xmlElement.SetAttribute("MagInhBodenfauna", ConvertToString(entity.MagInhBodenfauna));
            if (entity.MagInhZooplankton != null)
                xmlElement.SetAttribute("MagInhZooplankton", ConvertToString(entity.MagInhZooplankton));
            if (entity.MagInhFisch != null)
                xmlElement.SetAttribute("MagInhFisch", ConvertToString(entity.MagInhFisch));
            if (entity.MagInhAnflug != null)
                xmlElement.SetAttribute("MagInhAnflug", ConvertToString(entity.MagInhAnflug));
            if (entity.MagInhPflanzlich != null)
                xmlElement.SetAttribute("MagInhPflanzlich", ConvertToString(entity.MagInhPflanzlich));
            if (entity.MagInhDetritus != null)
                xmlElement.SetAttribute("MagInhDetritus", ConvertToString(entity.MagInhDetritus));
            if (entity.MagInhChiropuppen != null)
                xmlElement.SetAttribute("MagInhChiropuppen", ConvertToString(entity.MagInhChiropuppen));
            xmlElement.SetAttribute("Markierung", ConvertToString(entity.Markierung));
            if (entity.MarkGrpAlcyanblau != null)
                xmlElement.SetAttribute("MarkGrpAlcyanblau", ConvertToString(entity.MarkGrpAlcyanblau));
            if (entity.MarkGrpFettflossen != null)
                xmlElement.SetAttribute("MarkGrpFettflossen", ConvertToString(entity.MarkGrpFettflossen));
            if (entity.MarkGrpNummer != null)
                xmlElement.SetAttribute("MarkGrpNummer", ConvertToString(entity.MarkGrpNummer));
            if (entity.MarkGrpAndereFlossen != null)
                xmlElement.SetAttribute("MarkGrpAndereFlossen", ConvertToString(entity.MarkGrpAndereFlossen));
            if (entity.MarkGrpHartteil != null)
                xmlElement.SetAttribute("MarkGrpHartteil", ConvertToString(entity.MarkGrpHartteil));
            if (entity.MarkGrpAndere != null)
                xmlElement.SetAttribute("MarkGrpAndere", ConvertToString(entity.MarkGrpAndere));
            if (entity.MarkIndFettflossen != null)
                xmlElement.SetAttribute("MarkIndFettflossen", ConvertToString(entity.MarkIndFettflossen));
            if (entity.MarkIndAlcyanblau != null)
                xmlElement.SetAttribute("MarkIndAlcyanblau", ConvertToString(entity.MarkIndAlcyanblau));
            if (entity.MarkIndVIT != null)
                xmlElement.SetAttribute("MarkIndVIT", ConvertToString(entity.MarkIndVIT));
            if (entity.MarkIndCWT != null)
                xmlElement.SetAttribute("MarkIndCWT", ConvertToString(entity.MarkIndCWT));
            if (entity.MarkIndAndere != null)
                xmlElement.SetAttribute("MarkIndAndere", ConvertToString(entity.MarkIndAndere));
            // Timestamp is written without a null check. ConvertToString turns the byte[] into
            // text, and DeserializeFischDetails converts it back with typeof(byte[]).
            xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));

            // Unlike SerializeFisch, no child elements are written; the FischDetails element is a
            // leaf.
            xmlNode.AppendChild(xmlElement);
        }

        /// <summary>
        /// Reads a Fischereierlaubnis whose five attributes are all required.
        /// DeserializeFischereirevier calls it once for each element inside a FischereierlaubnisSet
        /// wrapper.
        /// </summary>
        private Fischereierlaubnis DeserializeFischereierlaubnis(XmlElement xmlElement)
        {
            var result = new Fischereierlaubnis();
            // Jahr is typed string on the entity, so it travels as text, while Anzahl is converted
            // to short.
            result.IdRevier = (int)ConvertTo(xmlElement.GetAttribute("IdRevier"), typeof(int));
            result.Jahr = (string)ConvertTo(xmlElement.GetAttribute("Jahr"), typeof(string));
            result.IdErlaubnisKategorie = (byte)ConvertTo(xmlElement.GetAttribute("IdErlaubnisKategorie"), typeof(byte));
            result.Anzahl = (short)ConvertTo(xmlElement.GetAttribute("Anzahl"), typeof(short));
            result.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));

            // Attached before returning, like the other Deserialize methods; no child elements are
            // read.
            m_provider.AttachEntity(result, false);

            return result;
        }

        /// <summary>
        /// Writes all five attributes without null checks and adds no child elements, matching the
        /// unconditional reads in DeserializeFischereierlaubnis.
        /// </summary>
        private void SerializeFischereierlaubnis(XmlDocument xmlDoc, XmlNode xmlNode, Fischereierlaubnis entity)
        {
            var xmlElement = xmlDoc.CreateElement("Fischereierlaubnis");
            xmlElement.SetAttribute("IdRevier", ConvertToString(entity.IdRevier));
            xmlElement.SetAttribute("Jahr", ConvertToString(entity.Jahr));
            xmlElement.SetAttribute("IdErlaubnisKategorie", ConvertToString(entity.IdErlaubnisKategorie));
            xmlElement.SetAttribute("Anzahl", ConvertToString(entity.Anzahl));
            xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));

            xmlNode.AppendChild(xmlElement);
        }

        /// <summary>
        /// Rebuilds a Fischereirevier and its three collections. Scalars are read first and the
        /// entity is attached. Then each wrapper child (BesatzdatenSet, ErtragSet,
        /// FischereierlaubnisSet) is expanded by calling the matching per-item Deserialize method.
        /// </summary>
        private Fischereirevier DeserializeFischereirevier(XmlElement xmlElement)
        {
            var result = new Fischereirevier();
            result.IdRevier = (int)ConvertTo(xmlElement.GetAttribute("IdRevier"), typeof(int));
            result.IdGewaesser = (int)ConvertTo(xmlElement.GetAttribute("IdGewaesser"), typeof(int));
            result.FlussKmVon = (float)ConvertTo(xmlElement.GetAttribute("FlussKmVon"), typeof(float));
            result.FlussKmBis = (float)ConvertTo(xmlElement.GetAttribute("FlussKmBis"), typeof(float));
            // einufrigLi and einufrigRe are required booleans; Bemerkung is the only optional
            // attribute on this element.
            result.einufrigLi = (bool)ConvertTo(xmlElement.GetAttribute("einufrigLi"), typeof(bool));
            result.einufrigRe = (bool)ConvertTo(xmlElement.GetAttribute("einufrigRe"), typeof(bool));
            if (xmlElement.HasAttribute("Bemerkung"))
                result.Bemerkung = (string)ConvertTo(xmlElement.GetAttribute("Bemerkung"), typeof(string));
            result.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));

            // Attachment comes before the loops, so each child is added to a collection of an
            // entity already handed to the provider.
            m_provider.AttachEntity(result, false);

            // The foreach casts every child node to XmlElement, so this element must contain only
            // element children. A text or comment node here would make the cast throw
            // InvalidCastException.
            foreach (XmlElement xmlChild in xmlElement.ChildNodes)
            {
                // Wrapper names are compared case-insensitively because the third argument is
                // true, so "besatzdatenset" also matches. Child elements with any other name are
                // skipped without error.
                if (string.Compare(xmlChild.Name, "BesatzdatenSet", true) == 0)
                {
                    foreach (XmlElement elem in xmlChild.ChildNodes)
                    {
                        var child = DeserializeBesatzdaten(elem);
                        result.BesatzdatenSet.Add(child);
                    }
                    // IsLoaded is set only when the wrapper element exists.
                    // SerializeFischereirevier leaves out wrappers for empty collections, so an
                    // empty BesatzdatenSet comes back as a collection that is not marked loaded.
                    result.GetNavigationProperty("BesatzdatenSet").IsLoaded = true;
                }
                else if (string.Compare(xmlChild.Name, "ErtragSet", true) == 0)
                {
                    foreach (XmlElement elem in xmlChild.ChildNodes)
                    {
                        var child = DeserializeErtrag(elem);
                        result.ErtragSet.Add(child);
                    }
                    result.GetNavigationProperty("ErtragSet").IsLoaded = true;
                }
                else if (string.Compare(xmlChild.Name, "FischereierlaubnisSet", true) == 0)
                {
                    foreach (XmlElement elem in xmlChild.ChildNodes)
                    {
                        var child = DeserializeFischereierlaubnis(elem);
                        result.FischereierlaubnisSet.Add(child);
                    }
                    result.GetNavigationProperty("FischereierlaubnisSet").IsLoaded = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Writes a Fischereirevier and then its children. Each collection gets a wrapper element
        /// only when Count &gt; 0, and each item is written by its own Serialize method, which
        /// appends it to the wrapper.
        /// </summary>
        private void SerializeFischereirevier(XmlDocument xmlDoc, XmlNode xmlNode, Fischereirevier entity)
        {
            var xmlElement = xmlDoc.CreateElement("Fischereirevier");
            xmlElement.SetAttribute("IdRevier", ConvertToString(entity.IdRevier));
            xmlElement.SetAttribute("IdGewaesser", ConvertToString(entity.IdGewaesser));
            xmlElement.SetAttribute("FlussKmVon", ConvertToString(entity.FlussKmVon));
            xmlElement.SetAttribute("FlussKmBis", ConvertToString(entity.FlussKmBis));
            xmlElement.SetAttribute("einufrigLi", ConvertToString(entity.einufrigLi));
            xmlElement.SetAttribute("einufrigRe", ConvertToString(entity.einufrigRe));
            if (entity.Bemerkung != null)
                xmlElement.SetAttribute("Bemerkung", ConvertToString(entity.Bemerkung));
            xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));

            xmlNode.AppendChild(xmlElement);

            // Count is read without a null check, so BesatzdatenSet, ErtragSet and
            // FischereierlaubnisSet must be non-null. Example: with two Ertrag items and no
            // Besatzdaten, only an ErtragSet wrapper holding two children is written.
            if (entity.BesatzdatenSet.Count > 0)
            {
                var childElement = xmlDoc.CreateElement("BesatzdatenSet");
                xmlElement.AppendChild(childElement);
                foreach (var child in entity.BesatzdatenSet)
                {
                    SerializeBesatzdaten(xmlDoc, childElement, child);
                }
            }
            if (entity.ErtragSet.Count > 0)
            {
                var childElement = xmlDoc.CreateElement("ErtragSet");
                xmlElement.AppendChild(childElement);
                foreach (var child in entity.ErtragSet)
                {
                    SerializeErtrag(xmlDoc, childElement, child);
                }
            }
            // Wrappers are written in the order Besatzdaten, Ertrag, Fischereierlaubnis.
            // DeserializeFischereirevier matches them by name, so their order does not affect
            // reading.
            if (entity.FischereierlaubnisSet.Count > 0)
            {
                var childElement = xmlDoc.CreateElement("FischereierlaubnisSet");
                xmlElement.AppendChild(childElement);
                foreach (var child in entity.FischereierlaubnisSet)
                {
                    SerializeFischereierlaubnis(xmlDoc, childElement, child);
                }
            }
        }

        /// <summary>
        /// Rebuilds a Habitat, where Gewichtung is a required float and ErgaenzendeBez is the only
        /// optional attribute. Its one collection, BefischungSet, is filled from a matching wrapper
        /// after attachment.
        /// </summary>
        private Habitat DeserializeHabitat(XmlElement xmlElement)
        {
            var result = new Habitat();
            result.IdHabitat = (int)ConvertTo(xmlElement.GetAttribute("IdHabitat"), typeof(int));
            result.IdAufnahme = (int)ConvertTo(xmlElement.GetAttribute("IdAufnahme"), typeof(int));
            result.IdHabitattyp = (byte)ConvertTo(xmlElement.GetAttribute("IdHabitattyp"), typeof(byte));
            result.Gewichtung = (float)ConvertTo(xmlElement.GetAttribute("Gewichtung"), typeof(float));
            if (xmlElement.HasAttribute("ErgaenzendeBez"))
                result.ErgaenzendeBez = (string)ConvertTo(xmlElement.GetAttribute("ErgaenzendeBez"), typeof(string));
            result.Berechnet = (bool)ConvertTo(xmlElement.GetAttribute("Berechnet"), typeof(bool));
            result.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));

            // Same order as DeserializeFischereirevier: attach first, then fill the collection.
            m_provider.AttachEntity(result, false);

            // Every child node must be an element for this cast to succeed. Only the BefischungSet
            // wrapper is recognized, and it is matched without regard to case.
            foreach (XmlElement xmlChild in xmlElement.ChildNodes)
            {
                if (string.Compare(xmlChild.Name, "BefischungSet", true) == 0)
                {
                    foreach (XmlElement elem in xmlChild.ChildNodes)
                    {
                        var child = DeserializeBefischung(elem);
                        result.BefischungSet.Add(child);
                    }
                    // Marked loaded only when the wrapper was present. An empty BefischungSet is
                    // written with no wrapper, so after reading it stays unmarked.
                    result.GetNavigationProperty("BefischungSet").IsLoaded = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Counterpart of DeserializeHabitat; BefischungSet must be non-null because its Count is
        /// read directly.
        /// </summary>
        private void SerializeHabitat(XmlDocument xmlDoc, XmlNode xmlNode, Habitat entity)
        {
            var xmlElement = xmlDoc.CreateElement("Habitat");
            xmlElement.SetAttribute("IdHabitat", ConvertToString(entity.IdHabitat));
            xmlElement.SetAttribute("IdAufnahme", ConvertToString(entity.IdAufnahme));
            xmlElement.SetAttribute("IdHabitattyp", ConvertToString(entity.IdHabitattyp));
            xmlElement.SetAttribute("Gewichtung", ConvertToString(entity.Gewichtung));
            if (entity.ErgaenzendeBez != null)
                xmlElement.SetAttribute("ErgaenzendeBez", ConvertToString(entity.ErgaenzendeBez));
            xmlElement.SetAttribute("Berechnet", ConvertToString(entity.Berechnet));
            xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));

            xmlNode.AppendChild(xmlElement);

            // Each Befischung goes through SerializeBefischung into the wrapper, and a Habitat
            // with no Befischung gets no wrapper at all.
            if (entity.BefischungSet.Count > 0)
            {
                var childElement = xmlDoc.CreateElement("BefischungSet");
                xmlElement.AppendChild(childElement);
                foreach (var child in entity.BefischungSet)
                {
                    SerializeBefischung(xmlDoc, childElement, child);
                }
            }
        }

        /// <summary>
        /// Reads a Hydrografie, which has no child collections. IdHydrografie, IdStrecke and
        /// Timestamp are required, while every Pegel value is optional and keeps its default when
        /// its attribute is absent.
        /// </summary>
        private Hydrografie DeserializeHydrografie(XmlElement xmlElement)
        {
            var result = new Hydrografie();
            result.IdHydrografie = (int)ConvertTo(xmlElement.GetAttribute("IdHydrografie"), typeof(int));
            result.IdStrecke = (int)ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(int));
            if (xmlElement.HasAttribute("PegelNr"))
                result.PegelNr = (int)ConvertTo(xmlElement.GetAttribute("PegelNr"), typeof(int));
            if (xmlElement.HasAttribute("IdPegelTyp"))
                result.IdPegelTyp = (string)ConvertTo(xmlElement.GetAttribute("IdPegelTyp"), typeof(string));
            if (xmlElement.HasAttribute("PegelAbstandStrecke"))
                result.PegelAbstandStrecke = (float)ConvertTo(xmlElement.GetAttribute("PegelAbstandStrecke"), typeof(float));
            if (xmlElement.HasAttribute("IdPegelFlussposition"))
                result.IdPegelFlussposition = (byte)ConvertTo(xmlElement.GetAttribute("IdPegelFlussposition"), typeof(byte));
            if (xmlElement.HasAttribute("Pegelname"))
                result.Pegelname = (string)ConvertTo(xmlElement.GetAttribute("Pegelname"), typeof(string));
            // PegelBis is the only DateTime read here, so its text must be a form that ConvertTo
            // accepts for typeof(DateTime).
            if (xmlElement.HasAttribute("PegelBis"))
                result.PegelBis = (DateTime)ConvertTo(xmlElement.GetAttribute("PegelBis"), typeof(DateTime));
            result.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));

            // Attaching is the last step, since there are no children to expand.
            m_provider.AttachEntity(result, false);

            return result;
        }
    }
}

/*
 * Converts Fisch, FischDetails, Fischereierlaubnis, Fischereirevier, Habitat and Hydrografie
 * between entities and XML elements, with each writer emitting what its reader expects. Readers
 * copy required attributes unconditionally and optional ones only when present, attach the entity
 * to m_provider, and then walk the child wrappers. Writers skip null values and empty collections
 * and append each element to its parent before adding wrappers. Fischereirevier nests
 * BesatzdatenSet, ErtragSet and FischereierlaubnisSet, Habitat nests a BefischungSet handled by
 * the Befischung methods, and Fisch carries its FischDetails inside a wrapper of that name.
 */
using Dralatia.FDA.Common.ObjectModel;
using Meshmakers.Common.Shared;
using System;
using System.Data.Common;
using System.Xml;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v1;

internal partial class XmlDataExchangeSerializer
{
    #region private methods
    /// <summary>
    /// Writes a Fisch starting with the six attributes from IdFisch to Anzahl, which are always
    /// set. A null optional value produces no attribute, so it reads back as unset.
    /// </summary>
    private void SerializeFisch(XmlDocument xmlDoc, XmlNode xmlNode, Fisch entity)
    {
        XmlElement xmlEntity = xmlDoc.CreateElement("Fisch");
        xmlEntity.SetAttribute("IdFisch", ConvertToString(entity.IdFisch));
        xmlEntity.SetAttribute("IdBefischung", ConvertToString(entity.IdBefischung));
        xmlEntity.SetAttribute("IdDurchgang", ConvertToString(entity.IdDurchgang));
        xmlEntity.SetAttribute("IdAufnahme", ConvertToString(entity.IdAufnahme));
        xmlEntity.SetAttribute("ArtCode", ConvertToString(entity.ArtCode));
        xmlEntity.SetAttribute("Anzahl", ConvertToString(entity.Anzahl));
        if (entity.Laenge != null)
        {
            xmlEntity.SetAttribute("Laenge", ConvertToString(entity.Laenge));
        }

        if (entity.Gewicht != null)
        {
            xmlEntity.SetAttribute("Gewicht", ConvertToString(entity.Gewicht));
        }

        // LaengeBerechnet and GewichtBerechnet are written without a null check, unlike
        // LGBerechnetKey and KF after them.
        xmlEntity.SetAttribute("LaengeBerechnet", ConvertToString(entity.LaengeBerechnet));
        xmlEntity.SetAttribute("GewichtBerechnet", ConvertToString(entity.GewichtBerechnet));
        if (entity.LGBerechnetKey != null)
        {
            xmlEntity.SetAttribute("LGBerechnetKey", ConvertToString(entity.LGBerechnetKey));
        }

        if (entity.KF != null)
        {
            xmlEntity.SetAttribute("KF", ConvertToString(entity.KF));
        }

        if (entity.IdGeschlecht != null)
        {
            xmlEntity.SetAttribute("IdGeschlecht", ConvertToString(entity.IdGeschlecht));
        }

        if (entity.IdReifegrad != null)
        {
            xmlEntity.SetAttribute("IdReifegrad", ConvertToString(entity.IdReifegrad));
        }

        if (entity.Fischalter != null)
        {
            xmlEntity.SetAttribute("Fischalter", ConvertToString(entity.Fischalter));
        }

        // These five values and DetailsVorh and Fehler below are always written, each one
        // converted to text through ConvertToString.
        xmlEntity.SetAttribute("Verletzt", ConvertToString(entity.Verletzt));
        xmlEntity.SetAttribute("Markiert", ConvertToString(entity.Markiert));
        xmlEntity.SetAttribute("Besatzfisch", ConvertToString(entity.Besatzfisch));
        xmlEntity.SetAttribute("Parasitiert", ConvertToString(entity.Parasitiert));
        xmlEntity.SetAttribute("Erkrankt", ConvertToString(entity.Erkrankt));
        if (entity.Maschenweite != null)
        {
            xmlEntity.SetAttribute("Maschenweite", ConvertToString(entity.Maschenweite));
        }

        if (entity.FangW != null)
        {
            xmlEntity.SetAttribute("FangW", ConvertToString(entity.FangW));
        }

        if (entity.BerechnetAnzahl != null)
        {
            xmlEntity.SetAttribute("BerechnetAnzahl", ConvertToString(entity.BerechnetAnzahl));
        }

        if (entity.BerechnetGewicht != null)
        {
            xmlEntity.SetAttribute("BerechnetGewicht", ConvertToString(entity.BerechnetGewicht));
        }

        xmlEntity.SetAttribute("DetailsVorh", ConvertToString(entity.DetailsVorh));
        xmlEntity.SetAttribute("Fehler", ConvertToString(entity.Fehler));
        if (entity.Bemerkung != null)
        {
            xmlEntity.SetAttribute("Bemerkung", ConvertToString(entity.Bemerkung));
        }

        xmlEntity.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
        // The Fisch element is put in place before its FischDetails wrapper is appended, so the
        // wrapper ends up as its child.
        xmlNode.AppendChild(xmlEntity);

        // serialize child relation "FischDetails"
        if (entity.FischDetails != null)
        {
            XmlElement xmlItem = xmlDoc.CreateElement("FischDetails");
            xmlEntity.AppendChild(xmlItem);

            // SerializeFischDetails adds the details element inside the wrapper, which gives the
            // nesting Fisch, then the FischDetails wrapper, then the FischDetails element.
            SerializeFischDetails(xmlDoc, xmlItem, entity.FischDetails);
        }
    }

    /// <summary>
    /// Reads the element that SerializeFischDetails writes inside the FischDetails wrapper. Nine
    /// values are required: IdFisch, the five Verletzt flags, Untersucht, Markierung and Timestamp.
    /// Every other value stays unset when its attribute is absent.
    /// </summary>
    private FischDetails DeserializeFischDetails(XmlElement xmlElement)
    {
        FischDetails entity = new FischDetails();
        entity.IdFisch = (int)ConvertTo(xmlElement.GetAttribute("IdFisch"), typeof(int));
        entity.VerletztKopf = (bool)ConvertTo(xmlElement.GetAttribute("VerletztKopf"), typeof(bool));
        entity.VerletztRuecken = (bool)ConvertTo(xmlElement.GetAttribute("VerletztRuecken"), typeof(bool));
        entity.VerletztBauch = (bool)ConvertTo(xmlElement.GetAttribute("VerletztBauch"), typeof(bool));
        entity.VerletztSeite = (bool)ConvertTo(xmlElement.GetAttribute("VerletztSeite"), typeof(bool));
        entity.VerletztFlossen = (bool)ConvertTo(xmlElement.GetAttribute("VerletztFlossen"), typeof(bool));
        if (xmlElement.HasAttribute("VerletztUrsache"))
        {
            entity.VerletztUrsache = ((string)ConvertTo(xmlElement.GetAttribute("VerletztUrsache"), typeof(string)));
        }

        if (xmlElement.HasAttribute("IdGenEinstufung"))
        {
            // A byte? property unboxes the boxed byte that ConvertTo returns for typeof(byte), so
            // an IdGenEinstufung attribute that is present becomes a set value.
            entity.IdGenEinstufung = (byte?)ConvertTo(xmlElement.GetAttribute("IdGenEinstufung"), typeof(byte));
        }

        entity.Untersucht = (bool)ConvertTo(xmlElement.GetAttribute("Untersucht"), typeof(bool));
        if (xmlElement.HasAttribute("InfektBakt"))
        {
            entity.InfektBakt = (bool?)ConvertTo(xmlElement.GetAttribute("InfektBakt"), typeof(bool));
        }

        if (xmlElement.HasAttribute("InfektViral"))
        {
            entity.InfektViral = (bool?)ConvertTo(xmlElement.GetAttribute("InfektViral"), typeof(bool));
        }

        if (xmlElement.HasAttribute("InfektPilz"))
        {
            entity.InfektPilz = (bool?)ConvertTo(xmlElement.GetAttribute("InfektPilz"), typeof(bool));
        }

        // MagenFuellGrad and the eight MagInh values that follow are each optional bytes, read the
        // same way.
        if (xmlElement.HasAttribute("MagenFuellGrad"))
        {
            entity.MagenFuellGrad = (byte?)ConvertTo(xmlElement.GetAttribute("MagenFuellGrad"), typeof(byte));
        }

        if (xmlElement.HasAttribute("MagInhDrift"))
        {
            entity.MagInhDrift = (byte?)ConvertTo(xmlElement.GetAttribute("MagInhDrift"), typeof(byte));
        }

        if (xmlElement.HasAttribute("MagInhBodenfauna"))
        {
            entity.MagInhBodenfauna = (byte?)ConvertTo(xmlElement.GetAttribute("MagInhBodenfauna"), typeof(byte));
        }

        if (xmlElement.HasAttribute("MagInhZooplankton"))
        {
            entity.MagInhZooplankton = (byte?)ConvertTo(xmlElement.GetAttribute("MagInhZooplankton"), typeof(byte));
        }

        if (xmlElement.HasAttribute("MagInhFisch"))
        {
            entity.MagInhFisch = (byte?)ConvertTo(xmlElement.GetAttribute("MagInhFisch"), typeof(byte));
        }

        if (xmlElement.HasAttribute("MagInhAnflug"))
        {
            entity.MagInhAnflug = (byte?)ConvertTo(xmlElement.GetAttribute("MagInhAnflug"), typeof(byte));
        }

        if (xmlElement.HasAttribute("MagInhPflanzlich"))
        {
            entity.MagInhPflanzlich = (byte?)ConvertTo(xmlElement.GetAttribute("MagInhPflanzlich"), typeof(byte));
        }

        if (xmlElement.HasAttribute("MagInhDetritus"))
        {
            entity.MagInhDetritus = (byte?)ConvertTo(xmlElement.GetAttribute("MagInhDetritus"), typeof(byte));
        }

        if (xmlElement.HasAttribute("MagInhChiropuppen"))
        {
            entity.MagInhChiropuppen = (byte?)ConvertTo(xmlElement.GetAttribute("MagInhChiropuppen"), typeof(byte));
        }

        // Markierung is required, even though every MarkGrp and MarkInd value after it is
        // optional.
        entity.Markierung = (bool)ConvertTo(xmlElement.GetAttribute("Markierung"), typeof(bool));
        if (xmlElement.HasAttribute("MarkGrpAlcyanblau"))
        {
            entity.MarkGrpAlcyanblau = (bool?)ConvertTo(xmlElement.GetAttribute("MarkGrpAlcyanblau"), typeof(bool));
        }

        if (xmlElement.HasAttribute("MarkGrpFettflossen"))
        {
            entity.MarkGrpFettflossen = (bool?)ConvertTo(xmlElement.GetAttribute("MarkGrpFettflossen"), typeof(bool));
        }

        if (xmlElement.HasAttribute("MarkGrpNummer"))
        {
            entity.MarkGrpNummer = ((string)ConvertTo(xmlElement.GetAttribute("MarkGrpNummer"), typeof(string)));
        }

        if (xmlElement.HasAttribute("MarkGrpAndereFlossen"))
        {
            entity.MarkGrpAndereFlossen = ((string)ConvertTo(xmlElement.GetAttribute("MarkGrpAndereFlossen"), typeof(string)));
        }

        if (xmlElement.HasAttribute("MarkGrpHartteil"))
        {
            entity.MarkGrpHartteil = ((string)ConvertTo(xmlElement.GetAttribute("MarkGrpHartteil"), typeof(string)));
        }

        if (xmlElement.HasAttribute("MarkGrpAndere"))
        {
            entity.MarkGrpAndere = ((string)ConvertTo(xmlElement.GetAttribute("MarkGrpAndere"), typeof(string)));
        }

        // MarkIndFettflossen is read as bool?, while the other MarkInd values are strings.
        if (xmlElement.HasAttribute("MarkIndFettflossen"))
        {
            entity.MarkIndFettflossen = (bool?)ConvertTo(xmlElement.GetAttribute("MarkIndFettflossen"), typeof(bool));
        }

        if (xmlElement.HasAttribute("MarkIndAlcyanblau"))
        {
            entity.MarkIndAlcyanblau = (string)ConvertTo(xmlElement.GetAttribute("MarkIndAlcyanblau"), typeof(string));
        }

        if (xmlElement.HasAttribute("MarkIndVIT"))
        {
            entity.MarkIndVIT = (string)ConvertTo(xmlElement.GetAttribute("MarkIndVIT"), typeof(string));
        }

        if (xmlElement.HasAttribute("MarkIndCWT"))
        {
            entity.MarkIndCWT = (string)ConvertTo(xmlElement.GetAttribute("MarkIndCWT"), typeof(string));
        }

        if (xmlElement.HasAttribute("MarkIndAndere"))
        {
            entity.MarkIndAndere = (string)ConvertTo(xmlElement.GetAttribute("MarkIndAndere"), typeof(string));
        }

        entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
        // FischDetails has no child elements of its own, so it is attached as soon as its
        // attributes are set.
        m_provider.AttachEntity(entity, false);
        return entity;
    }

    /// <summary>
    /// Writes every attribute that DeserializeFischDetails reads, in the same order, and skips null
    /// optional values so that they read back as unset.
    /// </summary>
    private void SerializeFischDetails(XmlDocument xmlDoc, XmlNode xmlNode, FischDetails entity)
    {
        XmlElement xmlEntity = xmlDoc.CreateElement("FischDetails");
        xmlEntity.SetAttribute("IdFisch", ConvertToString(entity.IdFisch));
        xmlEntity.SetAttribute("VerletztKopf", ConvertToString(entity.VerletztKopf));
        xmlEntity.SetAttribute("VerletztRuecken", ConvertToString(entity.VerletztRuecken));
        xmlEntity.SetAttribute("VerletztBauch", ConvertToString(entity.VerletztBauch));
        xmlEntity.SetAttribute("VerletztSeite", ConvertToString(entity.VerletztSeite));
        xmlEntity.SetAttribute("VerletztFlossen", ConvertToString(entity.VerletztFlossen));
        if (entity.VerletztUrsache != null)
        {
            xmlEntity.SetAttribute("VerletztUrsache", ConvertToString(entity.VerletztUrsache));
        }

        if (entity.IdGenEinstufung != null)
        {
            xmlEntity.SetAttribute("IdGenEinstufung", ConvertToString(entity.IdGenEinstufung));
        }

        xmlEntity.SetAttribute("Untersucht", ConvertToString(entity.Untersucht));
        if (entity.InfektBakt != null)
        {
            xmlEntity.SetAttribute("InfektBakt", ConvertToString(entity.InfektBakt));
        }

        if (entity.InfektViral != null)
        {
            xmlEntity.SetAttribute("InfektViral", ConvertToString(entity.InfektViral));
        }

        if (entity.InfektPilz != null)
        {
            xmlEntity.SetAttribute("InfektPilz", ConvertToString(entity.InfektPilz));
        }

        if (entity.MagenFuellGrad != null)
        {
            xmlEntity.SetAttribute("MagenFuellGrad", ConvertToString(entity.MagenFuellGrad));
        }

        if (entity.MagInhDrift != null)
        {
            xmlEntity.SetAttribute("MagInhDrift", ConvertToString(entity.MagInhDrift));
        }

        if (entity.MagInhBodenfauna != null)
        {
            xmlEntity.SetAttribute("MagInhBodenfauna", ConvertToString(entity.MagInhBodenfauna));
        }

        if (entity.MagInhZooplankton != null)
        {
            xmlEntity.SetAttribute("MagInhZooplankton", ConvertToString(entity.MagInhZooplankton));
        }

        if (entity.MagInhFisch != null)
        {
            xmlEntity.SetAttribute("MagInhFisch", ConvertToString(entity.MagInhFisch));
        }

        if (entity.MagInhAnflug != null)
        {
            xmlEntity.SetAttribute("MagInhAnflug", ConvertToString(entity.MagInhAnflug));
        }

        if (entity.MagInhPflanzlich != null)
        {
            xmlEntity.SetAttribute("MagInhPflanzlich", ConvertToString(entity.MagInhPflanzlich));
        }

        if (entity.MagInhDetritus != null)
        {
            xmlEntity.SetAttribute("MagInhDetritus", ConvertToString(entity.MagInhDetritus));
        }

        if (entity.MagInhChiropuppen != null)
        {
            xmlEntity.SetAttribute("MagInhChiropuppen", ConvertToString(entity.MagInhChiropuppen));
        }

        xmlEntity.SetAttribute("Markierung", ConvertToString(entity.Markierung));
        if (entity.MarkGrpAlcyanblau != null)
        {
            xmlEntity.SetAttribute("MarkGrpAlcyanblau", ConvertToString(entity.MarkGrpAlcyanblau));
        }

        if (entity.MarkGrpFettflossen != null)
        {
            xmlEntity.SetAttribute("MarkGrpFettflossen", ConvertToString(entity.MarkGrpFettflossen));
        }

        if (entity.MarkGrpNummer != null)
        {
            xmlEntity.SetAttribute("MarkGrpNummer", ConvertToString(entity.MarkGrpNummer));
        }

        if (entity.MarkGrpAndereFlossen != null)
        {
            xmlEntity.SetAttribute("MarkGrpAndereFlossen", ConvertToString(entity.MarkGrpAndereFlossen));
        }

        if (entity.MarkGrpHartteil != null)
        {
            xmlEntity.SetAttribute("MarkGrpHartteil", ConvertToString(entity.MarkGrpHartteil));
        }

        if (entity.MarkGrpAndere != null)
        {
            xmlEntity.SetAttribute("MarkGrpAndere", ConvertToString(entity.MarkGrpAndere));
        }

        if (entity.MarkIndFettflossen != null)
        {
            xmlEntity.SetAttribute("MarkIndFettflossen", ConvertToString(entity.MarkIndFettflossen));
        }

        if (entity.MarkIndAlcyanblau != null)
        {
            xmlEntity.SetAttribute("MarkIndAlcyanblau", ConvertToString(entity.MarkIndAlcyanblau));
        }

        if (entity.MarkIndVIT != null)
        {
            xmlEntity.SetAttribute("MarkIndVIT", ConvertToString(entity.MarkIndVIT));
        }

        if (entity.MarkIndCWT != null)
        {
            xmlEntity.SetAttribute("MarkIndCWT", ConvertToString(entity.MarkIndCWT));
        }

        if (entity.MarkIndAndere != null)
        {
            xmlEntity.SetAttribute("MarkIndAndere", ConvertToString(entity.MarkIndAndere));
        }

        xmlEntity.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
        xmlNode.AppendChild(xmlEntity);
    }

    /// <summary>
    /// Reads one item of a Fischereirevier's FischereierlaubnisSet. All five attributes are
    /// required, and Jahr is kept as a string rather than a number.
    /// </summary>
    private Fischereierlaubnis DeserializeFischereierlaubnis(XmlElement xmlElement)
    {
        Fischereierlaubnis entity = new Fischereierlaubnis();
        entity.IdRevier = (int)ConvertTo(xmlElement.GetAttribute("IdRevier"), typeof(int));
        entity.Jahr = ((string)ConvertTo(xmlElement.GetAttribute("Jahr"), typeof(string)));
        entity.IdErlaubnisKategorie = (byte)ConvertTo(xmlElement.GetAttribute("IdErlaubnisKategorie"), typeof(byte));
        entity.Anzahl = (short)ConvertTo(xmlElement.GetAttribute("Anzahl"), typeof(short));
        entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
        m_provider.AttachEntity(entity, false);
        return entity;
    }

    /// <summary>
    /// Writes all five attributes without null checks, matching a reader that treats each of them
    /// as required.
    /// </summary>
    private void SerializeFischereierlaubnis(XmlDocument xmlDoc, XmlNode xmlNode, Fischereierlaubnis entity)
    {
        XmlElement xmlEntity = xmlDoc.CreateElement("Fischereierlaubnis");
        xmlEntity.SetAttribute("IdRevier", ConvertToString(entity.IdRevier));
        xmlEntity.SetAttribute("Jahr", ConvertToString(entity.Jahr));
        xmlEntity.SetAttribute("IdErlaubnisKategorie", ConvertToString(entity.IdErlaubnisKategorie));
        xmlEntity.SetAttribute("Anzahl", ConvertToString(entity.Anzahl));
        xmlEntity.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
        xmlNode.AppendChild(xmlEntity);
    }

    /// <summary>
    /// Reads a Fischereirevier, then up to three collection wrappers, with each item going through
    /// its matching reader. Among its own attributes only Bemerkung is optional.
    /// </summary>
    private Fischereirevier DeserializeFischereirevier(XmlElement xmlElement)
    {
        Fischereirevier entity = new Fischereirevier();
        entity.IdRevier = (int)ConvertTo(xmlElement.GetAttribute("IdRevier"), typeof(int));
        entity.IdGewaesser = (int)ConvertTo(xmlElement.GetAttribute("IdGewaesser"), typeof(int));
        entity.FlussKmVon = (float)ConvertTo(xmlElement.GetAttribute("FlussKmVon"), typeof(float));
        entity.FlussKmBis = (float)ConvertTo(xmlElement.GetAttribute("FlussKmBis"), typeof(float));
        entity.einufrigLi = (bool)ConvertTo(xmlElement.GetAttribute("einufrigLi"), typeof(bool));
        entity.einufrigRe = (bool)ConvertTo(xmlElement.GetAttribute("einufrigRe"), typeof(bool));
        if (xmlElement.HasAttribute("Bemerkung"))
        {
            entity.Bemerkung = ((string)ConvertTo(xmlElement.GetAttribute("Bemerkung"), typeof(string)));
        }

        entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
        // The revier is attached before its collections are filled, so each Besatzdaten, Ertrag
        // and Fischereierlaubnis read below is attached after it.
        m_provider.AttachEntity(entity, false);
        // Child nodes are cast to XmlElement, so a non-element child throws InvalidCastException.
        // Wrapper names are compared case-insensitively, and unknown ones are skipped.
        foreach (XmlElement xmlSubEntityElement in xmlElement.ChildNodes)
        {
            if (string.Compare(xmlSubEntityElement.Name, "BesatzdatenSet", true) == 0)
            {
                foreach (XmlElement xmlSubEntityOrCollectionEntity in xmlSubEntityElement.ChildNodes)
                {
                    Besatzdaten subEntity = DeserializeBesatzdaten(xmlSubEntityOrCollectionEntity);

                    entity.BesatzdatenSet.Add(subEntity);
                }

                // The flag is set once per wrapper, after all of its items. A revier whose XML has
                // no ErtragSet wrapper leaves that property unflagged.
                entity.GetNavigationProperty("BesatzdatenSet").IsLoaded = true;
            }
            else if (string.Compare(xmlSubEntityElement.Name, "ErtragSet", true) == 0)
            {
                foreach (XmlElement xmlSubEntityOrCollectionEntity in xmlSubEntityElement.ChildNodes)
                {
                    Ertrag subEntity = DeserializeErtrag(xmlSubEntityOrCollectionEntity);

                    entity.ErtragSet.Add(subEntity);
                }

                entity.GetNavigationProperty("ErtragSet").IsLoaded = true;
            }
            else if (string.Compare(xmlSubEntityElement.Name, "FischereierlaubnisSet", true) == 0)
            {
                foreach (XmlElement xmlSubEntityOrCollectionEntity in xmlSubEntityElement.ChildNodes)
                {
                    Fischereierlaubnis subEntity = DeserializeFischereierlaubnis(xmlSubEntityOrCollectionEntity);

                    entity.FischereierlaubnisSet.Add(subEntity);
                }

                entity.GetNavigationProperty("FischereierlaubnisSet").IsLoaded = true;
            }
        }

        return entity;
    }

    /// <summary>
    /// Writes the attributes, appends the element, and then adds one wrapper per non-empty
    /// collection in the order BesatzdatenSet, ErtragSet, FischereierlaubnisSet. The reader accepts
    /// these wrappers in any order.
    /// </summary>
    private void SerializeFischereirevier(XmlDocument xmlDoc, XmlNode xmlNode, Fischereirevier entity)
    {
        XmlElement xmlEntity = xmlDoc.CreateElement("Fischereirevier");
        xmlEntity.SetAttribute("IdRevier", ConvertToString(entity.IdRevier));
        xmlEntity.SetAttribute("IdGewaesser", ConvertToString(entity.IdGewaesser));
        xmlEntity.SetAttribute("FlussKmVon", ConvertToString(entity.FlussKmVon));
        xmlEntity.SetAttribute("FlussKmBis", ConvertToString(entity.FlussKmBis));
        xmlEntity.SetAttribute("einufrigLi", ConvertToString(entity.einufrigLi));
        xmlEntity.SetAttribute("einufrigRe", ConvertToString(entity.einufrigRe));
        if (entity.Bemerkung != null)
        {
            xmlEntity.SetAttribute("Bemerkung", ConvertToString(entity.Bemerkung));
        }

        xmlEntity.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
        xmlNode.AppendChild(xmlEntity);

        // serialize child relation "BesatzdatenSet"
        if (entity.BesatzdatenSet.Count > 0)
        {
            XmlElement xmlItem = xmlDoc.CreateElement("BesatzdatenSet");
            xmlEntity.AppendChild(xmlItem);

            foreach (Besatzdaten subEntity in entity.BesatzdatenSet)
            {
                SerializeBesatzdaten(xmlDoc, xmlItem, subEntity);
            }
        }

        // serialize child relation "ErtragSet"
        if (entity.ErtragSet.Count > 0)
        {
            // For example, a revier with two Ertrag items and empty other sets writes only an
            // ErtragSet wrapper holding two Ertrag elements.
            XmlElement xmlItem = xmlDoc.CreateElement("ErtragSet");
            xmlEntity.AppendChild(xmlItem);

            foreach (Ertrag subEntity in entity.ErtragSet)
            {
                SerializeErtrag(xmlDoc, xmlItem, subEntity);
            }
        }

        // serialize child relation "FischereierlaubnisSet"
        if (entity.FischereierlaubnisSet.Count > 0)
        {
            XmlElement xmlItem = xmlDoc.CreateElement("FischereierlaubnisSet");
            xmlEntity.AppendChild(xmlItem);

            foreach (Fischereierlaubnis subEntity in entity.FischereierlaubnisSet)
            {
                SerializeFischereierlaubnis(xmlDoc, xmlItem, subEntity);
            }
        }
    }

    /// <summary>
    /// Reads one item of an AufnahmeInfo's HabitatSet and, through BefischungSet, every Befischung
    /// beneath it. Each Befischung brings in its own detail entities, DurchgangSet and BeifaengSet.
    /// </summary>
    private Habitat DeserializeHabitat(XmlElement xmlElement)
    {
        Habitat entity = new Habitat();
        entity.IdHabitat = (int)ConvertTo(xmlElement.GetAttribute("IdHabitat"), typeof(int));
        entity.IdAufnahme = (int)ConvertTo(xmlElement.GetAttribute("IdAufnahme"), typeof(int));
        // IdHabitattyp is unboxed as byte here, so ConvertTo must return a boxed byte for
        // typeof(byte).
        entity.IdHabitattyp = (byte)ConvertTo(xmlElement.GetAttribute("IdHabitattyp"), typeof(byte));
        entity.Gewichtung = (float)ConvertTo(xmlElement.GetAttribute("Gewichtung"), typeof(float));
        if (xmlElement.HasAttribute("ErgaenzendeBez"))
        {
            entity.ErgaenzendeBez = ((string)ConvertTo(xmlElement.GetAttribute("ErgaenzendeBez"), typeof(string)));
        }

        entity.Berechnet = (bool)ConvertTo(xmlElement.GetAttribute("Berechnet"), typeof(bool));
        entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
        // The Habitat is attached before its Befischung items are read, so each of them joins a
        // parent that m_provider already holds.
        m_provider.AttachEntity(entity, false);
        foreach (XmlElement xmlSubEntityElement in xmlElement.ChildNodes)
        {
            // BefischungSet is the only wrapper a Habitat element is checked for; any other child
            // element is skipped.
            if (string.Compare(xmlSubEntityElement.Name, "BefischungSet", true) == 0)
            {
                foreach (XmlElement xmlSubEntityOrCollectionEntity in xmlSubEntityElement.ChildNodes)
                {
                    Befischung subEntity = DeserializeBefischung(xmlSubEntityOrCollectionEntity);

                    entity.BefischungSet.Add(subEntity);
                }

                entity.GetNavigationProperty("BefischungSet").IsLoaded = true;
            }
        }

        return entity;
    }

    /// <summary>
    /// Writes a Habitat and, when BefischungSet is not empty, a BefischungSet wrapper filled by
    /// SerializeBefischung, which in turn writes each Befischung's own subtree.
    /// </summary>
    private void SerializeHabitat(XmlDocument xmlDoc, XmlNode xmlNode, Habitat entity)
    {
        XmlElement xmlEntity = xmlDoc.CreateElement("Habitat");
        xmlEntity.SetAttribute("IdHabitat", ConvertToString(entity.IdHabitat));
        xmlEntity.SetAttribute("IdAufnahme", ConvertToString(entity.IdAufnahme));
        xmlEntity.SetAttribute("IdHabitattyp", ConvertToString(entity.IdHabitattyp));
        xmlEntity.SetAttribute("Gewichtung", ConvertToString(entity.Gewichtung));
        if (entity.ErgaenzendeBez != null)
        {
            xmlEntity.SetAttribute("ErgaenzendeBez", ConvertToString(entity.ErgaenzendeBez));
        }

        xmlEntity.SetAttribute("Berechnet", ConvertToString(entity.Berechnet));
        xmlEntity.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
        xmlNode.AppendChild(xmlEntity);

        // serialize child relation "BefischungSet"
        if (entity.BefischungSet.Count > 0)
        {
            XmlElement xmlItem = xmlDoc.CreateElement("BefischungSet");
            xmlEntity.AppendChild(xmlItem);

            foreach (Befischung subEntity in entity.BefischungSet)
            {
                SerializeBefischung(xmlDoc, xmlItem, subEntity);
            }
        }
    }
    
    /// <summary>
    /// Reads a Hydrografie with IdHydrografie, IdStrecke and Timestamp required and the six Pegel
    /// values optional. No child elements are read.
    /// </summary>
    private Hydrografie DeserializeHydrografie(XmlElement xmlElement)
    {
        Hydrografie entity = new Hydrografie();
        entity.IdHydrografie = (int)ConvertTo(xmlElement.GetAttribute("IdHydrografie"), typeof(int));
        entity.IdStrecke = (int)ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(int));
        if (xmlElement.HasAttribute("PegelNr"))
        {
            entity.PegelNr = (int?)ConvertTo(xmlElement.GetAttribute("PegelNr"), typeof(int));
        }

        if (xmlElement.HasAttribute("IdPegelTyp"))
        {
            entity.IdPegelTyp = (string)ConvertTo(xmlElement.GetAttribute("IdPegelTyp"), typeof(string));
        }

        if (xmlElement.HasAttribute("PegelAbstandStrecke"))
        {
            entity.PegelAbstandStrecke = (float?)ConvertTo(xmlElement.GetAttribute("PegelAbstandStrecke"), typeof(float));
        }

        if (xmlElement.HasAttribute("IdPegelFlussposition"))
        {
            entity.IdPegelFlussposition = (byte?)ConvertTo(xmlElement.GetAttribute("IdPegelFlussposition"), typeof(byte));
        }

        if (xmlElement.HasAttribute("Pegelname"))
        {
            entity.Pegelname = ((string)ConvertTo(xmlElement.GetAttribute("Pegelname"), typeof(string)));
        }

        if (xmlElement.HasAttribute("PegelBis"))
        {
            // PegelBis is the only date here, and it unboxes the DateTime that ConvertTo returns
            // into a DateTime?.
            entity.PegelBis = (DateTime?)ConvertTo(xmlElement.GetAttribute("PegelBis"), typeof(DateTime));
        }

        entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
        // The entity is attached last, after every attribute has been set, and returned to the
        // caller.
        m_provider.AttachEntity(entity, false);
        return entity;
    }
    #endregion
}

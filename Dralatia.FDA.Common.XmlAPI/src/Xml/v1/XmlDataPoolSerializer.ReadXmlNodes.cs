/*
 * Turns a flat list of XML elements into object-model entities and registers each one with the
 * serializer's provider. ReadXmlNodes walks the list in order and compares each element's tag
 * name, ignoring case, with the simple names of 87 entity types. The first match picks the
 * Deserialize method for that type, and its result is passed to m_provider.AttachEntity with false
 * as the second argument. Elements whose names match none of these types are passed over without
 * an error. Nothing is returned, so the only visible effect of a call is the run of AttachEntity
 * calls, one for each recognised element.
 */
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;
using Meshmakers.Common.Shared;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v1;

internal partial class XmlDataPoolSerializer
{

    /// <summary>
    /// The parameter is declared nullable, but the body dereferences it straight away. A caller
    /// must therefore pass a non-null list: a null list makes the foreach throw
    /// NullReferenceException before any entity is attached. An empty list is accepted and attaches
    /// nothing. Results are not collected or returned, so a caller sees the outcome only through
    /// m_provider.
    /// </summary>
    private void ReadXmlNodes(XmlNodeList? nodeList)
    {
        // The foreach casts each XmlNode to XmlElement, so the list must hold elements only. A
        // comment, text or whitespace node throws InvalidCastException at that point, after all
        // earlier elements have already been attached. Nodes are handled strictly in list order,
        // so entities reach AttachEntity in the same order as their elements. Nothing here
        // descends into child elements; nested content is left to the Deserialize method chosen
        // below.
        foreach (XmlElement node in nodeList!)
        {
            // string.Compare with ignoreCase true compares using the current culture and returns 0
            // on a match. An element named abflussregimelookup or ABFLUSSREGIMELOOKUP therefore
            // selects this branch just as AbflussregimeLookup does. typeof(...).Name is the bare
            // class name without its namespace, while node.Name is the qualified tag name. An
            // element written with a prefix, such as x:AbflussregimeLookup, matches no branch and
            // is skipped.
            if (string.Compare(node.Name, typeof(AbflussregimeLookup).Name, true) == 0)
            {
                // The Deserialize method receives the whole element, so reading its attributes and
                // children is its job, and whatever it returns is attached unchanged. Nothing here
                // catches exceptions. If it throws, the exception leaves this loop with earlier
                // entities already attached and later elements unread.
                var localResult = DeserializeAbflussregimeLookup(node);
                // Every branch makes this same call with false as the second argument. A new
                // entity type added to the chain should use the same call so that it is attached
                // the same way as the others.
                m_provider.AttachEntity(localResult, false);
                // Once an element has matched, continue ends the work for it and skips the
                // remaining comparisons. The type names checked here are all distinct even when
                // case is ignored, so at most one branch can match. The order of the checks
                // changes only how many comparisons run, not which branch is taken. An element
                // that matches nothing runs all 87 comparisons and is then dropped.
                continue;
            }

            if (string.Compare(node.Name, typeof(AbwasserArtLookup).Name, true) == 0)
            {
                var localResult = DeserializeAbwasserArtLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(AktBelastungscharakterLookup).Name, true) == 0)
            {
                var localResult = DeserializeAktBelastungscharakterLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(AktGefaehrdungLookup).Name, true) == 0)
            {
                var localResult = DeserializeAktGefaehrdungLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(AktStreckencharakterLookup).Name, true) == 0)
            {
                var localResult = DeserializeAktStreckencharakterLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            // Not every matched type ends in Lookup. The tag must equal the class name apart from
            // case, so AndereArt, FischArt, FliessGewaesser, Hydrografie, Kontakt and the Strecke
            // types are recognised only by their full names. An element named AndereArtLookup
            // would match nothing.
            if (string.Compare(node.Name, typeof(AndereArt).Name, true) == 0)
            {
                var localResult = DeserializeAndereArt(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(BefischbarkeitLookup).Name, true) == 0)
            {
                var localResult = DeserializeBefischbarkeitLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(BeprobungsartLookup).Name, true) == 0)
            {
                var localResult = DeserializeBeprobungsartLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(BerechnungsTypLookup).Name, true) == 0)
            {
                var localResult = DeserializeBerechnungsTypLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(BeschattungLookup).Name, true) == 0)
            {
                var localResult = DeserializeBeschattungLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(BildKategorieLookup).Name, true) == 0)
            {
                var localResult = DeserializeBildKategorieLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(BioregionLookup).Name, true) == 0)
            {
                var localResult = DeserializeBioregionLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            // Attachment order follows the elements, not this chain of checks. If a FischArt
            // element comes before a BundeslandLookup element in the list, the FischArt entity is
            // attached first, even though its check comes later here.
            if (string.Compare(node.Name, typeof(BundeslandLookup).Name, true) == 0)
            {
                var localResult = DeserializeBundeslandLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(DatenquelleLookup).Name, true) == 0)
            {
                var localResult = DeserializeDatenquelleLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(DivVarianzLookup).Name, true) == 0)
            {
                var localResult = DeserializeDivVarianzLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(ErhebungsGrundLookup).Name, true) == 0)
            {
                var localResult = DeserializeErhebungsGrundLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(ErhebungsTypLookup).Name, true) == 0)
            {
                var localResult = DeserializeErhebungsTypLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(ErlaubnisKategorieLookup).Name, true) == 0)
            {
                var localResult = DeserializeErlaubnisKategorieLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(ErscheinungsBildLookup).Name, true) == 0)
            {
                var localResult = DeserializeErscheinungsBildLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            // Because case is ignored, runs of capital letters in a name need not be reproduced
            // exactly. An element named EzgKlasseLookup still selects this branch, since only
            // letter case differs from EZGKlasseLookup.
            if (string.Compare(node.Name, typeof(EZGKlasseLookup).Name, true) == 0)
            {
                var localResult = DeserializeEZGKlasseLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(FDAFDBAuftraggeberLookup).Name, true) == 0)
            {
                var localResult = DeserializeFDAFDBAuftraggeberLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(FischArt).Name, true) == 0)
            {
                var localResult = DeserializeFischArt(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(FischBioregionLookup).Name, true) == 0)
            {
                var localResult = DeserializeFischBioregionLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(FischRegionHuetLookup).Name, true) == 0)
            {
                var localResult = DeserializeFischRegionHuetLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            // Names that share a beginning do not interfere, because the comparison covers the
            // whole string and not a prefix. FischRegionLookup is checked after
            // FischRegionHuetLookup and FischBioregionLookup, but an element named
            // FischRegionLookup can only match here, whatever order the checks are in.
            if (string.Compare(node.Name, typeof(FischRegionLookup).Name, true) == 0)
            {
                var localResult = DeserializeFischRegionLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            // The expected tag comes from typeof(...).Name rather than a string literal. Renaming
            // a class such as FliessGewaesser therefore changes which tag is accepted, and XML
            // that still uses the old name would stop matching and be skipped silently.
            if (string.Compare(node.Name, typeof(FliessGewaesser).Name, true) == 0)
            {
                var localResult = DeserializeFliessGewaesser(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(FlussOrdnungsZahlLookup).Name, true) == 0)
            {
                var localResult = DeserializeFlussOrdnungsZahlLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(FWArtLookup).Name, true) == 0)
            {
                var localResult = DeserializeFWArtLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(FWFunktionLookup).Name, true) == 0)
            {
                var localResult = DeserializeFWFunktionLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(GenetEinstufungLookup).Name, true) == 0)
            {
                var localResult = DeserializeGenetEinstufungLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(GeolTypologieLookup).Name, true) == 0)
            {
                var localResult = DeserializeGeolTypologieLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(GeschiebefuehrungLookup).Name, true) == 0)
            {
                var localResult = DeserializeGeschiebefuehrungLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(GeschlechtLookup).Name, true) == 0)
            {
                var localResult = DeserializeGeschlechtLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(GewCharakterLookup).Name, true) == 0)
            {
                var localResult = DeserializeGewCharakterLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(HabitattypLookup).Name, true) == 0)
            {
                var localResult = DeserializeHabitattypLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(HaeufigkeitLookup).Name, true) == 0)
            {
                var localResult = DeserializeHaeufigkeitLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(HistGefaehrdungLookup).Name, true) == 0)
            {
                var localResult = DeserializeHistGefaehrdungLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            // Each element is compared with the names in sequence until one matches. An
            // AbflussregimeLookup element needs one comparison, a Hydrografie element needs 38,
            // and a WissFamilieLookup element or an unknown tag needs all 87.
            if (string.Compare(node.Name, typeof(Hydrografie).Name, true) == 0)
            {
                var localResult = DeserializeHydrografie(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(KandidatLookup).Name, true) == 0)
            {
                var localResult = DeserializeKandidatLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(KlaeranlageLookup).Name, true) == 0)
            {
                var localResult = DeserializeKlaeranlageLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(KoederLookup).Name, true) == 0)
            {
                var localResult = DeserializeKoederLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            // Repeated elements are not merged here. Two Kontakt elements lead to two
            // DeserializeKontakt calls and two AttachEntity calls, because this method keeps no
            // record of what it has already attached.
            if (string.Compare(node.Name, typeof(Kontakt).Name, true) == 0)
            {
                var localResult = DeserializeKontakt(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(KoppeHistorischLookup).Name, true) == 0)
            {
                var localResult = DeserializeKoppeHistorischLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(KruemmungserosionLookup).Name, true) == 0)
            {
                var localResult = DeserializeKruemmungserosionLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(LaichgildeFIALookup).Name, true) == 0)
            {
                var localResult = DeserializeLaichgildeFIALookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(LaichgildeLookup).Name, true) == 0)
            {
                var localResult = DeserializeLaichgildeLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(LeitbildArt).Name, true) == 0)
            {
                var localResult = DeserializeLeitbildArt(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(LeitbildKatalog).Name, true) == 0)
            {
                var localResult = DeserializeLeitbildKatalog(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(LeitbildStatusLookup).Name, true) == 0)
            {
                var localResult = DeserializeLeitbildStatusLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(LinienfuehrungLookup).Name, true) == 0)
            {
                var localResult = DeserializeLinienfuehrungLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(MengeVorhandenLookup).Name, true) == 0)
            {
                var localResult = DeserializeMengeVorhandenLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(MessStelleLookup).Name, true) == 0)
            {
                var localResult = DeserializeMessStelleLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(MethodeLookup).Name, true) == 0)
            {
                var localResult = DeserializeMethodeLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(MorphologieRestwLookup).Name, true) == 0)
            {
                var localResult = DeserializeMorphologieRestwLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(NahrungsgildeLookup).Name, true) == 0)
            {
                var localResult = DeserializeNahrungsgildeLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(NetzTypLookup).Name, true) == 0)
            {
                var localResult = DeserializeNetzTypLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(OekoRegionLookup).Name, true) == 0)
            {
                var localResult = DeserializeOekoRegionLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(PegelFlusspositionLookup).Name, true) == 0)
            {
                var localResult = DeserializePegelFlusspositionLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(PegelTypLookup).Name, true) == 0)
            {
                var localResult = DeserializePegelTypLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(ReifegradLookup).Name, true) == 0)
            {
                var localResult = DeserializeReifegradLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(ReuseAusrichtungLookup).Name, true) == 0)
            {
                var localResult = DeserializeReuseAusrichtungLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(ReusenTypLookup).Name, true) == 0)
            {
                var localResult = DeserializeReusenTypLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(RichtungLookup).Name, true) == 0)
            {
                var localResult = DeserializeRichtungLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(RisikoLookup).Name, true) == 0)
            {
                var localResult = DeserializeRisikoLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(SeiteLookup).Name, true) == 0)
            {
                var localResult = DeserializeSeiteLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(SohlenverbauLookup).Name, true) == 0)
            {
                var localResult = DeserializeSohlenverbauLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(StaatLookup).Name, true) == 0)
            {
                var localResult = DeserializeStaatLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(StatusLookup).Name, true) == 0)
            {
                var localResult = DeserializeStatusLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(StelleArtLookup).Name, true) == 0)
            {
                var localResult = DeserializeStelleArtLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            // StreckeDetail, StreckeInfo, StreckePosition and StreckeSee each have their own
            // Deserialize method and are attached independently of one another. This method links
            // none of them to another entity; each element is read and attached on its own.
            if (string.Compare(node.Name, typeof(StreckeDetail).Name, true) == 0)
            {
                var localResult = DeserializeStreckeDetail(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(StreckeInfo).Name, true) == 0)
            {
                var localResult = DeserializeStreckeInfo(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(StreckePosition).Name, true) == 0)
            {
                var localResult = DeserializeStreckePosition(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(StreckeSee).Name, true) == 0)
            {
                var localResult = DeserializeStreckeSee(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(StroemungsGeschwLookup).Name, true) == 0)
            {
                var localResult = DeserializeStroemungsGeschwLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(StroemungsgildeLookup).Name, true) == 0)
            {
                var localResult = DeserializeStroemungsgildeLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(StromartLookup).Name, true) == 0)
            {
                var localResult = DeserializeStromartLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(StrukturgueteLookup).Name, true) == 0)
            {
                var localResult = DeserializeStrukturgueteLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(ToleranzLookup).Name, true) == 0)
            {
                var localResult = DeserializeToleranzLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(TruebungLookup).Name, true) == 0)
            {
                var localResult = DeserializeTruebungLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(UferBestockungLookup).Name, true) == 0)
            {
                var localResult = DeserializeUferBestockungLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            // The element must be named UferseiteLookupLookup, matching the class name in full
            // apart from case. An element named UferseiteLookup matches no branch and is dropped
            // without an error.
            if (string.Compare(node.Name, typeof(UferseiteLookupLookup).Name, true) == 0)
            {
                var localResult = DeserializeUferseiteLookupLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(UferVerbLateralLookup).Name, true) == 0)
            {
                var localResult = DeserializeUferVerbLateralLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(WanderhindernisTypLookup).Name, true) == 0)
            {
                var localResult = DeserializeWanderhindernisTypLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(WasserFuehrungLookup).Name, true) == 0)
            {
                var localResult = DeserializeWasserFuehrungLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(WasserGueteLookup).Name, true) == 0)
            {
                var localResult = DeserializeWasserGueteLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            if (string.Compare(node.Name, typeof(WassertiefeLookup).Name, true) == 0)
            {
                var localResult = DeserializeWassertiefeLookup(node);
                m_provider.AttachEntity(localResult, false);
                continue;
            }

            // This last branch needs no continue because the end of the loop body follows
            // directly. A new entity type is added by copying one of these blocks with its own
            // typeof(...) and Deserialize call. It gives the same result wherever it goes in the
            // chain, as long as its class name differs, ignoring case, from every name already
            // checked.
            if (string.Compare(node.Name, typeof(WissFamilieLookup).Name, true) == 0)
            {
                var localResult = DeserializeWissFamilieLookup(node);
                m_provider.AttachEntity(localResult, false);
            }
        }
    }
}

/*
 * Walks a dictionary that maps each entity or lookup type to its list of objects and hands every
 * object, together with the shared XmlDocument, to the Serialize method written for that type.
 * Types are visited in the fixed order written below, mostly alphabetical by type name, and each
 * list is visited in its own order, so calls always happen in that sequence. Nothing is returned;
 * any effect shows up through the shared document.
 */
#nullable enable
#pragma warning disable CS1591
#pragma warning disable CS0108
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;
using Dralatia.FDA.Common.ObjectModel;
using System.IO.Packaging;
using System.Collections.Generic;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v3
{
    partial class XmlDataPoolSerializer
    {
        /// <summary>
        /// Every type named below must be a key in the dictionary, or the indexer throws
        /// KeyNotFoundException. Each value must be a List of exactly that element type, or the
        /// cast throws InvalidCastException. A null value gets past the cast, but ForEach on it
        /// then throws NullReferenceException. An empty list just skips that type. The first
        /// exception stops the walk. Changes made to xmlDoc by earlier calls stay in place. Adding
        /// a type to the model needs both a new line here and a dictionary entry from the caller.
        /// </summary>
        private void WriteXmlNodes(XmlDocument xmlDoc, Dictionary<Type, IList> list)
        {
            ((List<AbflussregimeLookup>)(list[typeof(AbflussregimeLookup)])).ForEach(x => SerializeAbflussregimeLookup(xmlDoc, x));
            ((List<AbwasserArtLookup>)(list[typeof(AbwasserArtLookup)])).ForEach(x => SerializeAbwasserArtLookup(xmlDoc, x));
            ((List<AktBelastungscharakterLookup>)(list[typeof(AktBelastungscharakterLookup)])).ForEach(x => SerializeAktBelastungscharakterLookup(xmlDoc, x));
            ((List<AktGefaehrdungLookup>)(list[typeof(AktGefaehrdungLookup)])).ForEach(x => SerializeAktGefaehrdungLookup(xmlDoc, x));
            ((List<AktStreckencharakterLookup>)(list[typeof(AktStreckencharakterLookup)])).ForEach(x => SerializeAktStreckencharakterLookup(xmlDoc, x));
            ((List<AndereArt>)(list[typeof(AndereArt)])).ForEach(x => SerializeAndereArt(xmlDoc, x));
            ((List<BefischbarkeitLookup>)(list[typeof(BefischbarkeitLookup)])).ForEach(x => SerializeBefischbarkeitLookup(xmlDoc, x));
            ((List<BeprobungsartLookup>)(list[typeof(BeprobungsartLookup)])).ForEach(x => SerializeBeprobungsartLookup(xmlDoc, x));
            ((List<BerechnungsTypLookup>)(list[typeof(BerechnungsTypLookup)])).ForEach(x => SerializeBerechnungsTypLookup(xmlDoc, x));
            ((List<BeschattungLookup>)(list[typeof(BeschattungLookup)])).ForEach(x => SerializeBeschattungLookup(xmlDoc, x));
            ((List<BildKategorieLookup>)(list[typeof(BildKategorieLookup)])).ForEach(x => SerializeBildKategorieLookup(xmlDoc, x));
            ((List<BioregionLookup>)(list[typeof(BioregionLookup)])).ForEach(x => SerializeBioregionLookup(xmlDoc, x));
            ((List<BundeslandLookup>)(list[typeof(BundeslandLookup)])).ForEach(x => SerializeBundeslandLookup(xmlDoc, x));
            ((List<DatenquelleLookup>)(list[typeof(DatenquelleLookup)])).ForEach(x => SerializeDatenquelleLookup(xmlDoc, x));
            ((List<DivVarianzLookup>)(list[typeof(DivVarianzLookup)])).ForEach(x => SerializeDivVarianzLookup(xmlDoc, x));
            ((List<ErhebungsGrundLookup>)(list[typeof(ErhebungsGrundLookup)])).ForEach(x => SerializeErhebungsGrundLookup(xmlDoc, x));
            ((List<ErhebungsTypLookup>)(list[typeof(ErhebungsTypLookup)])).ForEach(x => SerializeErhebungsTypLookup(xmlDoc, x));
            ((List<ErlaubnisKategorieLookup>)(list[typeof(ErlaubnisKategorieLookup)])).ForEach(x => SerializeErlaubnisKategorieLookup(xmlDoc, x));
            ((List<ErscheinungsBildLookup>)(list[typeof(ErscheinungsBildLookup)])).ForEach(x => SerializeErscheinungsBildLookup(xmlDoc, x));
            ((List<EZGKlasseLookup>)(list[typeof(EZGKlasseLookup)])).ForEach(x => SerializeEZGKlasseLookup(xmlDoc, x));
            ((List<FDAFDBAuftraggeberLookup>)(list[typeof(FDAFDBAuftraggeberLookup)])).ForEach(x => SerializeFDAFDBAuftraggeberLookup(xmlDoc, x));
            ((List<FischArt>)(list[typeof(FischArt)])).ForEach(x => SerializeFischArt(xmlDoc, x));
            ((List<FischBioregionLookup>)(list[typeof(FischBioregionLookup)])).ForEach(x => SerializeFischBioregionLookup(xmlDoc, x));
            ((List<FischRegionHuetLookup>)(list[typeof(FischRegionHuetLookup)])).ForEach(x => SerializeFischRegionHuetLookup(xmlDoc, x));
            ((List<FischRegionLookup>)(list[typeof(FischRegionLookup)])).ForEach(x => SerializeFischRegionLookup(xmlDoc, x));
            ((List<FliessGewaesser>)(list[typeof(FliessGewaesser)])).ForEach(x => SerializeFliessGewaesser(xmlDoc, x));
            ((List<FliessGewaesserRouten>)(list[typeof(FliessGewaesserRouten)])).ForEach(x => SerializeFliessGewaesserRouten(xmlDoc, x));
            ((List<FlussOrdnungsZahlLookup>)(list[typeof(FlussOrdnungsZahlLookup)])).ForEach(x => SerializeFlussOrdnungsZahlLookup(xmlDoc, x));
            ((List<FWArtLookup>)(list[typeof(FWArtLookup)])).ForEach(x => SerializeFWArtLookup(xmlDoc, x));
            ((List<FWFunktionLookup>)(list[typeof(FWFunktionLookup)])).ForEach(x => SerializeFWFunktionLookup(xmlDoc, x));
            ((List<GenetEinstufungLookup>)(list[typeof(GenetEinstufungLookup)])).ForEach(x => SerializeGenetEinstufungLookup(xmlDoc, x));
            ((List<GeolTypologieLookup>)(list[typeof(GeolTypologieLookup)])).ForEach(x => SerializeGeolTypologieLookup(xmlDoc, x));
            ((List<GeschiebefuehrungLookup>)(list[typeof(GeschiebefuehrungLookup)])).ForEach(x => SerializeGeschiebefuehrungLookup(xmlDoc, x));
            ((List<GeschlechtLookup>)(list[typeof(GeschlechtLookup)])).ForEach(x => SerializeGeschlechtLookup(xmlDoc, x));
            ((List<GewCharakterLookup>)(list[typeof(GewCharakterLookup)])).ForEach(x => SerializeGewCharakterLookup(xmlDoc, x));
            ((List<HabitattypLookup>)(list[typeof(HabitattypLookup)])).ForEach(x => SerializeHabitattypLookup(xmlDoc, x));
            ((List<HaeufigkeitLookup>)(list[typeof(HaeufigkeitLookup)])).ForEach(x => SerializeHaeufigkeitLookup(xmlDoc, x));
            ((List<HistGefaehrdungLookup>)(list[typeof(HistGefaehrdungLookup)])).ForEach(x => SerializeHistGefaehrdungLookup(xmlDoc, x));
            ((List<Hydrografie>)(list[typeof(Hydrografie)])).ForEach(x => SerializeHydrografie(xmlDoc, x));
            ((List<KandidatLookup>)(list[typeof(KandidatLookup)])).ForEach(x => SerializeKandidatLookup(xmlDoc, x));
            ((List<KathodePositionLookup>)(list[typeof(KathodePositionLookup)])).ForEach(x => SerializeKathodePositionLookup(xmlDoc, x));
            ((List<KlaeranlageLookup>)(list[typeof(KlaeranlageLookup)])).ForEach(x => SerializeKlaeranlageLookup(xmlDoc, x));
            ((List<KoederLookup>)(list[typeof(KoederLookup)])).ForEach(x => SerializeKoederLookup(xmlDoc, x));
            ((List<Kontakt>)(list[typeof(Kontakt)])).ForEach(x => SerializeKontakt(xmlDoc, x));
            ((List<KoppeHistorischLookup>)(list[typeof(KoppeHistorischLookup)])).ForEach(x => SerializeKoppeHistorischLookup(xmlDoc, x));
            ((List<KruemmungserosionLookup>)(list[typeof(KruemmungserosionLookup)])).ForEach(x => SerializeKruemmungserosionLookup(xmlDoc, x));
            ((List<LaichgildeFIALookup>)(list[typeof(LaichgildeFIALookup)])).ForEach(x => SerializeLaichgildeFIALookup(xmlDoc, x));
            ((List<LaichgildeLookup>)(list[typeof(LaichgildeLookup)])).ForEach(x => SerializeLaichgildeLookup(xmlDoc, x));
            ((List<LeitbildArt>)(list[typeof(LeitbildArt)])).ForEach(x => SerializeLeitbildArt(xmlDoc, x));
            ((List<LeitbildKatalog>)(list[typeof(LeitbildKatalog)])).ForEach(x => SerializeLeitbildKatalog(xmlDoc, x));
            ((List<LeitbildStatusLookup>)(list[typeof(LeitbildStatusLookup)])).ForEach(x => SerializeLeitbildStatusLookup(xmlDoc, x));
            ((List<LinienfuehrungLookup>)(list[typeof(LinienfuehrungLookup)])).ForEach(x => SerializeLinienfuehrungLookup(xmlDoc, x));
            ((List<MengeVorhandenLookup>)(list[typeof(MengeVorhandenLookup)])).ForEach(x => SerializeMengeVorhandenLookup(xmlDoc, x));
            ((List<MessStelleLookup>)(list[typeof(MessStelleLookup)])).ForEach(x => SerializeMessStelleLookup(xmlDoc, x));
            ((List<MethodeLookup>)(list[typeof(MethodeLookup)])).ForEach(x => SerializeMethodeLookup(xmlDoc, x));
            ((List<MorphologieRestwLookup>)(list[typeof(MorphologieRestwLookup)])).ForEach(x => SerializeMorphologieRestwLookup(xmlDoc, x));
            ((List<NahrungsgildeLookup>)(list[typeof(NahrungsgildeLookup)])).ForEach(x => SerializeNahrungsgildeLookup(xmlDoc, x));
            ((List<NetzTypLookup>)(list[typeof(NetzTypLookup)])).ForEach(x => SerializeNetzTypLookup(xmlDoc, x));
            ((List<OekoRegionLookup>)(list[typeof(OekoRegionLookup)])).ForEach(x => SerializeOekoRegionLookup(xmlDoc, x));
            ((List<PegelFlusspositionLookup>)(list[typeof(PegelFlusspositionLookup)])).ForEach(x => SerializePegelFlusspositionLookup(xmlDoc, x));
            ((List<PegelTypLookup>)(list[typeof(PegelTypLookup)])).ForEach(x => SerializePegelTypLookup(xmlDoc, x));
            ((List<ReifegradLookup>)(list[typeof(ReifegradLookup)])).ForEach(x => SerializeReifegradLookup(xmlDoc, x));
            ((List<ReuseAusrichtungLookup>)(list[typeof(ReuseAusrichtungLookup)])).ForEach(x => SerializeReuseAusrichtungLookup(xmlDoc, x));
            ((List<ReusenTypLookup>)(list[typeof(ReusenTypLookup)])).ForEach(x => SerializeReusenTypLookup(xmlDoc, x));
            ((List<RichtungLookup>)(list[typeof(RichtungLookup)])).ForEach(x => SerializeRichtungLookup(xmlDoc, x));
            ((List<RisikoLookup>)(list[typeof(RisikoLookup)])).ForEach(x => SerializeRisikoLookup(xmlDoc, x));
            ((List<SeiteLookup>)(list[typeof(SeiteLookup)])).ForEach(x => SerializeSeiteLookup(xmlDoc, x));
            ((List<SohlenverbauLookup>)(list[typeof(SohlenverbauLookup)])).ForEach(x => SerializeSohlenverbauLookup(xmlDoc, x));
            ((List<StaatLookup>)(list[typeof(StaatLookup)])).ForEach(x => SerializeStaatLookup(xmlDoc, x));
            ((List<StatusLookup>)(list[typeof(StatusLookup)])).ForEach(x => SerializeStatusLookup(xmlDoc, x));
            ((List<StelleArtLookup>)(list[typeof(StelleArtLookup)])).ForEach(x => SerializeStelleArtLookup(xmlDoc, x));
            ((List<StreckeDetail>)(list[typeof(StreckeDetail)])).ForEach(x => SerializeStreckeDetail(xmlDoc, x));
            ((List<StreckeInfo>)(list[typeof(StreckeInfo)])).ForEach(x => SerializeStreckeInfo(xmlDoc, x));
            ((List<StreckePosition>)(list[typeof(StreckePosition)])).ForEach(x => SerializeStreckePosition(xmlDoc, x));
            ((List<StreckeSee>)(list[typeof(StreckeSee)])).ForEach(x => SerializeStreckeSee(xmlDoc, x));
            ((List<StroemungsGeschwLookup>)(list[typeof(StroemungsGeschwLookup)])).ForEach(x => SerializeStroemungsGeschwLookup(xmlDoc, x));
            ((List<StroemungsgildeLookup>)(list[typeof(StroemungsgildeLookup)])).ForEach(x => SerializeStroemungsgildeLookup(xmlDoc, x));
            ((List<StromartLookup>)(list[typeof(StromartLookup)])).ForEach(x => SerializeStromartLookup(xmlDoc, x));
            ((List<StrukturgueteLookup>)(list[typeof(StrukturgueteLookup)])).ForEach(x => SerializeStrukturgueteLookup(xmlDoc, x));
            ((List<ToleranzLookup>)(list[typeof(ToleranzLookup)])).ForEach(x => SerializeToleranzLookup(xmlDoc, x));
            ((List<TruebungLookup>)(list[typeof(TruebungLookup)])).ForEach(x => SerializeTruebungLookup(xmlDoc, x));
            ((List<UferBestockungLookup>)(list[typeof(UferBestockungLookup)])).ForEach(x => SerializeUferBestockungLookup(xmlDoc, x));
            ((List<UferseiteLookupLookup>)(list[typeof(UferseiteLookupLookup)])).ForEach(x => SerializeUferseiteLookupLookup(xmlDoc, x));
            ((List<UferVerbLateralLookup>)(list[typeof(UferVerbLateralLookup)])).ForEach(x => SerializeUferVerbLateralLookup(xmlDoc, x));
            ((List<UnplausibelUrsacheLookup>)(list[typeof(UnplausibelUrsacheLookup)])).ForEach(x => SerializeUnplausibelUrsacheLookup(xmlDoc, x));
            ((List<WanderhindernisTypLookup>)(list[typeof(WanderhindernisTypLookup)])).ForEach(x => SerializeWanderhindernisTypLookup(xmlDoc, x));
            ((List<WasserFuehrungLookup>)(list[typeof(WasserFuehrungLookup)])).ForEach(x => SerializeWasserFuehrungLookup(xmlDoc, x));
            ((List<WasserGueteLookup>)(list[typeof(WasserGueteLookup)])).ForEach(x => SerializeWasserGueteLookup(xmlDoc, x));
            ((List<WassertiefeLookup>)(list[typeof(WassertiefeLookup)])).ForEach(x => SerializeWassertiefeLookup(xmlDoc, x));
            ((List<WissFamilieLookup>)(list[typeof(WissFamilieLookup)])).ForEach(x => SerializeWissFamilieLookup(xmlDoc, x));
        }

    }
}

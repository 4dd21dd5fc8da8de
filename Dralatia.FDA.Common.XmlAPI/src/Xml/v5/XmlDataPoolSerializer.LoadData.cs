/*
 * Builds a dictionary that maps each model type to an IList holding the records the context
 * exposes for that type. LoadData does all the work. For most types it first stores a new, empty
 * List<T> under typeof(T) and then copies the context's set into that list one record at a time.
 * For a few types it stores whatever the set's own ToList call returns. The caller supplies the
 * dictionary, which is the only output, and afterwards reads each list back by its Type key. The
 * types are added one after another, so if anything throws part way, the dictionary keeps every
 * earlier key and none of the later ones.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Dralatia.FDA.Common.ObjectModel;

// ReSharper disable once CheckNamespace
namespace Dralatia.FDA.Common.XmlAPI.Xml.v5
{
    internal partial class XmlDataPoolSerializer
    {
        /// <summary>
        /// The list parameter must not already contain any of the types registered here, because
        /// Dictionary.Add throws ArgumentException on a duplicate key. A second call with the same
        /// dictionary therefore fails at the very first key, AbflussregimeLookup. A null list or a
        /// null serviceContext fails on first use, before any entry is stored. The keys are the
        /// element types themselves. A consumer asks for typeof(FischArt) and casts the IList it
        /// gets back to the element type it expects.
        /// </summary>
        private void LoadData(IContext serviceContext, Dictionary<Type, IList> list)
        {
            // The empty list is stored before the set is read, so the key exists even when the set
            // yields nothing. For example, an empty AbflussregimeLookupSet still leaves a
            // List<AbflussregimeLookup> with Count 0 under its type. Lookups for this type
            // therefore never miss after the method returns.
            list.Add(typeof(AbflussregimeLookup), new List<AbflussregimeLookup>());
            // Each callback looks the list up again through typeof and casts the IList back to
            // List<AbflussregimeLookup>. The cast always succeeds, because the value stored on the
            // line above is exactly that type. With three records in the set, this costs three
            // dictionary lookups, three casts and three Add calls. The list ends with Count 3, in
            // the order the set's ForEach passes the records. Every block below that uses ForEach
            // repeats this shape for its own type.
            serviceContext.AbflussregimeLookupSet.ForEach(x =>
            {
                ((List<AbflussregimeLookup>)list[typeof(AbflussregimeLookup)]).Add(x);
            });
            
            // Dictionary.Add would throw if the key were already present. So the list each
            // callback finds is always the one created on the line before, never one the caller
            // put into the dictionary. No block reads another type's list. Reordering the blocks
            // would change nothing in this method except which keys exist when a later set throws.
            list.Add(typeof(AbwasserArtLookup), new List<AbwasserArtLookup>());
            serviceContext.AbwasserArtLookupSet.ForEach(x =>
            {
                ((List<AbwasserArtLookup>)list[typeof(AbwasserArtLookup)]).Add(x);
            });
            
            list.Add(typeof(AktBelastungscharakterLookup), new List<AktBelastungscharakterLookup>());
            serviceContext.AktBelastungscharakterLookupSet.ForEach(x =>
            {
                ((List<AktBelastungscharakterLookup>)list[typeof(AktBelastungscharakterLookup)]).Add(x);
            });
            
            list.Add(typeof(AktGefaehrdungLookup), new List<AktGefaehrdungLookup>());
            serviceContext.AktGefaehrdungLookupSet.ForEach(x =>
            {
                ((List<AktGefaehrdungLookup>)list[typeof(AktGefaehrdungLookup)]).Add(x);
            });
            
            list.Add(typeof(AktStreckencharakterLookup), new List<AktStreckencharakterLookup>());
            serviceContext.AktStreckencharakterLookupSet.ForEach(x =>
            {
                ((List<AktStreckencharakterLookup>)list[typeof(AktStreckencharakterLookup)]).Add(x);
            });
            
            // AndereArt has no Lookup suffix, yet it is loaded by the same copy pattern. Apart
            // from the ToList shortcut used for some types, nothing in this method treats one kind
            // of type differently from another.
            list.Add(typeof(AndereArt), new List<AndereArt>());
            serviceContext.AndereArtSet.ForEach(x =>
            {
                ((List<AndereArt>)list[typeof(AndereArt)]).Add(x);
            });
            
            list.Add(typeof(BefischbarkeitLookup), new List<BefischbarkeitLookup>());
            serviceContext.BefischbarkeitLookupSet.ForEach(x =>
            {
                ((List<BefischbarkeitLookup>)list[typeof(BefischbarkeitLookup)]).Add(x);
            });
            
            list.Add(typeof(BeprobungsartLookup), new List<BeprobungsartLookup>());
            serviceContext.BeprobungsartLookupSet.ForEach(x =>
            {
                ((List<BeprobungsartLookup>)list[typeof(BeprobungsartLookup)]).Add(x);
            });
            
            list.Add(typeof(BerechnungsTypLookup), new List<BerechnungsTypLookup>());
            serviceContext.BerechnungsTypLookupSet.ForEach(x =>
            {
                ((List<BerechnungsTypLookup>)list[typeof(BerechnungsTypLookup)]).Add(x);
            });
            
            list.Add(typeof(BeschattungLookup), new List<BeschattungLookup>());
            serviceContext.BeschattungLookupSet.ForEach(x =>
            {
                ((List<BeschattungLookup>)list[typeof(BeschattungLookup)]).Add(x);
            });
            
            list.Add(typeof(BildKategorieLookup), new List<BildKategorieLookup>());
            serviceContext.BildKategorieLookupSet.ForEach(x =>
            {
                ((List<BildKategorieLookup>)list[typeof(BildKategorieLookup)]).Add(x);
            });
            
            list.Add(typeof(BioregionLookup), new List<BioregionLookup>());
            serviceContext.BioregionLookupSet.ForEach(x =>
            {
                ((List<BioregionLookup>)list[typeof(BioregionLookup)]).Add(x);
            });
            
            list.Add(typeof(BundeslandLookup), new List<BundeslandLookup>());
            serviceContext.BundeslandLookupSet.ForEach(x =>
            {
                ((List<BundeslandLookup>)list[typeof(BundeslandLookup)]).Add(x);
            });
            
            list.Add(typeof(DatenquelleLookup), new List<DatenquelleLookup>());
            serviceContext.DatenquelleLookupSet.ForEach(x =>
            {
                ((List<DatenquelleLookup>)list[typeof(DatenquelleLookup)]).Add(x);
            });
            
            // If DivVarianzLookupSet throws while ForEach is running, the key is already
            // registered. The dictionary is then left holding a partly filled list for this type,
            // with every key after it absent.
            list.Add(typeof(DivVarianzLookup), new List<DivVarianzLookup>());
            serviceContext.DivVarianzLookupSet.ForEach(x =>
            {
                ((List<DivVarianzLookup>)list[typeof(DivVarianzLookup)]).Add(x);
            });
            
            // Here the value comes straight from the set's ToList call, with no per-record copy,
            // and it is stored as returned. It must convert to IList for this Add to compile. A
            // consumer that casts it to List<ErhebungsGrundLookup> relies on ToList returning that
            // concrete type. By contrast, the ForEach entries are List<T> because they are built
            // that way. The same shortcut is used for Hydrografie, Kontakt, LeitbildArt,
            // LeitbildKatalog and the four Strecke types.
            list.Add(typeof(ErhebungsGrundLookup), serviceContext.ErhebungsGrundLookupSet.ToList());
            // This block goes back to storing a list first and then filling it. ErhebungsTypLookup
            // gets its own new list, separate from the ErhebungsGrundLookup entry stored on the
            // line above.
            list.Add(typeof(ErhebungsTypLookup), new List<ErhebungsTypLookup>());
            serviceContext.ErhebungsTypLookupSet.ForEach(x =>
            {
                ((List<ErhebungsTypLookup>)list[typeof(ErhebungsTypLookup)]).Add(x);
            });
            
            list.Add(typeof(ErlaubnisKategorieLookup), new List<ErlaubnisKategorieLookup>());
            serviceContext.ErlaubnisKategorieLookupSet.ForEach(x =>
            {
                ((List<ErlaubnisKategorieLookup>)list[typeof(ErlaubnisKategorieLookup)]).Add(x);
            });
            
            list.Add(typeof(ErscheinungsBildLookup), new List<ErscheinungsBildLookup>());
            serviceContext.ErscheinungsBildLookupSet.ForEach(x =>
            {
                ((List<ErscheinungsBildLookup>)list[typeof(ErscheinungsBildLookup)]).Add(x);
            });
            
            list.Add(typeof(EZGKlasseLookup), new List<EZGKlasseLookup>());
            serviceContext.EZGKlasseLookupSet.ForEach(x =>
            {
                ((List<EZGKlasseLookup>)list[typeof(EZGKlasseLookup)]).Add(x);
            });
            
            list.Add(typeof(FDAFDBAuftraggeberLookup), new List<FDAFDBAuftraggeberLookup>());
            serviceContext.FDAFDBAuftraggeberLookupSet.ForEach(x =>
            {
                ((List<FDAFDBAuftraggeberLookup>)list[typeof(FDAFDBAuftraggeberLookup)]).Add(x);
            });
            
            // Each record is added to a List<FischArt> and stored under typeof(FischArt), the
            // declared element type. If the set ever yielded instances of a derived type, they
            // would still sit under this key, not under a key of their own runtime type.
            list.Add(typeof(FischArt), new List<FischArt>());
            serviceContext.FischArtSet.ForEach(x =>
            {
                ((List<FischArt>)list[typeof(FischArt)]).Add(x);
            });
            
            list.Add(typeof(FischBioregionLookup), new List<FischBioregionLookup>());
            serviceContext.FischBioregionLookupSet.ForEach(x =>
            {
                ((List<FischBioregionLookup>)list[typeof(FischBioregionLookup)]).Add(x);
            });
            
            list.Add(typeof(FischRegionHuetLookup), new List<FischRegionHuetLookup>());
            serviceContext.FischRegionHuetLookupSet.ForEach(x =>
            {
                ((List<FischRegionHuetLookup>)list[typeof(FischRegionHuetLookup)]).Add(x);
            });
            
            list.Add(typeof(FischRegionLookup), new List<FischRegionLookup>());
            serviceContext.FischRegionLookupSet.ForEach(x =>
            {
                ((List<FischRegionLookup>)list[typeof(FischRegionLookup)]).Add(x);
            });
            
            // FliessGewaesser and FliessGewaesserRouten, which follows, are separate keys with
            // separate lists. Nothing here merges or links the records of one type with those of
            // another.
            list.Add(typeof(FliessGewaesser), new List<FliessGewaesser>());
            serviceContext.FliessGewaesserSet.ForEach(x =>
            {
                ((List<FliessGewaesser>)list[typeof(FliessGewaesser)]).Add(x);
            });
            
            list.Add(typeof(FliessGewaesserRouten), new List<FliessGewaesserRouten>());
            serviceContext.FliessGewaesserRoutenSet.ForEach(x =>
            {
                ((List<FliessGewaesserRouten>)list[typeof(FliessGewaesserRouten)]).Add(x);
            });
            
            list.Add(typeof(FlussOrdnungsZahlLookup), new List<FlussOrdnungsZahlLookup>());
            serviceContext.FlussOrdnungsZahlLookupSet.ForEach(x =>
            {
                ((List<FlussOrdnungsZahlLookup>)list[typeof(FlussOrdnungsZahlLookup)]).Add(x);
            });
            
            list.Add(typeof(FWArtLookup), new List<FWArtLookup>());
            serviceContext.FWArtLookupSet.ForEach(x =>
            {
                ((List<FWArtLookup>)list[typeof(FWArtLookup)]).Add(x);
            });
            
            list.Add(typeof(FWFunktionLookup), new List<FWFunktionLookup>());
            serviceContext.FWFunktionLookupSet.ForEach(x =>
            {
                ((List<FWFunktionLookup>)list[typeof(FWFunktionLookup)]).Add(x);
            });
            
            list.Add(typeof(GenetEinstufungLookup), new List<GenetEinstufungLookup>());
            serviceContext.GenetEinstufungLookupSet.ForEach(x =>
            {
                ((List<GenetEinstufungLookup>)list[typeof(GenetEinstufungLookup)]).Add(x);
            });
            
            list.Add(typeof(GeolTypologieLookup), new List<GeolTypologieLookup>());
            serviceContext.GeolTypologieLookupSet.ForEach(x =>
            {
                ((List<GeolTypologieLookup>)list[typeof(GeolTypologieLookup)]).Add(x);
            });
            
            list.Add(typeof(GeschiebefuehrungLookup), new List<GeschiebefuehrungLookup>());
            serviceContext.GeschiebefuehrungLookupSet.ForEach(x =>
            {
                ((List<GeschiebefuehrungLookup>)list[typeof(GeschiebefuehrungLookup)]).Add(x);
            });
            
            list.Add(typeof(GeschlechtLookup), new List<GeschlechtLookup>());
            serviceContext.GeschlechtLookupSet.ForEach(x =>
            {
                ((List<GeschlechtLookup>)list[typeof(GeschlechtLookup)]).Add(x);
            });
            
            list.Add(typeof(GewCharakterLookup), new List<GewCharakterLookup>());
            serviceContext.GewCharakterLookupSet.ForEach(x =>
            {
                ((List<GewCharakterLookup>)list[typeof(GewCharakterLookup)]).Add(x);
            });
            
            list.Add(typeof(HabitattypLookup), new List<HabitattypLookup>());
            serviceContext.HabitattypLookupSet.ForEach(x =>
            {
                ((List<HabitattypLookup>)list[typeof(HabitattypLookup)]).Add(x);
            });
            
            list.Add(typeof(HaeufigkeitLookup), new List<HaeufigkeitLookup>());
            serviceContext.HaeufigkeitLookupSet.ForEach(x =>
            {
                ((List<HaeufigkeitLookup>)list[typeof(HaeufigkeitLookup)]).Add(x);
            });
            
            list.Add(typeof(HistGefaehrdungLookup), new List<HistGefaehrdungLookup>());
            serviceContext.HistGefaehrdungLookupSet.ForEach(x =>
            {
                ((List<HistGefaehrdungLookup>)list[typeof(HistGefaehrdungLookup)]).Add(x);
            });
            
            // The ToList result is stored without any check. So typeof(Hydrografie) maps to
            // whatever IList that call produces, including null if it ever returned null. The
            // ForEach entries, by contrast, are never null because each one starts as a new list.
            list.Add(typeof(Hydrografie), serviceContext.HydrografieSet.ToList());
            // The pattern switches back on the very next line. KandidatLookup is registered empty
            // and then filled per record, just like the lookups before Hydrografie.
            list.Add(typeof(KandidatLookup), new List<KandidatLookup>());
            serviceContext.KandidatLookupSet.ForEach(x =>
            {
                ((List<KandidatLookup>)list[typeof(KandidatLookup)]).Add(x);
            });
            
            list.Add(typeof(KathodePositionLookup), new List<KathodePositionLookup>());
            serviceContext.KathodePositionLookupSet.ForEach(x =>
            {
                ((List<KathodePositionLookup>)list[typeof(KathodePositionLookup)]).Add(x);
            });
            
            list.Add(typeof(KlaeranlageLookup), new List<KlaeranlageLookup>());
            serviceContext.KlaeranlageLookupSet.ForEach(x =>
            {
                ((List<KlaeranlageLookup>)list[typeof(KlaeranlageLookup)]).Add(x);
            });
            
            list.Add(typeof(KoederLookup), new List<KoederLookup>());
            serviceContext.KoederLookupSet.ForEach(x =>
            {
                ((List<KoederLookup>)list[typeof(KoederLookup)]).Add(x);
            });
            
            // Kontakt is filled in a single step through ToList. If that call throws, the method
            // stops with every earlier key in place and with Kontakt and all later types missing.
            list.Add(typeof(Kontakt), serviceContext.KontaktSet.ToList());
            list.Add(typeof(KoppeHistorischLookup), new List<KoppeHistorischLookup>());
            serviceContext.KoppeHistorischLookupSet.ForEach(x =>
            {
                ((List<KoppeHistorischLookup>)list[typeof(KoppeHistorischLookup)]).Add(x);
            });
            
            list.Add(typeof(KruemmungserosionLookup), new List<KruemmungserosionLookup>());
            serviceContext.KruemmungserosionLookupSet.ForEach(x =>
            {
                ((List<KruemmungserosionLookup>)list[typeof(KruemmungserosionLookup)]).Add(x);
            });
            
            list.Add(typeof(LaichgildeFIALookup), new List<LaichgildeFIALookup>());
            serviceContext.LaichgildeFIALookupSet.ForEach(x =>
            {
                ((List<LaichgildeFIALookup>)list[typeof(LaichgildeFIALookup)]).Add(x);
            });
            
            list.Add(typeof(LaichgildeLookup), new List<LaichgildeLookup>());
            serviceContext.LaichgildeLookupSet.ForEach(x =>
            {
                ((List<LaichgildeLookup>)list[typeof(LaichgildeLookup)]).Add(x);
            });
            
            // LeitbildArt and LeitbildKatalog are both stored through ToList, while
            // LeitbildStatusLookup after them uses the per-record copy. So the three Leitbild
            // types arrive in the dictionary in two different ways, and only the status list is
            // guaranteed to be a List<T>.
            list.Add(typeof(LeitbildArt), serviceContext.LeitbildArtSet.ToList());
            list.Add(typeof(LeitbildKatalog), serviceContext.LeitbildKatalogSet.ToList());
            list.Add(typeof(LeitbildStatusLookup), new List<LeitbildStatusLookup>());
            serviceContext.LeitbildStatusLookupSet.ForEach(x =>
            {
                ((List<LeitbildStatusLookup>)list[typeof(LeitbildStatusLookup)]).Add(x);
            });
            
            list.Add(typeof(LinienfuehrungLookup), new List<LinienfuehrungLookup>());
            serviceContext.LinienfuehrungLookupSet.ForEach(x =>
            {
                ((List<LinienfuehrungLookup>)list[typeof(LinienfuehrungLookup)]).Add(x);
            });
            
            list.Add(typeof(MengeVorhandenLookup), new List<MengeVorhandenLookup>());
            serviceContext.MengeVorhandenLookupSet.ForEach(x =>
            {
                ((List<MengeVorhandenLookup>)list[typeof(MengeVorhandenLookup)]).Add(x);
            });
            
            // MessStelleLookup follows the same rules as the other ForEach blocks. The key is
            // present even when the set is empty, and the list holds records in the order the set
            // hands them over.
            list.Add(typeof(MessStelleLookup), new List<MessStelleLookup>());
            serviceContext.MessStelleLookupSet.ForEach(x =>
            {
                ((List<MessStelleLookup>)list[typeof(MessStelleLookup)]).Add(x);
            });
            
            list.Add(typeof(MethodeLookup), new List<MethodeLookup>());
            serviceContext.MethodeLookupSet.ForEach(x =>
            {
                ((List<MethodeLookup>)list[typeof(MethodeLookup)]).Add(x);
            });
            
            list.Add(typeof(MorphologieRestwLookup), new List<MorphologieRestwLookup>());
            serviceContext.MorphologieRestwLookupSet.ForEach(x =>
            {
                ((List<MorphologieRestwLookup>)list[typeof(MorphologieRestwLookup)]).Add(x);
            });
            
            list.Add(typeof(NahrungsgildeLookup), new List<NahrungsgildeLookup>());
            serviceContext.NahrungsgildeLookupSet.ForEach(x =>
            {
                ((List<NahrungsgildeLookup>)list[typeof(NahrungsgildeLookup)]).Add(x);
            });
            
            list.Add(typeof(NetzTypLookup), new List<NetzTypLookup>());
            serviceContext.NetzTypLookupSet.ForEach(x =>
            {
                ((List<NetzTypLookup>)list[typeof(NetzTypLookup)]).Add(x);
            });
            
            list.Add(typeof(OekoRegionLookup), new List<OekoRegionLookup>());
            serviceContext.OekoRegionLookupSet.ForEach(x =>
            {
                ((List<OekoRegionLookup>)list[typeof(OekoRegionLookup)]).Add(x);
            });
            
            list.Add(typeof(PegelFlusspositionLookup), new List<PegelFlusspositionLookup>());
            serviceContext.PegelFlusspositionLookupSet.ForEach(x =>
            {
                ((List<PegelFlusspositionLookup>)list[typeof(PegelFlusspositionLookup)]).Add(x);
            });
            
            list.Add(typeof(PegelTypLookup), new List<PegelTypLookup>());
            serviceContext.PegelTypLookupSet.ForEach(x =>
            {
                ((List<PegelTypLookup>)list[typeof(PegelTypLookup)]).Add(x);
            });
            
            list.Add(typeof(ReifegradLookup), new List<ReifegradLookup>());
            serviceContext.ReifegradLookupSet.ForEach(x =>
            {
                ((List<ReifegradLookup>)list[typeof(ReifegradLookup)]).Add(x);
            });
            
            list.Add(typeof(ReuseAusrichtungLookup), new List<ReuseAusrichtungLookup>());
            serviceContext.ReuseAusrichtungLookupSet.ForEach(x =>
            {
                ((List<ReuseAusrichtungLookup>)list[typeof(ReuseAusrichtungLookup)]).Add(x);
            });
            
            list.Add(typeof(ReusenTypLookup), new List<ReusenTypLookup>());
            serviceContext.ReusenTypLookupSet.ForEach(x =>
            {
                ((List<ReusenTypLookup>)list[typeof(ReusenTypLookup)]).Add(x);
            });
            
            list.Add(typeof(RichtungLookup), new List<RichtungLookup>());
            serviceContext.RichtungLookupSet.ForEach(x =>
            {
                ((List<RichtungLookup>)list[typeof(RichtungLookup)]).Add(x);
            });
            
            list.Add(typeof(RisikoLookup), new List<RisikoLookup>());
            serviceContext.RisikoLookupSet.ForEach(x =>
            {
                ((List<RisikoLookup>)list[typeof(RisikoLookup)]).Add(x);
            });
            
            list.Add(typeof(SeiteLookup), new List<SeiteLookup>());
            serviceContext.SeiteLookupSet.ForEach(x =>
            {
                ((List<SeiteLookup>)list[typeof(SeiteLookup)]).Add(x);
            });
            
            list.Add(typeof(SohlenverbauLookup), new List<SohlenverbauLookup>());
            serviceContext.SohlenverbauLookupSet.ForEach(x =>
            {
                ((List<SohlenverbauLookup>)list[typeof(SohlenverbauLookup)]).Add(x);
            });
            
            list.Add(typeof(StaatLookup), new List<StaatLookup>());
            serviceContext.StaatLookupSet.ForEach(x =>
            {
                ((List<StaatLookup>)list[typeof(StaatLookup)]).Add(x);
            });
            
            list.Add(typeof(StatusLookup), new List<StatusLookup>());
            serviceContext.StatusLookupSet.ForEach(x =>
            {
                ((List<StatusLookup>)list[typeof(StatusLookup)]).Add(x);
            });
            
            list.Add(typeof(StelleArtLookup), new List<StelleArtLookup>());
            serviceContext.StelleArtLookupSet.ForEach(x =>
            {
                ((List<StelleArtLookup>)list[typeof(StelleArtLookup)]).Add(x);
            });
            
            // StreckeDetail, StreckeInfo, StreckePosition and StreckeSee each store their set's
            // ToList result on one line. Each key is complete once its own line returns, and the
            // four keys are added in this order. Casting these values to List<T> holds only if
            // ToList returns that type.
            list.Add(typeof(StreckeDetail), serviceContext.StreckeDetailSet.ToList());
            list.Add(typeof(StreckeInfo), serviceContext.StreckeInfoSet.ToList());
            list.Add(typeof(StreckePosition), serviceContext.StreckePositionSet.ToList());
            list.Add(typeof(StreckeSee), serviceContext.StreckeSeeSet.ToList());
            // Like every ForEach block, this one costs one dictionary lookup and one cast for each
            // record before the Add. A set of 500 StroemungsGeschwLookup records therefore means
            // 500 lookups and 500 appends, all to the list registered on this line.
            list.Add(typeof(StroemungsGeschwLookup), new List<StroemungsGeschwLookup>());
            serviceContext.StroemungsGeschwLookupSet.ForEach(x =>
            {
                ((List<StroemungsGeschwLookup>)list[typeof(StroemungsGeschwLookup)]).Add(x);
            });
            
            list.Add(typeof(StroemungsgildeLookup), new List<StroemungsgildeLookup>());
            serviceContext.StroemungsgildeLookupSet.ForEach(x =>
            {
                ((List<StroemungsgildeLookup>)list[typeof(StroemungsgildeLookup)]).Add(x);
            });
            
            list.Add(typeof(StromartLookup), new List<StromartLookup>());
            serviceContext.StromartLookupSet.ForEach(x =>
            {
                ((List<StromartLookup>)list[typeof(StromartLookup)]).Add(x);
            });
            
            list.Add(typeof(StrukturgueteLookup), new List<StrukturgueteLookup>());
            serviceContext.StrukturgueteLookupSet.ForEach(x =>
            {
                ((List<StrukturgueteLookup>)list[typeof(StrukturgueteLookup)]).Add(x);
            });
            
            list.Add(typeof(ToleranzLookup), new List<ToleranzLookup>());
            serviceContext.ToleranzLookupSet.ForEach(x =>
            {
                ((List<ToleranzLookup>)list[typeof(ToleranzLookup)]).Add(x);
            });
            
            list.Add(typeof(TruebungLookup), new List<TruebungLookup>());
            serviceContext.TruebungLookupSet.ForEach(x =>
            {
                ((List<TruebungLookup>)list[typeof(TruebungLookup)]).Add(x);
            });
            
            list.Add(typeof(UferBestockungLookup), new List<UferBestockungLookup>());
            serviceContext.UferBestockungLookupSet.ForEach(x =>
            {
                ((List<UferBestockungLookup>)list[typeof(UferBestockungLookup)]).Add(x);
            });
            
            // UferseiteLookupLookup is used exactly as it is named, both for its set property and
            // for its key. A consumer has to ask for typeof(UferseiteLookupLookup) to find this
            // list, since no other key points to it.
            list.Add(typeof(UferseiteLookupLookup), new List<UferseiteLookupLookup>());
            serviceContext.UferseiteLookupLookupSet.ForEach(x =>
            {
                ((List<UferseiteLookupLookup>)list[typeof(UferseiteLookupLookup)]).Add(x);
            });
            
            list.Add(typeof(UferVerbLateralLookup), new List<UferVerbLateralLookup>());
            serviceContext.UferVerbLateralLookupSet.ForEach(x =>
            {
                ((List<UferVerbLateralLookup>)list[typeof(UferVerbLateralLookup)]).Add(x);
            });
            
            list.Add(typeof(UnplausibelUrsacheLookup), new List<UnplausibelUrsacheLookup>());
            serviceContext.UnplausibelUrsacheLookupSet.ForEach(x =>
            {
                ((List<UnplausibelUrsacheLookup>)list[typeof(UnplausibelUrsacheLookup)]).Add(x);
            });
            
            // WanderhindernisTypLookup is handled with no special case. A duplicate record inside
            // its set is simply appended twice, because List.Add does not check for existing
            // entries.
            list.Add(typeof(WanderhindernisTypLookup), new List<WanderhindernisTypLookup>());
            serviceContext.WanderhindernisTypLookupSet.ForEach(x =>
            {
                ((List<WanderhindernisTypLookup>)list[typeof(WanderhindernisTypLookup)]).Add(x);
            });
            
            list.Add(typeof(WasserFuehrungLookup), new List<WasserFuehrungLookup>());
            serviceContext.WasserFuehrungLookupSet.ForEach(x =>
            {
                ((List<WasserFuehrungLookup>)list[typeof(WasserFuehrungLookup)]).Add(x);
            });
            
            list.Add(typeof(WasserGueteLookup), new List<WasserGueteLookup>());
            serviceContext.WasserGueteLookupSet.ForEach(x =>
            {
                ((List<WasserGueteLookup>)list[typeof(WasserGueteLookup)]).Add(x);
            });
            
            list.Add(typeof(WassertiefeLookup), new List<WassertiefeLookup>());
            serviceContext.WassertiefeLookupSet.ForEach(x =>
            {
                ((List<WassertiefeLookup>)list[typeof(WassertiefeLookup)]).Add(x);
            });
            
            // This is the last type registered. Once its ForEach returns, the method ends. The
            // dictionary then holds one key per block above. Each ForEach key maps to a non-null
            // List<T>, possibly empty, and each ToList key maps to whatever that call returned.
            list.Add(typeof(WissFamilieLookup), new List<WissFamilieLookup>());
            serviceContext.WissFamilieLookupSet.ForEach(x =>
            {
                ((List<WissFamilieLookup>)list[typeof(WissFamilieLookup)]).Add(x);
            });
        }
    }
}

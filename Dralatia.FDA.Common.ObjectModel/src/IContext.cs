/*
 * Declares the contract of a change-tracking data context. Callers register entities with Add or
 * Attach, read how many entities are in a state other than Unchanged, switch lazy loading on or
 * off, copy another context's contents into this one, and listen for state changes through
 * ObjectStateChanged. Reading goes through one read-only IQueryable property per type, so queries
 * are composed with LINQ operators and run only when enumerated. IQueryable has no add or remove
 * members, so writes cannot go through those properties; they go through Add and Attach, both
 * limited to types derived from EntityBase.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.ObjectModel
{
    /// <summary>
    /// The change-tracking members come first and the query sets follow. CloneFromContext takes any
    /// IContext, so the source may be a different implementation of this interface. The EntityBase
    /// constraint on Add and Attach is checked at compile time. If a set's element type did not
    /// derive from EntityBase, the set would still compile here, but its items could not be passed
    /// to either method.
    /// </summary>
    public interface IContext
    {
        /// <summary>
        /// Fires when an entity has changed its state
        /// </summary>
        event EventHandler<ObjectStateChangedEventArgs> ObjectStateChanged;

        /// <summary>
        /// Adds a new entity to the context
        /// </summary>
        /// <typeparam name="T">An entity derived from EntityBase</typeparam>
        /// <param name="entity">The entity to be added</param>
        void Add<T>(T entity) where T : EntityBase;

        /// <summary>
        /// Attaches an entity to the context
        /// </summary>
        /// <typeparam name="T">An entity derived from EntityBase</typeparam>
        /// <param name="entity">The entity to be attached</param>
        void Attach<T>(T entity) where T : EntityBase;

        /// <summary>
        /// Returns the number of objects with a state different to ObjectState.Unchanged within the context
        /// </summary>
        int ChangedObjectCount { get; }

        /// <summary>
        /// Determines whether lazy-loading of entity properties is enabled or not
        /// </summary>
        bool IsLazyLoadingEnabled { get; set; }

        /// <summary>
        /// Clones the contents of another context. Contents of this context will be cleared!
        /// </summary>
        /// <param name="context">The context to be cloned</param>
        void CloneFromContext(IContext context);

        /// <summary>
        /// Each set is named after its element type with Set appended. The list is kept in
        /// case-insensitive alphabetical order of that type name. For example, AufnahmenGISView
        /// comes before AufnahmeOverviewView because, after Aufnahme, n sorts before o. A new set
        /// keeps both rules by taking its sorted place. No set has a setter, so callers cannot
        /// replace one; what a set yields is decided by the implementation.
        /// </summary>
        IQueryable<AbflussregimeLookup> AbflussregimeLookupSet { get; }
        IQueryable<AbwasserArtLookup> AbwasserArtLookupSet { get; }
        IQueryable<Abwassereintrag> AbwassereintragSet { get; }
        IQueryable<AktBelastungscharakterLookup> AktBelastungscharakterLookupSet { get; }
        IQueryable<AktGefaehrdungLookup> AktGefaehrdungLookupSet { get; }
        IQueryable<AktStreckencharakterLookup> AktStreckencharakterLookupSet { get; }
        IQueryable<AndereArt> AndereArtSet { get; }
        IQueryable<AndereMethodenDetails> AndereMethodenDetailsSet { get; }
        /// <summary>
        /// ArtenuebersichtView sorts before ArtRangKurveView because case is ignored: after Art, e
        /// comes before R read as r.
        /// </summary>
        IQueryable<ArtenuebersichtView> ArtenuebersichtViewSet { get; }
        IQueryable<ArtRangKurveView> ArtRangKurveViewSet { get; }
        IQueryable<AufnahmeAnhang> AufnahmeAnhangSet { get; }
        IQueryable<AufnahmeBildOrder> AufnahmeBildOrderSet { get; }
        IQueryable<AufnahmeChemie> AufnahmeChemieSet { get; }
        IQueryable<AufnahmeDetails> AufnahmeDetailsSet { get; }
        IQueryable<AufnahmeFDAFDBStatusAktuellView> AufnahmeFDAFDBStatusAktuellViewSet { get; }
        IQueryable<AufnahmeFDAFDBStatusMaxDatumView> AufnahmeFDAFDBStatusMaxDatumViewSet { get; }
        IQueryable<AufnahmeImportdatumView> AufnahmeImportdatumViewSet { get; }
        IQueryable<AufnahmeInfo> AufnahmeInfoSet { get; }
        IQueryable<AufnahmeLetzteBewertungView> AufnahmeLetzteBewertungViewSet { get; }
        IQueryable<AufnahmenGISView> AufnahmenGISViewSet { get; }
        IQueryable<AufnahmeOverviewView> AufnahmeOverviewViewSet { get; }
        IQueryable<AufnahmePersonen> AufnahmePersonenSet { get; }
        IQueryable<AufnahmeZuletztImportiertView> AufnahmeZuletztImportiertViewSet { get; }
        IQueryable<BefischbarkeitLookup> BefischbarkeitLookupSet { get; }
        IQueryable<Befischung> BefischungSet { get; }
        IQueryable<Beifang> BeifangSet { get; }
        IQueryable<BeprobungsartLookup> BeprobungsartLookupSet { get; }
        IQueryable<BeprobungsaufwandView> BeprobungsaufwandViewSet { get; }
        IQueryable<BerAufnahme> BerAufnahmeSet { get; }
        IQueryable<BerBefischung> BerBefischungSet { get; }
        IQueryable<BerBefischungExView> BerBefischungExViewSet { get; }
        IQueryable<BerechnungsTypLookup> BerechnungsTypLookupSet { get; }
        IQueryable<BerHabitattyp> BerHabitattypSet { get; }
        IQueryable<Besatzdaten> BesatzdatenSet { get; }
        IQueryable<BeschattungLookup> BeschattungLookupSet { get; }
        IQueryable<BestandView> BestandViewSet { get; }
        IQueryable<BewAltersstruktur> BewAltersstrukturSet { get; }
        IQueryable<BewertungEFI> BewertungEFISet { get; }
        IQueryable<BewertungFIA> BewertungFIASet { get; }
        IQueryable<Bild> BildSet { get; }
        IQueryable<BildKategorieLookup> BildKategorieLookupSet { get; }
        IQueryable<BiometrieView> BiometrieViewSet { get; }
        IQueryable<BioregionLookup> BioregionLookupSet { get; }
        IQueryable<BundeslandLookup> BundeslandLookupSet { get; }
        IQueryable<Configuration> ConfigurationSet { get; }
        IQueryable<DatenquelleLookup> DatenquelleLookupSet { get; }
        IQueryable<DBVersion> DBVersionSet { get; }
        IQueryable<DivVarianzLookup> DivVarianzLookupSet { get; }
        IQueryable<Durchgang> DurchgangSet { get; }
        IQueryable<EBefischungDetails> EBefischungDetailsSet { get; }
        IQueryable<EhemMessstelle> EhemMessstelleSet { get; }
        IQueryable<Ereignis> EreignisSet { get; }
        IQueryable<ErhebungsGrundLookup> ErhebungsGrundLookupSet { get; }
        IQueryable<ErhebungsTypLookup> ErhebungsTypLookupSet { get; }
        IQueryable<ErlaubnisKategorieLookup> ErlaubnisKategorieLookupSet { get; }
        IQueryable<ErscheinungsBildLookup> ErscheinungsBildLookupSet { get; }
        IQueryable<Ertrag> ErtragSet { get; }
        IQueryable<EZGKlasseLookup> EZGKlasseLookupSet { get; }
        IQueryable<FDAFDBAuftraggeberLookup> FDAFDBAuftraggeberLookupSet { get; }
        IQueryable<FIAView> FIAViewSet { get; }
        /// <summary>
        /// A query such as FischSet.Where(...).Count() is built as an expression tree through
        /// System.Linq.Queryable, and the implementation's provider evaluates it. Filtering after a
        /// ToList call would instead work in memory over everything already fetched.
        /// </summary>
        IQueryable<Fisch> FischSet { get; }
        IQueryable<FischArt> FischArtSet { get; }
        IQueryable<FischArtEFI> FischArtEFISet { get; }
        IQueryable<FischBioregionLookup> FischBioregionLookupSet { get; }
        IQueryable<FischDetails> FischDetailsSet { get; }
        IQueryable<FischeProDurchgangView> FischeProDurchgangViewSet { get; }
        IQueryable<Fischereierlaubnis> FischereierlaubnisSet { get; }
        IQueryable<Fischereirevier> FischereirevierSet { get; }
        IQueryable<Fischpraedator> FischpraedatorSet { get; }
        IQueryable<FischRegionHuetLookup> FischRegionHuetLookupSet { get; }
        IQueryable<FischRegionLookup> FischRegionLookupSet { get; }
        IQueryable<FischView> FischViewSet { get; }
        IQueryable<FliessGewaesser> FliessGewaesserSet { get; }
        /// <summary>
        /// FliessGewaesser and FliessGewaesserRouten sit side by side because a name sorts directly
        /// before any longer name it starts with. The same holds for Habitat and HabitattypLookup,
        /// Log and LogTable, and Risiko and RisikoLookup.
        /// </summary>
        IQueryable<FliessGewaesserRouten> FliessGewaesserRoutenSet { get; }
        IQueryable<FlussOrdnungsZahlLookup> FlussOrdnungsZahlLookupSet { get; }
        IQueryable<FWArtLookup> FWArtLookupSet { get; }
        IQueryable<FWFunktionLookup> FWFunktionLookupSet { get; }
        IQueryable<GenetEinstufungLookup> GenetEinstufungLookupSet { get; }
        IQueryable<GeolTypologieLookup> GeolTypologieLookupSet { get; }
        IQueryable<GeschiebefuehrungLookup> GeschiebefuehrungLookupSet { get; }
        IQueryable<GeschlechtLookup> GeschlechtLookupSet { get; }
        IQueryable<GewCharakterLookup> GewCharakterLookupSet { get; }
        IQueryable<Gildenanteil> GildenanteilSet { get; }
        /// <summary>
        /// All-capital prefixes such as GZUEV, FDAFDB and EZG sort by their letters like any other
        /// name, so GZUEVErgebnisView follows Gildenanteil.
        /// </summary>
        IQueryable<GZUEVErgebnisView> GZUEVErgebnisViewSet { get; }
        IQueryable<Habitat> HabitatSet { get; }
        IQueryable<HabitattypLookup> HabitattypLookupSet { get; }
        IQueryable<HaeufigkeitLookup> HaeufigkeitLookupSet { get; }
        IQueryable<HistGefaehrdungLookup> HistGefaehrdungLookupSet { get; }
        IQueryable<Hydrografie> HydrografieSet { get; }
        IQueryable<HydrografieDaten> HydrografieDatenSet { get; }
        IQueryable<KandidatLookup> KandidatLookupSet { get; }
        IQueryable<KathodePositionLookup> KathodePositionLookupSet { get; }
        IQueryable<KlaeranlageLookup> KlaeranlageLookupSet { get; }
        IQueryable<KoederLookup> KoederLookupSet { get; }
        IQueryable<Kontakt> KontaktSet { get; }
        IQueryable<KoppeHistorischLookup> KoppeHistorischLookupSet { get; }
        IQueryable<KruemmungserosionLookup> KruemmungserosionLookupSet { get; }
        IQueryable<LaengenfrequenzView> LaengenfrequenzViewSet { get; }
        IQueryable<LaichgildeFIALookup> LaichgildeFIALookupSet { get; }
        IQueryable<LaichgildeLookup> LaichgildeLookupSet { get; }
        IQueryable<LeitbildArt> LeitbildArtSet { get; }
        IQueryable<LeitbildKatalog> LeitbildKatalogSet { get; }
        IQueryable<LeitbildStatusLookup> LeitbildStatusLookupSet { get; }
        IQueryable<LGBerechnungView> LGBerechnungViewSet { get; }
        IQueryable<LinienfuehrungLookup> LinienfuehrungLookupSet { get; }
        IQueryable<Log> LogSet { get; }
        IQueryable<LogTable> LogTableSet { get; }
        IQueryable<MengeVorhandenLookup> MengeVorhandenLookupSet { get; }
        IQueryable<MessStelleLookup> MessStelleLookupSet { get; }
        IQueryable<MethodeLookup> MethodeLookupSet { get; }
        IQueryable<MorphologieRestwLookup> MorphologieRestwLookupSet { get; }
        IQueryable<NahrungsgildeLookup> NahrungsgildeLookupSet { get; }
        IQueryable<NetzBefischungDetails> NetzBefischungDetailsSet { get; }
        IQueryable<NetzTypLookup> NetzTypLookupSet { get; }
        IQueryable<Oekomporphologie> OekomporphologieSet { get; }
        IQueryable<OekoRegionLookup> OekoRegionLookupSet { get; }
        IQueryable<PegelFlusspositionLookup> PegelFlusspositionLookupSet { get; }
        IQueryable<PegelTypLookup> PegelTypLookupSet { get; }
        IQueryable<PopulationsaufbauView> PopulationsaufbauViewSet { get; }
        IQueryable<Profil> ProfilSet { get; }
        IQueryable<ReifegradLookup> ReifegradLookupSet { get; }
        IQueryable<Report> ReportSet { get; }
        IQueryable<ReportDiagram> ReportDiagramSet { get; }
        IQueryable<ReuseAusrichtungLookup> ReuseAusrichtungLookupSet { get; }
        IQueryable<ReusenTypLookup> ReusenTypLookupSet { get; }
        IQueryable<RichtungLookup> RichtungLookupSet { get; }
        IQueryable<Risiko> RisikoSet { get; }
        IQueryable<RisikoLookup> RisikoLookupSet { get; }
        IQueryable<SeiteLookup> SeiteLookupSet { get; }
        IQueryable<SohlenverbauLookup> SohlenverbauLookupSet { get; }
        IQueryable<StaatLookup> StaatLookupSet { get; }
        IQueryable<StatusFDAFDB> StatusFDAFDBSet { get; }
        IQueryable<StatusLookup> StatusLookupSet { get; }
        IQueryable<StelleArtLookup> StelleArtLookupSet { get; }
        IQueryable<StreckeDetail> StreckeDetailSet { get; }
        IQueryable<StreckeInfo> StreckeInfoSet { get; }
        IQueryable<StreckeLeitbildView> StreckeLeitbildViewSet { get; }
        IQueryable<StreckeListView> StreckeListViewSet { get; }
        IQueryable<StreckenGISLinesView> StreckenGISLinesViewSet { get; }
        IQueryable<StreckenGISPointsView> StreckenGISPointsViewSet { get; }
        IQueryable<StreckenGISView> StreckenGISViewSet { get; }
        /// <summary>
        /// StreckenGISView comes before StreckePosition because, comparing StreckenG with StreckeP,
        /// n sorts before p. This keeps the three StreckenGIS sets grouped between StreckeListView
        /// and StreckePosition.
        /// </summary>
        IQueryable<StreckePosition> StreckePositionSet { get; }
        IQueryable<StreckeSee> StreckeSeeSet { get; }
        IQueryable<StroemungsGeschwLookup> StroemungsGeschwLookupSet { get; }
        IQueryable<StroemungsgildeLookup> StroemungsgildeLookupSet { get; }
        IQueryable<StromartLookup> StromartLookupSet { get; }
        IQueryable<StrukturgueteLookup> StrukturgueteLookupSet { get; }
        IQueryable<TiefenMessung> TiefenMessungSet { get; }
        IQueryable<ToleranzLookup> ToleranzLookupSet { get; }
        IQueryable<TruebungLookup> TruebungLookupSet { get; }
        IQueryable<UferBestockungLookup> UferBestockungLookupSet { get; }
        /// <summary>
        /// UferseiteLookupLookup keeps its doubled suffix in the property name as well, so the
        /// name-plus-Set rule holds here exactly as written.
        /// </summary>
        IQueryable<UferseiteLookupLookup> UferseiteLookupLookupSet { get; }
        IQueryable<UferVerbLateralLookup> UferVerbLateralLookupSet { get; }
        IQueryable<UnplausibelUrsacheLookup> UnplausibelUrsacheLookupSet { get; }
        IQueryable<Wanderhindernis> WanderhindernisSet { get; }
        IQueryable<WanderhindernisTypLookup> WanderhindernisTypLookupSet { get; }
        IQueryable<WasserFuehrungLookup> WasserFuehrungLookupSet { get; }
        IQueryable<WasserGueteLookup> WasserGueteLookupSet { get; }
        IQueryable<WassertiefeLookup> WassertiefeLookupSet { get; }
        IQueryable<WissFamilieLookup> WissFamilieLookupSet { get; }
        /// <summary>
        /// Zitat sorts last, so a set whose type name sorts after it would go below this line.
        /// </summary>
        IQueryable<Zitat> ZitatSet { get; }
    }
}

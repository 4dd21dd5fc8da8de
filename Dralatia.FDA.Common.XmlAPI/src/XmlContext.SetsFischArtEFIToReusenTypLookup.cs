/*
 * Exposes one IQueryable set for each object-model type by asking the shared m_dataProvider for
 * all data of that type through GetData<T> and passing the result to Queryable.AsQueryable. Every
 * property uses the same expression-bodied getter, so the provider is called again on each read
 * and this class caches nothing. If the returned sequence already implements IQueryable<T>,
 * AsQueryable returns it unchanged. Otherwise it wraps the sequence, and LINQ operators composed
 * on the set then run in memory as LINQ to Objects. The System.Linq import is what supplies
 * AsQueryable here.
 */
using System.Linq;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.XmlAPI
{
    public partial class XmlContext : IContext
    {
        /// <summary>
        /// Reading a property twice calls GetData twice. For example, FischArtEFISet.Count()
        /// followed by FischArtEFISet.Where(...).ToList() fetches the data two times. Store the set
        /// in a local when one read should serve several queries.
        /// </summary>
        public IQueryable<FischArtEFI> FischArtEFISet => m_dataProvider.GetData<FischArtEFI>().AsQueryable();
        public IQueryable<FischBioregionLookup> FischBioregionLookupSet => m_dataProvider.GetData<FischBioregionLookup>().AsQueryable();
        /// <summary>
        /// When the sequence is wrapped, filtering runs over the whole result on enumeration. If
        /// GetData returns three FischDetails items, a Where clause tests all three in memory
        /// before yielding matches.
        /// </summary>
        public IQueryable<FischDetails> FischDetailsSet => m_dataProvider.GetData<FischDetails>().AsQueryable();
        /// <summary>
        /// Types named as views are fetched through the same generic call as every other type.
        /// Nothing in this class treats them differently, so any difference lies in what GetData
        /// returns for that type.
        /// </summary>
        public IQueryable<FischeProDurchgangView> FischeProDurchgangViewSet => m_dataProvider.GetData<FischeProDurchgangView>().AsQueryable();
        public IQueryable<Fischereierlaubnis> FischereierlaubnisSet => m_dataProvider.GetData<Fischereierlaubnis>().AsQueryable();
        public IQueryable<Fischereirevier> FischereirevierSet => m_dataProvider.GetData<Fischereirevier>().AsQueryable();
        public IQueryable<Fischpraedator> FischpraedatorSet => m_dataProvider.GetData<Fischpraedator>().AsQueryable();
        public IQueryable<FischRegionHuetLookup> FischRegionHuetLookupSet => m_dataProvider.GetData<FischRegionHuetLookup>().AsQueryable();
        public IQueryable<FischRegionLookup> FischRegionLookupSet => m_dataProvider.GetData<FischRegionLookup>().AsQueryable();
        public IQueryable<FischView> FischViewSet => m_dataProvider.GetData<FischView>().AsQueryable();
        /// <summary>
        /// The type argument alone selects which data comes back. Two properties differ only in T,
        /// as FliessGewaesser here and FliessGewaesserRouten on the next line.
        /// </summary>
        public IQueryable<FliessGewaesser> FliessGewaesserSet => m_dataProvider.GetData<FliessGewaesser>().AsQueryable();
        public IQueryable<FliessGewaesserRouten> FliessGewaesserRoutenSet => m_dataProvider.GetData<FliessGewaesserRouten>().AsQueryable();
        public IQueryable<FlussOrdnungsZahlLookup> FlussOrdnungsZahlLookupSet => m_dataProvider.GetData<FlussOrdnungsZahlLookup>().AsQueryable();
        public IQueryable<FWArtLookup> FWArtLookupSet => m_dataProvider.GetData<FWArtLookup>().AsQueryable();
        public IQueryable<FWFunktionLookup> FWFunktionLookupSet => m_dataProvider.GetData<FWFunktionLookup>().AsQueryable();
        public IQueryable<GenetEinstufungLookup> GenetEinstufungLookupSet => m_dataProvider.GetData<GenetEinstufungLookup>().AsQueryable();
        public IQueryable<GeolTypologieLookup> GeolTypologieLookupSet => m_dataProvider.GetData<GeolTypologieLookup>().AsQueryable();
        public IQueryable<GeschiebefuehrungLookup> GeschiebefuehrungLookupSet => m_dataProvider.GetData<GeschiebefuehrungLookup>().AsQueryable();
        public IQueryable<GeschlechtLookup> GeschlechtLookupSet => m_dataProvider.GetData<GeschlechtLookup>().AsQueryable();
        public IQueryable<GewCharakterLookup> GewCharakterLookupSet => m_dataProvider.GetData<GewCharakterLookup>().AsQueryable();
        public IQueryable<Gildenanteil> GildenanteilSet => m_dataProvider.GetData<Gildenanteil>().AsQueryable();
        public IQueryable<GZUEVErgebnisView> GZUEVErgebnisViewSet => m_dataProvider.GetData<GZUEVErgebnisView>().AsQueryable();
        public IQueryable<Habitat> HabitatSet => m_dataProvider.GetData<Habitat>().AsQueryable();
        public IQueryable<HabitattypLookup> HabitattypLookupSet => m_dataProvider.GetData<HabitattypLookup>().AsQueryable();
        public IQueryable<HaeufigkeitLookup> HaeufigkeitLookupSet => m_dataProvider.GetData<HaeufigkeitLookup>().AsQueryable();
        public IQueryable<HistGefaehrdungLookup> HistGefaehrdungLookupSet => m_dataProvider.GetData<HistGefaehrdungLookup>().AsQueryable();
        /// <summary>
        /// Hydrografie and HydrografieDaten are distinct type arguments, so they produce separate
        /// sets even though their names overlap.
        /// </summary>
        public IQueryable<Hydrografie> HydrografieSet => m_dataProvider.GetData<Hydrografie>().AsQueryable();
        public IQueryable<HydrografieDaten> HydrografieDatenSet => m_dataProvider.GetData<HydrografieDaten>().AsQueryable();
        public IQueryable<KandidatLookup> KandidatLookupSet => m_dataProvider.GetData<KandidatLookup>().AsQueryable();
        public IQueryable<KathodePositionLookup> KathodePositionLookupSet => m_dataProvider.GetData<KathodePositionLookup>().AsQueryable();
        public IQueryable<KlaeranlageLookup> KlaeranlageLookupSet => m_dataProvider.GetData<KlaeranlageLookup>().AsQueryable();
        public IQueryable<KoederLookup> KoederLookupSet => m_dataProvider.GetData<KoederLookup>().AsQueryable();
        public IQueryable<Kontakt> KontaktSet => m_dataProvider.GetData<Kontakt>().AsQueryable();
        public IQueryable<KoppeHistorischLookup> KoppeHistorischLookupSet => m_dataProvider.GetData<KoppeHistorischLookup>().AsQueryable();
        public IQueryable<KruemmungserosionLookup> KruemmungserosionLookupSet => m_dataProvider.GetData<KruemmungserosionLookup>().AsQueryable();
        public IQueryable<LaengenfrequenzView> LaengenfrequenzViewSet => m_dataProvider.GetData<LaengenfrequenzView>().AsQueryable();
        public IQueryable<LaichgildeFIALookup> LaichgildeFIALookupSet => m_dataProvider.GetData<LaichgildeFIALookup>().AsQueryable();
        public IQueryable<LaichgildeLookup> LaichgildeLookupSet => m_dataProvider.GetData<LaichgildeLookup>().AsQueryable();
        /// <summary>
        /// Any relation between entries of this set and LeitbildKatalogSet is not resolved here.
        /// Each property returns its own type's data with no join or filter applied.
        /// </summary>
        public IQueryable<LeitbildArt> LeitbildArtSet => m_dataProvider.GetData<LeitbildArt>().AsQueryable();
        public IQueryable<LeitbildKatalog> LeitbildKatalogSet => m_dataProvider.GetData<LeitbildKatalog>().AsQueryable();
        public IQueryable<LeitbildStatusLookup> LeitbildStatusLookupSet => m_dataProvider.GetData<LeitbildStatusLookup>().AsQueryable();
        public IQueryable<LGBerechnungView> LGBerechnungViewSet => m_dataProvider.GetData<LGBerechnungView>().AsQueryable();
        public IQueryable<LinienfuehrungLookup> LinienfuehrungLookupSet => m_dataProvider.GetData<LinienfuehrungLookup>().AsQueryable();
        /// <summary>
        /// Log and LogTable are separate type arguments to GetData, so their sets are independent
        /// and a query on one does not read the other.
        /// </summary>
        public IQueryable<Log> LogSet => m_dataProvider.GetData<Log>().AsQueryable();
        public IQueryable<LogTable> LogTableSet => m_dataProvider.GetData<LogTable>().AsQueryable();
        public IQueryable<MengeVorhandenLookup> MengeVorhandenLookupSet => m_dataProvider.GetData<MengeVorhandenLookup>().AsQueryable();
        public IQueryable<MessStelleLookup> MessStelleLookupSet => m_dataProvider.GetData<MessStelleLookup>().AsQueryable();
        public IQueryable<MethodeLookup> MethodeLookupSet => m_dataProvider.GetData<MethodeLookup>().AsQueryable();
        public IQueryable<MorphologieRestwLookup> MorphologieRestwLookupSet => m_dataProvider.GetData<MorphologieRestwLookup>().AsQueryable();
        public IQueryable<NahrungsgildeLookup> NahrungsgildeLookupSet => m_dataProvider.GetData<NahrungsgildeLookup>().AsQueryable();
        /// <summary>
        /// A query built on this set stays deferred until enumerated, so GetData runs on the
        /// property read but any Where or Select composed on it runs only at ToList, foreach or a
        /// similar call.
        /// </summary>
        public IQueryable<NetzBefischungDetails> NetzBefischungDetailsSet => m_dataProvider.GetData<NetzBefischungDetails>().AsQueryable();
        public IQueryable<NetzTypLookup> NetzTypLookupSet => m_dataProvider.GetData<NetzTypLookup>().AsQueryable();
        public IQueryable<Oekomporphologie> OekomporphologieSet => m_dataProvider.GetData<Oekomporphologie>().AsQueryable();
        public IQueryable<OekoRegionLookup> OekoRegionLookupSet => m_dataProvider.GetData<OekoRegionLookup>().AsQueryable();
        public IQueryable<PegelFlusspositionLookup> PegelFlusspositionLookupSet => m_dataProvider.GetData<PegelFlusspositionLookup>().AsQueryable();
        public IQueryable<PegelTypLookup> PegelTypLookupSet => m_dataProvider.GetData<PegelTypLookup>().AsQueryable();
        public IQueryable<PopulationsaufbauView> PopulationsaufbauViewSet => m_dataProvider.GetData<PopulationsaufbauView>().AsQueryable();
        /// <summary>
        /// No ordering is imposed here. The order of items in ProfilSet is whatever order GetData
        /// yields, so callers needing a stable order must add OrderBy themselves.
        /// </summary>
        public IQueryable<Profil> ProfilSet => m_dataProvider.GetData<Profil>().AsQueryable();
        public IQueryable<ReifegradLookup> ReifegradLookupSet => m_dataProvider.GetData<ReifegradLookup>().AsQueryable();
        public IQueryable<Report> ReportSet => m_dataProvider.GetData<Report>().AsQueryable();
        public IQueryable<ReportDiagram> ReportDiagramSet => m_dataProvider.GetData<ReportDiagram>().AsQueryable();
        public IQueryable<ReuseAusrichtungLookup> ReuseAusrichtungLookupSet => m_dataProvider.GetData<ReuseAusrichtungLookup>().AsQueryable();
        /// <summary>
        /// A new set follows the same one-line pattern: name the property after the type plus Set
        /// and pass that type to GetData. The getter needs no other setup because the provider is
        /// its only dependency.
        /// </summary>
        public IQueryable<ReusenTypLookup> ReusenTypLookupSet => m_dataProvider.GetData<ReusenTypLookup>().AsQueryable();
    }
}

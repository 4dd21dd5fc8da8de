/*
 * Exposes each record type of the object model as an IQueryable property by asking one XML data
 * provider for that type's data and wrapping the result with AsQueryable. All properties share the
 * single provider field, and none keeps state of its own, so every property read makes a fresh
 * generic GetData call for its type. No call order is required among the properties. Callers
 * compose LINQ operators on whichever sets they need, and the class fulfils IContext through these
 * properties.
 */
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.XmlAPI;

public partial class XmlContext : IContext
{
    /// <summary>
    /// This field is the only state in the class. Being readonly, it is set once at construction
    /// and then shared by every set property, so all sets reflect whatever this one provider holds.
    /// The type argument passed to GetData alone decides which records come back.
    /// </summary>
    private readonly XmlDataProvider m_dataProvider;

    /// <summary>
    /// Each property is expression-bodied, so its body runs on every read rather than once. Reading
    /// AbflussregimeLookupSet twice calls GetData&lt;AbflussregimeLookup&gt;() twice, and whether
    /// both calls yield the same objects is up to the provider. AsQueryable returns the sequence
    /// itself if it already implements IQueryable&lt;T&gt;; otherwise it wraps it so query
    /// expressions are compiled and run in memory by LINQ to Objects.
    /// </summary>
    public IQueryable<AbflussregimeLookup> AbflussregimeLookupSet => m_dataProvider.GetData<AbflussregimeLookup>().AsQueryable();
    public IQueryable<AbwasserArtLookup> AbwasserArtLookupSet => m_dataProvider.GetData<AbwasserArtLookup>().AsQueryable();
    public IQueryable<Abwassereintrag> AbwassereintragSet => m_dataProvider.GetData<Abwassereintrag>().AsQueryable();
    public IQueryable<AktBelastungscharakterLookup> AktBelastungscharakterLookupSet => m_dataProvider.GetData<AktBelastungscharakterLookup>().AsQueryable();
    public IQueryable<AktGefaehrdungLookup> AktGefaehrdungLookupSet => m_dataProvider.GetData<AktGefaehrdungLookup>().AsQueryable();
    public IQueryable<AktStreckencharakterLookup> AktStreckencharakterLookupSet => m_dataProvider.GetData<AktStreckencharakterLookup>().AsQueryable();
    public IQueryable<AndereArt> AndereArtSet => m_dataProvider.GetData<AndereArt>().AsQueryable();
    public IQueryable<AndereMethodenDetails> AndereMethodenDetailsSet => m_dataProvider.GetData<AndereMethodenDetails>().AsQueryable();
    /// <summary>
    /// Types named as views are fetched through the same generic call as plain record types, and
    /// this class draws no distinction between them. Any joining or aggregation they reflect must
    /// therefore already be present in the provider's data.
    /// </summary>
    public IQueryable<ArtenuebersichtView> ArtenuebersichtViewSet => m_dataProvider.GetData<ArtenuebersichtView>().AsQueryable();
    public IQueryable<ArtRangKurveView> ArtRangKurveViewSet => m_dataProvider.GetData<ArtRangKurveView>().AsQueryable();
    public IQueryable<AufnahmeAnhang> AufnahmeAnhangSet => m_dataProvider.GetData<AufnahmeAnhang>().AsQueryable();
    public IQueryable<AufnahmeBildOrder> AufnahmeBildOrderSet => m_dataProvider.GetData<AufnahmeBildOrder>().AsQueryable();
    public IQueryable<AufnahmeChemie> AufnahmeChemieSet => m_dataProvider.GetData<AufnahmeChemie>().AsQueryable();
    public IQueryable<AufnahmeDetails> AufnahmeDetailsSet => m_dataProvider.GetData<AufnahmeDetails>().AsQueryable();
    public IQueryable<AufnahmeFDAFDBStatusAktuellView> AufnahmeFDAFDBStatusAktuellViewSet => m_dataProvider.GetData<AufnahmeFDAFDBStatusAktuellView>().AsQueryable();
    public IQueryable<AufnahmeFDAFDBStatusMaxDatumView> AufnahmeFDAFDBStatusMaxDatumViewSet => m_dataProvider.GetData<AufnahmeFDAFDBStatusMaxDatumView>().AsQueryable();
    public IQueryable<AufnahmeImportdatumView> AufnahmeImportdatumViewSet => m_dataProvider.GetData<AufnahmeImportdatumView>().AsQueryable();
    public IQueryable<AufnahmeInfo> AufnahmeInfoSet => m_dataProvider.GetData<AufnahmeInfo>().AsQueryable();
    public IQueryable<AufnahmeLetzteBewertungView> AufnahmeLetzteBewertungViewSet => m_dataProvider.GetData<AufnahmeLetzteBewertungView>().AsQueryable();
    public IQueryable<AufnahmenGISView> AufnahmenGISViewSet => m_dataProvider.GetData<AufnahmenGISView>().AsQueryable();
    public IQueryable<AufnahmeOverviewView> AufnahmeOverviewViewSet => m_dataProvider.GetData<AufnahmeOverviewView>().AsQueryable();
    public IQueryable<AufnahmePersonen> AufnahmePersonenSet => m_dataProvider.GetData<AufnahmePersonen>().AsQueryable();
    public IQueryable<AufnahmeZuletztImportiertView> AufnahmeZuletztImportiertViewSet => m_dataProvider.GetData<AufnahmeZuletztImportiertView>().AsQueryable();
    public IQueryable<BefischbarkeitLookup> BefischbarkeitLookupSet => m_dataProvider.GetData<BefischbarkeitLookup>().AsQueryable();
    /// <summary>
    /// A query combining sets makes one GetData call per property read. For example, BefischungSet
    /// joined with DurchgangSet makes two calls, one for Befischung and one for Durchgang, and then
    /// matches rows in memory.
    /// </summary>
    public IQueryable<Befischung> BefischungSet => m_dataProvider.GetData<Befischung>().AsQueryable();
    public IQueryable<Beifang> BeifangSet => m_dataProvider.GetData<Beifang>().AsQueryable();
    public IQueryable<BeprobungsartLookup> BeprobungsartLookupSet => m_dataProvider.GetData<BeprobungsartLookup>().AsQueryable();
    public IQueryable<BeprobungsaufwandView> BeprobungsaufwandViewSet => m_dataProvider.GetData<BeprobungsaufwandView>().AsQueryable();
    public IQueryable<BerAufnahme> BerAufnahmeSet => m_dataProvider.GetData<BerAufnahme>().AsQueryable();
    public IQueryable<BerBefischung> BerBefischungSet => m_dataProvider.GetData<BerBefischung>().AsQueryable();
    public IQueryable<BerBefischungExView> BerBefischungExViewSet => m_dataProvider.GetData<BerBefischungExView>().AsQueryable();
    public IQueryable<BerechnungsTypLookup> BerechnungsTypLookupSet => m_dataProvider.GetData<BerechnungsTypLookup>().AsQueryable();
    public IQueryable<BerHabitattyp> BerHabitattypSet => m_dataProvider.GetData<BerHabitattyp>().AsQueryable();
    public IQueryable<Besatzdaten> BesatzdatenSet => m_dataProvider.GetData<Besatzdaten>().AsQueryable();
    public IQueryable<BeschattungLookup> BeschattungLookupSet => m_dataProvider.GetData<BeschattungLookup>().AsQueryable();
    public IQueryable<BestandView> BestandViewSet => m_dataProvider.GetData<BestandView>().AsQueryable();
    public IQueryable<BewAltersstruktur> BewAltersstrukturSet => m_dataProvider.GetData<BewAltersstruktur>().AsQueryable();
    public IQueryable<BewertungEFI> BewertungEFISet => m_dataProvider.GetData<BewertungEFI>().AsQueryable();
    public IQueryable<BewertungFIA> BewertungFIASet => m_dataProvider.GetData<BewertungFIA>().AsQueryable();
    public IQueryable<Bild> BildSet => m_dataProvider.GetData<Bild>().AsQueryable();
    public IQueryable<BildKategorieLookup> BildKategorieLookupSet => m_dataProvider.GetData<BildKategorieLookup>().AsQueryable();
    public IQueryable<BiometrieView> BiometrieViewSet => m_dataProvider.GetData<BiometrieView>().AsQueryable();
    public IQueryable<BioregionLookup> BioregionLookupSet => m_dataProvider.GetData<BioregionLookup>().AsQueryable();
    public IQueryable<BundeslandLookup> BundeslandLookupSet => m_dataProvider.GetData<BundeslandLookup>().AsQueryable();
    /// <summary>
    /// Configuration and DBVersion are exposed as sequences like every other set. A caller
    /// expecting a single row must pick it with First or Single, which throw when the sequence is
    /// empty, and Single also throws when it holds more than one element.
    /// </summary>
    public IQueryable<Configuration> ConfigurationSet => m_dataProvider.GetData<Configuration>().AsQueryable();
    public IQueryable<DatenquelleLookup> DatenquelleLookupSet => m_dataProvider.GetData<DatenquelleLookup>().AsQueryable();
    public IQueryable<DBVersion> DBVersionSet => m_dataProvider.GetData<DBVersion>().AsQueryable();
    public IQueryable<DivVarianzLookup> DivVarianzLookupSet => m_dataProvider.GetData<DivVarianzLookup>().AsQueryable();
    public IQueryable<Durchgang> DurchgangSet => m_dataProvider.GetData<Durchgang>().AsQueryable();
    public IQueryable<EBefischungDetails> EBefischungDetailsSet => m_dataProvider.GetData<EBefischungDetails>().AsQueryable();
    public IQueryable<EhemMessstelle> EhemMessstelleSet => m_dataProvider.GetData<EhemMessstelle>().AsQueryable();
    public IQueryable<Ereignis> EreignisSet => m_dataProvider.GetData<Ereignis>().AsQueryable();
    public IQueryable<ErhebungsGrundLookup> ErhebungsGrundLookupSet => m_dataProvider.GetData<ErhebungsGrundLookup>().AsQueryable();
    public IQueryable<ErhebungsTypLookup> ErhebungsTypLookupSet => m_dataProvider.GetData<ErhebungsTypLookup>().AsQueryable();
    public IQueryable<ErlaubnisKategorieLookup> ErlaubnisKategorieLookupSet => m_dataProvider.GetData<ErlaubnisKategorieLookup>().AsQueryable();
    public IQueryable<ErscheinungsBildLookup> ErscheinungsBildLookupSet => m_dataProvider.GetData<ErscheinungsBildLookup>().AsQueryable();
    public IQueryable<Ertrag> ErtragSet => m_dataProvider.GetData<Ertrag>().AsQueryable();
    public IQueryable<EZGKlasseLookup> EZGKlasseLookupSet => m_dataProvider.GetData<EZGKlasseLookup>().AsQueryable();
    public IQueryable<FDAFDBAuftraggeberLookup> FDAFDBAuftraggeberLookupSet => m_dataProvider.GetData<FDAFDBAuftraggeberLookup>().AsQueryable();
    public IQueryable<FIAView> FIAViewSet => m_dataProvider.GetData<FIAView>().AsQueryable();
    public IQueryable<Fisch> FischSet => m_dataProvider.GetData<Fisch>().AsQueryable();
    /// <summary>
    /// Every set ends the same way. A new record type is exposed by one more line of this shape
    /// with its own type argument.
    /// </summary>
    public IQueryable<FischArt> FischArtSet => m_dataProvider.GetData<FischArt>().AsQueryable();
}

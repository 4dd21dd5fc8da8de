namespace Dralatia.FDA.Common.Localization {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources_de {
        
        internal static string ReportGenerator_Abflussregime {
            get {
                return ResourceManager.GetString("ReportGenerator_Abflussregime", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Abschnittslaengem {
            get {
                return ResourceManager.GetString("ReportGenerator_Abschnittslaengem", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Abu {
            get {
                return ResourceManager.GetString("ReportGenerator_Abu", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_AbuIndha {
            get {
                return ResourceManager.GetString("ReportGenerator_AbuIndha", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_AbundanzIndha {
            get {
                return ResourceManager.GetString("ReportGenerator_AbundanzIndha", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_AbundanzundBiomasse {
            get {
                return ResourceManager.GetString("ReportGenerator_AbundanzundBiomasse", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_AdaptLeitbild {
            get {
                return ResourceManager.GetString("ReportGenerator_AdaptLeitbild", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Aequitaet0 {
            get {
                return ResourceManager.GetString("ReportGenerator_Aequitaet0", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Aktuell {
            get {
                return ResourceManager.GetString("ReportGenerator_Aktuell", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_AktuellerBelastungscharakter {
            get {
                return ResourceManager.GetString("ReportGenerator_AktuellerBelastungscharakter", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_AktuellerStreckencharakter {
            get {
                return ResourceManager.GetString("ReportGenerator_AktuellerStreckencharakter", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_aktuellLeitbild {
            get {
                return ResourceManager.GetString("ReportGenerator_aktuellLeitbild", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_allochthon {
            get {
                return ResourceManager.GetString("ReportGenerator_allochthon", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Alters {
            get {
                return ResourceManager.GetString("ReportGenerator_Alters", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_AltersAufbau {
            get {
                return ResourceManager.GetString("ReportGenerator_AltersAufbau", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_AltersaufbauderLeitartenundtypischenBegleitartenGesamtfang {
            get {
                return ResourceManager.GetString("ReportGenerator_AltersaufbauderLeitartenundtypischenBegleitartenGesamtfang", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_AltersAufbauLong {
            get {
                return ResourceManager.GetString("ReportGenerator_AltersAufbauLong", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_AngabenzurAufnahme {
            get {
                return ResourceManager.GetString("ReportGenerator_AngabenzurAufnahme", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_AngabenzurUntersuchungsstelleundProbenahme {
            get {
                return ResourceManager.GetString("ReportGenerator_AngabenzurUntersuchungsstelleundProbenahme", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_AnteilDifferenz {
            get {
                return ResourceManager.GetString("ReportGenerator_AnteilDifferenz", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_AnzahlAnoden {
            get {
                return ResourceManager.GetString("ReportGenerator_AnzahlAnoden", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_AnzahlderDurchgaenge {
            get {
                return ResourceManager.GetString("ReportGenerator_AnzahlderDurchgaenge", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_AnzahlStreifenTeilstrecken {
            get {
                return ResourceManager.GetString("ReportGenerator_AnzahlStreifenTeilstrecken", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Arten {
            get {
                return ResourceManager.GetString("ReportGenerator_Arten", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_ArtenzusammensetzungGildengesamt {
            get {
                return ResourceManager.GetString("ReportGenerator_ArtenzusammensetzungGildengesamt", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_ArtgelistetinAnhangIIderFFHRLArtenfuerdieSchutzgebieteausgewiesenwerdenmuessen {
            get {
                return ResourceManager.GetString("ReportGenerator_ArtgelistetinAnhangIIderFFHRLArtenfuerdieSchutzgebieteausgewiesenwerdenmuessen", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_ArtgelistetinAnhangIVderFFHRLStrengzuschuetzendeTierundPflanzenarten {
            get {
                return ResourceManager.GetString("ReportGenerator_ArtgelistetinAnhangIVderFFHRLStrengzuschuetzendeTierundPflanzenarten", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_ArtgelistetinAnhangVderFFHRLArtenderenEntnahmeundNutzungGegenstandvonVerwaltungsmaßnahmenseinkoennen {
            get {
                return ResourceManager.GetString("ReportGenerator_ArtgelistetinAnhangVderFFHRLArtenderenEntnahmeundNutzungGegenstandvonVerwaltungsmaßnahmenseinkoennen", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Aufbau {
            get {
                return ResourceManager.GetString("ReportGenerator_Aufbau", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_AufnahmeIDFDA {
            get {
                return ResourceManager.GetString("ReportGenerator_AufnahmeIDFDA", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Auftraggeber {
            get {
                return ResourceManager.GetString("ReportGenerator_Auftraggeber", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Auftragnehmer {
            get {
                return ResourceManager.GetString("ReportGenerator_Auftragnehmer", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_AufwandUE {
            get {
                return ResourceManager.GetString("ReportGenerator_AufwandUE", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_AusgangsspannungV {
            get {
                return ResourceManager.GetString("ReportGenerator_AusgangsspannungV", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_b {
            get {
                return ResourceManager.GetString("ReportGenerator_b", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Befischbarkeit {
            get {
                return ResourceManager.GetString("ReportGenerator_Befischbarkeit", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_BefischteFlaechem {
            get {
                return ResourceManager.GetString("ReportGenerator_BefischteFlaechem", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_BefischteLaengem {
            get {
                return ResourceManager.GetString("ReportGenerator_BefischteLaengem", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Befischungskategorie {
            get {
                return ResourceManager.GetString("ReportGenerator_Befischungskategorie", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Bestandsdaten {
            get {
                return ResourceManager.GetString("ReportGenerator_Bestandsdaten", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_BEURTEILUNG {
            get {
                return ResourceManager.GetString("ReportGenerator_BEURTEILUNG", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_BewirtschaftungmitBesatzundEntnahme {
            get {
                return ResourceManager.GetString("ReportGenerator_BewirtschaftungmitBesatzundEntnahme", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Bezeichnung {
            get {
                return ResourceManager.GetString("ReportGenerator_Bezeichnung", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Bezirk {
            get {
                return ResourceManager.GetString("ReportGenerator_Bezirk", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_BezugspegelNameNummer {
            get {
                return ResourceManager.GetString("ReportGenerator_BezugspegelNameNummer", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Biom {
            get {
                return ResourceManager.GetString("ReportGenerator_Biom", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Biomassekgha {
            get {
                return ResourceManager.GetString("ReportGenerator_Biomassekgha", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_BiometrieundFangrate {
            get {
                return ResourceManager.GetString("ReportGenerator_BiometrieundFangrate", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Biomkgha {
            get {
                return ResourceManager.GetString("ReportGenerator_Biomkgha", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Bioregion {
            get {
                return ResourceManager.GetString("ReportGenerator_Bioregion", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_BiozoenRegion {
            get {
                return ResourceManager.GetString("ReportGenerator_BiozoenRegion", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Breitem {
            get {
                return ResourceManager.GetString("ReportGenerator_Breitem", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Bundesland {
            get {
                return ResourceManager.GetString("ReportGenerator_Bundesland", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Code {
            get {
                return ResourceManager.GetString("ReportGenerator_Code", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_DatenlagefuereineEinstufungnichtausreichenddatadeficient {
            get {
                return ResourceManager.GetString("ReportGenerator_DatenlagefuereineEinstufungnichtausreichenddatadeficient", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Datum {
            get {
                return ResourceManager.GetString("ReportGenerator_Datum", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_DatumderBewertung {
            get {
                return ResourceManager.GetString("ReportGenerator_DatumderBewertung", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_DD {
            get {
                return ResourceManager.GetString("ReportGenerator_DD", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Detailwasserkoerper {
            get {
                return ResourceManager.GetString("ReportGenerator_Detailwasserkoerper", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_DeutscherName {
            get {
                return ResourceManager.GetString("ReportGenerator_DeutscherName", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_DG {
            get {
                return ResourceManager.GetString("ReportGenerator_DG", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Differenz {
            get {
                return ResourceManager.GetString("ReportGenerator_Differenz", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_DiskussionfischoekologischeBewertungPlausibilitaetDefiziteundMaßnahmenAN {
            get {
                return ResourceManager.GetString("ReportGenerator_DiskussionfischoekologischeBewertungPlausibilitaetDefiziteundMaßnahmenAN", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_DistanzzumSeeohkm {
            get {
                return ResourceManager.GetString("ReportGenerator_DistanzzumSeeohkm", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_DistanzzumSeeuhkm {
            get {
                return ResourceManager.GetString("ReportGenerator_DistanzzumSeeuhkm", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_DistanzzurQuellekm {
            get {
                return ResourceManager.GetString("ReportGenerator_DistanzzurQuellekm", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_EBefNacht {
            get {
                return ResourceManager.GetString("ReportGenerator_EBefNacht", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_EGeraeteLeistunginkW {
            get {
                return ResourceManager.GetString("ReportGenerator_EGeraeteLeistunginkW", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_EinflussderGeschiebefuehrung {
            get {
                return ResourceManager.GetString("ReportGenerator_EinflussderGeschiebefuehrung", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_EingesetzteMethodenundAufwand {
            get {
                return ResourceManager.GetString("ReportGenerator_EingesetzteMethodenundAufwand", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_ElektrobefischungDeLuryTag {
            get {
                return ResourceManager.GetString("ReportGenerator_ElektrobefischungDeLuryTag", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_ElektrobefischungMoranZippinTag {
            get {
                return ResourceManager.GetString("ReportGenerator_ElektrobefischungMoranZippinTag", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_EmpfehlungvonMaßnahmenmitPrioritaetenreihungfallsmoeglich {
            get {
                return ResourceManager.GetString("ReportGenerator_EmpfehlungvonMaßnahmenmitPrioritaetenreihungfallsmoeglich", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_ErgaenzendeMethoden {
            get {
                return ResourceManager.GetString("ReportGenerator_ErgaenzendeMethoden", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_ergaenzendeMethodenAufwandUE {
            get {
                return ResourceManager.GetString("ReportGenerator_ergaenzendeMethodenAufwandUE", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Erhebungsgrund {
            get {
                return ResourceManager.GetString("ReportGenerator_Erhebungsgrund", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_EUDMAR {
            get {
                return ResourceManager.GetString("ReportGenerator_EUDMAR", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_EZGKlasse {
            get {
                return ResourceManager.GetString("ReportGenerator_EZGKlasse", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Familie {
            get {
                return ResourceManager.GetString("ReportGenerator_Familie", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Fang {
            get {
                return ResourceManager.GetString("ReportGenerator_Fang", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Fang_1 {
            get {
                return ResourceManager.GetString("ReportGenerator_Fang_1", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Fangerfolg {
            get {
                return ResourceManager.GetString("ReportGenerator_Fangerfolg", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Fangergebnis {
            get {
                return ResourceManager.GetString("ReportGenerator_Fangergebnis", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_FangergebnisLeitbildundGefaehrdungsstatus {
            get {
                return ResourceManager.GetString("ReportGenerator_FangergebnisLeitbildundGefaehrdungsstatus", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Fangwahrsch {
            get {
                return ResourceManager.GetString("ReportGenerator_Fangwahrsch", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Fangzahl {
            get {
                return ResourceManager.GetString("ReportGenerator_Fangzahl", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Fangzahlgesamt {
            get {
                return ResourceManager.GetString("ReportGenerator_Fangzahlgesamt", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_FangzahlLeitbildarten {
            get {
                return ResourceManager.GetString("ReportGenerator_FangzahlLeitbildarten", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_FDA {
            get {
                return ResourceManager.GetString("ReportGenerator_FDA", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_FDA_ID0 {
            get {
                return ResourceManager.GetString("ReportGenerator_FDA_ID0", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_FFH {
            get {
                return ResourceManager.GetString("ReportGenerator_FFH", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_FFHFaunaFloraHabitatRichtliniederEURICHTLINIE9243EWGDESRATESvom21Mai1992 {
            get {
                return ResourceManager.GetString("ReportGenerator_FFHFaunaFloraHabitatRichtliniederEURICHTLINIE9243EWGDESRATESvom21Mai1992", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_FIA0 {
            get {
                return ResourceManager.GetString("ReportGenerator_FIA0", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_FIA0000 {
            get {
                return ResourceManager.GetString("ReportGenerator_FIA0000", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_FIAEJ0 {
            get {
                return ResourceManager.GetString("ReportGenerator_FIAEJ0", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_FIAEJ0000 {
            get {
                return ResourceManager.GetString("ReportGenerator_FIAEJ0000", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Fischarten {
            get {
                return ResourceManager.GetString("ReportGenerator_Fischarten", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Fischbioregion {
            get {
                return ResourceManager.GetString("ReportGenerator_Fischbioregion", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_FischindexAustriaohneaktivekoKriterien {
            get {
                return ResourceManager.GetString("ReportGenerator_FischindexAustriaohneaktivekoKriterien", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_FischoekologischeBewertungFIAFISCHINDEXAUSTRIA {
            get {
                return ResourceManager.GetString("ReportGenerator_FischoekologischeBewertungFIAFISCHINDEXAUSTRIA", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_FischoekologischeDefizitehauptursaechlicheBelastungenaktuellzurueckliegend {
            get {
                return ResourceManager.GetString("ReportGenerator_FischoekologischeDefizitehauptursaechlicheBelastungenaktuellzurueckliegend", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_FischoekologischesLeitbildHaunschmidetal2006 {
            get {
                return ResourceManager.GetString("ReportGenerator_FischoekologischesLeitbildHaunschmidetal2006", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Fischregionsindex {
            get {
                return ResourceManager.GetString("ReportGenerator_Fischregionsindex", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Flusskmbis {
            get {
                return ResourceManager.GetString("ReportGenerator_Flusskmbis", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_FlusskmMitte {
            get {
                return ResourceManager.GetString("ReportGenerator_FlusskmMitte", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Flusskmvon {
            get {
                return ResourceManager.GetString("ReportGenerator_Flusskmvon", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Flussordnungszahl {
            get {
                return ResourceManager.GetString("ReportGenerator_Flussordnungszahl", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_FooterLeft {
            get {
                return ResourceManager.GetString("ReportGenerator_FooterLeft", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_FooterRight {
            get {
                return ResourceManager.GetString("ReportGenerator_FooterRight", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_FruehereEinstufungen {
            get {
                return ResourceManager.GetString("ReportGenerator_FruehereEinstufungen", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Furt {
            get {
                return ResourceManager.GetString("ReportGenerator_Furt", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_gefaehrdetvulnerable {
            get {
                return ResourceManager.GetString("ReportGenerator_gefaehrdetvulnerable", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Gefaehrdungdrohtnearthreatened {
            get {
                return ResourceManager.GetString("ReportGenerator_Gefaehrdungdrohtnearthreatened", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_GefaehrdungsstatusnachWolframMikschi2006 {
            get {
                return ResourceManager.GetString("ReportGenerator_GefaehrdungsstatusnachWolframMikschi2006", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_GefaehrdungsstatusnachWolframMikschi2006_2 {
            get {
                return ResourceManager.GetString("ReportGenerator_GefaehrdungsstatusnachWolframMikschi2006-2", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Gefaelle {
            get {
                return ResourceManager.GetString("ReportGenerator_Gefaelle", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Gemeinde {
            get {
                return ResourceManager.GetString("ReportGenerator_Gemeinde", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_geogrBreiteWGS84N {
            get {
                return ResourceManager.GetString("ReportGenerator_geogrBreiteWGS84N", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_geogrLaengeWGS84O {
            get {
                return ResourceManager.GetString("ReportGenerator_geogrLaengeWGS84O", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Geologie {
            get {
                return ResourceManager.GetString("ReportGenerator_Geologie", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_geringesRisikolowerrisk {
            get {
                return ResourceManager.GetString("ReportGenerator_geringesRisikolowerrisk", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_gesamt {
            get {
                return ResourceManager.GetString("ReportGenerator_gesamt", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Gewaessername {
            get {
                return ResourceManager.GetString("ReportGenerator_Gewaessername", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Gewg {
            get {
                return ResourceManager.GetString("ReportGenerator_Gewg", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_GewgMwges {
            get {
                return ResourceManager.GetString("ReportGenerator_GewgMwges", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Gut {
            get {
                return ResourceManager.GetString("ReportGenerator_Gut", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Habitat {
            get {
                return ResourceManager.GetString("ReportGenerator_Habitat", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Habitattypin {
            get {
                return ResourceManager.GetString("ReportGenerator_Habitattypin", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Handlungsbedarf3 {
            get {
                return ResourceManager.GetString("ReportGenerator_Handlungsbedarf3", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Handlungsbedarf4 {
            get {
                return ResourceManager.GetString("ReportGenerator_Handlungsbedarf4", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Handlungsbedarf5 {
            get {
                return ResourceManager.GetString("ReportGenerator_Handlungsbedarf5", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_HeaderFische {
            get {
                return ResourceManager.GetString("ReportGenerator_HeaderFische", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_HiersollnocheinTextmitrechtlichenHinweisenstehen {
            get {
                return ResourceManager.GetString("ReportGenerator_HiersollnocheinTextmitrechtlichenHinweisenstehen", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_HuetZonation {
            get {
                return ResourceManager.GetString("ReportGenerator_HuetZonation", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Hydroakustik {
            get {
                return ResourceManager.GetString("ReportGenerator_Hydroakustik", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_II {
            get {
                return ResourceManager.GetString("ReportGenerator_II", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Indha {
            get {
                return ResourceManager.GetString("ReportGenerator_Indha", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_IUCN {
            get {
                return ResourceManager.GetString("ReportGenerator_IUCN", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_IV {
            get {
                return ResourceManager.GetString("ReportGenerator_IV", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_ja {
            get {
                return ResourceManager.GetString("ReportGenerator_ja", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_keine {
            get {
                return ResourceManager.GetString("ReportGenerator_keine", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_keineAngaben {
            get {
                return ResourceManager.GetString("ReportGenerator_keineAngaben", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_KeinHandlungsbedarf1 {
            get {
                return ResourceManager.GetString("ReportGenerator_KeinHandlungsbedarf1", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_KeinHandlungsbedarf2 {
            get {
                return ResourceManager.GetString("ReportGenerator_KeinHandlungsbedarf2", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_keinKommentar {
            get {
                return ResourceManager.GetString("ReportGenerator_keinKommentar", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_kgha {
            get {
                return ResourceManager.GetString("ReportGenerator_kgha", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Klasse1 {
            get {
                return ResourceManager.GetString("ReportGenerator_Klasse1", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Klasse2 {
            get {
                return ResourceManager.GetString("ReportGenerator_Klasse2", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Klasse3 {
            get {
                return ResourceManager.GetString("ReportGenerator_Klasse3", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Klasse4 {
            get {
                return ResourceManager.GetString("ReportGenerator_Klasse4", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Klasse5 {
            get {
                return ResourceManager.GetString("ReportGenerator_Klasse5", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_koKrit {
            get {
                return ResourceManager.GetString("ReportGenerator_koKrit", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_koKriteriumBiomasse {
            get {
                return ResourceManager.GetString("ReportGenerator_koKriteriumBiomasse", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Kolk {
            get {
                return ResourceManager.GetString("ReportGenerator_Kolk", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_KommentarAltersaufbauderLeitartenundtypischenBegleitarten {
            get {
                return ResourceManager.GetString("ReportGenerator_KommentarAltersaufbauderLeitartenundtypischenBegleitarten", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_KommentarBAWIGF {
            get {
                return ResourceManager.GetString("ReportGenerator_KommentarBAWIGF", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_KommentarBiometrieundFangrate {
            get {
                return ResourceManager.GetString("ReportGenerator_KommentarBiometrieundFangrate", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_KommentarFangergebnis {
            get {
                return ResourceManager.GetString("ReportGenerator_KommentarFangergebnis", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_KommentarFischbestand {
            get {
                return ResourceManager.GetString("ReportGenerator_KommentarFischbestand", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_KommentarLeitbildallochthoneArtenundGefaehrdungsstatus {
            get {
                return ResourceManager.GetString("ReportGenerator_KommentarLeitbildallochthoneArtenundGefaehrdungsstatus", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_KurzbeschreibungderMessstelle {
            get {
                return ResourceManager.GetString("ReportGenerator_KurzbeschreibungderMessstelle", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Laengem {
            get {
                return ResourceManager.GetString("ReportGenerator_Laengem", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_LAMPLA {
            get {
                return ResourceManager.GetString("ReportGenerator_LAMPLA", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_LC {
            get {
                return ResourceManager.GetString("ReportGenerator_LC", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Leitart {
            get {
                return ResourceManager.GetString("ReportGenerator_Leitart", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Leitarten {
            get {
                return ResourceManager.GetString("ReportGenerator_Leitarten", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Leitarten_1 {
            get {
                return ResourceManager.GetString("ReportGenerator_Leitarten_1", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Leitbild {
            get {
                return ResourceManager.GetString("ReportGenerator_Leitbild", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Leitfaehigkeit25CµScmF118 {
            get {
                return ResourceManager.GetString("ReportGenerator_Leitfaehigkeit25CµScmF118", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_LR {
            get {
                return ResourceManager.GetString("ReportGenerator_LR", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Ltcm {
            get {
                return ResourceManager.GetString("ReportGenerator_Ltcm", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Ltcm_1 {
            get {
                return ResourceManager.GetString("ReportGenerator_Ltcm_1", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_LtcmMwges {
            get {
                return ResourceManager.GetString("ReportGenerator_LtcmMwges", resourceCulture);
            }
        }
        
        internal static string ReportGenerator_Maeßig {
            get {
                return ResourceManager.GetString("ReportGenerator_Maeßig", resourceCulture);
            }
        }
    }
}

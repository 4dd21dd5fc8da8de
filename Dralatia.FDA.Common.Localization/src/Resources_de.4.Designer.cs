namespace Dralatia.FDA.Common.Localization {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen dann ResGen
    // erneut aus.
    internal partial class Resources_de {
        
        internal static string StreamValidatorBefischung_HabitatRinneristPflicht {
            get {
                return ResourceManager.GetString("StreamValidatorBefischung_HabitatRinneristPflicht", resourceCulture);
            }
        }
        
        internal static string StreamValidatorBefischung_JedeBefischungmussFischdatenbesitzen {
            get {
                return ResourceManager.GetString("StreamValidatorBefischung_JedeBefischungmussFischdatenbesitzen", resourceCulture);
            }
        }
        
        internal static string StreamValidatorBefischung_JedeBefischungmussmindestenseinenDurchgangbesitzen {
            get {
                return ResourceManager.GetString("StreamValidatorBefischung_JedeBefischungmussmindestenseinenDurchgangbesitzen", resourceCulture);
            }
        }
        
        internal static string StreamValidatorBefischung_NullfangnichtmoeglichwenngleichzeitigFischdatenvorhandensind {
            get {
                return ResourceManager.GetString("StreamValidatorBefischung_NullfangnichtmoeglichwenngleichzeitigFischdatenvorhandensind" +
                        "", resourceCulture);
            }
        }
        
        internal static string StreamValidatorBefischung_StrukturgueteistPflicht {
            get {
                return ResourceManager.GetString("StreamValidatorBefischung_StrukturgueteistPflicht", resourceCulture);
            }
        }
        
        internal static string StreamValidatorBesatzdaten_Anzahlmussangegebenwerden {
            get {
                return ResourceManager.GetString("StreamValidatorBesatzdaten_Anzahlmussangegebenwerden", resourceCulture);
            }
        }
        
        internal static string StreamValidatorBesatzdaten_Datummussangegebenwerden {
            get {
                return ResourceManager.GetString("StreamValidatorBesatzdaten_Datummussangegebenwerden", resourceCulture);
            }
        }
        
        internal static string StreamValidatorBesatzdaten_Fischartmussagegebenwerden {
            get {
                return ResourceManager.GetString("StreamValidatorBesatzdaten_Fischartmussagegebenwerden", resourceCulture);
            }
        }
        
        internal static string StreamValidatorBesatzdaten_Laengemussangegebenwerden {
            get {
                return ResourceManager.GetString("StreamValidatorBesatzdaten_Laengemussangegebenwerden", resourceCulture);
            }
        }
        
        internal static string StreamValidatorBewAltersstruktur_BitteeineVorbewertungeingeben {
            get {
                return ResourceManager.GetString("StreamValidatorBewAltersstruktur_BitteeineVorbewertungeingeben", resourceCulture);
            }
        }
        
        internal static string StreamValidatorBewAltersstruktur_DieVorbewertungmusszwischen1und4inganzenZahlenliegen {
            get {
                return ResourceManager.GetString("StreamValidatorBewAltersstruktur_DieVorbewertungmusszwischen1und4inganzenZahlenliegen" +
                        "", resourceCulture);
            }
        }
        
        internal static string StreamValidatorEBefischungDetails_AnodenrechenoderAnodenringauswaehlen {
            get {
                return ResourceManager.GetString("StreamValidatorEBefischungDetails_AnodenrechenoderAnodenringauswaehlen", resourceCulture);
            }
        }
        
        internal static string StreamValidatorEBefischungDetails_AnodenrechenundAnodenringkoennennichtbeidetruesein {
            get {
                return ResourceManager.GetString("StreamValidatorEBefischungDetails_AnodenrechenundAnodenringkoennennichtbeidetruesein", resourceCulture);
            }
        }
        
        internal static string StreamValidatorEBefischungDetails_BitteeineAusgangsspannungeingeben {
            get {
                return ResourceManager.GetString("StreamValidatorEBefischungDetails_BitteeineAusgangsspannungeingeben", resourceCulture);
            }
        }
        
        internal static string StreamValidatorEBefischungDetails_BitteeineBeprobungsartauswaehlen {
            get {
                return ResourceManager.GetString("StreamValidatorEBefischungDetails_BitteeineBeprobungsartauswaehlen", resourceCulture);
            }
        }
        
        internal static string StreamValidatorEBefischungDetails_BitteeineLeistungeingeben {
            get {
                return ResourceManager.GetString("StreamValidatorEBefischungDetails_BitteeineLeistungeingeben", resourceCulture);
            }
        }
        
        internal static string StreamValidatorEBefischungDetails_BitteeineSpannungeingeben {
            get {
                return ResourceManager.GetString("StreamValidatorEBefischungDetails_BitteeineSpannungeingeben", resourceCulture);
            }
        }
        
        internal static string StreamValidatorEBefischungDetails_BitteeineStromarteingeben {
            get {
                return ResourceManager.GetString("StreamValidatorEBefischungDetails_BitteeineStromarteingeben", resourceCulture);
            }
        }
        
        internal static string StreamValidatorEBefischungDetails_BitteeineStromstaerkeeingeben {
            get {
                return ResourceManager.GetString("StreamValidatorEBefischungDetails_BitteeineStromstaerkeeingeben", resourceCulture);
            }
        }
        
        internal static string StreamValidatorEBefischungDetails_KeineAbsperrungangegeben {
            get {
                return ResourceManager.GetString("StreamValidatorEBefischungDetails_KeineAbsperrungangegeben", resourceCulture);
            }
        }
        
        internal static string StreamValidatorEBefischungDetails_Polanzahlwaehlen {
            get {
                return ResourceManager.GetString("StreamValidatorEBefischungDetails_Polanzahlwaehlen", resourceCulture);
            }
        }
        
        internal static string StreamValidatorEntnahme_Anzahlmussangegebenwerden {
            get {
                return ResourceManager.GetString("StreamValidatorEntnahme_Anzahlmussangegebenwerden", resourceCulture);
            }
        }
        
        internal static string StreamValidatorEntnahme_Fischartmussangegebenwerden {
            get {
                return ResourceManager.GetString("StreamValidatorEntnahme_Fischartmussangegebenwerden", resourceCulture);
            }
        }
        
        internal static string StreamValidatorEntnahme_Gewichtmussangegebenwerden {
            get {
                return ResourceManager.GetString("StreamValidatorEntnahme_Gewichtmussangegebenwerden", resourceCulture);
            }
        }
        
        internal static string StreamValidatorEntnahme_Jahrmussangegebenwerden {
            get {
                return ResourceManager.GetString("StreamValidatorEntnahme_Jahrmussangegebenwerden", resourceCulture);
            }
        }
        
        internal static string StreamValidatorEntnahme_KeingueltigerWertfuerJahr {
            get {
                return ResourceManager.GetString("StreamValidatorEntnahme_KeingueltigerWertfuerJahr", resourceCulture);
            }
        }
        
        internal static string StreamValidatorFangkarten_Anzahlmussangegebenwerden {
            get {
                return ResourceManager.GetString("StreamValidatorFangkarten_Anzahlmussangegebenwerden", resourceCulture);
            }
        }
        
        internal static string StreamValidatorFangkarten_Erlaubniskategoriemussangegebenwerden {
            get {
                return ResourceManager.GetString("StreamValidatorFangkarten_Erlaubniskategoriemussangegebenwerden", resourceCulture);
            }
        }
        
        internal static string StreamValidatorFangkarten_Jahrmussangegebenwerden {
            get {
                return ResourceManager.GetString("StreamValidatorFangkarten_Jahrmussangegebenwerden", resourceCulture);
            }
        }
        
        internal static string StreamValidatorFangkarten_KeingueltigerWertfuerJahr {
            get {
                return ResourceManager.GetString("StreamValidatorFangkarten_KeingueltigerWertfuerJahr", resourceCulture);
            }
        }
        
        internal static string StreamValidatorFischDetails_InfektBaktInfektViralInfektPilzsindPflichtfelder {
            get {
                return ResourceManager.GetString("StreamValidatorFischDetails_InfektBaktInfektViralInfektPilzsindPflichtfelder", resourceCulture);
            }
        }
        
        internal static string StreamValidatorFischDetails_Mageninhaltmusszusammen100ergeben {
            get {
                return ResourceManager.GetString("StreamValidatorFischDetails_Mageninhaltmusszusammen100ergeben", resourceCulture);
            }
        }
        
        internal static string StreamValidatorFischDetails_MarkGrpAlcynblauMarkGrpFettfolssenMarkIndFettflossensindPflichtfelder {
            get {
                return ResourceManager.GetString("StreamValidatorFischDetails_MarkGrpAlcynblauMarkGrpFettfolssenMarkIndFettflossensindPf" +
                        "lichtfelder", resourceCulture);
            }
        }
        
        internal static string StreamValidatorFische_BitteeineAnzahleingeben {
            get {
                return ResourceManager.GetString("StreamValidatorFische_BitteeineAnzahleingeben", resourceCulture);
            }
        }
        
        internal static string StreamValidatorFische_BitteeineFangwahrscheinlichkeiteingebenDieseistbeiEBefischungenmiteinemDuchgangPflicht {
            get {
                return ResourceManager.GetString("StreamValidatorFische_BitteeineFangwahrscheinlichkeiteingebenDieseistbeiEBefischungenm" +
                        "iteinemDuchgangPflicht", resourceCulture);
            }
        }
        
        internal static string StreamValidatorFische_BitteeineFangwahrscheinlichkeiteingebenDieseistbeiMethodeSchnorchelnPflicht {
            get {
                return ResourceManager.GetString("StreamValidatorFische_BitteeineFangwahrscheinlichkeiteingebenDieseistbeiMethodeSchnorc" +
                        "helnPflicht", resourceCulture);
            }
        }
        
        internal static string StreamValidatorFische_BitteeineFischarteingeben {
            get {
                return ResourceManager.GetString("StreamValidatorFische_BitteeineFischarteingeben", resourceCulture);
            }
        }
        
        internal static string StreamValidatorFische_BitteeineLaengeeingeben {
            get {
                return ResourceManager.GetString("StreamValidatorFische_BitteeineLaengeeingeben", resourceCulture);
            }
        }
        
        internal static string StreamValidatorFische_BitteeineMaschenweiteeingeben {
            get {
                return ResourceManager.GetString("StreamValidatorFische_BitteeineMaschenweiteeingeben", resourceCulture);
            }
        }
        
        internal static string StreamValidatorFische_BitteeinengueltigenDurchgangzuweisen {
            get {
                return ResourceManager.GetString("StreamValidatorFische_BitteeinengueltigenDurchgangzuweisen", resourceCulture);
            }
        }
        
        internal static string StreamValidatorFische_BitteeinenWertzwischen0und1eingeben {
            get {
                return ResourceManager.GetString("StreamValidatorFische_BitteeinenWertzwischen0und1eingeben", resourceCulture);
            }
        }
        
        internal static string StreamValidatorFische_DerKFbetraegt0diesermusszwischen0und4liegenBitteGewichtbzwLaengekorrigieren {
            get {
                return ResourceManager.GetString("StreamValidatorFische_DerKFbetraegt0diesermusszwischen0und4liegenBitteGewichtbzwLaenge" +
                        "korrigieren", resourceCulture);
            }
        }
        
        internal static string StreamValidatorFische_Durchgangnichtvorhanden {
            get {
                return ResourceManager.GetString("StreamValidatorFische_Durchgangnichtvorhanden", resourceCulture);
            }
        }
        
        internal static string StreamValidatorFische_WarnungDieLaengebetraegtmehrals0cm {
            get {
                return ResourceManager.GetString("StreamValidatorFische_WarnungDieLaengebetraegtmehrals0cm", resourceCulture);
            }
        }
        
        internal static string StreamValidatorHabitattypen_BitteeineGewichtungeingeben {
            get {
                return ResourceManager.GetString("StreamValidatorHabitattypen_BitteeineGewichtungeingeben", resourceCulture);
            }
        }
        
        internal static string StreamValidatorHabitattypen_BitteinjederZeileeinenHabitattypangeben {
            get {
                return ResourceManager.GetString("StreamValidatorHabitattypen_BitteinjederZeileeinenHabitattypangeben", resourceCulture);
            }
        }
        
        internal static string StreamValidatorHabitattypen_DerHabitattypwurdedoppeltvergeben {
            get {
                return ResourceManager.GetString("StreamValidatorHabitattypen_DerHabitattypwurdedoppeltvergeben", resourceCulture);
            }
        }
        
        internal static string StreamValidatorHabitattypen_Habitattyp0hatkeineBefischungen {
            get {
                return ResourceManager.GetString("StreamValidatorHabitattypen_Habitattyp0hatkeineBefischungen", resourceCulture);
            }
        }
        
        internal static string StreamValidatorHabitattypen_SummederGewichtungenistderzeit0Wertemuesseningesamt100ergeben {
            get {
                return ResourceManager.GetString("StreamValidatorHabitattypen_SummederGewichtungenistderzeit0Wertemuesseningesamt100erge" +
                        "ben", resourceCulture);
            }
        }
        
        internal static string StreamValidatorHabitattypen_Wertmusszwischen0und100sein {
            get {
                return ResourceManager.GetString("StreamValidatorHabitattypen_Wertmusszwischen0und100sein", resourceCulture);
            }
        }
        
        internal static string StreamValidatorKontakte_KeinegueltigeEmailAdresse {
            get {
                return ResourceManager.GetString("StreamValidatorKontakte_KeinegueltigeEmailAdresse", resourceCulture);
            }
        }
        
        internal static string StreamValidatorKontakte_NameoderInstitutionmuessenausgefuelltsein {
            get {
                return ResourceManager.GetString("StreamValidatorKontakte_NameoderInstitutionmuessenausgefuelltsein", resourceCulture);
            }
        }
        
        internal static string StreamValidatorLeitbildkatalog_AbschnittistPflichtfeld {
            get {
                return ResourceManager.GetString("StreamValidatorLeitbildkatalog_AbschnittistPflichtfeld", resourceCulture);
            }
        }
        
        internal static string StreamValidatorLeitbildkatalog_Fischregionmussgewaehltwerden {
            get {
                return ResourceManager.GetString("StreamValidatorLeitbildkatalog_Fischregionmussgewaehltwerden", resourceCulture);
            }
        }
        
        internal static string StreamValidatorLeitbildkatalog_Gewaessernamemussangegebenwerden {
            get {
                return ResourceManager.GetString("StreamValidatorLeitbildkatalog_Gewaessernamemussangegebenwerden", resourceCulture);
            }
        }
        
        internal static string StreamValidatorLeitbildkatalog_JedeFischartdarfnureinmalgewaehltwerden {
            get {
                return ResourceManager.GetString("StreamValidatorLeitbildkatalog_JedeFischartdarfnureinmalgewaehltwerden", resourceCulture);
            }
        }
        
        internal static string StreamValidatorLeitbildkatalog_Pflichtfeld {
            get {
                return ResourceManager.GetString("StreamValidatorLeitbildkatalog_Pflichtfeld", resourceCulture);
            }
        }
        
        internal static string StreamValidatorLeitbildkatalog_QuellenangabeistPflichtfeld {
            get {
                return ResourceManager.GetString("StreamValidatorLeitbildkatalog_QuellenangabeistPflichtfeld", resourceCulture);
            }
        }
        
        internal static string StreamValidatorNetzBefischungDetails_BittedasDatumunddieUhrzeiteingeben {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_BittedasDatumunddieUhrzeiteingeben", resourceCulture);
            }
        }
        
        internal static string StreamValidatorNetzBefischungDetails_BittedieXKoordinateeingeben {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_BittedieXKoordinateeingeben", resourceCulture);
            }
        }
        
        internal static string StreamValidatorNetzBefischungDetails_BittedieYKoordinateeingeben {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_BittedieYKoordinateeingeben", resourceCulture);
            }
        }
        
        internal static string StreamValidatorNetzBefischungDetails_BitteeineAusgangsspannungeingeben {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_BitteeineAusgangsspannungeingeben", resourceCulture);
            }
        }
        
        internal static string StreamValidatorNetzBefischungDetails_BitteeineKathodenlaengeeingeben {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_BitteeineKathodenlaengeeingeben", resourceCulture);
            }
        }
        
        internal static string StreamValidatorNetzBefischungDetails_BitteeineKathodenpositioneingeben {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_BitteeineKathodenpositioneingeben", resourceCulture);
            }
        }
        
        internal static string StreamValidatorNetzBefischungDetails_BitteeineKehlweiteeingeben {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_BitteeineKehlweiteeingeben", resourceCulture);
            }
        }
        
        internal static string StreamValidatorNetzBefischungDetails_BitteeineLeistungeingeben {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_BitteeineLeistungeingeben", resourceCulture);
            }
        }
        
        internal static string StreamValidatorNetzBefischungDetails_BitteeinenEintragauswaehlen {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_BitteeinenEintragauswaehlen", resourceCulture);
            }
        }
        
        internal static string StreamValidatorNetzBefischungDetails_BitteeineNetzhoeheeingeben {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_BitteeineNetzhoeheeingeben", resourceCulture);
            }
        }
        
        internal static string StreamValidatorNetzBefischungDetails_BitteeineNetzlaengeeingeben {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_BitteeineNetzlaengeeingeben", resourceCulture);
            }
        }
        
        internal static string StreamValidatorNetzBefischungDetails_BitteeineNetzlaengeeingeben1 {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_BitteeineNetzlaengeeingeben1", resourceCulture);
            }
        }
        
        internal static string StreamValidatorNetzBefischungDetails_BitteeinenNetztypauswaehlen {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_BitteeinenNetztypauswaehlen", resourceCulture);
            }
        }
        
        internal static string StreamValidatorNetzBefischungDetails_BitteeinenReusentypauswaehlen {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_BitteeinenReusentypauswaehlen", resourceCulture);
            }
        }
        
        internal static string StreamValidatorNetzBefischungDetails_BitteeineRahmenbreiteeingeben {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_BitteeineRahmenbreiteeingeben", resourceCulture);
            }
        }
        
        internal static string StreamValidatorNetzBefischungDetails_BitteeineRahmenhoeheeingeben {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_BitteeineRahmenhoeheeingeben", resourceCulture);
            }
        }
        
        internal static string StreamValidatorNetzBefischungDetails_BitteeineReuseAusrichtungauswaehlen {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_BitteeineReuseAusrichtungauswaehlen", resourceCulture);
            }
        }
        
        internal static string StreamValidatorNetzBefischungDetails_BitteeineSpannungeingeben {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_BitteeineSpannungeingeben", resourceCulture);
            }
        }
        
        internal static string StreamValidatorNetzBefischungDetails_BitteeineStromstaerkeeingeben {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_BitteeineStromstaerkeeingeben", resourceCulture);
            }
        }
        
        internal static string StreamValidatorNetzBefischungDetails_BitteeineWassertiefeeingeben {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_BitteeineWassertiefeeingeben", resourceCulture);
            }
        }
        
        internal static string StreamValidatorNetzBefischungDetails_BitteeineWassertiefeeingeben1 {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_BitteeineWassertiefeeingeben1", resourceCulture);
            }
        }
        
        internal static string StreamValidatorNetzBefischungDetails_DasBeginndatumistaktuelleralsdasEnddatumBitteueberpruefen {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_DasBeginndatumistaktuelleralsdasEnddatumBitteueber" +
                        "pruefen", resourceCulture);
            }
        }
        
        internal static string StreamValidatorNetzBefischungDetails_Netzbefischungdetailskonntennichtbewertetwerden {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_Netzbefischungdetailskonntennichtbewertetwerden", resourceCulture);
            }
        }
        
        internal static string StreamValidatorOekomorphologie_Summemuss100ergeben {
            get {
                return ResourceManager.GetString("StreamValidatorOekomorphologie_Summemuss100ergeben", resourceCulture);
            }
        }
        
        internal static string StreamValidatorOekomorphologie_Wertmusszwischen0und100liegen {
            get {
                return ResourceManager.GetString("StreamValidatorOekomorphologie_Wertmusszwischen0und100liegen", resourceCulture);
            }
        }
        
        internal static string StreamValidatorRevier_Flusskmbisisterforderlich {
            get {
                return ResourceManager.GetString("StreamValidatorRevier_Flusskmbisisterforderlich", resourceCulture);
            }
        }
        
        internal static string StreamValidatorRevier_Flusskmvonisterforderlich {
            get {
                return ResourceManager.GetString("StreamValidatorRevier_Flusskmvonisterforderlich", resourceCulture);
            }
        }
        
        internal static string StreamValidatorStrecke_Abflussregimemussgewaehltwerden {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_Abflussregimemussgewaehltwerden", resourceCulture);
            }
        }
        
        internal static string StreamValidatorStrecke_AktuellerBelastungscharaktermussgewaehltwerden {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_AktuellerBelastungscharaktermussgewaehltwerden", resourceCulture);
            }
        }
        
        internal static string StreamValidatorStrecke_Bundeslandmussausgewaehltwerden {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_Bundeslandmussausgewaehltwerden", resourceCulture);
            }
        }
        
        internal static string StreamValidatorStrecke_Detailwasserkoerperisterforderlich {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_Detailwasserkoerperisterforderlich", resourceCulture);
            }
        }
        
        internal static string StreamValidatorStrecke_DistanzzumSeeflussabwaertsisterforderlich {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_DistanzzumSeeflussabwaertsisterforderlich", resourceCulture);
            }
        }
        
        internal static string StreamValidatorStrecke_DistanzzumSeeflussaufwaertsisterforderlich {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_DistanzzumSeeflussaufwaertsisterforderlich", resourceCulture);
            }
        }
        
        internal static string StreamValidatorStrecke_DistanzzurQuellelautBerichtsgewaessernetzisterforderlich {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_DistanzzurQuellelautBerichtsgewaessernetzisterforderlich", resourceCulture);
            }
        }
        
        internal static string StreamValidatorStrecke_DistanzzurQuellemusszwischen0und999kmliegen {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_DistanzzurQuellemusszwischen0und999kmliegen", resourceCulture);
            }
        }
        
        internal static string StreamValidatorStrecke_EinzugsgebietsgroeßepasstnichtzurEZGKlasse {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_EinzugsgebietsgroeßepasstnichtzurEZGKlasse", resourceCulture);
            }
        }
        
        internal static string StreamValidatorStrecke_Einzugsgebietsklassemussgewaehltwerden {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_Einzugsgebietsklassemussgewaehltwerden", resourceCulture);
            }
        }
        
        internal static string StreamValidatorStrecke_Einzugsgebietssgroeßeerforderlich {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_Einzugsgebietssgroeßeerforderlich", resourceCulture);
            }
        }
        
        internal static string StreamValidatorStrecke_FlusskmAnfangistPflichtwennStreckenlaengegroeßer200m {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_FlusskmAnfangistPflichtwennStreckenlaengegroeßer200m", resourceCulture);
            }
        }
        
        internal static string StreamValidatorStrecke_FlusskmAnfangWertaußerhalbdesgueltigenBereichsmusskleiner10000sein {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_FlusskmAnfangWertaußerhalbdesgueltigenBereichsmusskleiner10000s" +
                        "ein", resourceCulture);
            }
        }
        
        internal static string StreamValidatorStrecke_FlusskmEndeistPflichtwennLaengegroeßer200m {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_FlusskmEndeistPflichtwennLaengegroeßer200m", resourceCulture);
            }
        }
        
        internal static string StreamValidatorStrecke_FlusskmEndeWertaußerhalbdesgueltigenBereichsmusskleiner10000sein {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_FlusskmEndeWertaußerhalbdesgueltigenBereichsmusskleiner10000sei" +
                        "n", resourceCulture);
            }
        }
        
        internal static string StreamValidatorStrecke_FlusskmMitteistPflichtbeiStreckenlaengebis200m {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_FlusskmMitteistPflichtbeiStreckenlaengebis200m", resourceCulture);
            }
        }
        
        internal static string StreamValidatorStrecke_FlusskmMitteWertaußerhalbdesgueltigenBereichsmusskleiner10000sein {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_FlusskmMitteWertaußerhalbdesgueltigenBereichsmusskleiner10000se" +
                        "in", resourceCulture);
            }
        }
        
        internal static string StreamValidatorStrecke_Gefaelleisterforderlich {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_Gefaelleisterforderlich", resourceCulture);
            }
        }
        
        internal static string StreamValidatorStrecke_Gefaellemusszwischen0und300liegen {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_Gefaellemusszwischen0und300liegen", resourceCulture);
            }
        }
        
        internal static string StreamValidatorStrecke_Geologiemussgewaehltwerden {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_Geologiemussgewaehltwerden", resourceCulture);
            }
        }
        
        internal static string StreamValidatorStrecke_Geschiebefuehrungmussgewaehltwerden {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_Geschiebefuehrungmussgewaehltwerden", resourceCulture);
            }
        }
        
        internal static string StreamValidatorStrecke_Gewaessercharaktermussgewaehltwerden {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_Gewaessercharaktermussgewaehltwerden", resourceCulture);
            }
        }
        
        internal static string StreamValidatorStrecke_HuetZonationmussgewaehltwerden {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_HuetZonationmussgewaehltwerden", resourceCulture);
            }
        }
        
        internal static string StreamValidatorStrecke_Kategoriedarfmaximal3ZeichenbesitzenunddarfnurausdenZeichenADund0bis9bestehen {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_Kategoriedarfmaximal3ZeichenbesitzenunddarfnurausdenZeichenADu" +
                        "nd0bis9bestehen", resourceCulture);
            }
        }
        
        internal static string StreamValidatorStrecke_Kategorieisterforderlich {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_Kategorieisterforderlich", resourceCulture);
            }
        }
        
        internal static string StreamValidatorStrecke_KoordinatenNordderStreckenmittesinderforderlich {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_KoordinatenNordderStreckenmittesinderforderlich", resourceCulture);
            }
        }
        
        internal static string StreamValidatorStrecke_KoordinatenNordWertmusszwischen45und50liegen {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_KoordinatenNordWertmusszwischen45und50liegen", resourceCulture);
            }
        }
        
        internal static string StreamValidatorStrecke_KoordinatenOstderStreckenmittesinderforderlich {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_KoordinatenOstderStreckenmittesinderforderlich", resourceCulture);
            }
        }
        
        internal static string StreamValidatorStrecke_KoordinatenOstWertmusszwischen8und18liegen {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_KoordinatenOstWertmusszwischen8und18liegen", resourceCulture);
            }
        }
        
        internal static string StreamValidatorStrecke_Kurzbeschreibungisterforderlich {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_Kurzbeschreibungisterforderlich", resourceCulture);
            }
        }
        
        internal static string StreamValidatorStrecke_NamedesSeesflussabwaertsisterforderlich {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_NamedesSeesflussabwaertsisterforderlich", resourceCulture);
            }
        }
        
        internal static string StreamValidatorStrecke_NamedesSeesflussaufwaertsisterforderlich {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_NamedesSeesflussaufwaertsisterforderlich", resourceCulture);
            }
        }
        
        internal static string StreamValidatorStrecke_Seeflussabwaertsisterforderlich {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_Seeflussabwaertsisterforderlich", resourceCulture);
            }
        }
        
        internal static string StreamValidatorStrecke_Seeflussaufwaertsisterforderlich {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_Seeflussaufwaertsisterforderlich", resourceCulture);
            }
        }
        
        internal static string StreamValidatorStrecke_Seehoeheisterforderlich {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_Seehoeheisterforderlich", resourceCulture);
            }
        }
        
        internal static string StreamValidatorStrecke_Seehoehemusszwischen0und2500mliegen {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_Seehoehemusszwischen0und2500mliegen", resourceCulture);
            }
        }
        
        internal static string StreamValidatorStrecke_Staatmussausgewaehltwerden {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_Staatmussausgewaehltwerden", resourceCulture);
            }
        }
        
        internal static string StreamValidatorStrecke_StatusderKoppemussausgewaehltwerden {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_StatusderKoppemussausgewaehltwerden", resourceCulture);
            }
        }
        
        internal static string StreamValidatorStrecke_Streckencharaktermussgewaehltwerden {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_Streckencharaktermussgewaehltwerden", resourceCulture);
            }
        }
        
        internal static string StreamValidatorStrecke_Streckenlaengeisterforderlich {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_Streckenlaengeisterforderlich", resourceCulture);
            }
        }
    }
}

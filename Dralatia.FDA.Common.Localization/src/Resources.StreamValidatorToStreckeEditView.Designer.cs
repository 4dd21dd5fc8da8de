namespace Dralatia.FDA.Common.Localization {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Von der StronglyTypedResourceBuilder-Klasse
    // über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder erstellen Sie Ihr VS-Projekt neu.
    public partial class Resources {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte eine Länge angeben ähnelt.
        /// </summary>
        public static string StreamValidatorBesatzdaten_Laengemussangegebenwerden {
            get {
                return ResourceManager.GetString("StreamValidatorBesatzdaten_Laengemussangegebenwerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte eine Vorbewertung eingeben ähnelt.
        /// </summary>
        public static string StreamValidatorBewAltersstruktur_BitteeineVorbewertungeingeben {
            get {
                return ResourceManager.GetString("StreamValidatorBewAltersstruktur_BitteeineVorbewertungeingeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Vorbewertung muss zwischen 1 und 4 (ganze Zahlen) liegen ähnelt.
        /// </summary>
        public static string StreamValidatorBewAltersstruktur_DieVorbewertungmusszwischen1und4inganzenZahlenliegen {
            get {
                return ResourceManager.GetString("StreamValidatorBewAltersstruktur_DieVorbewertungmusszwischen1und4inganzenZahlenliegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte Anodenrechen oder Anodenring auswählen ähnelt.
        /// </summary>
        public static string StreamValidatorEBefischungDetails_AnodenrechenoderAnodenringauswaehlen {
            get {
                return ResourceManager.GetString("StreamValidatorEBefischungDetails_AnodenrechenoderAnodenringauswaehlen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anodenrechen und Anodenring können nicht beide true sein ähnelt.
        /// </summary>
        public static string StreamValidatorEBefischungDetails_AnodenrechenundAnodenringkoennennichtbeidetruesein {
            get {
                return ResourceManager.GetString("StreamValidatorEBefischungDetails_AnodenrechenundAnodenringkoennennichtbeidetruesein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte eine Ausgangsspannung eingeben ähnelt.
        /// </summary>
        public static string StreamValidatorEBefischungDetails_BitteeineAusgangsspannungeingeben {
            get {
                return ResourceManager.GetString("StreamValidatorEBefischungDetails_BitteeineAusgangsspannungeingeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte eine Beprobungsart auswählen ähnelt.
        /// </summary>
        public static string StreamValidatorEBefischungDetails_BitteeineBeprobungsartauswaehlen {
            get {
                return ResourceManager.GetString("StreamValidatorEBefischungDetails_BitteeineBeprobungsartauswaehlen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte eine Leistung eingeben ähnelt.
        /// </summary>
        public static string StreamValidatorEBefischungDetails_BitteeineLeistungeingeben {
            get {
                return ResourceManager.GetString("StreamValidatorEBefischungDetails_BitteeineLeistungeingeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte eine Spannung eingeben ähnelt.
        /// </summary>
        public static string StreamValidatorEBefischungDetails_BitteeineSpannungeingeben {
            get {
                return ResourceManager.GetString("StreamValidatorEBefischungDetails_BitteeineSpannungeingeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte eine Stromart eingeben ähnelt.
        /// </summary>
        public static string StreamValidatorEBefischungDetails_BitteeineStromarteingeben {
            get {
                return ResourceManager.GetString("StreamValidatorEBefischungDetails_BitteeineStromarteingeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte eine Stromstärke eingeben ähnelt.
        /// </summary>
        public static string StreamValidatorEBefischungDetails_BitteeineStromstaerkeeingeben {
            get {
                return ResourceManager.GetString("StreamValidatorEBefischungDetails_BitteeineStromstaerkeeingeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Absperrung angegeben ähnelt.
        /// </summary>
        public static string StreamValidatorEBefischungDetails_KeineAbsperrungangegeben {
            get {
                return ResourceManager.GetString("StreamValidatorEBefischungDetails_KeineAbsperrungangegeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte eine Polanzahl wählen ähnelt.
        /// </summary>
        public static string StreamValidatorEBefischungDetails_Polanzahlwaehlen {
            get {
                return ResourceManager.GetString("StreamValidatorEBefischungDetails_Polanzahlwaehlen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Anzahl muss angegeben werden ähnelt.
        /// </summary>
        public static string StreamValidatorEntnahme_Anzahlmussangegebenwerden {
            get {
                return ResourceManager.GetString("StreamValidatorEntnahme_Anzahlmussangegebenwerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Fischart muss angegeben werden ähnelt.
        /// </summary>
        public static string StreamValidatorEntnahme_Fischartmussangegebenwerden {
            get {
                return ResourceManager.GetString("StreamValidatorEntnahme_Fischartmussangegebenwerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Gewicht muss angegeben werden ähnelt.
        /// </summary>
        public static string StreamValidatorEntnahme_Gewichtmussangegebenwerden {
            get {
                return ResourceManager.GetString("StreamValidatorEntnahme_Gewichtmussangegebenwerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Jahr muss angegeben werden ähnelt.
        /// </summary>
        public static string StreamValidatorEntnahme_Jahrmussangegebenwerden {
            get {
                return ResourceManager.GetString("StreamValidatorEntnahme_Jahrmussangegebenwerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kein gültiger Wert für Jahr ähnelt.
        /// </summary>
        public static string StreamValidatorEntnahme_KeingueltigerWertfuerJahr {
            get {
                return ResourceManager.GetString("StreamValidatorEntnahme_KeingueltigerWertfuerJahr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Anzahl muss angegeben werden ähnelt.
        /// </summary>
        public static string StreamValidatorFangkarten_Anzahlmussangegebenwerden {
            get {
                return ResourceManager.GetString("StreamValidatorFangkarten_Anzahlmussangegebenwerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Erlaubniskategorie muss angegeben werden ähnelt.
        /// </summary>
        public static string StreamValidatorFangkarten_Erlaubniskategoriemussangegebenwerden {
            get {
                return ResourceManager.GetString("StreamValidatorFangkarten_Erlaubniskategoriemussangegebenwerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Jahr muss angegeben werden ähnelt.
        /// </summary>
        public static string StreamValidatorFangkarten_Jahrmussangegebenwerden {
            get {
                return ResourceManager.GetString("StreamValidatorFangkarten_Jahrmussangegebenwerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kein gültiger Wert für Jahr ähnelt.
        /// </summary>
        public static string StreamValidatorFangkarten_KeingueltigerWertfuerJahr {
            get {
                return ResourceManager.GetString("StreamValidatorFangkarten_KeingueltigerWertfuerJahr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Infekt Bakt, Infekt Viral, Infekt Pilz sind Pflichtfelder ähnelt.
        /// </summary>
        public static string StreamValidatorFischDetails_InfektBaktInfektViralInfektPilzsindPflichtfelder {
            get {
                return ResourceManager.GetString("StreamValidatorFischDetails_InfektBaktInfektViralInfektPilzsindPflichtfelder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Mageninhalt muß zusammen immer 100% ergeben ähnelt.
        /// </summary>
        public static string StreamValidatorFischDetails_Mageninhaltmusszusammen100ergeben {
            get {
                return ResourceManager.GetString("StreamValidatorFischDetails_Mageninhaltmusszusammen100ergeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Markierungsgruppe Alcyn blau, Markierungsgruppe Fettfolssen, Markierungsindividuum Fettflossen sind Pflichtfelder ähnelt.
        /// </summary>
        public static string StreamValidatorFischDetails_MarkGrpAlcynblauMarkGrpFettfolssenMarkIndFettflossensindPflichtfelder {
            get {
                return ResourceManager.GetString("StreamValidatorFischDetails_MarkGrpAlcynblauMarkGrpFettfolssenMarkIndFettflossensindPflichtfelder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte eine Anzahl eingeben ähnelt.
        /// </summary>
        public static string StreamValidatorFische_BitteeineAnzahleingeben {
            get {
                return ResourceManager.GetString("StreamValidatorFische_BitteeineAnzahleingeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte eine Fangwahrscheinlichkeit eingeben. Dies ist bei E-Befischungen mit einem Duchgang Pflicht ähnelt.
        /// </summary>
        public static string StreamValidatorFische_BitteeineFangwahrscheinlichkeiteingebenDieseistbeiEBefischungenmiteinemDuchgangPflicht {
            get {
                return ResourceManager.GetString("StreamValidatorFische_BitteeineFangwahrscheinlichkeiteingebenDieseistbeiEBefischungenmiteinemDuchgangPflicht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte eine Fangwahrscheinlichkeit eingeben. Dies ist bei Methode Schnorcheln Pflicht. ähnelt.
        /// </summary>
        public static string StreamValidatorFische_BitteeineFangwahrscheinlichkeiteingebenDieseistbeiMethodeSchnorchelnPflicht {
            get {
                return ResourceManager.GetString("StreamValidatorFische_BitteeineFangwahrscheinlichkeiteingebenDieseistbeiMethodeSchnorchelnPflicht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte eine Fischart eingeben ähnelt.
        /// </summary>
        public static string StreamValidatorFische_BitteeineFischarteingeben {
            get {
                return ResourceManager.GetString("StreamValidatorFische_BitteeineFischarteingeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte eine Länge eingeben ähnelt.
        /// </summary>
        public static string StreamValidatorFische_BitteeineLaengeeingeben {
            get {
                return ResourceManager.GetString("StreamValidatorFische_BitteeineLaengeeingeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte eine Maschenweite eingeben ähnelt.
        /// </summary>
        public static string StreamValidatorFische_BitteeineMaschenweiteeingeben {
            get {
                return ResourceManager.GetString("StreamValidatorFische_BitteeineMaschenweiteeingeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte einen gültigen Durchgang zuweisen ähnelt.
        /// </summary>
        public static string StreamValidatorFische_BitteeinengueltigenDurchgangzuweisen {
            get {
                return ResourceManager.GetString("StreamValidatorFische_BitteeinengueltigenDurchgangzuweisen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte einen Wert zwischen 0 und 1 eingeben ähnelt.
        /// </summary>
        public static string StreamValidatorFische_BitteeinenWertzwischen0und1eingeben {
            get {
                return ResourceManager.GetString("StreamValidatorFische_BitteeinenWertzwischen0und1eingeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der KF beträgt 0, dieser muss zwischen 0 und 4 liegen! Bitte Gewicht bzw. Länge korrigieren ähnelt.
        /// </summary>
        public static string StreamValidatorFische_DerKFbetraegt0diesermusszwischen0und4liegenBitteGewichtbzwLaengekorrigieren {
            get {
                return ResourceManager.GetString("StreamValidatorFische_DerKFbetraegt0diesermusszwischen0und4liegenBitteGewichtbzwLaengekorrigieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Durchgang nicht vorhanden ähnelt.
        /// </summary>
        public static string StreamValidatorFische_Durchgangnichtvorhanden {
            get {
                return ResourceManager.GetString("StreamValidatorFische_Durchgangnichtvorhanden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Warnung: Die Laenge beträgt mehr als 0 cm ähnelt.
        /// </summary>
        public static string StreamValidatorFische_WarnungDieLaengebetraegtmehrals0cm {
            get {
                return ResourceManager.GetString("StreamValidatorFische_WarnungDieLaengebetraegtmehrals0cm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte eine Gewichtung eingeben ähnelt.
        /// </summary>
        public static string StreamValidatorHabitattypen_BitteeineGewichtungeingeben {
            get {
                return ResourceManager.GetString("StreamValidatorHabitattypen_BitteeineGewichtungeingeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte in jeder Zeile einen Habitattyp angeben ähnelt.
        /// </summary>
        public static string StreamValidatorHabitattypen_BitteinjederZeileeinenHabitattypangeben {
            get {
                return ResourceManager.GetString("StreamValidatorHabitattypen_BitteinjederZeileeinenHabitattypangeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Habitattyp wurde doppelt vergeben ähnelt.
        /// </summary>
        public static string StreamValidatorHabitattypen_DerHabitattypwurdedoppeltvergeben {
            get {
                return ResourceManager.GetString("StreamValidatorHabitattypen_DerHabitattypwurdedoppeltvergeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Habitattyp 0 hat keine Befischungen ähnelt.
        /// </summary>
        public static string StreamValidatorHabitattypen_Habitattyp0hatkeineBefischungen {
            get {
                return ResourceManager.GetString("StreamValidatorHabitattypen_Habitattyp0hatkeineBefischungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Summe der Gewichtungen ist derzeit 0 Werte! Muessen insgesamt 100 ergeben ähnelt.
        /// </summary>
        public static string StreamValidatorHabitattypen_SummederGewichtungenistderzeit0Wertemuesseningesamt100ergeben {
            get {
                return ResourceManager.GetString("StreamValidatorHabitattypen_SummederGewichtungenistderzeit0Wertemuesseningesamt100ergeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wert muss zwischen 0 und 100 sein ähnelt.
        /// </summary>
        public static string StreamValidatorHabitattypen_Wertmusszwischen0und100sein {
            get {
                return ResourceManager.GetString("StreamValidatorHabitattypen_Wertmusszwischen0und100sein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine gültige E-Mail Adresse ähnelt.
        /// </summary>
        public static string StreamValidatorKontakte_KeinegueltigeEmailAdresse {
            get {
                return ResourceManager.GetString("StreamValidatorKontakte_KeinegueltigeEmailAdresse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name oder Institution müssen ausgefüllt sein ähnelt.
        /// </summary>
        public static string StreamValidatorKontakte_NameoderInstitutionmuessenausgefuelltsein {
            get {
                return ResourceManager.GetString("StreamValidatorKontakte_NameoderInstitutionmuessenausgefuelltsein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abschnitt ist Pflichtfeld ähnelt.
        /// </summary>
        public static string StreamValidatorLeitbildkatalog_AbschnittistPflichtfeld {
            get {
                return ResourceManager.GetString("StreamValidatorLeitbildkatalog_AbschnittistPflichtfeld", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fischregion muss gewählt werden ähnelt.
        /// </summary>
        public static string StreamValidatorLeitbildkatalog_Fischregionmussgewaehltwerden {
            get {
                return ResourceManager.GetString("StreamValidatorLeitbildkatalog_Fischregionmussgewaehltwerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gewässername muss angegeben werden ähnelt.
        /// </summary>
        public static string StreamValidatorLeitbildkatalog_Gewaessernamemussangegebenwerden {
            get {
                return ResourceManager.GetString("StreamValidatorLeitbildkatalog_Gewaessernamemussangegebenwerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Jede Fischart darf nur einmal gewählt werden ähnelt.
        /// </summary>
        public static string StreamValidatorLeitbildkatalog_JedeFischartdarfnureinmalgewaehltwerden {
            get {
                return ResourceManager.GetString("StreamValidatorLeitbildkatalog_JedeFischartdarfnureinmalgewaehltwerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Pflichtfeld ähnelt.
        /// </summary>
        public static string StreamValidatorLeitbildkatalog_Pflichtfeld {
            get {
                return ResourceManager.GetString("StreamValidatorLeitbildkatalog_Pflichtfeld", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Quellenangabe ist Pflichtfeld ähnelt.
        /// </summary>
        public static string StreamValidatorLeitbildkatalog_QuellenangabeistPflichtfeld {
            get {
                return ResourceManager.GetString("StreamValidatorLeitbildkatalog_QuellenangabeistPflichtfeld", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte das Datum und die Uhrzeit eingeben ähnelt.
        /// </summary>
        public static string StreamValidatorNetzBefischungDetails_BittedasDatumunddieUhrzeiteingeben {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_BittedasDatumunddieUhrzeiteingeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte die X-Koordinate eingeben ähnelt.
        /// </summary>
        public static string StreamValidatorNetzBefischungDetails_BittedieXKoordinateeingeben {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_BittedieXKoordinateeingeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte die Y-Koordinate eingeben ähnelt.
        /// </summary>
        public static string StreamValidatorNetzBefischungDetails_BittedieYKoordinateeingeben {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_BittedieYKoordinateeingeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte eine Ausgangsspannung eingeben ähnelt.
        /// </summary>
        public static string StreamValidatorNetzBefischungDetails_BitteeineAusgangsspannungeingeben {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_BitteeineAusgangsspannungeingeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte eine Kathodenlänge eingeben ähnelt.
        /// </summary>
        public static string StreamValidatorNetzBefischungDetails_BitteeineKathodenlaengeeingeben {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_BitteeineKathodenlaengeeingeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte eine Kathodenposition eingeben ähnelt.
        /// </summary>
        public static string StreamValidatorNetzBefischungDetails_BitteeineKathodenpositioneingeben {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_BitteeineKathodenpositioneingeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte eine Kehlweite eingeben ähnelt.
        /// </summary>
        public static string StreamValidatorNetzBefischungDetails_BitteeineKehlweiteeingeben {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_BitteeineKehlweiteeingeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte eine Leistung eingeben ähnelt.
        /// </summary>
        public static string StreamValidatorNetzBefischungDetails_BitteeineLeistungeingeben {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_BitteeineLeistungeingeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte einen Eintrag auswählen ähnelt.
        /// </summary>
        public static string StreamValidatorNetzBefischungDetails_BitteeinenEintragauswaehlen {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_BitteeinenEintragauswaehlen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte eine Netzhöhe eingeben ähnelt.
        /// </summary>
        public static string StreamValidatorNetzBefischungDetails_BitteeineNetzhoeheeingeben {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_BitteeineNetzhoeheeingeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte eine Netzlaenge eingeben ähnelt.
        /// </summary>
        public static string StreamValidatorNetzBefischungDetails_BitteeineNetzlaengeeingeben {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_BitteeineNetzlaengeeingeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte eine Netzlaenge eingeben ähnelt.
        /// </summary>
        public static string StreamValidatorNetzBefischungDetails_BitteeineNetzlaengeeingeben1 {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_BitteeineNetzlaengeeingeben1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte einen Netztyp auswählen ähnelt.
        /// </summary>
        public static string StreamValidatorNetzBefischungDetails_BitteeinenNetztypauswaehlen {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_BitteeinenNetztypauswaehlen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte einen Reusentyp auswählen ähnelt.
        /// </summary>
        public static string StreamValidatorNetzBefischungDetails_BitteeinenReusentypauswaehlen {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_BitteeinenReusentypauswaehlen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte eine Rahmenbreite eingeben ähnelt.
        /// </summary>
        public static string StreamValidatorNetzBefischungDetails_BitteeineRahmenbreiteeingeben {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_BitteeineRahmenbreiteeingeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte eine Rahmenhöhe eingeben ähnelt.
        /// </summary>
        public static string StreamValidatorNetzBefischungDetails_BitteeineRahmenhoeheeingeben {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_BitteeineRahmenhoeheeingeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte wählen Sie eine Reuse Ausrichtung aus ähnelt.
        /// </summary>
        public static string StreamValidatorNetzBefischungDetails_BitteeineReuseAusrichtungauswaehlen {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_BitteeineReuseAusrichtungauswaehlen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte eine Spannung eingeben ähnelt.
        /// </summary>
        public static string StreamValidatorNetzBefischungDetails_BitteeineSpannungeingeben {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_BitteeineSpannungeingeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte eine Stromstärke eingeben ähnelt.
        /// </summary>
        public static string StreamValidatorNetzBefischungDetails_BitteeineStromstaerkeeingeben {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_BitteeineStromstaerkeeingeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte eine Wassertiefe eingeben ähnelt.
        /// </summary>
        public static string StreamValidatorNetzBefischungDetails_BitteeineWassertiefeeingeben {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_BitteeineWassertiefeeingeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte eine Wassertiefe eingeben ähnelt.
        /// </summary>
        public static string StreamValidatorNetzBefischungDetails_BitteeineWassertiefeeingeben1 {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_BitteeineWassertiefeeingeben1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Beginndatum ist aktueller als das Enddatum. Bitte überprüfen ähnelt.
        /// </summary>
        public static string StreamValidatorNetzBefischungDetails_DasBeginndatumistaktuelleralsdasEnddatumBitteueberpruefen {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_DasBeginndatumistaktuelleralsdasEnddatumBitteueberpruefen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netzbefischung-Details konnten nicht bewertet werden ähnelt.
        /// </summary>
        public static string StreamValidatorNetzBefischungDetails_Netzbefischungdetailskonntennichtbewertetwerden {
            get {
                return ResourceManager.GetString("StreamValidatorNetzBefischungDetails_Netzbefischungdetailskonntennichtbewertetwerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Summe muss 100 ergeben ähnelt.
        /// </summary>
        public static string StreamValidatorOekomorphologie_Summemuss100ergeben {
            get {
                return ResourceManager.GetString("StreamValidatorOekomorphologie_Summemuss100ergeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wert muss zwischen 0 und 100 liegen ähnelt.
        /// </summary>
        public static string StreamValidatorOekomorphologie_Wertmusszwischen0und100liegen {
            get {
                return ResourceManager.GetString("StreamValidatorOekomorphologie_Wertmusszwischen0und100liegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Flusskm bis ist erforderlich ähnelt.
        /// </summary>
        public static string StreamValidatorRevier_Flusskmbisisterforderlich {
            get {
                return ResourceManager.GetString("StreamValidatorRevier_Flusskmbisisterforderlich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Flusskm von ist erforderlich ähnelt.
        /// </summary>
        public static string StreamValidatorRevier_Flusskmvonisterforderlich {
            get {
                return ResourceManager.GetString("StreamValidatorRevier_Flusskmvonisterforderlich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abflussregime muss gewählt werden ähnelt.
        /// </summary>
        public static string StreamValidatorStrecke_Abflussregimemussgewaehltwerden {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_Abflussregimemussgewaehltwerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktueller Belastungscharakter muss gewählt werden ähnelt.
        /// </summary>
        public static string StreamValidatorStrecke_AktuellerBelastungscharaktermussgewaehltwerden {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_AktuellerBelastungscharaktermussgewaehltwerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bundesland muss ausgewählt werden ähnelt.
        /// </summary>
        public static string StreamValidatorStrecke_Bundeslandmussausgewaehltwerden {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_Bundeslandmussausgewaehltwerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Detailwasserkörper ist erforderlich ähnelt.
        /// </summary>
        public static string StreamValidatorStrecke_Detailwasserkoerperisterforderlich {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_Detailwasserkoerperisterforderlich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Distanz zum See flussabwärts ist erforderlich ähnelt.
        /// </summary>
        public static string StreamValidatorStrecke_DistanzzumSeeflussabwaertsisterforderlich {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_DistanzzumSeeflussabwaertsisterforderlich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Distanz zum See flussaufwärts ist erforderlich ähnelt.
        /// </summary>
        public static string StreamValidatorStrecke_DistanzzumSeeflussaufwaertsisterforderlich {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_DistanzzumSeeflussaufwaertsisterforderlich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Distanz zur Quelle laut Berichtsgewässernetz ist erforderlich ähnelt.
        /// </summary>
        public static string StreamValidatorStrecke_DistanzzurQuellelautBerichtsgewaessernetzisterforderlich {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_DistanzzurQuellelautBerichtsgewaessernetzisterforderlich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Distanz zur Quelle muss zwischen 0 und 999 km liegen ähnelt.
        /// </summary>
        public static string StreamValidatorStrecke_DistanzzurQuellemusszwischen0und999kmliegen {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_DistanzzurQuellemusszwischen0und999kmliegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einzugsgebietsgröße muss zwischen 0 und 300000 km² liegen ähnelt.
        /// </summary>
        public static string StreamValidatorStrecke_Einzugsgebietsgroeßemusszwischen0und300000kmliegen {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_Einzugsgebietsgroeßemusszwischen0und300000kmliegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einzugsgebietsgröße passt nicht zur EZG-Klasse ähnelt.
        /// </summary>
        public static string StreamValidatorStrecke_EinzugsgebietsgroeßepasstnichtzurEZGKlasse {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_EinzugsgebietsgroeßepasstnichtzurEZGKlasse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einzugsgebietsklasse muss gewählt werden ähnelt.
        /// </summary>
        public static string StreamValidatorStrecke_Einzugsgebietsklassemussgewaehltwerden {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_Einzugsgebietsklassemussgewaehltwerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Flusskm Anfang&quot; ist Pflicht wenn Streckenlänge &gt; 200 m ähnelt.
        /// </summary>
        public static string StreamValidatorStrecke_FlusskmAnfangistPflichtwennStreckenlaengegroeßer200m {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_FlusskmAnfangistPflichtwennStreckenlaengegroeßer200m", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Flusskm Anfang&quot; Wert außerhalb des gültigen Bereichs (muss &lt; 10000 sein) ähnelt.
        /// </summary>
        public static string StreamValidatorStrecke_FlusskmAnfangWertaußerhalbdesgueltigenBereichsmusskleiner10000sein {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_FlusskmAnfangWertaußerhalbdesgueltigenBereichsmusskleiner10000sein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Flusskm Ende&quot; ist Pflicht wenn Streckenlänge &gt; 200 m ähnelt.
        /// </summary>
        public static string StreamValidatorStrecke_FlusskmEndeistPflichtwennLaengegroeßer200m {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_FlusskmEndeistPflichtwennLaengegroeßer200m", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Flusskm Ende&quot; Wert außerhalb des gültigen Bereichs (muss &lt; 10000 sein) ähnelt.
        /// </summary>
        public static string StreamValidatorStrecke_FlusskmEndeWertaußerhalbdesgueltigenBereichsmusskleiner10000sein {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_FlusskmEndeWertaußerhalbdesgueltigenBereichsmusskleiner10000sein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Flusskm Mitte&quot; ist Pflicht bei Streckenlängen bis 200 m ähnelt.
        /// </summary>
        public static string StreamValidatorStrecke_FlusskmMitteistPflichtbeiStreckenlaengebis200m {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_FlusskmMitteistPflichtbeiStreckenlaengebis200m", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Flusskm Mitte&quot; Wert außerhalb des gültigen Bereichs (muss &lt; 10000 sein) ähnelt.
        /// </summary>
        public static string StreamValidatorStrecke_FlusskmMitteWertaußerhalbdesgueltigenBereichsmusskleiner10000sein {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_FlusskmMitteWertaußerhalbdesgueltigenBereichsmusskleiner10000sein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gefälle ist erforderlich ähnelt.
        /// </summary>
        public static string StreamValidatorStrecke_Gefaelleisterforderlich {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_Gefaelleisterforderlich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gefälle muss zwischen 0 und 300 liegen ähnelt.
        /// </summary>
        public static string StreamValidatorStrecke_Gefaellemusszwischen0und300liegen {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_Gefaellemusszwischen0und300liegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geologie muss gewählt werden ähnelt.
        /// </summary>
        public static string StreamValidatorStrecke_Geologiemussgewaehltwerden {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_Geologiemussgewaehltwerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geschiebeführung muss gewählt werden ähnelt.
        /// </summary>
        public static string StreamValidatorStrecke_Geschiebefuehrungmussgewaehltwerden {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_Geschiebefuehrungmussgewaehltwerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gewässercharakter muss gewählt werden ähnelt.
        /// </summary>
        public static string StreamValidatorStrecke_Gewaessercharaktermussgewaehltwerden {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_Gewaessercharaktermussgewaehltwerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Huet-Zonation muss gewählt werden ähnelt.
        /// </summary>
        public static string StreamValidatorStrecke_HuetZonationmussgewaehltwerden {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_HuetZonationmussgewaehltwerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kategorie darf maximal 3 Zeichen besitzen und darf nur aus den Zeichen A-D und 0-9 bestehen ähnelt.
        /// </summary>
        public static string StreamValidatorStrecke_Kategoriedarfmaximal3ZeichenbesitzenunddarfnurausdenZeichenADund0bis9bestehen {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_Kategoriedarfmaximal3ZeichenbesitzenunddarfnurausdenZeichenADund0bis9bestehen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kategorie ist erforderlich ähnelt.
        /// </summary>
        public static string StreamValidatorStrecke_Kategorieisterforderlich {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_Kategorieisterforderlich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Koordinaten: N der Streckenmitte ist erforderlich ähnelt.
        /// </summary>
        public static string StreamValidatorStrecke_KoordinatenNordderStreckenmittesinderforderlich {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_KoordinatenNordderStreckenmittesinderforderlich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Koordinaten N - Wert muss zwischen 45 und 50 liegen ähnelt.
        /// </summary>
        public static string StreamValidatorStrecke_KoordinatenNordWertmusszwischen45und50liegen {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_KoordinatenNordWertmusszwischen45und50liegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Koordinaten: O der Streckenmitte ist erforderlich ähnelt.
        /// </summary>
        public static string StreamValidatorStrecke_KoordinatenOstderStreckenmittesinderforderlich {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_KoordinatenOstderStreckenmittesinderforderlich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Koordinaten O - Wert muss zwischen 8 und 18 liegen ähnelt.
        /// </summary>
        public static string StreamValidatorStrecke_KoordinatenOstWertmusszwischen8und18liegen {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_KoordinatenOstWertmusszwischen8und18liegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kurzbeschreibung ist erforderlich ähnelt.
        /// </summary>
        public static string StreamValidatorStrecke_Kurzbeschreibungisterforderlich {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_Kurzbeschreibungisterforderlich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name des Sees flussabwärts ist erforderlich ähnelt.
        /// </summary>
        public static string StreamValidatorStrecke_NamedesSeesflussabwaertsisterforderlich {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_NamedesSeesflussabwaertsisterforderlich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name des Sees flussaufwärts ist erforderlich ähnelt.
        /// </summary>
        public static string StreamValidatorStrecke_NamedesSeesflussaufwaertsisterforderlich {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_NamedesSeesflussaufwaertsisterforderlich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die See flussabwärts ist erforderlich ähnelt.
        /// </summary>
        public static string StreamValidatorStrecke_Seeflussabwaertsisterforderlich {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_Seeflussabwaertsisterforderlich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die See flussaufwärts ist erforderlich ähnelt.
        /// </summary>
        public static string StreamValidatorStrecke_Seeflussaufwaertsisterforderlich {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_Seeflussaufwaertsisterforderlich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Seehöhe ist erforderlich ähnelt.
        /// </summary>
        public static string StreamValidatorStrecke_Seehoeheisterforderlich {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_Seehoeheisterforderlich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Seehöhe muss zwischen 0 und 2500 m liegen ähnelt.
        /// </summary>
        public static string StreamValidatorStrecke_Seehoehemusszwischen0und2500mliegen {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_Seehoehemusszwischen0und2500mliegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Staat muss ausgewählt werden ähnelt.
        /// </summary>
        public static string StreamValidatorStrecke_Staatmussausgewaehltwerden {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_Staatmussausgewaehltwerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Status der Koppe muss ausgewählt werden ähnelt.
        /// </summary>
        public static string StreamValidatorStrecke_StatusderKoppemussausgewaehltwerden {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_StatusderKoppemussausgewaehltwerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Streckencharakter muss gewählt werden ähnelt.
        /// </summary>
        public static string StreamValidatorStrecke_Streckencharaktermussgewaehltwerden {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_Streckencharaktermussgewaehltwerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Streckenlänge ist erforderlich ähnelt.
        /// </summary>
        public static string StreamValidatorStrecke_Streckenlaengeisterforderlich {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_Streckenlaengeisterforderlich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Streckenlänge muss zwischen 0 und 99000 liegen ähnelt.
        /// </summary>
        public static string StreamValidatorStrecke_Streckenlaengemusszwischen0und99000liegen {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_Streckenlaengemusszwischen0und99000liegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Streckenname ist erforderlich ähnelt.
        /// </summary>
        public static string StreamValidatorStrecke_Streckennameisterforderlich {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_Streckennameisterforderlich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gefälle auf 10 km ähnelt.
        /// </summary>
        public static string StreckeEditViewModel_Gefaelle_auf10km {
            get {
                return ResourceManager.GetString("StreckeEditViewModel_Gefaelle_auf10km", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gefälle auf 1 km ähnelt.
        /// </summary>
        public static string StreckeEditViewModel_Gefaelle_auf1km {
            get {
                return ResourceManager.GetString("StreckeEditViewModel_Gefaelle_auf1km", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gefälle auf 5 km ähnelt.
        /// </summary>
        public static string StreckeEditViewModel_Gefaelle_auf5km {
            get {
                return ResourceManager.GetString("StreckeEditViewModel_Gefaelle_auf5km", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abflussregime ähnelt.
        /// </summary>
        public static string StreckeEditView_Abflussregime_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Abflussregime_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die aktuelle Huet-Zonation ähnelt.
        /// </summary>
        public static string StreckeEditView_aktuelleHuetZonation_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_aktuelleHuetZonation_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die aktueller Belastungscharakter ähnelt.
        /// </summary>
        public static string StreckeEditView_aktuellerBelastungscharakter_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_aktuellerBelastungscharakter_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die aktueller Streckencharakter ähnelt.
        /// </summary>
        public static string StreckeEditView_aktuellerStreckencharakter_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_aktuellerStreckencharakter_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Allgemeine Informationen ähnelt.
        /// </summary>
        public static string StreckeEditView_Allgemein_Header {
            get {
                return ResourceManager.GetString("StreckeEditView_Allgemein_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anfang (O) ähnelt.
        /// </summary>
        public static string StreckeEditView_AnfangOst_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_AnfangOst_Content", resourceCulture);
            }
        }
    }
}

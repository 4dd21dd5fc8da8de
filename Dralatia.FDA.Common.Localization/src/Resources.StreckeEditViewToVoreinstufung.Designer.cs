namespace Dralatia.FDA.Common.Localization {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    public partial class Resources {

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anfang ähnelt.
        /// </summary>
        public static string StreckeEditView_Anfang_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Anfang_Content", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Befischungskategorie ähnelt.
        /// </summary>
        public static string StreckeEditView_Befischungskategorie_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Befischungskategorie_Content", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bezirk ähnelt.
        /// </summary>
        public static string StreckeEditView_Bezirk_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Bezirk_Content", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bundesland ähnelt.
        /// </summary>
        public static string StreckeEditView_Bundesland_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Bundesland_Content", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Detailwasserkörper ähnelt.
        /// </summary>
        public static string StreckeEditView_Detailwasserkörper_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Detailwasserkörper_Content", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DistanzzQuellekm ähnelt.
        /// </summary>
        public static string StreckeEditView_DistanzzQuellekm_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_DistanzzQuellekm_Content", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DistSeekm ähnelt.
        /// </summary>
        public static string StreckeEditView_DistSeekm_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_DistSeekm_Content", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EinflussderGeschiebeführung ähnelt.
        /// </summary>
        public static string StreckeEditView_EinflussderGeschiebeführung_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_EinflussderGeschiebeführung_Content", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einzugsgebietkm ähnelt.
        /// </summary>
        public static string StreckeEditView_Einzugsgebietkm_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Einzugsgebietkm_Content", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einzugsgebietsklasse ähnelt.
        /// </summary>
        public static string StreckeEditView_Einzugsgebietsklasse_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Einzugsgebietsklasse_Content", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EndeOst ähnelt.
        /// </summary>
        public static string StreckeEditView_EndeOst_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_EndeOst_Content", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ende ähnelt.
        /// </summary>
        public static string StreckeEditView_Ende_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Ende_Content", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Flussordnungszahl ähnelt.
        /// </summary>
        public static string StreckeEditView_Flussordnungszahl_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Flussordnungszahl_Content", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gefaelle ähnelt.
        /// </summary>
        public static string StreckeEditView_Gefaelle_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Gefaelle_Content", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gemeinde ähnelt.
        /// </summary>
        public static string StreckeEditView_Gemeinde_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Gemeinde_Content", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geologie ähnelt.
        /// </summary>
        public static string StreckeEditView_Geologie_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Geologie_Content", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gewaesser ähnelt.
        /// </summary>
        public static string StreckeEditView_Gewaesser_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Gewaesser_Content", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die HistKoppenvorkommen ähnelt.
        /// </summary>
        public static string StreckeEditView_HistKoppenvorkommen_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_HistKoppenvorkommen_Content", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hydrografie ähnelt.
        /// </summary>
        public static string StreckeEditView_Hydrografie_Header {
            get {
                return ResourceManager.GetString("StreckeEditView_Hydrografie_Header", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die KeinPegel ähnelt.
        /// </summary>
        public static string StreckeEditView_KeinPegel_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_KeinPegel_Content", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die KoordinatenWGS84dezimal ähnelt.
        /// </summary>
        public static string StreckeEditView_KoordinatenWGS84dezimal_Header {
            get {
                return ResourceManager.GetString("StreckeEditView_KoordinatenWGS84dezimal_Header", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kurzbeschreibung ähnelt.
        /// </summary>
        public static string StreckeEditView_Kurzbeschreibung_Header {
            get {
                return ResourceManager.GetString("StreckeEditView_Kurzbeschreibung_Header", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Strecke kann nicht uploaded werden !
        /// Die Attributen von Gewaesser wurden nicht verändert. ähnelt.
        /// </summary>
        public static string StreckeEditView_Message_Desc {
            get {
                return ResourceManager.GetString("StreckeEditView_Message_Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Uploaden nicht möglich ähnelt.
        /// </summary>
        public static string StreckeEditView_Message_Header {
            get {
                return ResourceManager.GetString("StreckeEditView_Message_Header", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Messstellennummer ähnelt.
        /// </summary>
        public static string StreckeEditView_Messstellennummer_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Messstellennummer_Content", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MitteOst ähnelt.
        /// </summary>
        public static string StreckeEditView_MitteOst_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_MitteOst_Content", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mitte ähnelt.
        /// </summary>
        public static string StreckeEditView_Mitte_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Mitte_Content", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die mittlGewaesserbettbreitem ähnelt.
        /// </summary>
        public static string StreckeEditView_mittlGewaesserbettbreitem_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_mittlGewaesserbettbreitem_Content", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nächstgelegener Bezugspegel ähnelt.
        /// </summary>
        public static string StreckeEditView_NaechstgelegenerBezugspegel_Header {
            get {
                return ResourceManager.GetString("StreckeEditView_NaechstgelegenerBezugspegel_Header", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name ähnelt.
        /// </summary>
        public static string StreckeEditView_Name_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Name_Content", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die NatSeeflussabwaerts ähnelt.
        /// </summary>
        public static string StreckeEditView_NatSeeflussabwaerts_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_NatSeeflussabwaerts_Content", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die NatSeeflussaufwaerts ähnelt.
        /// </summary>
        public static string StreckeEditView_NatSeeflussaufwaerts_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_NatSeeflussaufwaerts_Content", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nord ähnelt.
        /// </summary>
        public static string StreckeEditView_Nord_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Nord_Content", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ort ähnelt.
        /// </summary>
        public static string StreckeEditView_Ort_Header {
            get {
                return ResourceManager.GetString("StreckeEditView_Ort_Header", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Pegelname ähnelt.
        /// </summary>
        public static string StreckeEditView_Pegelname_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Pegelname_Content", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Pegelnummer ähnelt.
        /// </summary>
        public static string StreckeEditView_Pegelnummer_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Pegelnummer_Content", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Probestreckenlaengem ähnelt.
        /// </summary>
        public static string StreckeEditView_Probestreckenlaengem_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Probestreckenlaengem_Content", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Seeflussabwaerts ähnelt.
        /// </summary>
        public static string StreckeEditView_Seeflussabwaerts_Header {
            get {
                return ResourceManager.GetString("StreckeEditView_Seeflussabwaerts_Header", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Seeflussaufwaerts ähnelt.
        /// </summary>
        public static string StreckeEditView_Seeflussaufwaerts_Header {
            get {
                return ResourceManager.GetString("StreckeEditView_Seeflussaufwaerts_Header", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Seehöhem ähnelt.
        /// </summary>
        public static string StreckeEditView_Seehöhem_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Seehöhem_Content", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Staat ähnelt.
        /// </summary>
        public static string StreckeEditView_Staat_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Staat_Content", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stationierung ähnelt.
        /// </summary>
        public static string StreckeEditView_Stationierung_Header {
            get {
                return ResourceManager.GetString("StreckeEditView_Stationierung_Header", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Streckenname ähnelt.
        /// </summary>
        public static string StreckeEditView_Streckenname_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Streckenname_Content", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Strecke ähnelt.
        /// </summary>
        public static string StreckeEditView_Strecke_Header {
            get {
                return ResourceManager.GetString("StreckeEditView_Strecke_Header", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ursprünglicherGewaessercharakter ähnelt.
        /// </summary>
        public static string StreckeEditView_ursprünglicherGewaessercharakter_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_ursprünglicherGewaessercharakter_Content", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktuelles Dokument kann nicht gespeichert werden. ähnelt.
        /// </summary>
        public static string TemplateController_CurrentDocumentCannotBeSaved {
            get {
                return ResourceManager.GetString("TemplateController_CurrentDocumentCannotBeSaved", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datei wurde nicht gefunden. ähnelt.
        /// </summary>
        public static string TemplateController_FileNotFound {
            get {
                return ResourceManager.GetString("TemplateController_FileNotFound", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue Template wurde gespeichert. ähnelt.
        /// </summary>
        public static string TemplateController_TemplateSaved {
            get {
                return ResourceManager.GetString("TemplateController_TemplateSaved", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Weitere Methoden / Details ähnelt.
        /// </summary>
        public static string ValidationViewModel_AndereMethodenDetails {
            get {
                return ResourceManager.GetString("ValidationViewModel_AndereMethodenDetails", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aufnahme ähnelt.
        /// </summary>
        public static string ValidationViewModel_Aufnahme {
            get {
                return ResourceManager.GetString("ValidationViewModel_Aufnahme", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Befischungen ähnelt.
        /// </summary>
        public static string ValidationViewModel_Befischungen {
            get {
                return ResourceManager.GetString("ValidationViewModel_Befischungen", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bewertung der Altersstruktur ähnelt.
        /// </summary>
        public static string ValidationViewModel_BewertungAltersstruktur {
            get {
                return ResourceManager.GetString("ValidationViewModel_BewertungAltersstruktur", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die E-Befischung Details ähnelt.
        /// </summary>
        public static string ValidationViewModel_EBefischungDetails {
            get {
                return ResourceManager.GetString("ValidationViewModel_EBefischungDetails", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fische Details ähnelt.
        /// </summary>
        public static string ValidationViewModel_Fischdetails {
            get {
                return ResourceManager.GetString("ValidationViewModel_Fischdetails", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fische ähnelt.
        /// </summary>
        public static string ValidationViewModel_Fische {
            get {
                return ResourceManager.GetString("ValidationViewModel_Fische", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Habitattypen ähnelt.
        /// </summary>
        public static string ValidationViewModel_Habitattypen {
            get {
                return ResourceManager.GetString("ValidationViewModel_Habitattypen", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Leitbildkatalog ähnelt.
        /// </summary>
        public static string ValidationViewModel_Leitbildkatalog {
            get {
                return ResourceManager.GetString("ValidationViewModel_Leitbildkatalog", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netzbefischung Details ähnelt.
        /// </summary>
        public static string ValidationViewModel_NetzbefischungDetails {
            get {
                return ResourceManager.GetString("ValidationViewModel_NetzbefischungDetails", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es sind keine Fehler aufgetreten. ähnelt.
        /// </summary>
        public static string ValidationViewModel_NoValidationErrors {
            get {
                return ResourceManager.GetString("ValidationViewModel_NoValidationErrors", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ökomophologie ähnelt.
        /// </summary>
        public static string ValidationViewModel_Oekomophologie {
            get {
                return ResourceManager.GetString("ValidationViewModel_Oekomophologie", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Strecke ähnelt.
        /// </summary>
        public static string ValidationViewModel_Strecke {
            get {
                return ResourceManager.GetString("ValidationViewModel_Strecke", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Feld Dateiname hat ein ungültiges Format. ähnelt.
        /// </summary>
        public static string Validation_InvalidFilename {
            get {
                return ResourceManager.GetString("Validation_InvalidFilename", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dateiname darf nicht mehr als 100 Zeichen enthalten. ähnelt.
        /// </summary>
        public static string Validation_MaxLength100Failed {
            get {
                return ResourceManager.GetString("Validation_MaxLength100Failed", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Feld Dateiname ist erforderlich. ähnelt.
        /// </summary>
        public static string Validation_Required {
            get {
                return ResourceManager.GetString("Validation_Required", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bewertung der Altersstruktur ähnelt.
        /// </summary>
        public static string VoreinstufungEditView_Alterstrukturbewertung_Header {
            get {
                return ResourceManager.GetString("VoreinstufungEditView_Alterstrukturbewertung_Header", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fischart ähnelt.
        /// </summary>
        public static string VoreinstufungEditView_Fischart_Header {
            get {
                return ResourceManager.GetString("VoreinstufungEditView_Fischart_Header", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kommentar zum Altersstrukturaufbau ähnelt.
        /// </summary>
        public static string VoreinstufungEditView_KommentarzumAltersstrukturaufbau_Content {
            get {
                return ResourceManager.GetString("VoreinstufungEditView_KommentarzumAltersstrukturaufbau_Content", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Max. KF ähnelt.
        /// </summary>
        public static string VoreinstufungEditView_MaxKF_Header {
            get {
                return ResourceManager.GetString("VoreinstufungEditView_MaxKF_Header", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Min. KF ähnelt.
        /// </summary>
        public static string VoreinstufungEditView_MinKF_Header {
            get {
                return ResourceManager.GetString("VoreinstufungEditView_MinKF_Header", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mittl. KF ähnelt.
        /// </summary>
        public static string VoreinstufungEditView_MittlKF_Header {
            get {
                return ResourceManager.GetString("VoreinstufungEditView_MittlKF_Header", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorbewertung des fischökologischen Zustandes ähnelt.
        /// </summary>
        public static string VoreinstufungEditView_VorbewertungdesFischoekologischenZustandes_Content {
            get {
                return ResourceManager.GetString("VoreinstufungEditView_VorbewertungdesFischoekologischenZustandes_Content", resourceCulture);
            }
        }
    }
}

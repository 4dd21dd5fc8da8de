namespace Dralatia.FDA.Common.Localization {
    internal partial class Resources_de {
        
        internal static string StreamValidatorStrecke_Streckenlaengemusszwischen0und99000liegen {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_Streckenlaengemusszwischen0und99000liegen", resourceCulture);
            }
        }
        
        internal static string StreamValidatorStrecke_Streckennameisterforderlich {
            get {
                return ResourceManager.GetString("StreamValidatorStrecke_Streckennameisterforderlich", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_Abflussregime_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Abflussregime_Content", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_aktuelleHuetZonation_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_aktuelleHuetZonation_Content", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_aktuellerBelastungscharakter_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_aktuellerBelastungscharakter_Content", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_aktuellerStreckencharakter_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_aktuellerStreckencharakter_Content", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_Allgemein_Header {
            get {
                return ResourceManager.GetString("StreckeEditView_Allgemein_Header", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_Anfang_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Anfang_Content", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_AnfangOst_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_AnfangOst_Content", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_Befischungskategorie_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Befischungskategorie_Content", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_Bezirk_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Bezirk_Content", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_Bundesland_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Bundesland_Content", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_Detailwasserkörper_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Detailwasserkörper_Content", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_DistanzzQuellekm_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_DistanzzQuellekm_Content", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_DistSeekm_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_DistSeekm_Content", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_EinflussderGeschiebeführung_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_EinflussderGeschiebeführung_Content", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_Einzugsgebietkm_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Einzugsgebietkm_Content", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_Einzugsgebietsklasse_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Einzugsgebietsklasse_Content", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_Ende_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Ende_Content", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_EndeOst_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_EndeOst_Content", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_Flussordnungszahl_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Flussordnungszahl_Content", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_Gefaelle_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Gefaelle_Content", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_Gemeinde_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Gemeinde_Content", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_Geologie_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Geologie_Content", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_Gewaesser_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Gewaesser_Content", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_HistKoppenvorkommen_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_HistKoppenvorkommen_Content", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_Hydrografie_Header {
            get {
                return ResourceManager.GetString("StreckeEditView_Hydrografie_Header", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_KeinPegel_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_KeinPegel_Content", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_KoordinatenWGS84dezimal_Header {
            get {
                return ResourceManager.GetString("StreckeEditView_KoordinatenWGS84dezimal_Header", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_Kurzbeschreibung_Header {
            get {
                return ResourceManager.GetString("StreckeEditView_Kurzbeschreibung_Header", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_Message_Desc {
            get {
                return ResourceManager.GetString("StreckeEditView_Message_Desc", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_Message_Header {
            get {
                return ResourceManager.GetString("StreckeEditView_Message_Header", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_Messstellennummer_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Messstellennummer_Content", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_Mitte_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Mitte_Content", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_MitteOst_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_MitteOst_Content", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_mittlGewaesserbettbreitem_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_mittlGewaesserbettbreitem_Content", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_NaechstgelegenerBezugspegel_Header {
            get {
                return ResourceManager.GetString("StreckeEditView_NaechstgelegenerBezugspegel_Header", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_Name_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Name_Content", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_NatSeeflussabwaerts_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_NatSeeflussabwaerts_Content", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_NatSeeflussaufwaerts_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_NatSeeflussaufwaerts_Content", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_Nord_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Nord_Content", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_Ort_Header {
            get {
                return ResourceManager.GetString("StreckeEditView_Ort_Header", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_Pegelname_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Pegelname_Content", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_Pegelnummer_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Pegelnummer_Content", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_Probestreckenlaengem_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Probestreckenlaengem_Content", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_Seeflussabwaerts_Header {
            get {
                return ResourceManager.GetString("StreckeEditView_Seeflussabwaerts_Header", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_Seeflussaufwaerts_Header {
            get {
                return ResourceManager.GetString("StreckeEditView_Seeflussaufwaerts_Header", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_Seehöhem_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Seehöhem_Content", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_Staat_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Staat_Content", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_Stationierung_Header {
            get {
                return ResourceManager.GetString("StreckeEditView_Stationierung_Header", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_Strecke_Header {
            get {
                return ResourceManager.GetString("StreckeEditView_Strecke_Header", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_Streckenname_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_Streckenname_Content", resourceCulture);
            }
        }
        
        internal static string StreckeEditView_ursprünglicherGewaessercharakter_Content {
            get {
                return ResourceManager.GetString("StreckeEditView_ursprünglicherGewaessercharakter_Content", resourceCulture);
            }
        }
        
        internal static string StreckeEditViewModel_Gefaelle_auf10km {
            get {
                return ResourceManager.GetString("StreckeEditViewModel_Gefaelle_auf10km", resourceCulture);
            }
        }
        
        internal static string StreckeEditViewModel_Gefaelle_auf1km {
            get {
                return ResourceManager.GetString("StreckeEditViewModel_Gefaelle_auf1km", resourceCulture);
            }
        }
        
        internal static string StreckeEditViewModel_Gefaelle_auf5km {
            get {
                return ResourceManager.GetString("StreckeEditViewModel_Gefaelle_auf5km", resourceCulture);
            }
        }
        
        internal static string TemplateController_CurrentDocumentCannotBeSaved {
            get {
                return ResourceManager.GetString("TemplateController_CurrentDocumentCannotBeSaved", resourceCulture);
            }
        }
        
        internal static string TemplateController_FileNotFound {
            get {
                return ResourceManager.GetString("TemplateController_FileNotFound", resourceCulture);
            }
        }
        
        internal static string TemplateController_TemplateSaved {
            get {
                return ResourceManager.GetString("TemplateController_TemplateSaved", resourceCulture);
            }
        }
        
        internal static string Validation_InvalidFilename {
            get {
                return ResourceManager.GetString("Validation_InvalidFilename", resourceCulture);
            }
        }
        
        internal static string Validation_MaxLength100Failed {
            get {
                return ResourceManager.GetString("Validation_MaxLength100Failed", resourceCulture);
            }
        }
        
        internal static string Validation_Required {
            get {
                return ResourceManager.GetString("Validation_Required", resourceCulture);
            }
        }
        
        internal static string ValidationViewModel_AndereMethodenDetails {
            get {
                return ResourceManager.GetString("ValidationViewModel_AndereMethodenDetails", resourceCulture);
            }
        }
        
        internal static string ValidationViewModel_Aufnahme {
            get {
                return ResourceManager.GetString("ValidationViewModel_Aufnahme", resourceCulture);
            }
        }
        
        internal static string ValidationViewModel_Befischungen {
            get {
                return ResourceManager.GetString("ValidationViewModel_Befischungen", resourceCulture);
            }
        }
        
        internal static string ValidationViewModel_BewertungAltersstruktur {
            get {
                return ResourceManager.GetString("ValidationViewModel_BewertungAltersstruktur", resourceCulture);
            }
        }
        
        internal static string ValidationViewModel_EBefischungDetails {
            get {
                return ResourceManager.GetString("ValidationViewModel_EBefischungDetails", resourceCulture);
            }
        }
        
        internal static string ValidationViewModel_Fischdetails {
            get {
                return ResourceManager.GetString("ValidationViewModel_Fischdetails", resourceCulture);
            }
        }
        
        internal static string ValidationViewModel_Fische {
            get {
                return ResourceManager.GetString("ValidationViewModel_Fische", resourceCulture);
            }
        }
        
        internal static string ValidationViewModel_Habitattypen {
            get {
                return ResourceManager.GetString("ValidationViewModel_Habitattypen", resourceCulture);
            }
        }
        
        internal static string ValidationViewModel_Leitbildkatalog {
            get {
                return ResourceManager.GetString("ValidationViewModel_Leitbildkatalog", resourceCulture);
            }
        }
        
        internal static string ValidationViewModel_NetzbefischungDetails {
            get {
                return ResourceManager.GetString("ValidationViewModel_NetzbefischungDetails", resourceCulture);
            }
        }
        
        internal static string ValidationViewModel_NoValidationErrors {
            get {
                return ResourceManager.GetString("ValidationViewModel_NoValidationErrors", resourceCulture);
            }
        }
        
        internal static string ValidationViewModel_Oekomophologie {
            get {
                return ResourceManager.GetString("ValidationViewModel_Oekomophologie", resourceCulture);
            }
        }
        
        internal static string ValidationViewModel_Strecke {
            get {
                return ResourceManager.GetString("ValidationViewModel_Strecke", resourceCulture);
            }
        }
        
        internal static string VoreinstufungEditView_Alterstrukturbewertung_Header {
            get {
                return ResourceManager.GetString("VoreinstufungEditView_Alterstrukturbewertung_Header", resourceCulture);
            }
        }
        
        internal static string VoreinstufungEditView_Fischart_Header {
            get {
                return ResourceManager.GetString("VoreinstufungEditView_Fischart_Header", resourceCulture);
            }
        }
        
        internal static string VoreinstufungEditView_KommentarzumAltersstrukturaufbau_Content {
            get {
                return ResourceManager.GetString("VoreinstufungEditView_KommentarzumAltersstrukturaufbau_Content", resourceCulture);
            }
        }
        
        internal static string VoreinstufungEditView_MaxKF_Header {
            get {
                return ResourceManager.GetString("VoreinstufungEditView_MaxKF_Header", resourceCulture);
            }
        }
        
        internal static string VoreinstufungEditView_MinKF_Header {
            get {
                return ResourceManager.GetString("VoreinstufungEditView_MinKF_Header", resourceCulture);
            }
        }
        
        internal static string VoreinstufungEditView_MittlKF_Header {
            get {
                return ResourceManager.GetString("VoreinstufungEditView_MittlKF_Header", resourceCulture);
            }
        }
        
        internal static string VoreinstufungEditView_VorbewertungdesFischoekologischenZustandes_Content {
            get {
                return ResourceManager.GetString("VoreinstufungEditView_VorbewertungdesFischoekologischenZustandes_Content", resourceCulture);
            }
        }
    }
}

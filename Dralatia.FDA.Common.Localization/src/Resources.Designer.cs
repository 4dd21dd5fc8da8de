namespace Dralatia.FDA.Common.Localization {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public partial class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.Equals(null, resourceMan)) {
                    resourceMan = new global::System.Resources.ResourceManager("Dralatia.FDA.Common.Localization.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string AboutView_Description {
            get {
                return ResourceManager.GetString("AboutView_Description", resourceCulture);
            }
        }
        
        public static string AboutView_Title {
            get {
                return ResourceManager.GetString("AboutView_Title", resourceCulture);
            }
        }
        
        public static string AdaptLeitbildEditView_Abschnitt_Content {
            get {
                return ResourceManager.GetString("AdaptLeitbildEditView_Abschnitt_Content", resourceCulture);
            }
        }
        
        public static string AdaptLeitbildEditView_Adaptierunggiltfuer_Header {
            get {
                return ResourceManager.GetString("AdaptLeitbildEditView_Adaptierunggiltfuer_Header", resourceCulture);
            }
        }
        
        public static string AdaptLeitbildEditView_AnfangFlussKm_Content {
            get {
                return ResourceManager.GetString("AdaptLeitbildEditView_AnfangFlussKm_Content", resourceCulture);
            }
        }
        
        public static string AdaptLeitbildEditView_EndeFlussKm_Content {
            get {
                return ResourceManager.GetString("AdaptLeitbildEditView_EndeFlussKm_Content", resourceCulture);
            }
        }
        
        public static string AdaptLeitbildEditView_FischArt_Header {
            get {
                return ResourceManager.GetString("AdaptLeitbildEditView_FischArt_Header", resourceCulture);
            }
        }
        
        public static string AdaptLeitbildEditView_Fischregion_Content {
            get {
                return ResourceManager.GetString("AdaptLeitbildEditView_Fischregion_Content", resourceCulture);
            }
        }
        
        public static string AdaptLeitbildEditView_Leitbildauswaehlen_Content {
            get {
                return ResourceManager.GetString("AdaptLeitbildEditView_Leitbildauswaehlen_Content", resourceCulture);
            }
        }
        
        public static string AdaptLeitbildEditView_Quellenangabe_Content {
            get {
                return ResourceManager.GetString("AdaptLeitbildEditView_Quellenangabe_Content", resourceCulture);
            }
        }
        
        public static string AdaptLeitbildEditView_Status_Header {
            get {
                return ResourceManager.GetString("AdaptLeitbildEditView_Status_Header", resourceCulture);
            }
        }
        
        public static string AndereMethodeDetailsEditView_AnzahlabgerisseneVorfaecher_Content {
            get {
                return ResourceManager.GetString("AndereMethodeDetailsEditView_AnzahlabgerisseneVorfaecher_Content", resourceCulture);
            }
        }
        
        public static string AndereMethodeDetailsEditView_Bemerkung_Content {
            get {
                return ResourceManager.GetString("AndereMethodeDetailsEditView_Bemerkung_Content", resourceCulture);
            }
        }
        
        public static string AndereMethodeDetailsEditView_DatumZeitBeginn_Content {
            get {
                return ResourceManager.GetString("AndereMethodeDetailsEditView_DatumZeitBeginn_Content", resourceCulture);
            }
        }
        
        public static string AndereMethodeDetailsEditView_DatumZeitEnde_Content {
            get {
                return ResourceManager.GetString("AndereMethodeDetailsEditView_DatumZeitEnde_Content", resourceCulture);
            }
        }
        
        public static string AndereMethodeDetailsEditView_Faengigkeitgegeben_Content {
            get {
                return ResourceManager.GetString("AndereMethodeDetailsEditView_Faengigkeitgegeben_Content", resourceCulture);
            }
        }
        
        public static string AndereMethodeDetailsEditView_Flusskm_Content {
            get {
                return ResourceManager.GetString("AndereMethodeDetailsEditView_Flusskm_Content", resourceCulture);
            }
        }
        
        public static string AndereMethodeDetailsEditView_Hakenanzahl_Content {
            get {
                return ResourceManager.GetString("AndereMethodeDetailsEditView_Hakenanzahl_Content", resourceCulture);
            }
        }
        
        public static string AndereMethodeDetailsEditView_Hakengroeße_Content {
            get {
                return ResourceManager.GetString("AndereMethodeDetailsEditView_Hakengroeße_Content", resourceCulture);
            }
        }
        
        public static string AndereMethodeDetailsEditView_Koedertyp_Content {
            get {
                return ResourceManager.GetString("AndereMethodeDetailsEditView_Koedertyp_Content", resourceCulture);
            }
        }
        
        public static string AndereMethodeDetailsEditView_KoordinateWGS84dezimalN_Content {
            get {
                return ResourceManager.GetString("AndereMethodeDetailsEditView_KoordinateWGS84dezimalN_Content", resourceCulture);
            }
        }
        
        public static string AndereMethodeDetailsEditView_KoordinateWGS84dezimalO_Content {
            get {
                return ResourceManager.GetString("AndereMethodeDetailsEditView_KoordinateWGS84dezimalO_Content", resourceCulture);
            }
        }
        
        public static string AndereMethodeDetailsEditView_Leinenlaengem_Content {
            get {
                return ResourceManager.GetString("AndereMethodeDetailsEditView_Leinenlaengem_Content", resourceCulture);
            }
        }
        
        public static string AndereMethodeDetailsEditView_LeinenNr_Content {
            get {
                return ResourceManager.GetString("AndereMethodeDetailsEditView_LeinenNr_Content", resourceCulture);
            }
        }
        
        public static string AndereMethodeDetailsEditView_MittlereExpositionstiefem_Content {
            get {
                return ResourceManager.GetString("AndereMethodeDetailsEditView_MittlereExpositionstiefem_Content", resourceCulture);
            }
        }
        
        public static string AndereMethodeDetailsEditView_Uferabstandmaximalm_Content {
            get {
                return ResourceManager.GetString("AndereMethodeDetailsEditView_Uferabstandmaximalm_Content", resourceCulture);
            }
        }
        
        public static string AndereMethodeDetailsEditView_Uferabstandminimalm_Content {
            get {
                return ResourceManager.GetString("AndereMethodeDetailsEditView_Uferabstandminimalm_Content", resourceCulture);
            }
        }
        
        public static string AndereMethodeDetailsEditView_Uferseite_Content {
            get {
                return ResourceManager.GetString("AndereMethodeDetailsEditView_Uferseite_Content", resourceCulture);
            }
        }
        
        public static string AndereMethodeDetailsEditView_Vorfachstaerkemm_Content {
            get {
                return ResourceManager.GetString("AndereMethodeDetailsEditView_Vorfachstaerkemm_Content", resourceCulture);
            }
        }
        
        public static string ApplicationController_HelpNotFound {
            get {
                return ResourceManager.GetString("ApplicationController_HelpNotFound", resourceCulture);
            }
        }
        
        public static string ArgumentValidation_FileNotFound {
            get {
                return ResourceManager.GetString("ArgumentValidation_FileNotFound", resourceCulture);
            }
        }
        
        public static string ArgumentValidation_InvalidFilePath {
            get {
                return ResourceManager.GetString("ArgumentValidation_InvalidFilePath", resourceCulture);
            }
        }
        
        public static string ArtRangKurveData_FangzahlInd {
            get {
                return ResourceManager.GetString("ArtRangKurveData_FangzahlInd", resourceCulture);
            }
        }
        
        public static string AufnahmeAnhaengeViewModel_AddingImage {
            get {
                return ResourceManager.GetString("AufnahmeAnhaengeViewModel_AddingImage", resourceCulture);
            }
        }
        
        public static string AufnahmeAnhaengeViewModel_AddingPdf {
            get {
                return ResourceManager.GetString("AufnahmeAnhaengeViewModel_AddingPdf", resourceCulture);
            }
        }
        
        public static string AufnahmeAnhaengeViewModel_Pdf_FileTooLarge {
            get {
                return ResourceManager.GetString("AufnahmeAnhaengeViewModel_Pdf_FileTooLarge", resourceCulture);
            }
        }
        
        public static string AufnahmeAnhaengeViewModel_Pdf_MessageDoRemove {
            get {
                return ResourceManager.GetString("AufnahmeAnhaengeViewModel_Pdf_MessageDoRemove", resourceCulture);
            }
        }
        
        public static string AufnahmeAnhaengeViewModel_Pdf_OpenFileDialogFilter {
            get {
                return ResourceManager.GetString("AufnahmeAnhaengeViewModel_Pdf_OpenFileDialogFilter", resourceCulture);
            }
        }
        
        public static string AufnahmeAnhaengeViewModel_Picture_MessageDoRemove {
            get {
                return ResourceManager.GetString("AufnahmeAnhaengeViewModel_Picture_MessageDoRemove", resourceCulture);
            }
        }
        
        public static string AufnahmeAnhaengeViewModel_Picture_OpenFileDialogFilter {
            get {
                return ResourceManager.GetString("AufnahmeAnhaengeViewModel_Picture_OpenFileDialogFilter", resourceCulture);
            }
        }
        
        public static string AufnahmeAnhaengeViewModel_RemovingImage {
            get {
                return ResourceManager.GetString("AufnahmeAnhaengeViewModel_RemovingImage", resourceCulture);
            }
        }
        
        public static string AufnahmeAnhaengeViewModel_RemovingPdf {
            get {
                return ResourceManager.GetString("AufnahmeAnhaengeViewModel_RemovingPdf", resourceCulture);
            }
        }
        
        public static string AufnahmeEditView_AmmoniumNNH3µgl_Content {
            get {
                return ResourceManager.GetString("AufnahmeEditView_AmmoniumNNH3µgl_Content", resourceCulture);
            }
        }
        
        public static string AufnahmeEditView_AngabenzurAufnahme_Header {
            get {
                return ResourceManager.GetString("AufnahmeEditView_AngabenzurAufnahme_Header", resourceCulture);
            }
        }
        
        public static string AufnahmeEditView_Aufnahme_Header {
            get {
                return ResourceManager.GetString("AufnahmeEditView_Aufnahme_Header", resourceCulture);
            }
        }
        
        public static string AufnahmeEditView_Auftraggeber_Content {
            get {
                return ResourceManager.GetString("AufnahmeEditView_Auftraggeber_Content", resourceCulture);
            }
        }
        
        public static string AufnahmeEditView_AuftragnehmerInstitution_Content {
            get {
                return ResourceManager.GetString("AufnahmeEditView_AuftragnehmerInstitution_Content", resourceCulture);
            }
        }
        
        public static string AufnahmeEditView_Befischbarkeit_Content {
            get {
                return ResourceManager.GetString("AufnahmeEditView_Befischbarkeit_Content", resourceCulture);
            }
        }
        
        public static string AufnahmeEditView_BenetzteBreitem_Content {
            get {
                return ResourceManager.GetString("AufnahmeEditView_BenetzteBreitem_Content", resourceCulture);
            }
        }
        
        public static string AufnahmeEditView_BSB5mgl_Content {
            get {
                return ResourceManager.GetString("AufnahmeEditView_BSB5mgl_Content", resourceCulture);
            }
        }
        
        public static string AufnahmeEditView_Datum_Content {
            get {
                return ResourceManager.GetString("AufnahmeEditView_Datum_Content", resourceCulture);
            }
        }
        
        public static string AufnahmeEditView_GesamtphosphorPPo4µgl_Content {
            get {
                return ResourceManager.GetString("AufnahmeEditView_GesamtphosphorPPo4µgl_Content", resourceCulture);
            }
        }
        
        public static string AufnahmeEditView_GrundderErhebung_Content {
            get {
                return ResourceManager.GetString("AufnahmeEditView_GrundderErhebung_Content", resourceCulture);
            }
        }
        
        public static string AufnahmeEditView_GZUeVKennung_Header {
            get {
                return ResourceManager.GetString("AufnahmeEditView_GZUeVKennung_Header", resourceCulture);
            }
        }
        
        public static string AufnahmeEditView_GZUEV_Content {
            get {
                return ResourceManager.GetString("AufnahmeEditView_GZUEV_Content", resourceCulture);
            }
        }
        
        public static string AufnahmeEditView_Leitfaehigkeitbei25µScm_Content {
            get {
                return ResourceManager.GetString("AufnahmeEditView_Leitfaehigkeitbei25µScm_Content", resourceCulture);
            }
        }
        
        public static string AufnahmeEditView_MaxWassertiefem_Content {
            get {
                return ResourceManager.GetString("AufnahmeEditView_MaxWassertiefem_Content", resourceCulture);
            }
        }
        
        public static string AufnahmeEditView_MittlereJaennertemperaturC_Content {
            get {
                return ResourceManager.GetString("AufnahmeEditView_MittlereJaennertemperaturC_Content", resourceCulture);
            }
        }
        
        public static string AufnahmeEditView_MittlereJahreslufttemperaturC_Content {
            get {
                return ResourceManager.GetString("AufnahmeEditView_MittlereJahreslufttemperaturC_Content", resourceCulture);
            }
        }
        
        public static string AufnahmeEditView_MittlereJulitemperaturC_Content {
            get {
                return ResourceManager.GetString("AufnahmeEditView_MittlereJulitemperaturC_Content", resourceCulture);
            }
        }
        
        public static string AufnahmeEditView_MittlereWassertiefem_Content {
            get {
                return ResourceManager.GetString("AufnahmeEditView_MittlereWassertiefem_Content", resourceCulture);
            }
        }
        
        public static string AufnahmeEditView_MittlGewaesserbettbreitem_Content {
            get {
                return ResourceManager.GetString("AufnahmeEditView_MittlGewaesserbettbreitem_Content", resourceCulture);
            }
        }
        
        public static string AufnahmeEditView_pHWert_Content {
            get {
                return ResourceManager.GetString("AufnahmeEditView_pHWert_Content", resourceCulture);
            }
        }
        
        public static string AufnahmeEditView_PhysikalischchemischeParameter_Header {
            get {
                return ResourceManager.GetString("AufnahmeEditView_PhysikalischchemischeParameter_Header", resourceCulture);
            }
        }
        
        public static string AufnahmeEditView_Probennummer_Content {
            get {
                return ResourceManager.GetString("AufnahmeEditView_Probennummer_Content", resourceCulture);
            }
        }
        
        public static string AufnahmeEditView_ProjektbearbeiterPerson_Content {
            get {
                return ResourceManager.GetString("AufnahmeEditView_ProjektbearbeiterPerson_Content", resourceCulture);
            }
        }
        
        public static string AufnahmeEditView_SBVmval_Content {
            get {
                return ResourceManager.GetString("AufnahmeEditView_SBVmval_Content", resourceCulture);
            }
        }
        
        public static string AufnahmeEditView_Sichttiefem_Content {
            get {
                return ResourceManager.GetString("AufnahmeEditView_Sichttiefem_Content", resourceCulture);
            }
        }
        
        public static string AufnahmeEditView_Strecke_Content {
            get {
                return ResourceManager.GetString("AufnahmeEditView_Strecke_Content", resourceCulture);
            }
        }
        
        public static string AufnahmeEditView_TransferAG_Content {
            get {
                return ResourceManager.GetString("AufnahmeEditView_TransferAG_Content", resourceCulture);
            }
        }
        
        public static string AufnahmeEditView_TransferIGF_Content {
            get {
                return ResourceManager.GetString("AufnahmeEditView_TransferIGF_Content", resourceCulture);
            }
        }
        
        public static string AufnahmeEditView_Turnus_Content {
            get {
                return ResourceManager.GetString("AufnahmeEditView_Turnus_Content", resourceCulture);
            }
        }
        
        public static string AufnahmeEditView_TypderErhebung_Content {
            get {
                return ResourceManager.GetString("AufnahmeEditView_TypderErhebung_Content", resourceCulture);
            }
        }
        
        public static string AufnahmeEditView_Wasserfuehrung_Content {
            get {
                return ResourceManager.GetString("AufnahmeEditView_Wasserfuehrung_Content", resourceCulture);
            }
        }
        
        public static string AufnahmeEditView_Wasserguete_Content {
            get {
                return ResourceManager.GetString("AufnahmeEditView_Wasserguete_Content", resourceCulture);
            }
        }
        
        public static string AufnahmeEditView_WassertemperaturC_Content {
            get {
                return ResourceManager.GetString("AufnahmeEditView_WassertemperaturC_Content", resourceCulture);
            }
        }
        
        public static string AufnahmeEditView_WeitergabeanFDB_Content {
            get {
                return ResourceManager.GetString("AufnahmeEditView_WeitergabeanFDB_Content", resourceCulture);
            }
        }
        
        public static string BefischungController_AdaptLeitbild_Header {
            get {
                return ResourceManager.GetString("BefischungController_AdaptLeitbild_Header", resourceCulture);
            }
        }
        
        public static string BefischungController_AdaptLeitbild_ToolTipDescription {
            get {
                return ResourceManager.GetString("BefischungController_AdaptLeitbild_ToolTipDescription", resourceCulture);
            }
        }
        
        public static string BefischungController_AddImage_Header {
            get {
                return ResourceManager.GetString("BefischungController_AddImage_Header", resourceCulture);
            }
        }
        
        public static string BefischungController_AddImage_ToolTipDescription {
            get {
                return ResourceManager.GetString("BefischungController_AddImage_ToolTipDescription", resourceCulture);
            }
        }
        
        public static string BefischungController_AddPdfToolTipDescription {
            get {
                return ResourceManager.GetString("BefischungController_AddPdfToolTipDescription", resourceCulture);
            }
        }
        
        public static string BefischungController_AddPdf_Header {
            get {
                return ResourceManager.GetString("BefischungController_AddPdf_Header", resourceCulture);
            }
        }
        
        public static string BefischungController_AufnahmeAnhaenge_Header {
            get {
                return ResourceManager.GetString("BefischungController_AufnahmeAnhaenge_Header", resourceCulture);
            }
        }
        
        public static string BefischungController_AufnahmeAnhaenge_ToolTipDescription {
            get {
                return ResourceManager.GetString("BefischungController_AufnahmeAnhaenge_ToolTipDescription", resourceCulture);
            }
        }
        
        public static string BefischungController_Aufnahme_Header {
            get {
                return ResourceManager.GetString("BefischungController_Aufnahme_Header", resourceCulture);
            }
        }
        
        public static string BefischungController_Aufnahme_ToolTipDescription {
            get {
                return ResourceManager.GetString("BefischungController_Aufnahme_ToolTipDescription", resourceCulture);
            }
        }
        
        public static string BefischungController_BefischungsartGesamt_Header {
            get {
                return ResourceManager.GetString("BefischungController_BefischungsartGesamt_Header", resourceCulture);
            }
        }
        
        public static string BefischungController_BefischungsartGesamt_ToolTipDescription {
            get {
                return ResourceManager.GetString("BefischungController_BefischungsartGesamt_ToolTipDescription", resourceCulture);
            }
        }
        
        public static string BefischungController_BefischungsartStreifen_Header {
            get {
                return ResourceManager.GetString("BefischungController_BefischungsartStreifen_Header", resourceCulture);
            }
        }
        
        public static string BefischungController_BefischungsartStreifen_ToolTipDescription {
            get {
                return ResourceManager.GetString("BefischungController_BefischungsartStreifen_ToolTipDescription", resourceCulture);
            }
        }
        
        public static string BefischungController_BefischungsartTeilstrecken_Header {
            get {
                return ResourceManager.GetString("BefischungController_BefischungsartTeilstrecken_Header", resourceCulture);
            }
        }
        
        public static string BefischungController_BefischungsartTeilstrecken_ToolTipDescription {
            get {
                return ResourceManager.GetString("BefischungController_BefischungsartTeilstrecken_ToolTipDescription", resourceCulture);
            }
        }
        
        public static string BefischungController_Befischung_Header {
            get {
                return ResourceManager.GetString("BefischungController_Befischung_Header", resourceCulture);
            }
        }
        
        public static string BefischungController_Befischung_ToolTipDescription {
            get {
                return ResourceManager.GetString("BefischungController_Befischung_ToolTipDescription", resourceCulture);
            }
        }
        
        public static string BefischungController_ContextualTab_AdaptLeitbild {
            get {
                return ResourceManager.GetString("BefischungController_ContextualTab_AdaptLeitbild", resourceCulture);
            }
        }
        
        public static string BefischungController_ContextualTab_AufnahmeAnhaenge {
            get {
                return ResourceManager.GetString("BefischungController_ContextualTab_AufnahmeAnhaenge", resourceCulture);
            }
        }
        
        public static string BefischungController_ContextualTab_Beifaenge {
            get {
                return ResourceManager.GetString("BefischungController_ContextualTab_Beifaenge", resourceCulture);
            }
        }
        
        public static string BefischungController_ContextualTab_Details {
            get {
                return ResourceManager.GetString("BefischungController_ContextualTab_Details", resourceCulture);
            }
        }
        
        public static string BefischungController_ContextualTab_Fische {
            get {
                return ResourceManager.GetString("BefischungController_ContextualTab_Fische", resourceCulture);
            }
        }
        
        public static string BefischungController_FliessgewaesserSelect_Header {
            get {
                return ResourceManager.GetString("BefischungController_FliessgewaesserSelect_Header", resourceCulture);
            }
        }
        
        public static string BefischungController_FliessgewaesserSelect_ToolTipDescription {
            get {
                return ResourceManager.GetString("BefischungController_FliessgewaesserSelect_ToolTipDescription", resourceCulture);
            }
        }
        
        public static string BefischungController_Group_AdaptLeitbild {
            get {
                return ResourceManager.GetString("BefischungController_Group_AdaptLeitbild", resourceCulture);
            }
        }
        
        public static string BefischungController_Group_Ansicht {
            get {
                return ResourceManager.GetString("BefischungController_Group_Ansicht", resourceCulture);
            }
        }
        
        public static string BefischungController_Group_AufnahmeAnhaenge_Pdf {
            get {
                return ResourceManager.GetString("BefischungController_Group_AufnahmeAnhaenge_Pdf", resourceCulture);
            }
        }
        
        public static string BefischungController_Group_AufnahmeAnhaenge_Pictures {
            get {
                return ResourceManager.GetString("BefischungController_Group_AufnahmeAnhaenge_Pictures", resourceCulture);
            }
        }
        
        public static string BefischungController_Group_Befischungsart {
            get {
                return ResourceManager.GetString("BefischungController_Group_Befischungsart", resourceCulture);
            }
        }
        
        public static string BefischungController_Group_Beifaenge {
            get {
                return ResourceManager.GetString("BefischungController_Group_Beifaenge", resourceCulture);
            }
        }
        
        public static string BefischungController_Group_Details {
            get {
                return ResourceManager.GetString("BefischungController_Group_Details", resourceCulture);
            }
        }
        
        public static string BefischungController_Group_Diagramme {
            get {
                return ResourceManager.GetString("BefischungController_Group_Diagramme", resourceCulture);
            }
        }
        
        public static string BefischungController_Group_Fische {
            get {
                return ResourceManager.GetString("BefischungController_Group_Fische", resourceCulture);
            }
        }
        
        public static string BefischungController_Group_ModusDateneingabe {
            get {
                return ResourceManager.GetString("BefischungController_Group_ModusDateneingabe", resourceCulture);
            }
        }
        
        public static string BefischungController_Group_Oekomorpholige {
            get {
                return ResourceManager.GetString("BefischungController_Group_Oekomorpholige", resourceCulture);
            }
        }
        
        public static string BefischungController_Group_OptionaleDaten {
            get {
                return ResourceManager.GetString("BefischungController_Group_OptionaleDaten", resourceCulture);
            }
        }
        
        public static string BefischungController_Group_Streckenvorlage {
            get {
                return ResourceManager.GetString("BefischungController_Group_Streckenvorlage", resourceCulture);
            }
        }
        
        public static string BefischungController_Habitat_Header {
            get {
                return ResourceManager.GetString("BefischungController_Habitat_Header", resourceCulture);
            }
        }
        
        public static string BefischungController_Habitat_ToolTipDescription {
            get {
                return ResourceManager.GetString("BefischungController_Habitat_ToolTipDescription", resourceCulture);
            }
        }
        
        public static string BefischungController_LaengenFrequenz_Header {
            get {
                return ResourceManager.GetString("BefischungController_LaengenFrequenz_Header", resourceCulture);
            }
        }
        
        public static string BefischungController_LaengenFrequenz_ToolTipDescription {
            get {
                return ResourceManager.GetString("BefischungController_LaengenFrequenz_ToolTipDescription", resourceCulture);
            }
        }
        
        public static string BefischungController_LaengenGewichtsRelation_Header {
            get {
                return ResourceManager.GetString("BefischungController_LaengenGewichtsRelation_Header", resourceCulture);
            }
        }
        
        public static string BefischungController_LaengenGewichtsRelation_ToolTipDescription {
            get {
                return ResourceManager.GetString("BefischungController_LaengenGewichtsRelation_ToolTipDescription", resourceCulture);
            }
        }
        
        public static string BefischungController_LeitfadenKonform_Header {
            get {
                return ResourceManager.GetString("BefischungController_LeitfadenKonform_Header", resourceCulture);
            }
        }
        
        public static string BefischungController_LeitfadenKonform_ToolTipDescription {
            get {
                return ResourceManager.GetString("BefischungController_LeitfadenKonform_ToolTipDescription", resourceCulture);
            }
        }
        
        public static string BefischungController_Msg_AddAdaptLeitbild {
            get {
                return ResourceManager.GetString("BefischungController_Msg_AddAdaptLeitbild", resourceCulture);
            }
        }
        
        public static string BefischungController_Msg_AddOekomorphologie {
            get {
                return ResourceManager.GetString("BefischungController_Msg_AddOekomorphologie", resourceCulture);
            }
        }
        
        public static string BefischungController_Msg_BefischungsartWaehlen {
            get {
                return ResourceManager.GetString("BefischungController_Msg_BefischungsartWaehlen", resourceCulture);
            }
        }
        
        public static string BefischungController_Msg_HabitatChanged {
            get {
                return ResourceManager.GetString("BefischungController_Msg_HabitatChanged", resourceCulture);
            }
        }
        
        public static string BefischungController_Msg_MethodeNichtGesetzt {
            get {
                return ResourceManager.GetString("BefischungController_Msg_MethodeNichtGesetzt", resourceCulture);
            }
        }
        
        public static string BefischungController_Msg_NoDetailsSchnorcheln {
            get {
                return ResourceManager.GetString("BefischungController_Msg_NoDetailsSchnorcheln", resourceCulture);
            }
        }
        
        public static string BefischungController_Msg_RemoveAdaptLeitbild {
            get {
                return ResourceManager.GetString("BefischungController_Msg_RemoveAdaptLeitbild", resourceCulture);
            }
        }
        
        public static string BefischungController_Msg_RemoveOekomophologie {
            get {
                return ResourceManager.GetString("BefischungController_Msg_RemoveOekomophologie", resourceCulture);
            }
        }
        
        public static string BefischungController_Oekomorphologie_Header {
            get {
                return ResourceManager.GetString("BefischungController_Oekomorphologie_Header", resourceCulture);
            }
        }
        
        public static string BefischungController_Oekomorphologie_ToolTipDescription {
            get {
                return ResourceManager.GetString("BefischungController_Oekomorphologie_ToolTipDescription", resourceCulture);
            }
        }
        
        public static string BefischungController_OptionaleDatenAdaptLeitbild_Header {
            get {
                return ResourceManager.GetString("BefischungController_OptionaleDatenAdaptLeitbild_Header", resourceCulture);
            }
        }
        
        public static string BefischungController_OptionaleDatenAdaptLeitbild_ToolTipDescription {
            get {
                return ResourceManager.GetString("BefischungController_OptionaleDatenAdaptLeitbild_ToolTipDescription", resourceCulture);
            }
        }
        
        public static string BefischungController_OptionaleDatenOekomorphologie_Header {
            get {
                return ResourceManager.GetString("BefischungController_OptionaleDatenOekomorphologie_Header", resourceCulture);
            }
        }
        
        public static string BefischungController_OptionaleDatenOekomorphologie_ToolTipDescription {
            get {
                return ResourceManager.GetString("BefischungController_OptionaleDatenOekomorphologie_ToolTipDescription", resourceCulture);
            }
        }
        
        public static string BefischungController_Qualitativ_Header {
            get {
                return ResourceManager.GetString("BefischungController_Qualitativ_Header", resourceCulture);
            }
        }
        
        public static string BefischungController_Qualitativ_ToolTipDescription {
            get {
                return ResourceManager.GetString("BefischungController_Qualitativ_ToolTipDescription", resourceCulture);
            }
        }
        
        public static string BefischungController_RemoveAdaptLeitbild_Header {
            get {
                return ResourceManager.GetString("BefischungController_RemoveAdaptLeitbild_Header", resourceCulture);
            }
        }
        
        public static string BefischungController_RemoveAdaptLeitbild_TooltipDescription {
            get {
                return ResourceManager.GetString("BefischungController_RemoveAdaptLeitbild_TooltipDescription", resourceCulture);
            }
        }
        
        public static string BefischungController_RemoveImage_Header {
            get {
                return ResourceManager.GetString("BefischungController_RemoveImage_Header", resourceCulture);
            }
        }
        
        public static string BefischungController_RemoveImage_ToolTipDescription {
            get {
                return ResourceManager.GetString("BefischungController_RemoveImage_ToolTipDescription", resourceCulture);
            }
        }
        
        public static string BefischungController_RemoveOekomorpholige_Header {
            get {
                return ResourceManager.GetString("BefischungController_RemoveOekomorpholige_Header", resourceCulture);
            }
        }
        
        public static string BefischungController_RemoveOekomorpholige_TooltipDescription {
            get {
                return ResourceManager.GetString("BefischungController_RemoveOekomorpholige_TooltipDescription", resourceCulture);
            }
        }
        
        public static string BefischungController_RemovePdf_Header {
            get {
                return ResourceManager.GetString("BefischungController_RemovePdf_Header", resourceCulture);
            }
        }
        
        public static string BefischungController_RemovePdf_ToolTipDescription {
            get {
                return ResourceManager.GetString("BefischungController_RemovePdf_ToolTipDescription", resourceCulture);
            }
        }
        
        public static string BefischungController_StreckeDataChangedQuestion {
            get {
                return ResourceManager.GetString("BefischungController_StreckeDataChangedQuestion", resourceCulture);
            }
        }
        
        public static string BefischungController_StreckeNeu_Header {
            get {
                return ResourceManager.GetString("BefischungController_StreckeNeu_Header", resourceCulture);
            }
        }
        
        public static string BefischungController_StreckeNeu_ToolTipDescription {
            get {
                return ResourceManager.GetString("BefischungController_StreckeNeu_ToolTipDescription", resourceCulture);
            }
        }
        
        public static string BefischungController_StreckeSelect_Header {
            get {
                return ResourceManager.GetString("BefischungController_StreckeSelect_Header", resourceCulture);
            }
        }
        
        public static string BefischungController_StreckeSelect_ToolTipDescription {
            get {
                return ResourceManager.GetString("BefischungController_StreckeSelect_ToolTipDescription", resourceCulture);
            }
        }
        
        public static string BefischungController_Strecke_Header {
            get {
                return ResourceManager.GetString("BefischungController_Strecke_Header", resourceCulture);
            }
        }
        
        public static string BefischungController_Strecke_ToolTipDescription {
            get {
                return ResourceManager.GetString("BefischungController_Strecke_ToolTipDescription", resourceCulture);
            }
        }
        
        public static string BefischungController_Tab_AdaptLeitbild {
            get {
                return ResourceManager.GetString("BefischungController_Tab_AdaptLeitbild", resourceCulture);
            }
        }
        
        public static string BefischungController_Tab_AufnahmeAnhaenge {
            get {
                return ResourceManager.GetString("BefischungController_Tab_AufnahmeAnhaenge", resourceCulture);
            }
        }
        
        public static string BefischungController_Tab_Befischung {
            get {
                return ResourceManager.GetString("BefischungController_Tab_Befischung", resourceCulture);
            }
        }
        
        public static string BefischungController_Tab_Beifaenge {
            get {
                return ResourceManager.GetString("BefischungController_Tab_Beifaenge", resourceCulture);
            }
        }
    }
}

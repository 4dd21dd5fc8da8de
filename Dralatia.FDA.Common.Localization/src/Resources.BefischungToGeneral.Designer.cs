namespace Dralatia.FDA.Common.Localization {
    public partial class Resources {
        
        public static string BefischungController_Tab_Details {
            get {
                return ResourceManager.GetString("BefischungController_Tab_Details", resourceCulture);
            }
        }
        
        public static string BefischungController_Tab_Fische {
            get {
                return ResourceManager.GetString("BefischungController_Tab_Fische", resourceCulture);
            }
        }
        
        public static string BefischungController_Tab_Oekomorpholige {
            get {
                return ResourceManager.GetString("BefischungController_Tab_Oekomorpholige", resourceCulture);
            }
        }
        
        public static string BefischungController_View_AdaptLeitbildEdit {
            get {
                return ResourceManager.GetString("BefischungController_View_AdaptLeitbildEdit", resourceCulture);
            }
        }
        
        public static string BefischungController_View_AndereMethodeDetails {
            get {
                return ResourceManager.GetString("BefischungController_View_AndereMethodeDetails", resourceCulture);
            }
        }
        
        public static string BefischungController_View_AufnahmeAnhaenge {
            get {
                return ResourceManager.GetString("BefischungController_View_AufnahmeAnhaenge", resourceCulture);
            }
        }
        
        public static string BefischungController_View_AufnahmeEdit {
            get {
                return ResourceManager.GetString("BefischungController_View_AufnahmeEdit", resourceCulture);
            }
        }
        
        public static string BefischungController_View_BefischungEditView {
            get {
                return ResourceManager.GetString("BefischungController_View_BefischungEditView", resourceCulture);
            }
        }
        
        public static string BefischungController_View_BeifaengeEditView {
            get {
                return ResourceManager.GetString("BefischungController_View_BeifaengeEditView", resourceCulture);
            }
        }
        
        public static string BefischungController_View_EBefischungDetails {
            get {
                return ResourceManager.GetString("BefischungController_View_EBefischungDetails", resourceCulture);
            }
        }
        
        public static string BefischungController_View_EntnahmeEditView {
            get {
                return ResourceManager.GetString("BefischungController_View_EntnahmeEditView", resourceCulture);
            }
        }
        
        public static string BefischungController_View_FangkartenEditView {
            get {
                return ResourceManager.GetString("BefischungController_View_FangkartenEditView", resourceCulture);
            }
        }
        
        public static string BefischungController_View_FischbesatzEditView {
            get {
                return ResourceManager.GetString("BefischungController_View_FischbesatzEditView", resourceCulture);
            }
        }
        
        public static string BefischungController_View_FischeEditView {
            get {
                return ResourceManager.GetString("BefischungController_View_FischeEditView", resourceCulture);
            }
        }
        
        public static string BefischungController_View_FliessgewaesserSelect {
            get {
                return ResourceManager.GetString("BefischungController_View_FliessgewaesserSelect", resourceCulture);
            }
        }
        
        public static string BefischungController_View_HabitatEditView {
            get {
                return ResourceManager.GetString("BefischungController_View_HabitatEditView", resourceCulture);
            }
        }
        
        public static string BefischungController_View_NetzBefischungDetails {
            get {
                return ResourceManager.GetString("BefischungController_View_NetzBefischungDetails", resourceCulture);
            }
        }
        
        public static string BefischungController_View_OekomorphologieEdit {
            get {
                return ResourceManager.GetString("BefischungController_View_OekomorphologieEdit", resourceCulture);
            }
        }
        
        public static string BefischungController_View_RevierEditView {
            get {
                return ResourceManager.GetString("BefischungController_View_RevierEditView", resourceCulture);
            }
        }
        
        public static string BefischungController_View_StreckeEdit {
            get {
                return ResourceManager.GetString("BefischungController_View_StreckeEdit", resourceCulture);
            }
        }
        
        public static string BefischungController_View_ValidationView {
            get {
                return ResourceManager.GetString("BefischungController_View_ValidationView", resourceCulture);
            }
        }
        
        public static string BefischungController_View_VoreinstufungEditView {
            get {
                return ResourceManager.GetString("BefischungController_View_VoreinstufungEditView", resourceCulture);
            }
        }
        
        public static string BefischungController_Voreinstufung_Header {
            get {
                return ResourceManager.GetString("BefischungController_Voreinstufung_Header", resourceCulture);
            }
        }
        
        public static string BefischungController_Voreinstufung_ToolTipDescription {
            get {
                return ResourceManager.GetString("BefischungController_Voreinstufung_ToolTipDescription", resourceCulture);
            }
        }
        
        public static string BefischungDocumentType_TypeDescription {
            get {
                return ResourceManager.GetString("BefischungDocumentType_TypeDescription", resourceCulture);
            }
        }
        
        public static string BefischungEditViewModel_Methode_Bodenschleppnetz {
            get {
                return ResourceManager.GetString("BefischungEditViewModel_Methode_Bodenschleppnetz", resourceCulture);
            }
        }
        
        public static string BefischungEditViewModel_Methode_Daubel {
            get {
                return ResourceManager.GetString("BefischungEditViewModel_Methode_Daubel", resourceCulture);
            }
        }
        
        public static string BefischungEditViewModel_Methode_Driftnetz {
            get {
                return ResourceManager.GetString("BefischungEditViewModel_Methode_Driftnetz", resourceCulture);
            }
        }
        
        public static string BefischungEditViewModel_Methode_EBefischung {
            get {
                return ResourceManager.GetString("BefischungEditViewModel_Methode_EBefischung", resourceCulture);
            }
        }
        
        public static string BefischungEditViewModel_Methode_ElektrBodenschleppnetz {
            get {
                return ResourceManager.GetString("BefischungEditViewModel_Methode_ElektrBodenschleppnetz", resourceCulture);
            }
        }
        
        public static string BefischungEditViewModel_Methode_FangWiederfang {
            get {
                return ResourceManager.GetString("BefischungEditViewModel_Methode_FangWiederfang", resourceCulture);
            }
        }
        
        public static string BefischungEditViewModel_Methode_Legleine {
            get {
                return ResourceManager.GetString("BefischungEditViewModel_Methode_Legleine", resourceCulture);
            }
        }
        
        public static string BefischungEditViewModel_Methode_Reuse {
            get {
                return ResourceManager.GetString("BefischungEditViewModel_Methode_Reuse", resourceCulture);
            }
        }
        
        public static string BefischungEditViewModel_Methode_Schnorcheln {
            get {
                return ResourceManager.GetString("BefischungEditViewModel_Methode_Schnorcheln", resourceCulture);
            }
        }
        
        public static string BefischungEditViewModel_Methode_Stellnetz {
            get {
                return ResourceManager.GetString("BefischungEditViewModel_Methode_Stellnetz", resourceCulture);
            }
        }
        
        public static string BefischungEditViewModel_Methode_Uferzugnetz {
            get {
                return ResourceManager.GetString("BefischungEditViewModel_Methode_Uferzugnetz", resourceCulture);
            }
        }
        
        public static string BefischungEditView_Anzahl_Header {
            get {
                return ResourceManager.GetString("BefischungEditView_Anzahl_Header", resourceCulture);
            }
        }
        
        public static string BefischungEditView_Beifaenge_Header {
            get {
                return ResourceManager.GetString("BefischungEditView_Beifaenge_Header", resourceCulture);
            }
        }
        
        public static string BefischungEditView_Bemerkung_Content {
            get {
                return ResourceManager.GetString("BefischungEditView_Bemerkung_Content", resourceCulture);
            }
        }
        
        public static string BefischungEditView_Breite_Header {
            get {
                return ResourceManager.GetString("BefischungEditView_Breite_Header", resourceCulture);
            }
        }
        
        public static string BefischungEditView_Details_Header {
            get {
                return ResourceManager.GetString("BefischungEditView_Details_Header", resourceCulture);
            }
        }
        
        public static string BefischungEditView_Fische_Header {
            get {
                return ResourceManager.GetString("BefischungEditView_Fische_Header", resourceCulture);
            }
        }
        
        public static string BefischungEditView_HabitatFurt_Content {
            get {
                return ResourceManager.GetString("BefischungEditView_HabitatFurt_Content", resourceCulture);
            }
        }
        
        public static string BefischungEditView_HabitatKolk_Content {
            get {
                return ResourceManager.GetString("BefischungEditView_HabitatKolk_Content", resourceCulture);
            }
        }
        
        public static string BefischungEditView_HabitatRinner_Content {
            get {
                return ResourceManager.GetString("BefischungEditView_HabitatRinner_Content", resourceCulture);
            }
        }
        
        public static string BefischungEditView_Habitattyp_Content {
            get {
                return ResourceManager.GetString("BefischungEditView_Habitattyp_Content", resourceCulture);
            }
        }
        
        public static string BefischungEditView_InHabitatVerschieben_Header {
            get {
                return ResourceManager.GetString("BefischungEditView_InHabitatVerschieben_Header", resourceCulture);
            }
        }
        
        public static string BefischungEditView_Laenge_Header {
            get {
                return ResourceManager.GetString("BefischungEditView_Laenge_Header", resourceCulture);
            }
        }
        
        public static string BefischungEditView_Loeschen_Header {
            get {
                return ResourceManager.GetString("BefischungEditView_Loeschen_Header", resourceCulture);
            }
        }
        
        public static string BefischungEditView_Methode_Header {
            get {
                return ResourceManager.GetString("BefischungEditView_Methode_Header", resourceCulture);
            }
        }
        
        public static string BefischungEditView_Nachtbefischung_Header {
            get {
                return ResourceManager.GetString("BefischungEditView_Nachtbefischung_Header", resourceCulture);
            }
        }
        
        public static string BefischungEditView_Nr_Header {
            get {
                return ResourceManager.GetString("BefischungEditView_Nr_Header", resourceCulture);
            }
        }
        
        public static string BefischungEditView_Nullfang_Header {
            get {
                return ResourceManager.GetString("BefischungEditView_Nullfang_Header", resourceCulture);
            }
        }
        
        public static string BefischungEditView_Sortieren_Header {
            get {
                return ResourceManager.GetString("BefischungEditView_Sortieren_Header", resourceCulture);
            }
        }
        
        public static string BefischungEditView_Strukturguete_Content {
            get {
                return ResourceManager.GetString("BefischungEditView_Strukturguete_Content", resourceCulture);
            }
        }
        
        public static string BefischungEditView__Content {
            get {
                return ResourceManager.GetString("BefischungEditView__Content", resourceCulture);
            }
        }
        
        public static string BefischungSelectedViewItem_Msg_NoTargetFound {
            get {
                return ResourceManager.GetString("BefischungSelectedViewItem_Msg_NoTargetFound", resourceCulture);
            }
        }
        
        public static string BeifaengeEditView_Anzahl_Header {
            get {
                return ResourceManager.GetString("BeifaengeEditView_Anzahl_Header", resourceCulture);
            }
        }
        
        public static string BeifaengeEditView_Art_Header {
            get {
                return ResourceManager.GetString("BeifaengeEditView_Art_Header", resourceCulture);
            }
        }
        
        public static string BeifaengeEditView_Bemerkung_Header {
            get {
                return ResourceManager.GetString("BeifaengeEditView_Bemerkung_Header", resourceCulture);
            }
        }
        
        public static string BeifaengeEditView_Geschlecht_Header {
            get {
                return ResourceManager.GetString("BeifaengeEditView_Geschlecht_Header", resourceCulture);
            }
        }
        
        public static string BeifaengeEditView_Gewicht_Header {
            get {
                return ResourceManager.GetString("BeifaengeEditView_Gewicht_Header", resourceCulture);
            }
        }
        
        public static string BeifaengeEditView_Laenge_Header {
            get {
                return ResourceManager.GetString("BeifaengeEditView_Laenge_Header", resourceCulture);
            }
        }
        
        public static string BewirtschaftungController_Entnahme_Header {
            get {
                return ResourceManager.GetString("BewirtschaftungController_Entnahme_Header", resourceCulture);
            }
        }
        
        public static string BewirtschaftungController_Entnahme_ToolTipDescription {
            get {
                return ResourceManager.GetString("BewirtschaftungController_Entnahme_ToolTipDescription", resourceCulture);
            }
        }
        
        public static string BewirtschaftungController_Fangkarten_Header {
            get {
                return ResourceManager.GetString("BewirtschaftungController_Fangkarten_Header", resourceCulture);
            }
        }
        
        public static string BewirtschaftungController_Fangkarten_ToolTipDescription {
            get {
                return ResourceManager.GetString("BewirtschaftungController_Fangkarten_ToolTipDescription", resourceCulture);
            }
        }
        
        public static string BewirtschaftungController_Fischbesatz_Header {
            get {
                return ResourceManager.GetString("BewirtschaftungController_Fischbesatz_Header", resourceCulture);
            }
        }
        
        public static string BewirtschaftungController_Fischbesatz_ToolTipDescription {
            get {
                return ResourceManager.GetString("BewirtschaftungController_Fischbesatz_ToolTipDescription", resourceCulture);
            }
        }
        
        public static string BewirtschaftungController_FliessgewaesserSelect_Header {
            get {
                return ResourceManager.GetString("BewirtschaftungController_FliessgewaesserSelect_Header", resourceCulture);
            }
        }
        
        public static string BewirtschaftungController_FliessgewaesserSelect_ToolTipDescription {
            get {
                return ResourceManager.GetString("BewirtschaftungController_FliessgewaesserSelect_ToolTipDescription", resourceCulture);
            }
        }
        
        public static string BewirtschaftungController_Group_Ansicht {
            get {
                return ResourceManager.GetString("BewirtschaftungController_Group_Ansicht", resourceCulture);
            }
        }
        
        public static string BewirtschaftungController_Revierdaten_Header {
            get {
                return ResourceManager.GetString("BewirtschaftungController_Revierdaten_Header", resourceCulture);
            }
        }
        
        public static string BewirtschaftungController_Revierdaten_ToolTipDescription {
            get {
                return ResourceManager.GetString("BewirtschaftungController_Revierdaten_ToolTipDescription", resourceCulture);
            }
        }
        
        public static string BewirtschaftungController_Tab_Bewirtschaftung {
            get {
                return ResourceManager.GetString("BewirtschaftungController_Tab_Bewirtschaftung", resourceCulture);
            }
        }
        
        public static string BewirtschaftungDocumentType_TypeDescription {
            get {
                return ResourceManager.GetString("BewirtschaftungDocumentType_TypeDescription", resourceCulture);
            }
        }
        
        public static string BildControl_Aufnahmedatum_Text {
            get {
                return ResourceManager.GetString("BildControl_Aufnahmedatum_Text", resourceCulture);
            }
        }
        
        public static string BildControl_Beschreibung_Text {
            get {
                return ResourceManager.GetString("BildControl_Beschreibung_Text", resourceCulture);
            }
        }
        
        public static string BildControl_DefaultAufnahmeBild_Header {
            get {
                return ResourceManager.GetString("BildControl_DefaultAufnahmeBild_Header", resourceCulture);
            }
        }
        
        public static string BildControl_Find {
            get {
                return ResourceManager.GetString("BildControl_Find", resourceCulture);
            }
        }
        
        public static string BildControl_Image_Title {
            get {
                return ResourceManager.GetString("BildControl_Image_Title", resourceCulture);
            }
        }
        
        public static string BildControl_Remove {
            get {
                return ResourceManager.GetString("BildControl_Remove", resourceCulture);
            }
        }
        
        public static string BildControl_Source_Text {
            get {
                return ResourceManager.GetString("BildControl_Source_Text", resourceCulture);
            }
        }
        
        public static string ContactEditView_Anrede_Header {
            get {
                return ResourceManager.GetString("ContactEditView_Anrede_Header", resourceCulture);
            }
        }
        
        public static string ContactEditView_EMail1_Header {
            get {
                return ResourceManager.GetString("ContactEditView_EMail1_Header", resourceCulture);
            }
        }
        
        public static string ContactEditView_EMail2_Header {
            get {
                return ResourceManager.GetString("ContactEditView_EMail2_Header", resourceCulture);
            }
        }
        
        public static string ContactEditView_Fax_Header {
            get {
                return ResourceManager.GetString("ContactEditView_Fax_Header", resourceCulture);
            }
        }
        
        public static string ContactEditView_Institution_Header {
            get {
                return ResourceManager.GetString("ContactEditView_Institution_Header", resourceCulture);
            }
        }
        
        public static string ContactEditView_Mobil_Header {
            get {
                return ResourceManager.GetString("ContactEditView_Mobil_Header", resourceCulture);
            }
        }
        
        public static string ContactEditView_Nachname_Header {
            get {
                return ResourceManager.GetString("ContactEditView_Nachname_Header", resourceCulture);
            }
        }
        
        public static string ContactEditView_Ort_Header {
            get {
                return ResourceManager.GetString("ContactEditView_Ort_Header", resourceCulture);
            }
        }
        
        public static string ContactEditView_PLZ_Header {
            get {
                return ResourceManager.GetString("ContactEditView_PLZ_Header", resourceCulture);
            }
        }
        
        public static string ContactEditView_Staat_Header {
            get {
                return ResourceManager.GetString("ContactEditView_Staat_Header", resourceCulture);
            }
        }
        
        public static string ContactEditView_Strasse_Header {
            get {
                return ResourceManager.GetString("ContactEditView_Strasse_Header", resourceCulture);
            }
        }
        
        public static string ContactEditView_Telefon1_Header {
            get {
                return ResourceManager.GetString("ContactEditView_Telefon1_Header", resourceCulture);
            }
        }
        
        public static string ContactEditView_Telefon2_Header {
            get {
                return ResourceManager.GetString("ContactEditView_Telefon2_Header", resourceCulture);
            }
        }
        
        public static string ContactEditView_Titel_Header {
            get {
                return ResourceManager.GetString("ContactEditView_Titel_Header", resourceCulture);
            }
        }
        
        public static string ContactEditView_Vorname_Header {
            get {
                return ResourceManager.GetString("ContactEditView_Vorname_Header", resourceCulture);
            }
        }
        
        public static string ContactListView_City_Header {
            get {
                return ResourceManager.GetString("ContactListView_City_Header", resourceCulture);
            }
        }
        
        public static string ContactListView_Country_Header {
            get {
                return ResourceManager.GetString("ContactListView_Country_Header", resourceCulture);
            }
        }
        
        public static string ContactListView_Institution_Header {
            get {
                return ResourceManager.GetString("ContactListView_Institution_Header", resourceCulture);
            }
        }
        
        public static string ContactListView_Nachname_Header {
            get {
                return ResourceManager.GetString("ContactListView_Nachname_Header", resourceCulture);
            }
        }
        
        public static string ContactListView_Vorname_Header {
            get {
                return ResourceManager.GetString("ContactListView_Vorname_Header", resourceCulture);
            }
        }
        
        public static string ContactsController_Contacts {
            get {
                return ResourceManager.GetString("ContactsController_Contacts", resourceCulture);
            }
        }
        
        public static string ContactsController_DeleteContact_Header {
            get {
                return ResourceManager.GetString("ContactsController_DeleteContact_Header", resourceCulture);
            }
        }
        
        public static string ContactsController_DeleteContact_ToolTipDescription {
            get {
                return ResourceManager.GetString("ContactsController_DeleteContact_ToolTipDescription", resourceCulture);
            }
        }
        
        public static string ContactsController_EditContact_Header {
            get {
                return ResourceManager.GetString("ContactsController_EditContact_Header", resourceCulture);
            }
        }
        
        public static string ContactsController_EditContact_ToolTipDescription {
            get {
                return ResourceManager.GetString("ContactsController_EditContact_ToolTipDescription", resourceCulture);
            }
        }
        
        public static string ContactsController_Group_Contacts {
            get {
                return ResourceManager.GetString("ContactsController_Group_Contacts", resourceCulture);
            }
        }
        
        public static string ContactsController_Msg_Delete {
            get {
                return ResourceManager.GetString("ContactsController_Msg_Delete", resourceCulture);
            }
        }
        
        public static string ContactsController_NewContact_Header {
            get {
                return ResourceManager.GetString("ContactsController_NewContact_Header", resourceCulture);
            }
        }
        
        public static string ContactsController_NewContact_ToolTipDescription {
            get {
                return ResourceManager.GetString("ContactsController_NewContact_ToolTipDescription", resourceCulture);
            }
        }
        
        public static string ContactsController_ShowContactList_Header {
            get {
                return ResourceManager.GetString("ContactsController_ShowContactList_Header", resourceCulture);
            }
        }
        
        public static string ContactsController_ShowContactList_ToolTipDescription {
            get {
                return ResourceManager.GetString("ContactsController_ShowContactList_ToolTipDescription", resourceCulture);
            }
        }
        
        public static string ContactsController_Tab_Contacts {
            get {
                return ResourceManager.GetString("ContactsController_Tab_Contacts", resourceCulture);
            }
        }
        
        public static string ContactsController_Tab_Edit {
            get {
                return ResourceManager.GetString("ContactsController_Tab_Edit", resourceCulture);
            }
        }
        
        public static string DataPoolController_OpenDataPoolFailed {
            get {
                return ResourceManager.GetString("DataPoolController_OpenDataPoolFailed", resourceCulture);
            }
        }
        
        public static string EBefischungDetailsEditView_Absperrung_Absperrnetz {
            get {
                return ResourceManager.GetString("EBefischungDetailsEditView_Absperrung_Absperrnetz", resourceCulture);
            }
        }
        
        public static string EBefischungDetailsEditView_Absperrung_ElektrischeAbsperrung {
            get {
                return ResourceManager.GetString("EBefischungDetailsEditView_Absperrung_ElektrischeAbsperrung", resourceCulture);
            }
        }
        
        public static string EBefischungDetailsEditView_Absperrung_Header {
            get {
                return ResourceManager.GetString("EBefischungDetailsEditView_Absperrung_Header", resourceCulture);
            }
        }
        
        public static string EBefischungDetailsEditView_Absperrung_Keine {
            get {
                return ResourceManager.GetString("EBefischungDetailsEditView_Absperrung_Keine", resourceCulture);
            }
        }
        
        public static string EBefischungDetailsEditView_Absperrung_VorhandeneFischbarriere {
            get {
                return ResourceManager.GetString("EBefischungDetailsEditView_Absperrung_VorhandeneFischbarriere", resourceCulture);
            }
        }
        
        public static string EBefischungDetailsEditView_Anodentyp_Anodenrechen {
            get {
                return ResourceManager.GetString("EBefischungDetailsEditView_Anodentyp_Anodenrechen", resourceCulture);
            }
        }
        
        public static string EBefischungDetailsEditView_Anodentyp_Anodenring {
            get {
                return ResourceManager.GetString("EBefischungDetailsEditView_Anodentyp_Anodenring", resourceCulture);
            }
        }
        
        public static string EBefischungDetailsEditView_Anodentyp_Header {
            get {
                return ResourceManager.GetString("EBefischungDetailsEditView_Anodentyp_Header", resourceCulture);
            }
        }
        
        public static string EBefischungDetailsEditView_AnzahlAnoden_Content {
            get {
                return ResourceManager.GetString("EBefischungDetailsEditView_AnzahlAnoden_Content", resourceCulture);
            }
        }
        
        public static string EBefischungDetailsEditView_AusgangsspannungV_Content {
            get {
                return ResourceManager.GetString("EBefischungDetailsEditView_AusgangsspannungV_Content", resourceCulture);
            }
        }
        
        public static string EBefischungDetailsEditView_Beprobungsart_Content {
            get {
                return ResourceManager.GetString("EBefischungDetailsEditView_Beprobungsart_Content", resourceCulture);
            }
        }
        
        public static string EBefischungDetailsEditView_DrittesEGeraet_Header {
            get {
                return ResourceManager.GetString("EBefischungDetailsEditView_DrittesEGeraet_Header", resourceCulture);
            }
        }
        
        public static string EBefischungDetailsEditView_ErstesEGeraet_Header {
            get {
                return ResourceManager.GetString("EBefischungDetailsEditView_ErstesEGeraet_Header", resourceCulture);
            }
        }
        
        public static string EBefischungDetailsEditView_Koordinaten_Header {
            get {
                return ResourceManager.GetString("EBefischungDetailsEditView_Koordinaten_Header", resourceCulture);
            }
        }
        
        public static string EBefischungDetailsEditView_KoordinateWGS84dezimalNAnfang_Content {
            get {
                return ResourceManager.GetString("EBefischungDetailsEditView_KoordinateWGS84dezimalNAnfang_Content", resourceCulture);
            }
        }
        
        public static string EBefischungDetailsEditView_KoordinateWGS84dezimalNEnde_Content {
            get {
                return ResourceManager.GetString("EBefischungDetailsEditView_KoordinateWGS84dezimalNEnde_Content", resourceCulture);
            }
        }
        
        public static string EBefischungDetailsEditView_KoordinateWGS84dezimalOAnfang_Content {
            get {
                return ResourceManager.GetString("EBefischungDetailsEditView_KoordinateWGS84dezimalOAnfang_Content", resourceCulture);
            }
        }
        
        public static string EBefischungDetailsEditView_KoordinateWGS84dezimalOEnde_Content {
            get {
                return ResourceManager.GetString("EBefischungDetailsEditView_KoordinateWGS84dezimalOEnde_Content", resourceCulture);
            }
        }
        
        public static string EBefischungDetailsEditView_LeistungkW_Content {
            get {
                return ResourceManager.GetString("EBefischungDetailsEditView_LeistungkW_Content", resourceCulture);
            }
        }
        
        public static string EBefischungDetailsEditView_Maschenweitemm_Content {
            get {
                return ResourceManager.GetString("EBefischungDetailsEditView_Maschenweitemm_Content", resourceCulture);
            }
        }
        
        public static string EBefischungDetailsEditView_SpannungimWasserV_Content {
            get {
                return ResourceManager.GetString("EBefischungDetailsEditView_SpannungimWasserV_Content", resourceCulture);
            }
        }
        
        public static string EBefischungDetailsEditView_Stromart_Content {
            get {
                return ResourceManager.GetString("EBefischungDetailsEditView_Stromart_Content", resourceCulture);
            }
        }
        
        public static string EBefischungDetailsEditView_StromstaerkeimWasserA_Content {
            get {
                return ResourceManager.GetString("EBefischungDetailsEditView_StromstaerkeimWasserA_Content", resourceCulture);
            }
        }
        
        public static string EBefischungDetailsEditView_ViertesEGeraet_Header {
            get {
                return ResourceManager.GetString("EBefischungDetailsEditView_ViertesEGeraet_Header", resourceCulture);
            }
        }
        
        public static string EBefischungDetailsEditView_ZweitesEGeraet_Header {
            get {
                return ResourceManager.GetString("EBefischungDetailsEditView_ZweitesEGeraet_Header", resourceCulture);
            }
        }
        
        public static string EntnahmeEditView_Anzahl_Header {
            get {
                return ResourceManager.GetString("EntnahmeEditView_Anzahl_Header", resourceCulture);
            }
        }
        
        public static string EntnahmeEditView_Datum_Header {
            get {
                return ResourceManager.GetString("EntnahmeEditView_Datum_Header", resourceCulture);
            }
        }
        
        public static string EntnahmeEditView_Fischart_Header {
            get {
                return ResourceManager.GetString("EntnahmeEditView_Fischart_Header", resourceCulture);
            }
        }
        
        public static string EntnahmeEditView_MittlStueckGewicht_Header {
            get {
                return ResourceManager.GetString("EntnahmeEditView_MittlStueckGewicht_Header", resourceCulture);
            }
        }
        
        public static string FangkartenEditView_Anzahl_Header {
            get {
                return ResourceManager.GetString("FangkartenEditView_Anzahl_Header", resourceCulture);
            }
        }
        
        public static string FangkartenEditView_Datum_Header {
            get {
                return ResourceManager.GetString("FangkartenEditView_Datum_Header", resourceCulture);
            }
        }
        
        public static string FangkartenEditView_Erlaubniskategorie_Header {
            get {
                return ResourceManager.GetString("FangkartenEditView_Erlaubniskategorie_Header", resourceCulture);
            }
        }
        
        public static string FAVData_Biomasseverteilung {
            get {
                return ResourceManager.GetString("FAVData_Biomasseverteilung", resourceCulture);
            }
        }
        
        public static string FAVData_Dominanz {
            get {
                return ResourceManager.GetString("FAVData_Dominanz", resourceCulture);
            }
        }
        
        public static string FAVData_FischartAnzahl {
            get {
                return ResourceManager.GetString("FAVData_FischartAnzahl", resourceCulture);
            }
        }
        
        public static string FischbesatzEditView_Anzahl_Header {
            get {
                return ResourceManager.GetString("FischbesatzEditView_Anzahl_Header", resourceCulture);
            }
        }
        
        public static string FischbesatzEditView_Biomasse_Header {
            get {
                return ResourceManager.GetString("FischbesatzEditView_Biomasse_Header", resourceCulture);
            }
        }
        
        public static string FischbesatzEditView_Datum_Header {
            get {
                return ResourceManager.GetString("FischbesatzEditView_Datum_Header", resourceCulture);
            }
        }
        
        public static string FischbesatzEditView_Fischart_Header {
            get {
                return ResourceManager.GetString("FischbesatzEditView_Fischart_Header", resourceCulture);
            }
        }
        
        public static string FischbesatzEditView_Herkunft_Header {
            get {
                return ResourceManager.GetString("FischbesatzEditView_Herkunft_Header", resourceCulture);
            }
        }
        
        public static string FischbesatzEditView_Laenge_Header {
            get {
                return ResourceManager.GetString("FischbesatzEditView_Laenge_Header", resourceCulture);
            }
        }
        
        public static string FischbesatzEditView_StueckGewicht_Header {
            get {
                return ResourceManager.GetString("FischbesatzEditView_StueckGewicht_Header", resourceCulture);
            }
        }
        
        public static string FischeEditViewModel_Msg_DurchgangNichtGefunden {
            get {
                return ResourceManager.GetString("FischeEditViewModel_Msg_DurchgangNichtGefunden", resourceCulture);
            }
        }
        
        public static string FischeEditViewModel_Msg_DurchgangNichtLöschbar {
            get {
                return ResourceManager.GetString("FischeEditViewModel_Msg_DurchgangNichtLöschbar", resourceCulture);
            }
        }
        
        public static string FischeEditViewModel_Msg_FangNull {
            get {
                return ResourceManager.GetString("FischeEditViewModel_Msg_FangNull", resourceCulture);
            }
        }
        
        public static string FischeEditViewModel_Msg_FischLeererDurchgang {
            get {
                return ResourceManager.GetString("FischeEditViewModel_Msg_FischLeererDurchgang", resourceCulture);
            }
        }
        
        public static string FischeEditViewModel_Msg_MethodeNichtGesetzt {
            get {
                return ResourceManager.GetString("FischeEditViewModel_Msg_MethodeNichtGesetzt", resourceCulture);
            }
        }
        
        public static string FischeEditViewModel_Msg_NetzTypNichtGesetzt {
            get {
                return ResourceManager.GetString("FischeEditViewModel_Msg_NetzTypNichtGesetzt", resourceCulture);
            }
        }
        
        public static string FischeEditView_AnzahlDurchgaenge_Content {
            get {
                return ResourceManager.GetString("FischeEditView_AnzahlDurchgaenge_Content", resourceCulture);
            }
        }
        
        public static string FischeEditView_Anzahl_Header {
            get {
                return ResourceManager.GetString("FischeEditView_Anzahl_Header", resourceCulture);
            }
        }
        
        public static string FischeEditView_Bemerkung_Header {
            get {
                return ResourceManager.GetString("FischeEditView_Bemerkung_Header", resourceCulture);
            }
        }
        
        public static string FischeEditView_Berechnet_Header {
            get {
                return ResourceManager.GetString("FischeEditView_Berechnet_Header", resourceCulture);
            }
        }
        
        public static string FischeEditView_Besatzfisch_Header {
            get {
                return ResourceManager.GetString("FischeEditView_Besatzfisch_Header", resourceCulture);
            }
        }
        
        public static string FischeEditView_Clickheretoaddanewitem_Text {
            get {
                return ResourceManager.GetString("FischeEditView_Clickheretoaddanewitem_Text", resourceCulture);
            }
        }
        
        public static string FischeEditView_Durchgang_Header {
            get {
                return ResourceManager.GetString("FischeEditView_Durchgang_Header", resourceCulture);
            }
        }
        
        public static string FischeEditView_Erkrankt_Header {
            get {
                return ResourceManager.GetString("FischeEditView_Erkrankt_Header", resourceCulture);
            }
        }
        
        public static string FischeEditView_FangW_Header {
            get {
                return ResourceManager.GetString("FischeEditView_FangW_Header", resourceCulture);
            }
        }
        
        public static string FischeEditView_Fischalter_Header {
            get {
                return ResourceManager.GetString("FischeEditView_Fischalter_Header", resourceCulture);
            }
        }
        
        public static string FischeEditView_FischArt_Header {
            get {
                return ResourceManager.GetString("FischeEditView_FischArt_Header", resourceCulture);
            }
        }
        
        public static string General_AppName {
            get {
                return ResourceManager.GetString("General_AppName", resourceCulture);
            }
        }
        
        public static string General_Cancel_Header {
            get {
                return ResourceManager.GetString("General_Cancel_Header", resourceCulture);
            }
        }
        
        public static string General_Cancel_ToolTipDescription {
            get {
                return ResourceManager.GetString("General_Cancel_ToolTipDescription", resourceCulture);
            }
        }
        
        public static string General_OK_Header {
            get {
                return ResourceManager.GetString("General_OK_Header", resourceCulture);
            }
        }
        
        public static string General_OK_ToolTipDescription {
            get {
                return ResourceManager.GetString("General_OK_ToolTipDescription", resourceCulture);
            }
        }
        
        public static string General_UnknownError {
            get {
                return ResourceManager.GetString("General_UnknownError", resourceCulture);
            }
        }
    }
}

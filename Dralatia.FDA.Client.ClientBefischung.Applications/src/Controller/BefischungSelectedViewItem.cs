/*
 * Controller that builds and manages the editing views for one BefischungDocument. It also keeps
 * UI state flags for that document: check mode, enabled sections and the Befischung type.
 * LoadDocument must run first, because it sets Document and ViewGroup, and InitViews,
 * UpdateStreckenTemplateList, UpdateStrecke and SetBefischungType all read them. Two view models
 * report back through PropertyChanged handlers: picking a FliessGewaesser row rebuilds the Strecke
 * template list, and picking an attachment refreshes the remove commands. Picking a template, or
 * switching to a new Strecke, overwrites the document's StreckeInfo, after asking first if it has
 * unsaved changes.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Composition;
using System.Linq;
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Documents;
using Dralatia.Avalon.ExtensionFramework.Services;
using Dralatia.FDA.Client.ClientBefischung.Applications.Documents;
using Dralatia.FDA.Client.ClientBefischung.Applications.Views;
using Dralatia.FDA.Common.ObjectModel;
using Dralatia.FDA.Common.Validation;

using Dralatia.FDA.Client.ClientBefischung.Applications.ViewModels;

namespace Dralatia.FDA.Client.ClientBefischung.Applications.Controller
{
    /// <summary>
    /// Exported through System.Composition, so the container builds it with the
    /// [ImportingConstructor] below. RaisePropertyChanged, which every setter here calls, is not
    /// declared in this class.
    /// </summary>
    [Export]
    public sealed class BefischungSelectedViewItem : DataModel,  IBefischungTypeHandler
    
    {
        private readonly ILocalizationService m_localizationService;
        private readonly IFileDialogService m_fileDialogService;
        private readonly IMessageService m_messageService;
        private readonly IViewService m_viewService;
        private readonly IDocumentService m_documentService;
        private readonly IShellService m_shellService;
        private readonly IBefischungCommands m_befischungCommands;
        /// <summary>
        /// Each CreateExport call in InitViews yields a new view instance, so every loaded document
        /// gets its own set of views.
        /// </summary>
        private readonly ExportFactory<IStreckeEditView> m_streckeEditViewFactory;
        private readonly ExportFactory<IAufnahmeEditView> m_aufnahmeEditViewFactory;
        private readonly ExportFactory<IAdaptLeitbildEditView> m_adaptLeitbildEditViewFactory;
        private readonly ExportFactory<IAufnahmeAnhaengeView> m_aufnahmeAnhaengeViewFactory;
        private readonly ExportFactory<IOekomorphologieEditView> m_oekomorphologieEditViewFactory;
        private readonly ExportFactory<IHabitatEditView> m_habitatEditViewFactory;
        private readonly ExportFactory<IBefischungEditView> m_befischungEditorViewFactory;
        private readonly ExportFactory<IVoreinstufungEditView> m_voreinstufungEditViewFactory;
        private readonly ExportFactory<IValidationView> m_validationViewFactory;
        private readonly ExportFactory<IFliessGewaesserSelectView> m_fliessGewaesserSelectViewFactory;
        private readonly ExportFactory<ISelectLeitBildView> m_selectLeitbildViewFactory;
        private readonly ExportFactory<ISelectHabitatView> m_selectHabitatViewFactory;
        /// <summary>
        /// Only this class changes this list; bindings see it through the read-only
        /// StreckenTemplateList wrapper, which follows its changes.
        /// </summary>
        private readonly ObservableCollection<StreckeInfo> m_streckenTemplateList;
        private StreckeInfo m_selectedStreckenTemplate;
        /// <summary>
        /// True when the document's Strecke is blank rather than copied from a template; the two
        /// setters keep it true exactly when no template is selected.
        /// </summary>
        private bool m_isNewStrecke;
        private bool m_areStreckenAvailable;
        private bool m_isQualitativChecked;
        /// <summary>
        /// Paired with m_isQualitativChecked: the two setters keep these flags as negations of each
        /// other.
        /// </summary>
        private bool m_isLeitfadenKonform;
        private bool m_isOekomorphologieEnabled;
        private bool m_isAdaptLeitbildEnabled;
        private bool m_isHabitatEnabled;
        /// <summary>
        /// After SetBefischungType finishes, exactly one of these three flags is true.
        /// </summary>
        private bool m_isBefischungGesamt;
        private bool m_isBefischungTeilstrecken;
        private bool m_isBefischungStreifen;

        [ImportingConstructor]
        public BefischungSelectedViewItem(IViewService viewService,
            IDocumentService documentService,
            ILocalizationService localizationService,
            IMessageService messageService,
            IFileDialogService fileDialogService,
            IShellService shellService,
            IBefischungCommands befischungCommands,
            ExportFactory<IStreckeEditView> streckeEditViewFactory,
            ExportFactory<IAufnahmeEditView> aufnahmeEditViewFactory,
            ExportFactory<IAdaptLeitbildEditView> adaptLeitbildEditViewFactory,
            ExportFactory<IAufnahmeAnhaengeView> aufnahmeAnhaengeViewFactory,
            ExportFactory<IOekomorphologieEditView> oekomorphologieEditViewFactory,
            ExportFactory<IHabitatEditView> habitatEditViewFactory,
            ExportFactory<IBefischungEditView> befischungEditorViewFactory,
            ExportFactory<IVoreinstufungEditView> voreinstufungEditViewFactory,
            ExportFactory<IValidationView> validationViewFactory,
            ExportFactory<IFliessGewaesserSelectView> fliessGewaesserSelectViewFactory,
            ExportFactory<ISelectLeitBildView> selectLeitbildViewFactory,
            ExportFactory<ISelectHabitatView> selectHabitatViewFactory)
        {
            m_localizationService = localizationService;
            m_viewService = viewService;
            m_documentService = documentService;
            m_fileDialogService = fileDialogService;
            m_messageService = messageService;
            m_shellService = shellService;
            m_befischungCommands = befischungCommands;
            m_streckeEditViewFactory = streckeEditViewFactory;
            m_aufnahmeEditViewFactory = aufnahmeEditViewFactory;
            m_adaptLeitbildEditViewFactory = adaptLeitbildEditViewFactory;
            m_aufnahmeAnhaengeViewFactory = aufnahmeAnhaengeViewFactory;
            m_oekomorphologieEditViewFactory = oekomorphologieEditViewFactory;
            m_habitatEditViewFactory = habitatEditViewFactory;
            m_befischungEditorViewFactory = befischungEditorViewFactory;
            m_voreinstufungEditViewFactory = voreinstufungEditViewFactory;
            m_validationViewFactory = validationViewFactory;
            m_fliessGewaesserSelectViewFactory = fliessGewaesserSelectViewFactory;
            m_selectLeitbildViewFactory = selectLeitbildViewFactory;
            m_selectHabitatViewFactory = selectHabitatViewFactory;

            // IsQualitativChecked is already false here, so the paired setter makes no further
            // change.
            IsLeitfadenKonform = true;

            // SelectedStreckenTemplate is already null, so the setter's reset is a no-op and
            // UpdateStrecke does not run while Document is still null.
            IsNewStrecke = true;

            m_streckenTemplateList = new ObservableCollection<StreckeInfo>();

            // Created once and never replaced; UpdateStreckenTemplateList uses Clear so this
            // wrapper stays attached to the same list.
            StreckenTemplateList = new ReadOnlyObservableCollection<StreckeInfo>(m_streckenTemplateList);
        }

        /// <summary>
        /// Order matters. ViewGroup must exist before InitViews, because every ViewItem is built on
        /// it. SetBefischungType must run after InitViews, because it compares the active view with
        /// HabitatEditViewItem.
        /// </summary>
        public void LoadDocument(BefischungDocument befischungDocument)
        {
            Document = befischungDocument;
            // Example: CheckMode MinQualitativDaten makes IsQualitativChecked true, which sets
            // IsLeitfadenKonform to false; any other mode gives the reverse.
            IsQualitativChecked = befischungDocument.CheckMode == CheckModeKind.MinQualitativDaten;

            // A null Oekomporphologie only disables the section; InitViews still creates its view
            // and passes it that null value.
            IsOekomorphologieEnabled = befischungDocument.AufnahmeInfo.Oekomporphologie != null;
            IsLeitbildEnabled = befischungDocument.StreckeInfo.StreckeDetail.Leitbild != null;

            ViewGroup = new DocumentViewGroup<BefischungDocument>(m_documentService, befischungDocument);

            InitViews(befischungDocument, m_messageService, m_befischungCommands);

            UpdateStreckenTemplateList();

            // Passing the document's own type skips the confirmation branch, so this call only
            // syncs the three type flags and the habitat view state.
            SetBefischungType(Document.BefischungType);
        }

        public BefischungDocument Document { get; private set; }

        public DocumentViewGroup<BefischungDocument> ViewGroup { get; private set; }      
       
        public ReadOnlyObservableCollection<StreckeInfo> StreckenTemplateList { get; private set; }

        /// <summary>
        /// Any change, including to null, runs UpdateStrecke. A real template copies its values
        /// into the document; null resets the Strecke to blank values.
        /// </summary>
        public StreckeInfo SelectedStreckenTemplate
        {
            get { return m_selectedStreckenTemplate; } 
            set
            {
                if(m_selectedStreckenTemplate != value)
                {
                    m_selectedStreckenTemplate = value;
                    RaisePropertyChanged();
                    // Choosing null makes IsNewStrecke true; that setter assigns null back here,
                    // which is equal to the current value and stops the recursion.
                    IsNewStrecke = (m_selectedStreckenTemplate == null);

                    // This writes an empty Hydrografie into the template object itself, an entry
                    // of the FliessGewaesser's StreckeInfoSet. For a non-null template, the
                    // HydrografieAktuell check in UpdateStrecke therefore always passes.
                    if (m_selectedStreckenTemplate != null && m_selectedStreckenTemplate.HydrografieAktuell==null)
                    {
                        m_selectedStreckenTemplate.HydrografieAktuell = new Hydrografie();
                    }

                    UpdateStrecke();

                }
            }
        }

        /// <summary>
        /// Setting true clears the template, and through that setter UpdateStrecke resets
        /// StreckeInfo to blank. Setting false changes nothing else; the document keeps its values
        /// until a template is picked.
        /// </summary>
        public bool IsNewStrecke
        {
            get { return m_isNewStrecke; } 
            set
            {
                if (m_isNewStrecke != value)
                {
                    m_isNewStrecke = value;
                    RaisePropertyChanged();

                    if(m_isNewStrecke)
                    {
                        SelectedStreckenTemplate = null;
                    }
                }
            }
        }

        public bool AreStreckenAvailable
        {
            get { return m_areStreckenAvailable; } 
            set
            {
                if(m_areStreckenAvailable != value)
                {
                    m_areStreckenAvailable = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Rebuilds the template list from the document's current FliessGewaesser, keeping only
        /// Strecken whose StreckeDetail has ExportXML set. With no FliessGewaesser, or none
        /// flagged, the list is empty and AreStreckenAvailable stays false.
        /// SelectedStreckenTemplate is not touched here.
        /// </summary>
        private void UpdateStreckenTemplateList()
        {
            m_streckenTemplateList.Clear();
            AreStreckenAvailable = false;

            if (Document.StreckeInfo.FliessGewaesser == null)
            {
                return;
            }

            var fliessgewaesser = Document.StreckeInfo.FliessGewaesser;

            foreach (var streckeInfo in fliessgewaesser.StreckeInfoSet)
            {
                if(streckeInfo.StreckeDetail.ExportXML)
                {
                    m_streckenTemplateList.Add(streckeInfo);
                    AreStreckenAvailable = true;
                }
            }
        }

        /// <summary>
        /// Called from the SelectedStreckenTemplate setter after the selection and IsNewStrecke
        /// have already changed. If the user declines to discard changes, it returns without
        /// touching the document, and those properties keep their new values.
        /// </summary>
        private void UpdateStrecke()
        {
            if (Document.IsStreckeChanged && m_messageService.ShowYesNoQuestion(m_localizationService.GetString("BefischungController_StreckeDataChangedQuestion")) == false)
            {
                return;
            }

            if (IsNewStrecke)
            {
                // Each nested part gets its own ReplaceValues call with the document's Context.
                // This branch resets StreckeDetail, StreckePosition and StreckeSee, but not
                // HydrografieAktuell.
                Document.StreckeInfo.ReplaceValues(Document.Context, new StreckeInfo());
                Document.StreckeInfo.StreckeDetail.ReplaceValues(Document.Context, new StreckeDetail());
                Document.StreckeInfo.StreckePosition.ReplaceValues(Document.Context, new StreckePosition());
                Document.StreckeInfo.StreckeSee.ReplaceValues(Document.Context, new StreckeSee());
            }
            else if(SelectedStreckenTemplate != null)
            {
                // Copies the template's values into the document's existing objects rather than
                // swapping in the template instance. Its nested parts follow in separate calls.
                Document.StreckeInfo.ReplaceValues(Document.Context, SelectedStreckenTemplate);

                if (SelectedStreckenTemplate.HydrografieAktuell != null)
                {
                    Document.StreckeInfo.HydrografieAktuell.ReplaceValues(Document.Context, SelectedStreckenTemplate.HydrografieAktuell);
                }

                Document.StreckeInfo.StreckeDetail.ReplaceValues(Document.Context, SelectedStreckenTemplate.StreckeDetail);
                Document.StreckeInfo.StreckePosition.ReplaceValues(Document.Context, SelectedStreckenTemplate.StreckePosition);
                Document.StreckeInfo.StreckeSee.ReplaceValues(Document.Context, SelectedStreckenTemplate.StreckeSee);
            }

            // The Strecke edit view model is looked up through its view, because InitViews stores
            // no reference to it. UpdateSources refreshes that view so it shows the copied values.
            var streckeEditViewModel = StreckeEditViewItem.ViewCore.GetViewModel<StreckeEditViewModel>();
            streckeEditViewModel.ViewItemCore.ViewCore.UpdateSources();

            // Cleared after the copy, so only edits made after this point trigger the question on
            // the next template switch.
            Document.IsStreckeChanged = false;
        }       

        /// <summary>
        /// Mutual recursion with IsLeitfadenKonform ends because each setter does nothing on an
        /// equal value. Example: false to true sets IsLeitfadenKonform false, whose setter assigns
        /// true back here, which is equal, so it stops.
        /// </summary>
        public bool IsQualitativChecked
        {
            get { return m_isQualitativChecked; }
            set
            {
                if (m_isQualitativChecked != value)
                {
                    m_isQualitativChecked = value;
                    RaisePropertyChanged();

                    IsLeitfadenKonform = !IsQualitativChecked;
                }
            }
        }

        /// <summary>
        /// Mirror of IsQualitativChecked; setting either one raises change notifications for both.
        /// </summary>
        public bool IsLeitfadenKonform
        {
            get { return m_isLeitfadenKonform; }
            set
            {
                if (m_isLeitfadenKonform != value)
                {
                    m_isLeitfadenKonform = value;
                    RaisePropertyChanged();
                    
                    IsQualitativChecked = !IsLeitfadenKonform;
                }
            }
        }

        /// <summary>
        /// These are null until LoadDocument runs InitViews, and they are replaced on each later
        /// LoadDocument call.
        /// </summary>
        public ViewItem<DocumentViewGroup<BefischungDocument>, IFliessGewaesserSelectView> FliessgewaesserSelectViewItem { get; private set; }
        public ViewItem<DocumentViewGroup<BefischungDocument>, IStreckeEditView> StreckeEditViewItem { get; private set; }
        public ViewItem<DocumentViewGroup<BefischungDocument>, IAufnahmeEditView> AufnahmeEditViewItem { get; private set; }
        public ViewItem<DocumentViewGroup<BefischungDocument>, IAdaptLeitbildEditView> AdaptLeitbildViewItem { get; private set; }
        public ViewItem<DocumentViewGroup<BefischungDocument>, IAufnahmeAnhaengeView> AufnahmeAnhaengeViewItem { get; private set; }
        public ViewItem<DocumentViewGroup<BefischungDocument>, IOekomorphologieEditView> OekomorphologieEditViewItem { get; private set; }
        public ViewItem<DocumentViewGroup<BefischungDocument>, IHabitatEditView> HabitatEditViewItem { get; private set; }
        public ViewItem<DocumentViewGroup<BefischungDocument>, IBefischungEditView> BefischungEditViewItem { get; private set; }
        public ViewItem<DocumentViewGroup<BefischungDocument>, IVoreinstufungEditView> VoreinstufungEditViewItem { get; private set; }

        public ViewItem<DocumentViewGroup<BefischungDocument>, IValidationView> ValidationViewViewItem { get; private set; }
        
        /// <summary>
        /// For each section, builds a view from its factory and wraps it in a ViewItem on ViewGroup
        /// with a localized title. It then constructs a view model bound to that ViewItem and
        /// discards the reference, so later code reaches it through ViewCore.GetViewModel. The
        /// messageService parameter reaches only the ValidationViewModel; the other view models get
        /// the m_messageService field.
        /// </summary>
        private void InitViews(BefischungDocument befischungDocument, IMessageService messageService, IBefischungCommands befischungCommands)
        {
            var fliessGewaesserSelectView = m_fliessGewaesserSelectViewFactory.CreateExport().Value;
            FliessgewaesserSelectViewItem = new ViewItem<DocumentViewGroup<BefischungDocument>, IFliessGewaesserSelectView>(ViewGroup, fliessGewaesserSelectView, m_localizationService.GetString("BefischungController_View_FliessgewaesserSelect"));
            // The handler is subscribed on the new view model; the handler later fetches that same
            // instance through GetViewModel to read SelectedRow.
            new FliessGewaesserSelectViewModel(FliessgewaesserSelectViewItem).PropertyChanged += fliessGewaesserSelectViewModel_PropertyChanged;

            var streckeEditView = m_streckeEditViewFactory.CreateExport().Value;
            StreckeEditViewItem = new ViewItem<DocumentViewGroup<BefischungDocument>, IStreckeEditView>(ViewGroup, streckeEditView, m_localizationService.GetString("BefischungController_View_StreckeEdit"));
            new StreckeEditViewModel(StreckeEditViewItem, m_localizationService, befischungDocument.StreckeInfo);
            
            var aufnahmeEditView = m_aufnahmeEditViewFactory.CreateExport().Value;
            AufnahmeEditViewItem = new ViewItem<DocumentViewGroup<BefischungDocument>, IAufnahmeEditView>(ViewGroup, aufnahmeEditView, m_localizationService.GetString("BefischungController_View_AufnahmeEdit"));
            new AufnahmeEditViewModel(AufnahmeEditViewItem, m_localizationService, befischungDocument.AufnahmeInfo);

            var adaptLeitbildEditView = m_adaptLeitbildEditViewFactory.CreateExport().Value;
            AdaptLeitbildViewItem = new ViewItem<DocumentViewGroup<BefischungDocument>, IAdaptLeitbildEditView>(ViewGroup, adaptLeitbildEditView, m_localizationService.GetString("BefischungController_View_AdaptLeitbildEdit"));
            // Gets the Leitbild object itself, which may be null; IsLeitbildEnabled was set from
            // that same null check in LoadDocument.
            new AdaptLeitbildEditViewModel(AdaptLeitbildViewItem, m_selectLeitbildViewFactory, m_localizationService, m_messageService, m_shellService, befischungDocument.StreckeInfo.StreckeDetail.Leitbild);
            
            var aufnahmeAnhaengeView = m_aufnahmeAnhaengeViewFactory.CreateExport().Value;
            AufnahmeAnhaengeViewItem = new ViewItem<DocumentViewGroup<BefischungDocument>, IAufnahmeAnhaengeView>(ViewGroup, aufnahmeAnhaengeView, m_localizationService.GetString("BefischungController_View_AufnahmeAnhaenge"));
            new AufnahmeAnhaengeViewModel(AufnahmeAnhaengeViewItem, m_localizationService, m_fileDialogService, m_messageService, m_shellService, befischungDocument.AufnahmeInfo).PropertyChanged += aufnahmeAnhaengeViewModel_PropertyChanged;
            
            var oekomorphologieEditView = m_oekomorphologieEditViewFactory.CreateExport().Value;
            OekomorphologieEditViewItem = new ViewItem<DocumentViewGroup<BefischungDocument>, IOekomorphologieEditView>(ViewGroup, oekomorphologieEditView, m_localizationService.GetString("BefischungController_View_OekomorphologieEdit"));
            new OekomorphologieEditViewModel(OekomorphologieEditViewItem, m_localizationService, befischungDocument.AufnahmeInfo.Oekomporphologie);            
            
            var habitatEditView = m_habitatEditViewFactory.CreateExport().Value;
            HabitatEditViewItem = new ViewItem<DocumentViewGroup<BefischungDocument>, IHabitatEditView>(ViewGroup, habitatEditView, m_localizationService.GetString("BefischungController_View_HabitatEditView"));
            new HabitatEditViewModel(HabitatEditViewItem, m_localizationService, befischungDocument.AufnahmeInfo);
            
            var befischungEditorView = m_befischungEditorViewFactory.CreateExport().Value;
            BefischungEditViewItem = new ViewItem<DocumentViewGroup<BefischungDocument>, IBefischungEditView>(ViewGroup, befischungEditorView, m_localizationService.GetString("BefischungController_View_BefischungEditView"));
            // This is the only view model that receives this controller instance, along with the
            // command set, the view service and the habitat selection view factory.
            new BefischungEditViewModel(BefischungEditViewItem, m_selectHabitatViewFactory, befischungCommands, this, m_localizationService, m_messageService, m_shellService, m_viewService, befischungDocument.AufnahmeInfo);
            
            var voreinstufungEditView = m_voreinstufungEditViewFactory.CreateExport().Value;
            VoreinstufungEditViewItem = new ViewItem<DocumentViewGroup<BefischungDocument>, IVoreinstufungEditView>(ViewGroup, voreinstufungEditView, m_localizationService.GetString("BefischungController_View_VoreinstufungEditView"));
            new VoreinstufungEditViewModel(VoreinstufungEditViewItem, m_localizationService, befischungDocument.AufnahmeInfo);
            
            var validationView = m_validationViewFactory.CreateExport().Value;
            ValidationViewViewItem = new ViewItem<DocumentViewGroup<BefischungDocument>, IValidationView>(ViewGroup, validationView, m_localizationService.GetString("BefischungController_View_ValidationView"));
            // The validation view model is built with the navigation command from the command set.
            new ValidationViewModel(ValidationViewViewItem, befischungCommands.ValidationErrorNavigateCommand, m_localizationService, messageService);

            // The main views are registered in this order. The validation view is not among them;
            // it goes to the right pane below.
            m_viewService.AddView(FliessgewaesserSelectViewItem);
            m_viewService.AddView(StreckeEditViewItem);
            m_viewService.AddView(AufnahmeEditViewItem);
            m_viewService.AddView(AdaptLeitbildViewItem);
            m_viewService.AddView(AufnahmeAnhaengeViewItem);
            m_viewService.AddView(OekomorphologieEditViewItem);
            m_viewService.AddView(HabitatEditViewItem);
            m_viewService.AddView(BefischungEditViewItem);
            m_viewService.AddView(VoreinstufungEditViewItem);
            m_viewService.SetActiveRightPaneView(ValidationViewViewItem);

            // The FliessGewaesser selection view becomes the first active main view after loading.
            SetView(FliessgewaesserSelectViewItem);
        }

        public bool IsOekomorphologieEnabled
        {
            get { return m_isOekomorphologieEnabled; }
            set
            {
                if (m_isOekomorphologieEnabled != value)
                {
                    m_isOekomorphologieEnabled = value;
                    RaisePropertyChanged();
                }
            }
        }

        public bool IsLeitbildEnabled
        {
            get { return m_isAdaptLeitbildEnabled; }
            set
            {
                if (m_isAdaptLeitbildEnabled != value)
                {
                    m_isAdaptLeitbildEnabled = value;
                    RaisePropertyChanged();
                }
            }
        }

        public bool IsHabitatEnabled
        {
            get { return m_isHabitatEnabled; }
            set
            {
                if (m_isHabitatEnabled != value)
                {
                    m_isHabitatEnabled = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Makes the given item the active main view; SetBefischungType also uses it to leave the
        /// habitat view.
        /// </summary>
        public void SetView(ViewItem viewItem)
        {
            m_viewService.SetActiveMainView(viewItem);
        }

        public bool IsBefischungGesamt
        {
            get { return m_isBefischungGesamt; }
            set
            {
                if (m_isBefischungGesamt != value)
                {
                    m_isBefischungGesamt = value;
                    RaisePropertyChanged();
                }
            }
        }
        

        public bool IsBefischungTeilstrecken
        {
            get { return m_isBefischungTeilstrecken; }
            set
            {
                if (m_isBefischungTeilstrecken != value)
                {
                    m_isBefischungTeilstrecken = value;
                    RaisePropertyChanged();
                }
            }
        }

        public bool IsBefischungStreifen
        {
            get { return m_isBefischungStreifen; }
            set
            {
                if (m_isBefischungStreifen != value)
                {
                    m_isBefischungStreifen = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Switching to any type other than Gesamt asks for confirmation if habitat data exists.
        /// That means more than one habitat, or a first habitat that is changed or holds Befischung
        /// entries. Example: from Gesamt to Teil with one habitat holding two Befischung entries,
        /// the user is asked, and answering No keeps Gesamt. Switching to Gesamt, or passing the
        /// current type, never asks.
        /// </summary>
        public void SetBefischungType(BefischungType befischungType)
        {
            if(Document.BefischungType != befischungType)
            {
                var habitat = Document.AufnahmeInfo.HabitatSet.FirstOrDefault();
                if (befischungType !=BefischungType.Gesamt)
                {
                    var habitats = Document.AufnahmeInfo.HabitatSet.Count;
                    if (habitats > 1 || (habitat != null && (habitat.IsChanged || habitat.BefischungSet.Count>0)))
                    {
                        if (m_messageService.ShowYesNoQuestion(m_localizationService.GetString("BefischungController_Msg_HabitatChanged")) == false)
                        {
                            befischungType = Document.BefischungType;
                        }
                    }
                }
            }
            
            // Clearing all three flags first leaves only the chosen one true, and raises a change
            // for the flag that was set before.
            ResetBefischungType();

            // Written even when unchanged or declined, so the document and the flags always agree
            // after this call.
            Document.BefischungType = befischungType;

            switch (befischungType)
            {
                case BefischungType.Gesamt:
                    IsBefischungGesamt = true;
                    IsHabitatEnabled = false;
                    // The habitat section becomes disabled, so if its view is showing, the main
                    // area moves to the Aufnahme edit view.
                    if (m_viewService.ActiveViewServiceGroupItem.ActiveMainView == HabitatEditViewItem)
                    {
                        SetView(AufnahmeEditViewItem);
                    }
                    break;
                case BefischungType.Streifen:
                    IsBefischungStreifen = true;
                    // Only Streifen enables the habitat section, and it does not change the active
                    // view.
                    IsHabitatEnabled = true;
                    break;
                case BefischungType.Teil:
                    IsBefischungTeilstrecken = true;
                    IsHabitatEnabled = false;
                    if (m_viewService.ActiveViewServiceGroupItem.ActiveMainView == HabitatEditViewItem)
                    {
                        SetView(AufnahmeEditViewItem);
                    }
                    break;
                default:
                    // Any other enum value throws, after the flags are cleared and
                    // Document.BefischungType has already been assigned.
                    throw new NotImplementedException();
            }
        }
        


        

        private void ResetBefischungType()
        {
            IsBefischungTeilstrecken = false;
            IsBefischungGesamt = false;
            IsBefischungStreifen = false;
        }

       
        /// <summary>
        /// Only a SelectedItem change matters; it makes both remove commands re-check CanExecute.
        /// The name is compared as a string literal, so renaming that property silently stops this
        /// update.
        /// </summary>
        private void aufnahmeAnhaengeViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "SelectedItem")
            {
                m_befischungCommands.RemovePdfCommand.RaiseCanExecuteChanged();
                m_befischungCommands.RemoveImageCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// When a FliessGewaesser row is picked, it is stored on StreckeInfo, and on the Leitbild
        /// if one exists. The template list is then rebuilt for it. SelectedStreckenTemplate is
        /// left as it was, even if it is not in the new list.
        /// </summary>
        private void fliessGewaesserSelectViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "SelectedRow")
            {
                var fliessGewaesserSelectViewModel = FliessgewaesserSelectViewItem.ViewCore.GetViewModel<FliessGewaesserSelectViewModel>();
                Document.StreckeInfo.FliessGewaesser = fliessGewaesserSelectViewModel.SelectedRow;

                if(Document.StreckeInfo.StreckeDetail.Leitbild != null)
                {
                    Document.StreckeInfo.StreckeDetail.Leitbild.FliessGewaesser = fliessGewaesserSelectViewModel.SelectedRow;
                }

                UpdateStreckenTemplateList();                
            }
        }
        
    }
}

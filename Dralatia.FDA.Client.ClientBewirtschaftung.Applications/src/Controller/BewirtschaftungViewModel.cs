/*
 * Holds the five views of one BewirtschaftungDocument and switches between them. LoadDocument
 * stores the document and builds a view group for it. It then creates each view from its factory,
 * wraps it in a ViewItem of that group, attaches a view model, registers all items with the view
 * service and activates the FliessGewaesser selection view. The four edit view models receive the
 * document's Fischereirevier. A change of the selected row in the selection view is written into
 * that Fischereirevier's FliessGewaesser.
 */
using System.Composition;
using System.ComponentModel;
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Documents;
using Dralatia.Avalon.ExtensionFramework.Services;
using Dralatia.FDA.Client.ClientBewirtschaftung.Applications.Documents;
using Dralatia.FDA.Client.ClientBewirtschaftung.Applications.ViewModels;
using Dralatia.FDA.Client.ClientBewirtschaftung.Applications.Views;

namespace Dralatia.FDA.Client.ClientBewirtschaftung.Applications.Controller
{
    /// <summary>
    /// Exported without Shared, so each CreateExport in the controller returns a separate instance.
    /// </summary>
    [Export]
    public class BewirtschaftungViewModel
    {
        private readonly ILocalizationService m_localizationService;
        private readonly IFileDialogService m_fileDialogService;
        private readonly IMessageService m_messageService;
        private readonly IViewService m_viewService;
        private readonly IDocumentService m_documentService;
        private readonly IShellService m_shellService;

        /// <summary>
        /// Factories rather than instances, so each document gets its own set of views.
        /// </summary>
        private readonly ExportFactory<IFliessGewaesserSelectView> m_fliessGewaesserSelectViewFactory;

        private readonly ExportFactory<IRevierEditView> m_revierEditViewFactory;
        private readonly ExportFactory<IFischbesatzEditView> m_fischbesatzEditViewFactory;
        private readonly ExportFactory<IEntnahmeEditView> m_entnahmeEditViewFactory;
        private readonly ExportFactory<IFangkartenEditView> m_fangkartenEditViewFactory;

        [ImportingConstructor]
        public BewirtschaftungViewModel(IViewService viewService,
            IDocumentService documentService,
            ILocalizationService localizationService,
            IMessageService messageService,
            IFileDialogService fileDialogService,
            IShellService shellService,
            ExportFactory<IFliessGewaesserSelectView> fliessGewaesserSelectViewFactory,
            ExportFactory<IRevierEditView> revierEditViewFactory,
            ExportFactory<IFischbesatzEditView> fischbesatzEditViewFactory,
            ExportFactory<IEntnahmeEditView> entnahmeEditViewFactory,
            ExportFactory<IFangkartenEditView> fangkartenEditViewFactory
            )
        {
            m_localizationService = localizationService;
            m_viewService = viewService;
            m_documentService = documentService;
            m_fileDialogService = fileDialogService;
            m_messageService = messageService;
            m_shellService = shellService;

            m_fliessGewaesserSelectViewFactory = fliessGewaesserSelectViewFactory;
            m_revierEditViewFactory = revierEditViewFactory;
            m_fischbesatzEditViewFactory = fischbesatzEditViewFactory;
            m_entnahmeEditViewFactory = entnahmeEditViewFactory;
            m_fangkartenEditViewFactory = fangkartenEditViewFactory;
        }

        /// <summary>
        /// Must be called before SetView or any view item property is used; those items stay null
        /// until InitViews has run.
        /// </summary>
        public void LoadDocument(BewirtschaftungDocument bewirtschaftungDocument)
        {
            Document = bewirtschaftungDocument;
            // Set before InitViews, which passes ViewGroup into every ViewItem and reads
            // Document.Fischereirevier.
            ViewGroup = new DocumentViewGroup<BewirtschaftungDocument>(m_documentService, bewirtschaftungDocument);

            InitViews();
        }

        public BewirtschaftungDocument Document { get; private set; }

        public DocumentViewGroup<BewirtschaftungDocument> ViewGroup { get; private set; }

        public ViewItem<DocumentViewGroup<BewirtschaftungDocument>, IFliessGewaesserSelectView>
            FliessgewaesserSelectViewItem { get; private set; }

        public ViewItem<DocumentViewGroup<BewirtschaftungDocument>, IRevierEditView>
            RevierEditViewItem { get; private set; }

        public ViewItem<DocumentViewGroup<BewirtschaftungDocument>, IFischbesatzEditView>
            FischbesatzEditViewItem { get; private set; }

        public ViewItem<DocumentViewGroup<BewirtschaftungDocument>, IEntnahmeEditView>
            EntnahmeEditViewItem { get; private set; }

        public ViewItem<DocumentViewGroup<BewirtschaftungDocument>, IFangkartenEditView>
            FangkartenEditViewItem { get; private set; }

        private void InitViews()
        {
            var fliessGewaesserSelectView = m_fliessGewaesserSelectViewFactory.CreateExport().Value;
            FliessgewaesserSelectViewItem = new ViewItem<DocumentViewGroup<BewirtschaftungDocument>, IFliessGewaesserSelectView>(ViewGroup, fliessGewaesserSelectView,
                m_localizationService.GetString("BefischungController_View_FliessgewaesserSelect"));
            // The view model is not stored in a field; the handler later fetches it back from the
            // view through ViewHelper.
            new FliessGewaesserSelectViewModel(FliessgewaesserSelectViewItem).PropertyChanged +=
                fliessGewaesserSelectViewModel_PropertyChanged;

            var revierEditView = m_revierEditViewFactory.CreateExport().Value;
            RevierEditViewItem = new ViewItem<DocumentViewGroup<BewirtschaftungDocument>, IRevierEditView>(ViewGroup,
                revierEditView,
                m_localizationService.GetString("BefischungController_View_RevierEditView"));
            // Not kept in a field; each edit view model is built from its view item, the
            // localization service and the document's Fischereirevier.
            new RevierEditViewModel(RevierEditViewItem, m_localizationService, Document.Fischereirevier);

            var fischbesatzEditView = m_fischbesatzEditViewFactory.CreateExport().Value;
            FischbesatzEditViewItem =
                new ViewItem<DocumentViewGroup<BewirtschaftungDocument>, IFischbesatzEditView>(ViewGroup,
                    fischbesatzEditView,
                    m_localizationService.GetString("BefischungController_View_FischbesatzEditView"));
            new FischbesatzEditViewModel(FischbesatzEditViewItem, m_localizationService, Document.Fischereirevier);

            var entnahmeEditView = m_entnahmeEditViewFactory.CreateExport().Value;
            EntnahmeEditViewItem =
                new ViewItem<DocumentViewGroup<BewirtschaftungDocument>, IEntnahmeEditView>(ViewGroup,
                    entnahmeEditView,
                    m_localizationService.GetString("BefischungController_View_EntnahmeEditView"));
            new EntnahmeEditViewModel(EntnahmeEditViewItem, m_localizationService, Document.Fischereirevier);

            var fangkartenEditView = m_fangkartenEditViewFactory.CreateExport().Value;
            FangkartenEditViewItem =
                new ViewItem<DocumentViewGroup<BewirtschaftungDocument>, IFangkartenEditView>(ViewGroup,
                    fangkartenEditView,
                    m_localizationService.GetString("BefischungController_View_FangkartenEditView"));
            new FangkartenEditViewModel(FangkartenEditViewItem, m_localizationService, Document.Fischereirevier);


            // Registration happens only after all five items exist, in the same order the menu
            // buttons list them.
            m_viewService.AddView(FliessgewaesserSelectViewItem);
            m_viewService.AddView(RevierEditViewItem);
            m_viewService.AddView(FischbesatzEditViewItem);
            m_viewService.AddView(EntnahmeEditViewItem);
            m_viewService.AddView(FangkartenEditViewItem);


            // The selection view is shown first, matching the default menu tab the controller sets
            // for it.
            SetView(FliessgewaesserSelectViewItem);
        }

        /// <summary>
        /// Takes the base ViewItem type, so any of the five items can be passed; the controller's
        /// commands call this.
        /// </summary>
        public void SetView(ViewItem viewItem)
        {
            m_viewService.SetActiveMainView(viewItem);
        }

        /// <summary>
        /// Reacts only to SelectedRow and ignores every other property. The sender is not used; the
        /// view model is read back from the selection view, and its SelectedRow is copied into
        /// Document.Fischereirevier.FliessGewaesser.
        /// </summary>
        private void fliessGewaesserSelectViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "SelectedRow")
            {
                var viewModel =
                    ViewHelper.GetViewModel<FliessGewaesserSelectViewModel>(FliessgewaesserSelectViewItem.ViewCore);
                Document.Fischereirevier.FliessGewaesser = viewModel.SelectedRow;
            }
        }
    }
}

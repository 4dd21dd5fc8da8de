/*
 * Builds a ribbon tab for each opened BewirtschaftungDocument and routes its five view buttons to
 * the matching view on that document's view model. When a document is added, a new view model is
 * created from the export factory, loaded with the document, given its menu tab and kept in a
 * list. On removal, the list entry is found by its document and dropped. The five commands are
 * created once in the constructor and shared by all tabs. The target view model therefore travels
 * as the command parameter, not as controller state.
 */
using System.Collections.Generic;
using System.Linq;
using System.Composition;
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Controller;
using Dralatia.Avalon.ExtensionFramework.Documents;
using Dralatia.Avalon.ExtensionFramework.Presentation;
using Dralatia.Avalon.ExtensionFramework.Services;
using Dralatia.FDA.Client.ClientBewirtschaftung.Applications.Documents;
using Meshmakers.Common.Shared;

namespace Dralatia.FDA.Client.ClientBewirtschaftung.Applications.Controller
{
    /// <summary>
    /// Exported both as the command interface and as a document controller; Shared makes the
    /// composition container hand out one instance, so every tab works with the same command
    /// objects.
    /// </summary>
    [Export(typeof(IBewirtschaftungCommands))]
    [Export(typeof(DocumentControllerBase))]
    [Shared]
    public class BewirtschaftungController : DocumentControllerBase, IBewirtschaftungCommands
    {
        /// <summary>
        /// Each CreateExport call yields a separate view model, one per added document, since
        /// BewirtschaftungViewModel is exported without Shared.
        /// </summary>
        private readonly ExportFactory<BewirtschaftungViewModel> m_bewirtschaftungsViewModelFactory;

        private readonly IDocumentService m_documentService;
        private readonly IShellService m_shellService;
        private readonly IViewService m_viewService;
        private readonly IMessageService m_messageService;
        private readonly IPresentationService m_presentationService;
        private readonly ILocalizationService m_localizationService;
        private readonly IFileDialogService m_fileDialogService;

        /// <summary>
        /// Holds one view model per added document; OnDocumentRemoved finds entries by their
        /// Document reference.
        /// </summary>
        private readonly List<BewirtschaftungViewModel> m_viewModelList;

        /// <summary>
        /// Assigned in InitCommands during construction; CreateMenu copies these references into
        /// the buttons, so they have to be set before the first document is added.
        /// </summary>
        private DelegateCommand m_showFliessgewaesserSelectCommand;
        private DelegateCommand m_showRevierEditCommand;
        private DelegateCommand m_showFischbesatzEditCommand;
        private DelegateCommand m_showEntnahmeEditCommand;
        private DelegateCommand m_showFangkartenEditCommand;

        /// <summary>
        /// Explicit implementations, so the commands are reachable only through
        /// IBewirtschaftungCommands, not on the controller type itself.
        /// </summary>
        DelegateCommand IBewirtschaftungCommands.ShowFliessgewaesserSelectCommand => m_showFliessgewaesserSelectCommand;
        DelegateCommand IBewirtschaftungCommands.ShowRevierEditCommand => m_showRevierEditCommand;
        DelegateCommand IBewirtschaftungCommands.ShowFischbesatzEditCommand => m_showFischbesatzEditCommand;
        DelegateCommand IBewirtschaftungCommands.ShowEntnahmeEditCommand => m_showEntnahmeEditCommand;
        DelegateCommand IBewirtschaftungCommands.ShowFangkartenEditCommand => m_showFangkartenEditCommand;

        private void InitCommands()
        {
            m_showFliessgewaesserSelectCommand = new DelegateCommand(ShowFliessgewaesserSelectCommand);
            m_showRevierEditCommand = new DelegateCommand(ShowRevierEditCommand);
            m_showFischbesatzEditCommand = new DelegateCommand(ShowFischbesatzEditCommand);
            m_showEntnahmeEditCommand = new DelegateCommand(ShowEntnahmeEditCommand);
            m_showFangkartenEditCommand = new DelegateCommand(ShowFangkartenEditCommand);
        }

        /// <summary>
        /// All five Show methods follow one shape: check the parameter type, cast it, then switch
        /// the active main view while a busy indicator is up. The parameter is the view model that
        /// CreateMenu put into CommandParameter, which selects the document the clicked button
        /// belongs to.
        /// </summary>
        private void ShowFliessgewaesserSelectCommand(object commandParameter)
        {
            // Checks the parameter against BewirtschaftungViewModel before the as-cast below,
            // which would yield null for any other type.
            ArgumentValidation.Validate<BewirtschaftungViewModel>(nameof(commandParameter), commandParameter);

            var viewModel = commandParameter as BewirtschaftungViewModel;

            // The using block disposes the indicator when the view switch ends, also if SetView
            // throws.
            using (new BusyIndicator(m_shellService))
            {
                m_shellService.BusyMessage = m_localizationService.GetString("General_Wait");
                viewModel.SetView(viewModel.FliessgewaesserSelectViewItem);
            }
        }

        /// <summary>
        /// Same pattern, switching to the Revier edit view of the passed view model.
        /// </summary>
        private void ShowRevierEditCommand(object commandParameter)
        {
            ArgumentValidation.Validate<BewirtschaftungViewModel>(nameof(commandParameter), commandParameter);

            var viewModel = commandParameter as BewirtschaftungViewModel;

            using (new BusyIndicator(m_shellService))
            {
                m_shellService.BusyMessage = m_localizationService.GetString("General_Wait");
                viewModel.SetView(viewModel.RevierEditViewItem);
            }
        }

        /// <summary>
        /// Same pattern, switching to the Fischbesatz edit view.
        /// </summary>
        private void ShowFischbesatzEditCommand(object commandParameter)
        {
            ArgumentValidation.Validate<BewirtschaftungViewModel>(nameof(commandParameter), commandParameter);

            var viewModel = commandParameter as BewirtschaftungViewModel;

            using (new BusyIndicator(m_shellService))
            {
                m_shellService.BusyMessage = m_localizationService.GetString("General_Wait");
                viewModel.SetView(viewModel.FischbesatzEditViewItem);
            }
        }

        /// <summary>
        /// Same pattern, switching to the Entnahme edit view.
        /// </summary>
        private void ShowEntnahmeEditCommand(object commandParameter)
        {
            ArgumentValidation.Validate<BewirtschaftungViewModel>(nameof(commandParameter), commandParameter);

            var viewModel = commandParameter as BewirtschaftungViewModel;

            using (new BusyIndicator(m_shellService))
            {
                m_shellService.BusyMessage = m_localizationService.GetString("General_Wait");
                viewModel.SetView(viewModel.EntnahmeEditViewItem);
            }
        }

        /// <summary>
        /// Same pattern, switching to the Fangkarten edit view.
        /// </summary>
        private void ShowFangkartenEditCommand(object commandParameter)
        {
            ArgumentValidation.Validate<BewirtschaftungViewModel>(nameof(commandParameter), commandParameter);

            var viewModel = commandParameter as BewirtschaftungViewModel;

            using (new BusyIndicator(m_shellService))
            {
                m_shellService.BusyMessage = m_localizationService.GetString("General_Wait");
                viewModel.SetView(viewModel.FangkartenEditViewItem);
            }
        }

        #region Overrides

        [ImportingConstructor]
        public BewirtschaftungController(ExportFactory<BewirtschaftungViewModel> bewirtschaftungsViewModelFactory,
            IDocumentService documentService, IShellService shellService,
            IPresentationService presentationService,
            IViewService viewService,
            IMessageService messageService,
            IFileDialogService fileDialogService,
            ILocalizationService localizationService)
            : base(documentService)
        {
            m_bewirtschaftungsViewModelFactory = bewirtschaftungsViewModelFactory;
            m_documentService = documentService;
            m_shellService = shellService;
            m_viewService = viewService;
            m_messageService = messageService;
            m_presentationService = presentationService;
            m_localizationService = localizationService;
            m_fileDialogService = fileDialogService;

            // The list and the commands are created here, before the base class can report any
            // document, because OnDocumentAdded uses both.
            m_viewModelList = new List<BewirtschaftungViewModel>();
            // Must stay after the field assignments above and before any CreateMenu call, which
            // reads the command fields.
            InitCommands();
        }

        /// <summary>
        /// Nothing to set up here; all state is created in the constructor.
        /// </summary>
        public override void Initialize()
        {
        }

        public override void Shutdown()
        {
        }

        /// <summary>
        /// Only BewirtschaftungDocument instances are handled; any other document type fails the
        /// as-cast and is ignored.
        /// </summary>
        protected override void OnDocumentAdded(IDocument document)
        {
            var bewirtschaftungDocument = document as BewirtschaftungDocument;
            if (bewirtschaftungDocument != null)
            {
                var viewModel = m_bewirtschaftungsViewModelFactory.CreateExport().Value;
                // LoadDocument must run before CreateMenu, because the menu reads ViewGroup and
                // FliessgewaesserSelectViewItem, which LoadDocument sets.
                viewModel.LoadDocument(bewirtschaftungDocument);

                CreateMenu(viewModel);
                // Kept so OnDocumentRemoved can find the view model again by its document.
                m_viewModelList.Add(viewModel);
            }
        }

        protected override void OnDocumentRemoved(IDocument document)
        {
            var bewirtschaftungDocument = document as BewirtschaftungDocument;
            if (bewirtschaftungDocument != null)
            {
                // First throws InvalidOperationException when no entry holds this document, for
                // example when the same document is removed twice; Remove then drops the matching
                // reference.
                var viewModel = m_viewModelList.First(x => x.Document == bewirtschaftungDocument);
                m_viewModelList.Remove(viewModel);
            }
        }

        /// <summary>
        /// Nothing to do here; CreateMenu already attached each tab to its own document's view
        /// group.
        /// </summary>
        protected override void OnActiveDocumentChanged(IDocument activeDocument)
        {
        }

        #endregion

        /// <summary>
        /// Builds one tab with one group of five buttons. Each button gets this view model both as
        /// DataContext and as CommandParameter, so the shared commands act on the right document.
        /// </summary>
        private void CreateMenu(BewirtschaftungViewModel viewModel)
        {
            // ReduceOrder names the group added below by its Name "View".
            var menuTab = new MenuTab()
            {
                Header = m_localizationService.GetString("BewirtschaftungController_Tab_Bewirtschaftung"),
                ReduceOrder = "View"
            };

            IMenuGroup viewGroup = new MenuGroup()
            {
                Name = "View",
                Header = m_localizationService.GetString("BewirtschaftungController_Group_Ansicht"),
            };

            menuTab.AddMenuGroup(viewGroup);

            // The header text doubles as tooltip title, and all five buttons use the same View.ico
            // resource.
            IMenuButton menuButton = new MenuButton
            {
                Header = m_localizationService.GetString("BewirtschaftungController_FliessgewaesserSelect_Header"),
                ToolTipTitle = m_localizationService.GetString("BewirtschaftungController_FliessgewaesserSelect_Header"),
                ToolTipDescription =
                    m_localizationService.GetString(
                        "BewirtschaftungController_FliessgewaesserSelect_ToolTipDescription"),
                    Icon = m_localizationService.GetObject("View.ico"),
                DataContext = viewModel,
                Command = m_showFliessgewaesserSelectCommand,
                CommandParameter = viewModel
            };

            viewGroup.AddMenuItem(menuButton);

            menuButton = new MenuButton
            {
                Header = m_localizationService.GetString("BewirtschaftungController_Revierdaten_Header"),
                ToolTipTitle = m_localizationService.GetString("BewirtschaftungController_Revierdaten_Header"),
                ToolTipDescription =
                    m_localizationService.GetString(
                        "BewirtschaftungController_Revierdaten_ToolTipDescription"),
                    Icon = m_localizationService.GetObject("View.ico"),
                DataContext = viewModel,
                Command = m_showRevierEditCommand,
                CommandParameter = viewModel
            };

            viewGroup.AddMenuItem(menuButton);
            
            menuButton = new MenuButton
            {
                Header = m_localizationService.GetString("BewirtschaftungController_Fischbesatz_Header"),
                ToolTipTitle = m_localizationService.GetString("BewirtschaftungController_Fischbesatz_Header"),
                ToolTipDescription =
                    m_localizationService.GetString(
                        "BewirtschaftungController_Fischbesatz_ToolTipDescription"),
                Icon = m_localizationService.GetObject("View.ico"),
                DataContext = viewModel,
                Command = m_showFischbesatzEditCommand,
                CommandParameter = viewModel
            };

            viewGroup.AddMenuItem(menuButton);
            menuButton = new MenuButton
            {
                Header = m_localizationService.GetString("BewirtschaftungController_Entnahme_Header"),
                ToolTipTitle = m_localizationService.GetString("BewirtschaftungController_Entnahme_Header"),
                ToolTipDescription =
                    m_localizationService.GetString(
                        "BewirtschaftungController_Entnahme_ToolTipDescription"),
                Icon = m_localizationService.GetObject("View.ico"),
                DataContext = viewModel,
                Command = m_showEntnahmeEditCommand,
                CommandParameter = viewModel
            };

            viewGroup.AddMenuItem(menuButton);

            menuButton = new MenuButton
            {
                Header = m_localizationService.GetString("BewirtschaftungController_Fangkarten_Header"),
                ToolTipTitle = m_localizationService.GetString("BewirtschaftungController_Fangkarten_Header"),
                ToolTipDescription =
                    m_localizationService.GetString(
                        "BewirtschaftungController_Fangkarten_ToolTipDescription"),
                Icon = m_localizationService.GetObject("View.ico"),
                DataContext = viewModel,
                Command = m_showFangkartenEditCommand,
                CommandParameter = viewModel
            };

            viewGroup.AddMenuItem(menuButton);

            // Registers the tab for this document's view group, then makes it the default tab of
            // the selection view, which InitViews activates first.
            m_presentationService.AddViewGroupMenuTab(viewModel.ViewGroup, menuTab);

            m_presentationService.SetDefaultMenuTab(viewModel.FliessgewaesserSelectViewItem, menuTab);
        }
    }
}

/*
 * Drives the main window by mirroring menu tabs and contextual groups from the presentation
 * service into the main view in three layers: shell tabs for the whole run, tabs for the active
 * view group, and tabs plus contextual groups for the active view in that group. Setting
 * ViewServiceGroupItem tears down the old group's layer, installs the new one, fills the side
 * panes and switches between start and document content. It then sets ActiveViewItem, which swaps
 * the view layer and activates that view's default tab. Weak listeners keep each layer in step
 * with its source list while it is installed. The class also carries the selected culture and
 * shows a message on the first culture change.
 */
using System;
using System.Composition;
using System.Windows.Input;
using System.Collections.ObjectModel;
using System.Configuration;
using System.Linq;
using System.Collections.Specialized;
using System.ComponentModel;
using Dralatia.Avalon.Applications.Views;
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Presentation;
using Dralatia.Avalon.ExtensionFramework.Services;
using Dralatia.Avalon.ExtensionFramework.Views;

namespace Dralatia.Avalon.Applications.ViewModels
{
    /// <summary>
    /// Shared makes the composition container hand out a single instance, so every importer works
    /// on the same menu state and selected group.
    /// </summary>
    [Export]
    [Shared]
    public class MainViewModel : ViewModel<IMainView>
    {
        #region Private Fields

        private object m_startView;
        private object m_newView;
        private object m_openView;
        private IView m_leftSideDocumentView;
        private IView m_rightSideDocumentView;
        private ICommand m_exitCommand;
        private ViewServiceGroupItem m_viewServiceGroupItem;

        private readonly IShellService m_shellService;
        private readonly IViewService m_viewService;
        private readonly IDocumentService m_documentService;
        private readonly ITemplateService m_templateService;

        private readonly IPresentationService m_presentationService;
        private readonly ILocalizationService m_localizationService;
        private readonly IMessageService m_messageService;

        /// <summary>
        /// Each layer remembers the exact list it added, so it can remove those items and detach
        /// its listener when the group or view changes.
        /// </summary>
        private ReadOnlyObservableCollection<IMenuTab> m_viewGroupSpecificMenuTabs;
        private ReadOnlyObservableCollection<IMenuTab> m_viewSpecificMenuTabs;

        private ReadOnlyObservableCollection<IMenuContextualGroup> m_viewSpecificMenuContextualGroups;
        private PresentationServiceDefaultTab m_defaultMenuTab;
        private bool m_isLanguageButtonVisible;
        /// <summary>
        /// Suppresses the language-changed message: it is true while the constructor loads the
        /// initial culture and after the first user change, so the message shows at most once.
        /// </summary>
        private bool m_selectedCultureChanged;
        private string m_selectedCulture;
        private ViewItem m_activeViewItem;

        #endregion

        #region Properties

        [ImportingConstructor]
        public MainViewModel(IMainView mainView, IPresentationService presentationService, IMessageService messageService, IViewService viewService, IShellService shellService, IDocumentService documentService, ITemplateService templateService, ILocalizationService localizationService) : base(mainView)
        {
            m_shellService = shellService;
            m_viewService = viewService;
            m_documentService = documentService;
            m_templateService = templateService;
            m_presentationService = presentationService;
            m_localizationService = localizationService;
            m_messageService = messageService;
            
            // Raised first so that loading the service's current culture does not show the
            // language-changed message; the setter also writes the same value back into the
            // service.
            m_selectedCultureChanged = true;
            SelectedCulture = m_localizationService.SelectedCulture;
            // Lowered again so the first culture the user picks does show the message.
            m_selectedCultureChanged = false;

            // Tabs already in the shell list are added now; the listener attached next only
            // receives later Add and Remove changes.
            AddMenuTabs(m_presentationService.ShellMenuTabList);

            AddWeakEventListener(m_presentationService.ShellMenuTabList, ShellMenuTabListCollectionChanged);

            // Convert.ToBoolean returns false for a missing setting and accepts "true" or "false"
            // in any letter case; any other text throws FormatException and fails construction.
            IsLanguageButtonVisible = Convert.ToBoolean(ConfigurationManager.AppSettings["LanguageButtonVisible"]);
        }

        /// <summary>
        /// The injected services are exposed read-only, so the view and other callers can reach
        /// them through this view model.
        /// </summary>
        public IDocumentService DocumentService => m_documentService;

        public IViewService ViewService => m_viewService;

        public IShellService ShellService => m_shellService;

        public ITemplateService TemplateService => m_templateService;

        public IPresentationService PresentationService => m_presentationService;

        public ILocalizationService LocalizationService => m_localizationService;

        public bool IsLanguageButtonVisible
        {
            get => m_isLanguageButtonVisible;
            set
            {
                if (m_isLanguageButtonVisible != value)
                {
                    m_isLanguageButtonVisible = value;
                    RaisePropertyChanged();
                }
            }
        }

        public ICommand ExitCommand
        {
            get => m_exitCommand;
            set
            {
                if (m_exitCommand != value)
                {
                    m_exitCommand = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Every real change is pushed into the localization service, but the message appears only
        /// on the first change after construction. Example: starting at en-US, the user picks de-DE
        /// and then fr-FR; both values are written to the service, and only the switch to de-DE
        /// shows the message.
        /// </summary>
        public string SelectedCulture
        {
            get => m_selectedCulture;
            set
            {
                if (m_selectedCulture != value)
                {
                    m_selectedCulture = value;
                    RaisePropertyChanged();

                    m_localizationService.SelectedCulture = SelectedCulture;
                    if (m_selectedCultureChanged == false)
                    {
                        m_selectedCultureChanged = true;
                        m_messageService.ShowMessage(m_localizationService.GetString("MainView_LanguageChanged"));
                    }
                }
            }
        }

        public ViewItem ActiveViewItem
        {
            get => m_activeViewItem;
            set
            {
                if (m_activeViewItem != value)
                {
                    // The old view's layer is torn down first. Listeners are detached before the
                    // items are removed, and the fields are cleared so the next view starts empty.
                    if (m_activeViewItem != null)
                    {
                        RemoveWeakEventListener(m_viewSpecificMenuContextualGroups, MenuContextualGroupListCollectionChanged);
                        RemoveMenuContextualGroups(m_viewSpecificMenuContextualGroups);
                        m_viewSpecificMenuContextualGroups = null;

                        RemoveWeakEventListener(m_viewSpecificMenuTabs, ShellMenuTabListCollectionChanged);
                        RemoveMenuTabs(m_viewSpecificMenuTabs);
                        m_viewSpecificMenuTabs = null;

                        RemoveWeakEventListener(m_defaultMenuTab, DefaultMenuPropertyChanged);
                    }

                    m_activeViewItem = value;

                    RaisePropertyChanged();

                    // A non-null view needs a current ViewServiceGroupItem, because the view is
                    // written back as that group's ActiveMainView. If the group raises its
                    // ActiveMainView notification for this write, the handler assigns the same
                    // item again and the equality guard stops the loop.
                    if (m_activeViewItem != null)
                    {
                        m_viewServiceGroupItem.ActiveMainView = m_activeViewItem;
                        m_viewService.ActiveViewServiceGroupItem = ViewServiceGroupItem;

                        // First throws InvalidOperationException when the presentation service has
                        // no entry for the current group, so every group used here needs a
                        // registered menu entry.
                        var menuItemInfo = m_presentationService.ViewGroupMenuTabList.Where(x => x.ViewServiceGroupItem == ViewServiceGroupItem).First();

                        m_viewSpecificMenuTabs = menuItemInfo.GetViewMenuTabList(m_activeViewItem.View);

                        AddMenuTabs(m_viewSpecificMenuTabs);

                        AddWeakEventListener(m_viewSpecificMenuTabs, ShellMenuTabListCollectionChanged);
                        m_viewSpecificMenuContextualGroups = menuItemInfo.GetViewContextualMenuGroup(m_activeViewItem.View);
                        AddMenuContextualGroups(m_viewSpecificMenuContextualGroups);

                        AddWeakEventListener(m_viewSpecificMenuContextualGroups, MenuContextualGroupListCollectionChanged);

                        // The default tab is activated now if it is already known; the listener
                        // attached below activates it later when its MenuTab is set or replaced.
                        m_defaultMenuTab = menuItemInfo.GetDefaultMenuTab(m_activeViewItem.View);

                        if (m_defaultMenuTab.MenuTab != null)
                        {
                            SetMenuTabActive(m_defaultMenuTab.MenuTab);
                        }

                        AddWeakEventListener(m_defaultMenuTab, DefaultMenuPropertyChanged);
                    }
                }
            }
        }

        /// <summary>
        /// Only a non-null MenuTab is activated, so clearing the default does not change which tab
        /// is selected.
        /// </summary>
        private void DefaultMenuPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "MenuTab")
            {
                if (m_defaultMenuTab.MenuTab != null)
                {
                    SetMenuTabActive(m_defaultMenuTab.MenuTab);
                }
            }

        }

        public ViewServiceGroupItem ViewServiceGroupItem
        {
            get => m_viewServiceGroupItem;
            set
            {
                if (m_viewServiceGroupItem != value)
                {
                    // Clearing ActiveViewItem first removes the view layer while the old group is
                    // still current, before the group's own tabs and listener go. The side panes
                    // are emptied so the old group's panes do not remain when the new group has
                    // none.
                    if (m_viewServiceGroupItem != null)
                    {
                        ActiveViewItem = null;
                        LeftSideDocumentView = null;
                        RightSideDocumentView = null;

                        RemoveWeakEventListener(m_viewServiceGroupItem, ViewServiceGroupItemPropertyChanged);
                        RemoveWeakEventListener(m_viewGroupSpecificMenuTabs, ShellMenuTabListCollectionChanged);
                        RemoveMenuTabs(m_viewGroupSpecificMenuTabs);
                        m_viewGroupSpecificMenuTabs = null;
                    }

                    m_viewServiceGroupItem = value;
                    // Read before the views' tab takes the new views: it then selects the first one and writes it back.
                    var activeMainView = m_viewServiceGroupItem?.ActiveMainView;

                    if (m_viewServiceGroupItem != null)
                    {
                        // This is the same lookup as for views, so a group without a matching menu
                        // entry throws here.
                        var menuItemInfo = m_presentationService.ViewGroupMenuTabList.Where(x => x.ViewServiceGroupItem == ViewServiceGroupItem).First();
                        m_viewGroupSpecificMenuTabs = menuItemInfo.ViewGroupMenuItems;
                        AddMenuTabs(m_viewGroupSpecificMenuTabs);
                        AddWeakEventListener(m_viewGroupSpecificMenuTabs, ShellMenuTabListCollectionChanged);

                        AddWeakEventListener(m_viewServiceGroupItem, ViewServiceGroupItemPropertyChanged);

                        // Side panes are filled only when the group has them; otherwise they keep
                        // their current value, which is null after a previous group's teardown.
                        if (m_viewServiceGroupItem.ActiveLeftPaneView != null)
                        {
                            LeftSideDocumentView = m_viewServiceGroupItem.ActiveLeftPaneView.View;
                        }

                        if (m_viewServiceGroupItem.ActiveRightPaneView != null)
                        {
                            RightSideDocumentView = m_viewServiceGroupItem.ActiveRightPaneView.View;
                        }

                        // With a group present the document layout is shown; a null group switches
                        // back to the start view.
                        ViewCore.ContentViewState = ContentViewState.DocumentViewVisible;
                    }
                    else
                    {
                        ViewCore.ContentViewState = ContentViewState.StartViewVisible;
                    }
                    RaisePropertyChanged();
                    // Restoring the captured main view comes last, after the new group is stored
                    // and announced, because the ActiveViewItem setter writes into that group and
                    // looks up its menu entry. For a null group the captured value is null, which
                    // clears the active view.
                    ActiveViewItem = activeMainView;
                }
            }
        }

        /// <summary>
        /// NewView, OpenView and StartView hold the content objects that callers assign for those
        /// areas; their setters notify only on a different reference.
        /// </summary>
        public object NewView
        {
            get => m_newView;
            set
            {
                if (m_newView != value)
                {
                    m_newView = value;
                    RaisePropertyChanged();
                }
            }
        }

        public object OpenView
        {
            get => m_openView;
            set
            {
                if (m_openView != value)
                {
                    m_openView = value;
                    RaisePropertyChanged();
                }
            }
        }

        public object StartView
        {
            get => m_startView;
            set
            {
                if (m_startView != value)
                {
                    m_startView = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Set from the group's active left pane when a group is assigned and again whenever that
        /// pane changes.
        /// </summary>
        public IView LeftSideDocumentView
        {
            get => m_leftSideDocumentView;
            set
            {
                if (m_leftSideDocumentView != value)
                {
                    m_leftSideDocumentView = value;
                    RaisePropertyChanged();
                }
            }
        }

        public IView RightSideDocumentView
        {
            get => m_rightSideDocumentView;
            set
            {
                if (m_rightSideDocumentView != value)
                {
                    m_rightSideDocumentView = value;
                    RaisePropertyChanged();
                }
            }
        }

        #endregion

        #region Event Callbacks

        /// <summary>
        /// Shared by the shell, group and view tab lists, since each of them only mirrors tabs into
        /// the view. Only Add and Remove are mirrored, so a Replace, Move or Reset on a source list
        /// leaves the view unchanged.
        /// </summary>
        private void ShellMenuTabListCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    AddMenuTabs(e.NewItems.Cast<IMenuTab>());
                    break;

                case NotifyCollectionChangedAction.Remove:
                    RemoveMenuTabs(e.OldItems.Cast<IMenuTab>());
                    break;
            }
        }

        private void MenuContextualGroupListCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    AddMenuContextualGroups(e.NewItems.Cast<IMenuContextualGroup>());
                    break;

                case NotifyCollectionChangedAction.Remove:
                    RemoveMenuContextualGroups(e.OldItems.Cast<IMenuContextualGroup>());
                    break;
            }
        }

        /// <summary>
        /// Keeps the window in step with the assigned group: a new main view swaps the view layer
        /// through ActiveViewItem, and a pane change replaces the matching side view with that
        /// pane's View.
        /// </summary>
        private void ViewServiceGroupItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "ActiveMainView":
                    ActiveViewItem = ViewServiceGroupItem.ActiveMainView;
                    break;

                case "ActiveLeftPaneView":
                    LeftSideDocumentView = ViewServiceGroupItem.ActiveLeftPaneView.View;
                    break;

                case "ActiveRightPaneView":
                    RightSideDocumentView = ViewServiceGroupItem.ActiveRightPaneView.View;
                    break;
            }
        }

        #endregion

        /// <summary>
        /// These helpers forward each item to the main view one at a time; an empty sequence does
        /// nothing.
        /// </summary>
        private void AddMenuTabs(System.Collections.Generic.IEnumerable<IMenuTab> menuTabList)
        {
            foreach (var menuTab in menuTabList)
            {
                ViewCore.AddMenuTab(menuTab);
            }
        }

        private void RemoveMenuTabs(System.Collections.Generic.IEnumerable<IMenuTab> menuTabList)
        {
            foreach (var menuTab in menuTabList)
            {
                ViewCore.RemoveMenuTab(menuTab);
            }
        }

        private void SetMenuTabActive(IMenuTab menuTab)
        {
            ViewCore.SetMenuTabActive(menuTab);
        }

        private void AddMenuContextualGroups(System.Collections.Generic.IEnumerable<IMenuContextualGroup> menuContextualGroupList)
        {
            foreach (var menuContextualGroup in menuContextualGroupList)
            {
                ViewCore.AddContextualGroup(menuContextualGroup);
            }
        }

        private void RemoveMenuContextualGroups(System.Collections.Generic.IEnumerable<IMenuContextualGroup> menuContextualGroupList)
        {
            foreach (var menuContextualGroup in menuContextualGroupList)
            {
                ViewCore.RemoveContextualGroup(menuContextualGroup);
            }
        }
    }
}

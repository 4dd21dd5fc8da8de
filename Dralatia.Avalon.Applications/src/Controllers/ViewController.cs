/*
 * Keeps the view service's view group items in step with documents and the shell window. It gives
 * the view service a close command and close and close-all delegates, and each of them first asks
 * the user about modified view groups in a save-changes dialog. After Initialize, a change of the
 * active view group item sets the matching document as the active document and passes the item to
 * the main and shell view models. Removing a document removes its view group items.
 * CreateShellView must run before the active item changes, because the property handler writes to
 * the main view model that CreateShellView builds. Closing the shell is cancelled when closing all
 * views is declined.
 */
using System;
using System.Linq;
using System.Collections;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Composition;
using Dralatia.Avalon.Applications.Services;
using Dralatia.Avalon.Applications.ViewModels;
using Dralatia.Avalon.Applications.Views;
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Controller;
using Dralatia.Avalon.ExtensionFramework.Documents;
using Dralatia.Avalon.ExtensionFramework.Services;

#pragma warning restore

namespace Dralatia.Avalon.Applications.Controllers
{
    [Export(typeof(IViewController))]
    [Shared]
    internal class ViewController : ControllerBase, IViewController
    {
        private readonly IDocumentService                        m_documentService;
        private readonly ViewService                             m_viewService;
        private readonly IShellService                           m_shellService;
        private readonly ILocalizationService                    m_localizationService;
        private readonly DelegateCommand                         m_closeCommand;
        private readonly ShellViewModel                          m_shellViewModel;
        /// <summary>
        /// Not readonly because CreateShellView assigns it; it stays null until that call.
        /// </summary>
        private          MainViewModel                           m_mainViewModel;
        private readonly StartViewModel                          m_startViewModel;
        private readonly NewViewModel                            m_newViewModel;
        private readonly OpenViewModel                           m_openViewModel;
        private readonly ExportFactory<ISaveChangesView>         m_saveChangesViewFactory;
        private readonly ExportFactory<MainViewModel>            m_mainViewModelFactory;

        [ImportingConstructor]
        public ViewController(
            IShellService shellService,
            IDocumentService documentService,
            ILocalizationService localizationService,
            ViewService viewService,
            ShellViewModel shellViewModel,
            StartViewModel startViewModel,
            NewViewModel newViewModel,
            OpenViewModel openViewModel,
            ExportFactory<ISaveChangesView> saveChangesViewFactory, 
            ExportFactory<MainViewModel> mainViewModelFactory)
        {
            m_documentService = documentService;
            m_shellService = shellService;
            m_viewService = viewService;
            m_localizationService = localizationService;
            m_shellViewModel = shellViewModel;
            m_startViewModel = startViewModel;
            m_newViewModel = newViewModel;
            m_openViewModel = openViewModel;
            m_saveChangesViewFactory = saveChangesViewFactory;
            m_mainViewModelFactory = mainViewModelFactory;

            // Subscribed in the constructor rather than in Initialize, so the closing check works
            // for this controller's whole lifetime.
            m_shellViewModel.Closing += ShellViewModelClosing;

            m_closeCommand = new DelegateCommand(OnCloseCommand, OnCanCloseCommand);

            // The view service runs closing through these members, so each path goes through the
            // save-changes check.
            m_viewService.CloseCommand = m_closeCommand;
            m_viewService.CloseAction = Close;
            m_viewService.CloseAllAction = CloseAll;
        }

        public void Initialize()
        {
            // Shutdown detaches exactly these two listeners.
            AddWeakEventListener(m_viewService, ViewServicePropertyChanged);
            AddWeakEventListener(m_documentService.Documents, DocumentsCollectionChanged);
        }

        public void Shutdown()
        {
            RemoveWeakEventListener(m_viewService, ViewServicePropertyChanged);
            RemoveWeakEventListener(m_documentService.Documents, DocumentsCollectionChanged);
        }

        private bool OnCanCloseCommand()
        {
            return m_viewService.ActiveViewServiceGroupItem != null;
        }

        private void OnCloseCommand()
        {
            // The can-execute check ensures that an active item exists here.
            Close(m_viewService.ActiveViewServiceGroupItem.ViewGroup);
        }

        /// <summary>
        /// Returns false when the user cancels the save-changes dialog, and true once the group's
        /// item has been removed.
        /// </summary>
        private bool Close(IViewGroup viewGroup)
        {
            if (!CanCloseViewGroup(new[] {viewGroup}))
            {
                return false;
            }

            // if the item to close is the active one, we unselect any active view group item first
            if (m_viewService.ActiveViewServiceGroupItem != null && m_viewService.ActiveViewServiceGroupItem.ViewGroup == viewGroup)
            {
                m_viewService.ActiveViewServiceGroupItem = null;
            }

            // First throws if viewGroup has no item in the list.
            var viewServiceGroupItem = m_viewService.ViewServiceGroupItemList.First(x => x.ViewGroup == viewGroup);
            m_viewService.RemoveViewGroupItem(viewServiceGroupItem);
            return true;
        }

        /// <summary>
        /// Asks about every modified group in one dialog, then removes every item, or removes none
        /// if the user cancels.
        /// </summary>
        public bool CloseAll()
        {
            if (!CanCloseViewGroup(m_viewService.ViewServiceGroupItemList.Select(x => x.ViewGroup)))
            {
                return false;
            }

            // unselect any active view group item first
            m_viewService.ActiveViewServiceGroupItem = null;

            // Looping with Any and First rather than foreach avoids enumerating the list while
            // RemoveViewGroupItem changes it.
            while (m_viewService.ViewServiceGroupItemList.Any())
            {
                var viewServiceGroupItem = m_viewService.ViewServiceGroupItemList.First();

                m_viewService.RemoveViewGroupItem(viewServiceGroupItem);
            }
            return true;
        }
        /// <summary>
        /// Returns true when closing may go on. The dialog result decides it: true saves every
        /// modified group and then proceeds, false proceeds without saving, and null stops. For
        /// example, with three groups of which one is modified and a result of false, nothing is
        /// saved and the method returns true.
        /// </summary>
        private bool CanCloseViewGroup(System.Collections.Generic.IEnumerable<IViewGroup> viewGroupsToClose)
        {
            // ToList fixes the set, so the dialog and the save loop work on the same groups.
            var modifiedViewGroupList = viewGroupsToClose.Where(d => d.IsModified).ToList();

            // If no group is modified, no dialog is shown.
            if (!modifiedViewGroupList.Any())
            {
                return true;
            }

            var dialogResult = new SaveChangesViewModel(m_saveChangesViewFactory.CreateExport().Value, m_localizationService, modifiedViewGroupList).ShowDialog(m_shellService.ActiveShellView);

            if (dialogResult.GetValueOrDefault())
            {
                foreach (var viewGroup in modifiedViewGroupList)
                {
                    viewGroup.Save();
                }
            }

            return dialogResult != null;
        }

        private void UpdateCommands()
        {
            m_closeCommand?.RaiseCanExecuteChanged();
        }

        private void ShellViewModelClosing(object sender, CancelEventArgs e)
        {
            // The window stays open when the view service's CloseAll returns false.
            e.Cancel = !m_viewService.CloseAll();
        }

        public IShellView CreateShellView()
        {
            // Each call builds a new main view model and stores it for ViewServicePropertyChanged.
            m_mainViewModel = m_mainViewModelFactory.CreateExport().Value;

            m_mainViewModel.NewView  = m_newViewModel.View;
            m_mainViewModel.StartView = m_startViewModel.View;
            m_mainViewModel.OpenView  = m_openViewModel.View;

            // Dialogs elsewhere in this controller use ActiveShellView as their owner, so it is
            // set before the window is shown.
            m_shellService.ActiveShellView = m_shellViewModel.View;
            m_shellViewModel.ContentView   = m_mainViewModel.View;
            
            // The cast throws if the shell view model's View does not implement IShellView.
            var shellView = (IShellView) m_shellViewModel.View;
            shellView.Show();

            return shellView;
        }

        /// <summary>
        /// Does nothing when the shell view model has no view.
        /// </summary>
        public void CloseShellView()
        {
            ((IShellView) m_shellViewModel?.View)?.Close();
        }

        private void ViewServicePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IViewService.ActiveViewServiceGroupItem))
            {
                // Only a DocumentViewGroup gives an active document; any other group, or no active
                // item, clears it.
                if (m_viewService.ActiveViewServiceGroupItem?.ViewGroup is DocumentViewGroup documentViewGroup)
                {
                    m_documentService.ActiveDocument = documentViewGroup.Document;
                }
                else
                {
                    m_documentService.ActiveDocument = null;
                }

                if (m_viewService.ActiveViewServiceGroupItem != null)
                {
                    m_mainViewModel.ViewServiceGroupItem = m_viewService.ActiveViewServiceGroupItem;
                    m_shellViewModel.ViewGroup           = m_viewService.ActiveViewServiceGroupItem.ViewGroup;
                }
                else
                {
                    m_mainViewModel.ViewServiceGroupItem = null;
                    m_shellViewModel.ViewGroup           = null;
                }

                // Whether an active item exists decides whether the close command can run.
                UpdateCommands();
            }
        }

        private void DocumentsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                // Adding a document needs no action from this controller.
                case NotifyCollectionChangedAction.Add:
                    break;

                case NotifyCollectionChangedAction.Remove:
                    foreach (IDocument document in e.OldItems)
                    {
                        // ToArray takes a snapshot, because removing items changes the list being
                        // searched; every item that shows the removed document is removed.
                        foreach (var viewServiceGroupItem in m_viewService.ViewServiceGroupItemList.ToArray().Where(x => x.ViewGroup is DocumentViewGroup documentViewGroup && documentViewGroup.Document == document))
                        {
                            m_viewService.RemoveViewGroupItem(viewServiceGroupItem);
                        }
                    }

                    break;

                // Replace, Move and Reset all end up here.
                default:
                    throw new NotSupportedException("This kind of documents collection change is not supported.");
            }
        }
    }
}

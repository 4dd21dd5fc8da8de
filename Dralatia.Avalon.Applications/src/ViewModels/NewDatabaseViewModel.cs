/*
 * Runs a modal dialog for creating a database document. SelectView picks the factory registered
 * for the chosen document type, builds a new inner view model and shows its view, whose OK button
 * uses this dialog's OkCommand. OK is enabled only while a view is selected and its inner view
 * model reports that it can close. Closing then closes the inner view model and copies its
 * DocumentSourceResult out.
 */
using System;
using System.Composition;
using System.Linq;
using Dralatia.Avalon.Applications.Views;
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Documents;
using Dralatia.Avalon.ExtensionFramework.Services;
using Dralatia.Avalon.ExtensionFramework.ViewModels;
using Dralatia.Avalon.ExtensionFramework.Views;

namespace Dralatia.Avalon.Applications.ViewModels
{
    [Export]    
    public class NewDatabaseViewModel : ModalOkCancelViewModel<INewDatabaseView>
    {
        #region Private Fields
        private readonly IMessageService m_messageService;
        /// <summary>
        /// One factory for each export of INewDatabaseViewModel, each tagged with the document type
        /// it serves.
        /// </summary>
        private readonly ExportFactory<INewDatabaseViewModel, DatabaseViewMetadataAttribute>[] m_newDatabaseViewModelFactories;
        private IView m_selectedView;
        #endregion

        [ImportingConstructor]
        public NewDatabaseViewModel(INewDatabaseView view, IMessageService messageService, [ImportMany] ExportFactory<INewDatabaseViewModel, DatabaseViewMetadataAttribute>[] newDatabaseViewModelFactories) : base(view)
        {
            m_messageService = messageService;
            m_newDatabaseViewModelFactories = newDatabaseViewModelFactories;
            OkCommand = new DelegateCommand(() => Close(true), () => CanClose());
        }

        protected override void Close(bool? dialogResult)
        {
            // The dialog closes first, then the inner view model is closed and its result is
            // copied. The copy happens whatever dialogResult is, and with no view selected the
            // result becomes null.
            base.Close(dialogResult);

            var vm = ViewHelper.GetViewModel(m_selectedView) as INewDatabaseViewModel;
            vm?.Close();
            DocumentSourceResult = vm?.DocumentSourceResult;
        }

        public bool CanClose()
        {
            if (SelectedView == null)
            {
                return false;
            }

            return (ViewHelper.GetViewModel(SelectedView) as INewDatabaseViewModel).CanClose();
        }

        #region Properties

        public IView SelectedView
        {
            get => m_selectedView;
            set
            {
                if (m_selectedView != value)
                {
                    m_selectedView = value;
                    RaisePropertyChanged();
                }
            }
        }

        public DocumentSource DocumentSourceResult { get; private set; }

        #endregion

        public void SelectView(IDocumentType documentType)
        {
            try
            {
                // Cleared first so that an unknown type or a failing factory leaves no view
                // selected.
                SelectedView = null;
                if (documentType != null)
                {
                    // Matching uses the exact runtime type, so a subclass of a registered document
                    // type finds no factory; each call creates a new export.
                    var newDatabaseViewModelFactory = m_newDatabaseViewModelFactories.FirstOrDefault(x => x.Metadata.DocumentType == documentType.GetType());
                    if (newDatabaseViewModelFactory != null)
                    {
                        var vm = newDatabaseViewModelFactory.CreateExport().Value;
                        vm.OkCommand = OkCommand;
                        SelectedView = vm.View;
                    }
                }
            }
            catch (Exception ex)
            {
                // Messages from the whole inner-exception chain are joined with no separator, and
                // empty ones are skipped. For example, an outer "Load failed." wrapping "File
                // missing." shows "Load failed.File missing.".
                string message = "";
                while (ex != null)
                {
                    if (string.IsNullOrEmpty(ex.Message) == false)
                    {
                        message += ex.Message;
                    }

                    ex = ex.InnerException;
                }

                m_messageService.ShowError(message);
            }
        }
    }
}

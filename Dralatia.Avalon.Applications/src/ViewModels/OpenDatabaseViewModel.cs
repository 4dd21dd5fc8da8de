/*
 * Drives a modal dialog for opening a document from a database. It offers every imported document
 * type that is not a file type. Choosing a type creates that type's own inner database view model,
 * hands it this dialog's OK command and shows its view. OK is enabled only when the inner model
 * allows closing, and closing the dialog also closes the inner model and copies its result out.
 */
using System;
using System.Collections.ObjectModel;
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
    public class OpenDatabaseViewModel : ModalOkCancelViewModel<IOpenDatabaseView>
    {
        private readonly IMessageService m_messageService;
        /// <summary>
        /// Each factory's metadata names the document type it serves, and SelectView picks the
        /// factory whose type matches the selected one.
        /// </summary>
        private readonly ExportFactory<IOpenDatabaseViewModel, DatabaseViewMetadataAttribute>[] m_openDatabaseViewModelFactories;
        private readonly ObservableCollection<IDocumentType> m_documentTypeList;
        private IDocumentType m_selectedDocumentType;
        private IView m_selectedView;

        [ImportingConstructor]
        public OpenDatabaseViewModel(IOpenDatabaseView view, IMessageService messageService,
            [ImportMany] IDocumentType[] documentTypes,
            [ImportMany] ExportFactory<IOpenDatabaseViewModel, DatabaseViewMetadataAttribute>[] openDatabaseViewModelFactories) : base(view)
        {
            m_messageService = messageService;
            m_openDatabaseViewModelFactories = openDatabaseViewModelFactories;
            m_documentTypeList = new ObservableCollection<IDocumentType>(documentTypes.Where(x => !(x is IFileDocumentType)));
            DocumentTypeList = new ReadOnlyObservableCollection<IDocumentType>(m_documentTypeList);

            OkCommand = new DelegateCommand(() =>
                {
                    Close(true);
                },
                CanClose);

            // This must run after OkCommand is created, because the setter runs SelectView, which
            // passes OkCommand to the new inner view model. When every type is a file type, this
            // sets null and SelectedView stays null.
            SelectedDocumentType = DocumentTypeList.FirstOrDefault();
        }

        /// <summary>
        /// Is called, if view is closed.
        /// </summary>
        protected override void Close(bool? dialogResult)
        {
            base.Close(dialogResult);
            // DocumentSourceResult ends up null when no view is selected or when its view model is
            // not an IOpenDatabaseViewModel.
            var databaseModel = ViewHelper.GetViewModel(m_selectedView) as IOpenDatabaseViewModel;
            databaseModel?.Close();
            DocumentSourceResult = databaseModel?.DocumentSourceResult;
        }

        public bool CanClose()
        {
            if (SelectedView == null)
            {
                return false;
            }

            var databaseModel = ViewHelper.GetViewModel(SelectedView) as IOpenDatabaseViewModel;
            return databaseModel!.CanClose();
        }

        #region Properties



        public ReadOnlyObservableCollection<IDocumentType> DocumentTypeList { get; private set; }

        public IDocumentType SelectedDocumentType
        {
            get => m_selectedDocumentType;
            set
            {
                if (m_selectedDocumentType != value)
                {
                    m_selectedDocumentType = value;

                    RaisePropertyChanged(nameof(SelectedDocumentType));
                    // Each real change of type rebuilds the inner view, while reassigning the same
                    // type does nothing.
                    SelectView();
                }
            }
        }

        public IView SelectedView
        {
            get => m_selectedView;
            set
            {
                if (m_selectedView != value)
                {
                    m_selectedView = value;

                    RaisePropertyChanged(nameof(SelectedView));
                }
            }
        }

        public DocumentSource DocumentSourceResult { get; private set; }

        #endregion



        private void SelectView()
        {
            try
            {
                // Cleared first so that, if creation below throws, the dialog shows no leftover
                // view from the previous type.
                SelectedView = null;
                if (SelectedDocumentType != null)
                {
                    // Compares exact runtime types. Single throws when zero or several factories
                    // match, and either case lands in the catch. A fresh export is created on
                    // every type change.
                    var export = 
                        m_openDatabaseViewModelFactories.Single(x => x.Metadata.DocumentType == SelectedDocumentType.GetType()).CreateExport();
                    var instance = export.Value;
                    instance.OkCommand = OkCommand;
                    SelectedView = instance.View;
                }
            }
            catch (Exception exception)
            {
                var errorMessage = "";
                // Walks the inner-exception chain and joins the non-empty messages with no
                // separator; for example, "Load failed." wrapping "Timeout." becomes "Load
                // failed.Timeout.".
                for (var loopException = exception; loopException != null; loopException = loopException.InnerException)
                {
                    if (!string.IsNullOrEmpty(loopException.Message))
                    {
                        errorMessage += loopException.Message;
                    }
                }
                m_messageService.ShowError(errorMessage);
            }
        }

    }

}

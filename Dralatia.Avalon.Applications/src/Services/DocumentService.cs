/*
 * Acts as the shared hub for open documents. It holds the open-document list, the active document,
 * the recent list and the UI commands. The document operations do no work themselves: each
 * forwards to a delegate field that same-assembly code assigns, and that delegate must be set
 * before the operation is called. The open list changes only through AddDocument and
 * RemoveDocument. Callers outside the assembly see it only through the read-only Documents view.
 */
using System;
using System.Collections.ObjectModel;
using System.Composition;
using System.Windows.Input;
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Documents;
using Dralatia.Avalon.ExtensionFramework.Services;

namespace Dralatia.Avalon.Applications.Services
{
    /// <summary>
    /// Exported both as IDocumentService and as its own type, and Shared makes both resolve to one
    /// instance. Importing the concrete type is how same-assembly code reaches the internal
    /// delegates and list methods.
    /// </summary>
    [Export(typeof (IDocumentService))]
    [Export]
    [Shared]
    public class DocumentService : DataModel, IDocumentService
    {
        /// <summary>
        /// Only this class changes this list. Documents wraps it, so consumers see every add and
        /// remove but cannot change the list themselves.
        /// </summary>
        private readonly ObservableCollection<IDocument> m_documentList;
        private IDocument m_activeDocument;
        private RecentDocumentList m_recentDocumentList;
        private ICommand m_newCommand;
        private ICommand m_openFileCommand;
        private ICommand m_openFromDatabaseCommand;
        private ICommand m_saveCommand;
        private ICommand m_saveAsCommand;

        /// <summary>
        /// Assigned from outside the class. Each public operation below invokes its matching
        /// delegate and passes arguments and return values through unchanged.
        /// </summary>
        internal Func<IDocumentType, IDocument> NewAction;
        internal Func<DocumentSource, IDocument> OpenAction;
        internal Func<IDocument> OpenFromDatabaseAction;
        internal Action<IDocument> SaveAction;
        internal Action<IDocument, DocumentSource> SaveAsAction;
        internal Action<IDocument> CloseAction;

        [ImportingConstructor]
        public DocumentService()
        {
            m_documentList = new ObservableCollection<IDocument>();
            Documents = new ReadOnlyObservableCollection<IDocument>(m_documentList);
        }

        #region Properties

        public ICommand NewCommand
        {
            get => m_newCommand;
            set
            {
                // Every setter here follows this pattern: notification is raised only when the
                // reference changes, so assigning the current command again raises nothing.
                if (m_newCommand != value)
                {
                    m_newCommand = value;

                    RaisePropertyChanged(nameof(NewCommand));
                }
            }
        }

        public ICommand OpenFileCommand
        {
            get => m_openFileCommand;
            set
            {
                if (m_openFileCommand != value)
                {
                    m_openFileCommand = value;

                    RaisePropertyChanged(nameof(OpenFileCommand));
                }
            }
        }

        public ICommand OpenFromDatabaseCommand
        {
            get => m_openFromDatabaseCommand;
            set
            {
                if (m_openFromDatabaseCommand != value)
                {
                    m_openFromDatabaseCommand = value;

                    RaisePropertyChanged(nameof(OpenFromDatabaseCommand));
                }
            }
        }

        public bool OpenDatabaseCommandAvailable { get; set; }

        public ICommand SaveCommand
        {
            get => m_saveCommand;
            set
            {
                if (m_saveCommand != value)
                {
                    m_saveCommand = value;

                    RaisePropertyChanged(nameof(SaveCommand));
                }
            }
        }

        public ICommand SaveAsCommand
        {
            get => m_saveAsCommand;
            set
            {
                if (m_saveAsCommand != value)
                {
                    m_saveAsCommand = value;

                    RaisePropertyChanged(nameof(SaveAsCommand));
                }
            }
        }

        #endregion

        #region Public

        public IDocument New(IDocumentType documentType)
        {
            // Throws NullReferenceException if NewAction was never assigned, and the same holds
            // for the other forwarding methods.
            return NewAction(documentType);
        }

        public IDocument OpenFile(DocumentSource documentSource)
        {
            return OpenAction(documentSource);
        }

        public IDocument OpenFromDatabase()
        {
            return OpenFromDatabaseAction();
        }

        public void Save(IDocument document)
        {
            SaveAction(document);
        }

        public void SaveAs(IDocument document, DocumentSource documentSource)
        {
            SaveAsAction(document, documentSource);
        }

        public void Close(IDocument document)
        {
            CloseAction(document);
        }

        public ReadOnlyObservableCollection<IDocument> Documents { get; private set; }

        public IDocument ActiveDocument
        {
            get => m_activeDocument;
            set
            {
                // The setter does not check that the value is in Documents, and it accepts null.
                if (m_activeDocument != value)
                {
                    m_activeDocument = value;

                    RaisePropertyChanged(nameof(ActiveDocument));
                }
            }
        }

        public RecentDocumentList RecentDocumentList
        {
            get => m_recentDocumentList;
            set
            {
                if (m_recentDocumentList != value)
                {
                    m_recentDocumentList = value;

                    RaisePropertyChanged(nameof(RecentDocumentList));
                }
            }
        }

        #endregion



        #region Package

        /// <summary>
        /// There is no duplicate check, so adding the same document twice lists it twice.
        /// </summary>
        internal void AddDocument(IDocument document)
        {
            m_documentList.Add(document);
        }

        internal void RemoveDocument(IDocument document)
        {
            // Removes only the first occurrence, and removing a document that is not in the list
            // leaves the list unchanged.
            m_documentList.Remove(document);
        }

        #endregion
    }

}

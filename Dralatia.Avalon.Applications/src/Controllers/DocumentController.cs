/*
 * Creates, opens, saves and closes documents for the shell by way of DocumentService. The
 * constructor builds the commands and action delegates and hands them to that service, so the UI
 * and other code reach the private operations through it. New, open and create-from-source run the
 * document type's work on an ExtendedBackgroundWorker and join it while a busy indicator shows,
 * then add the result to the service and make it active. The recent-document list is built from
 * the settings service and written back in Shutdown. The controller listens to ActiveDocument
 * changes on the service and to IsModified on the active document, and refreshes whether Save and
 * Save As can run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Composition;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using Dralatia.Avalon.Applications.Services;
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Controller;
using Dralatia.Avalon.ExtensionFramework.Documents;
using Dralatia.Avalon.ExtensionFramework.Services;
using Dralatia.Avalon.Localization;

namespace Dralatia.Avalon.Applications.Controllers;

/// <summary>
/// With System.Composition, Shared makes the container hand out one shared instance of this
/// controller.
/// </summary>
[Export]
[Shared]
public class DocumentController : ControllerBase
{
    private readonly IMessageService m_messageService;
    private readonly IShellService m_shellService;
    private readonly ILocalizationService m_localizationService;
    /// <summary>
    /// All imported document types; their order matters, because New, Save and GetDocumentType take
    /// the first type that fits.
    /// </summary>
    private readonly IDocumentType[] m_documentTypes;
    private readonly ExportFactory<ViewModels.NewDatabaseViewModel> m_newDatabaseViewModelFactory;
    private readonly ExportFactory<ViewModels.OpenDatabaseViewModel> m_openDatabaseViewModelFactory;
    private readonly IFileDialogService m_fileDialogService;
    private readonly ISettingsService m_settingsService;

    private readonly DocumentService m_documentService;
    private readonly DelegateCommand m_newCommand;

    private readonly DelegateCommand m_openFileCommand;
    private readonly DelegateCommand m_openFromDatabaseCommand;
    private readonly DelegateCommand m_saveCommand;
    private readonly DelegateCommand m_saveAsCommand;
    /// <summary>
    /// The document whose PropertyChanged this controller is listening to, kept so that listener
    /// can be removed when another document becomes active.
    /// </summary>
    private IDocument m_lastActiveDocument;
    private RecentDocumentList m_recentDocumentList;

    [ImportingConstructor]
    public DocumentController(IMessageService messageService,
        IFileDialogService fileDialogService,
        IShellService shellService,
        DocumentService documentService,
        ISettingsService settingsService,
        ILocalizationService localizationService,
        [ImportMany] IDocumentType[] documentTypes,
        ExportFactory<ViewModels.NewDatabaseViewModel> newDatabaseViewModelFactory,
        ExportFactory<ViewModels.OpenDatabaseViewModel> openDatabaseViewModelFactory)
    {
        m_messageService = messageService;
        m_fileDialogService = fileDialogService;
        m_settingsService = settingsService;
        m_localizationService = localizationService;
        m_documentTypes = documentTypes;
        m_newDatabaseViewModelFactory = newDatabaseViewModelFactory;
        m_openDatabaseViewModelFactory = openDatabaseViewModelFactory;
        m_shellService = shellService;
        m_documentService = documentService;
        // Each command is stored on the service so views can bind to it; only Save and Save As
        // have can-execute predicates, and UpdateCommands refreshes them.
        m_newCommand = new DelegateCommand(OnNewCommand);
        m_documentService.NewCommand = m_newCommand;
        m_openFileCommand = new DelegateCommand(OnOpenFileCommand);
        m_documentService.OpenFileCommand = m_openFileCommand;
        m_openFromDatabaseCommand = new DelegateCommand(OnOpenFromDatabaseCommand);
        m_documentService.OpenFromDatabaseCommand = m_openFromDatabaseCommand;
        m_saveCommand = new DelegateCommand(OnSaveCommand, OnCanSaveCommand);
        m_documentService.SaveCommand = m_saveCommand;
        m_saveAsCommand = new DelegateCommand(OnSaveAsCommand, OnCanSaveAsCommand);
        m_documentService.SaveAsCommand = m_saveAsCommand;

        m_documentService.NewAction = documentType =>
        {
            return New(documentType);
        };

        m_documentService.OpenAction = documentSource =>
        {
            return Open(documentSource);
        };

        m_documentService.OpenFromDatabaseAction = OpenFromDatabase;

        m_documentService.SaveAction = document =>
        {
            Save(document);
        };

        // Save As through the service skips the file dialog and saves with the document's own type
        // to the given source.
        m_documentService.SaveAsAction = (document, documentSource) =>
        {
            SaveCore(document.DocumentType, document, documentSource);
        };

        m_documentService.CloseAction = document =>
        {
            Close(document);
        };

        // The list is published on the service and is written back to settings only in Shutdown.
        m_recentDocumentList = new RecentDocumentList(settingsService);
        m_documentService.RecentDocumentList = m_recentDocumentList;

        // The weak listener lets the controller track active-document changes without the service
        // keeping it alive.
        AddWeakEventListener(m_documentService, DocumentServicePropertyChanged);
    }

    public void Initialize()
    {
        // Opening from a database is offered only if some non-file type can open and allows a
        // user-started open.
        m_documentService.OpenDatabaseCommandAvailable = m_documentTypes.Any(d => d is not IFileDocumentType && d.CanOpen() && d.CanUserActionOpen());
    }

    public void Shutdown()
    {
        m_recentDocumentList.SaveRecentList(m_settingsService);
    }

    public IDocument Open(DocumentSource documentSource)
    {
        return OpenCore(documentSource);
    }

    public IDocument NewCreate(DocumentSource documentSource)
    {
        return NewCreateCore(documentSource);
    }

    /// <summary>
    /// A document type passed as the parameter is used; otherwise the first imported type is used,
    /// and First throws if none is registered.
    /// </summary>
    private void OnNewCommand(object commandParameter)
    {
        if (commandParameter is IDocumentType documentType)
        {
            New(documentType);
        }
        else
        {
            New(m_documentTypes.First());
        }
    }

    private void OnOpenFileCommand(object commandParameter)
    {
        try
        {
            // A non-empty path opens that file directly; null, an empty string or a non-string
            // parameter shows the open dialog instead, and any failure is shown as a message.
            var fileName = commandParameter as string;

            if (!String.IsNullOrEmpty(fileName))
            {
                Open(new FileDocumentSource(fileName));
            }
            else
            {
                OpenFile();
            }
        }
        catch (Exception ex)
        {
            m_messageService.ShowError(ex.Message);
        }
    }

    private void OnOpenFromDatabaseCommand(object commandParameter)
    {
        try
        {
            OpenFromDatabase();
        }
        catch (Exception ex)
        {
            m_messageService.ShowError(ex.Message);
        }
    }


    private bool OnCanSaveAsCommand()
    {
        // Save As needs an active document whose type allows a user Save As, even if it is
        // unmodified.
        return m_documentService.ActiveDocument != null && m_documentService.ActiveDocument.DocumentType.CanUserSaveAs();
    }

    private void OnSaveAsCommand()
    {
        SaveAs(m_documentService.ActiveDocument);
    }

    private IDocument NewCreateCore(DocumentSource documentSource)
    {
        // The busy indicator is disposed when the using block ends, including on the
        // unsupported-type return.
        using (new BusyIndicator(m_shellService))
        {
            m_shellService.BusyMessage = m_localizationService.GetString("FileController_NewCreateCoreProgress");

            IDocument document = null;

            if (GetDocumentType(documentSource) is { } documentType)
            {
                var backgroundWorker = new ExtendedBackgroundWorker();

                backgroundWorker.DoWork += (sender, e) =>
                {
                    document = documentType.NewCreate(documentSource);
                };

                // Join blocks this thread until DoWork finishes, so document is set before it is
                // added; exceptions from Join are not caught here and reach the caller.
                backgroundWorker.RunWorkerAsync();

                backgroundWorker.Join();

                m_documentService.AddDocument(document);
                m_documentService.ActiveDocument = document;
            }
            else
            {
                Trace.TraceError("The extension of the file '{0}' is not supported.",
                    documentSource.GetDocumentFullName());
                m_messageService.ShowError(m_shellService.ActiveShellView, string.Format(CultureInfo.CurrentCulture, m_localizationService.GetString("FileController_UnsupportedExtension"),
                    documentSource.GetDocumentFullName()));
                return null;
            }

            return document;
        }
    }

    private void SaveAs(IDocument document)
    {
        // The save dialog offers file types that can open and allow a user open; the query is lazy
        // and runs again on each Any, First and dialog use.
        var fileDocumentTypes = m_documentTypes.Where(d => d is IFileDocumentType).Cast<IFileDocumentType>();
        var fileTypes = fileDocumentTypes
            .Where(d => d.CanOpen() && d.CanUserActionOpen())
            .Select(d => new FileType(d, d.Description, d.FileExtension));

        if (!fileTypes.Any())
        {
            throw new InvalidOperationException("No DocumentType is registered that supports the Save operation.");
        }

        FileType selectedFileExtension;

        // For a document already on disk, the preselected type is the first one that can save it
        // and whose FileExtension equals Path.GetExtension of its name, ignoring case; that
        // extension includes the leading dot, and First throws if no type matches.
        if (File.Exists(document.FullName))
        {
            IFileDocumentType documentType = fileDocumentTypes.Where(d => d.CanSave(document))
                .First(d => 0 == String.Compare(d.FileExtension, Path.GetExtension(document.FullName), StringComparison.OrdinalIgnoreCase));
            // The offered entry is found by description and extension, not by reference.
            selectedFileExtension = fileTypes.First(f => f.Description == documentType.Description && f.FileExtension == documentType.FileExtension);
        }
        else
        {
            // A document not on disk preselects the first offered type whose document type can
            // save it.
            selectedFileExtension = fileTypes.First(f => f.DocumentType.CanSave(document));
        }

        // The suggested name drops the extension; the dialog supplies the chosen type's extension.
        string fileName = Path.GetFileNameWithoutExtension(document.FullName);

        DocumentFileDialogResult fileDialogResult = m_fileDialogService.ShowSaveFileDialog(m_shellService.ActiveShellView, fileTypes, selectedFileExtension, fileName);

        if (fileDialogResult.IsValid)
        {
            // The type chosen in the dialog does the save, which may differ from the preselected
            // one.
            SaveCore(fileDialogResult.SelectedFileType.DocumentType, document, new FileDocumentSource(fileDialogResult.FileName));
        }
    }

    private void SaveCore(IDocumentType documentType, IDocument document, DocumentSource documentSource)
    {
        try
        {
            // On failure the error is logged and shown, and the method returns before the document
            // is updated, so it stays modified and stays out of the recent list.
            documentType.Save(document, documentSource);
        }
        catch (Exception ex)
        {
            Trace.TraceError(ex.ToString());
            m_messageService.ShowError(m_shellService.ActiveShellView, string.Format(CultureInfo.CurrentCulture, m_localizationService.GetString("FileController_SaveFailedException"),
                documentSource.GetDocumentFullName()));
            return;
        }

        // The saved document now belongs to the file it was written to.
        if (document is Document savedDocument)
        {
            savedDocument.DocumentSource = documentSource;
            savedDocument.FullName = documentSource.GetDocumentFullName();
            savedDocument.IsModified = false;
        }

        if (documentType.CanUserActionOpen())
        {
            m_recentDocumentList.AddDocument(documentSource);
        }
    }

    private IDocument New(IDocumentType documentType)
    {
        using (new BusyIndicator(m_shellService))
        {
            m_shellService.BusyMessage = m_localizationService.GetString("FileController_NewProgress");

            object parameter = null;

            // Each call gets a fresh dialog view model from the export factory.
            var newDatabaseViewModel = m_newDatabaseViewModelFactory.CreateExport().Value;
            newDatabaseViewModel.SelectView(documentType);

            // If no view exists for this type, no dialog is shown and New gets a null parameter; a
            // cancelled dialog returns null before any work starts.
            if (newDatabaseViewModel.SelectedView != null)
            {
                if (newDatabaseViewModel.ShowDialog(m_shellService.ActiveShellView) != true)
                {
                    return null;
                }

                parameter = newDatabaseViewModel.DocumentSourceResult;
            }

            IDocument result = null;

            var backgroundWorker = new ExtendedBackgroundWorker();

            backgroundWorker.DoWork += (sender, e) =>
            {
                // The type is checked inside the worker, so a null or foreign type fails on the
                // background thread.
                if (documentType == null)
                {
                    throw new ArgumentNullException("documentType");
                }

                if (!m_documentTypes.Contains(documentType))
                {
                    throw new ArgumentException("documentType is not an item of the DocumentTypes collection.");
                }

                result = documentType.New(parameter);
            };

            backgroundWorker.RunWorkerAsync();

            backgroundWorker.Join();

            m_documentService.AddDocument(result);
            m_documentService.ActiveDocument = result;

            return result;
        }
    }

    private IDocument OpenFile()
    {
        var fileDocumentTypes = m_documentTypes.Where(d => d is IFileDocumentType).Cast<IFileDocumentType>();
        var fileTypes = fileDocumentTypes
            .Where(d => d.CanOpen() && d.CanUserActionOpen())
            .Select(d => new FileType(d, d.Description, d.FileExtension));

        if (!fileTypes.Any())
        {
            throw new InvalidOperationException("No DocumentType is registered that supports the Open operation.");
        }

        // A cancelled dialog gives an invalid result, and the method returns null.
        var fileDialogResult = m_fileDialogService.ShowOpenFileDialog(m_shellService.ActiveShellView, fileTypes);

        if (fileDialogResult.IsValid)
        {
            return OpenCore(new FileDocumentSource(fileDialogResult.FileName));
        }

        return null;
    }

    private IDocument OpenFromDatabase()
    {
        ViewModels.OpenDatabaseViewModel openDatabaseViewModel = m_openDatabaseViewModelFactory.CreateExport().Value;
        // Only a dialog that returns true opens its chosen source.
        if (openDatabaseViewModel.ShowDialog(m_shellService.ActiveShellView) == true)
        {
            return OpenCore(openDatabaseViewModel.DocumentSourceResult);
        }

        return null;
    }

    private void Save(IDocument document)
    {
        // A document with a source is saved in place with the first type that can save it, and
        // First throws if none can; a document without a source goes through the Save As dialog.
        if (document.DocumentSource != null)
        {
            var documentType = m_documentTypes.Where(d => d.CanSave(document)).First();
            SaveCore(documentType, document, document.DocumentSource);
        }
        else
        {
            SaveAs(document);
        }
    }

    public void Close(IDocument document)
    {
        m_documentService.RemoveDocument(document);
    }

    private bool OnCanSaveCommand()
    {
        // Save is enabled only while the active document has unsaved changes.
        return m_documentService.ActiveDocument != null && m_documentService.ActiveDocument.IsModified;
    }

    private void OnSaveCommand()
    {
        Save(m_documentService.ActiveDocument);
    }

    private void UpdateCommands()
    {
        // Raising CanExecuteChanged makes bound controls query the predicates again.
        m_saveCommand?.RaiseCanExecuteChanged();
        m_saveAsCommand?.RaiseCanExecuteChanged();
    }

    private IDocument OpenCore(DocumentSource documentSource)
    {
        // A document already open under the same full name is reused; the match is case-sensitive,
        // and SingleOrDefault throws if two open documents share that name.
        IDocument document = m_documentService.Documents.SingleOrDefault(d => d.FullName == documentSource.GetDocumentFullName());
        if (document == null)
        {
            // Types are chosen before the busy indicator starts, so an unsupported source only
            // logs and shows a message.
            if (GetDocumentType(documentSource) is not { } documentType)
            {
                Trace.TraceError("The extension of the file '{0}' is not supported.",
                    documentSource.GetDocumentFullName());
                m_messageService.ShowError(m_shellService.ActiveShellView, string.Format(CultureInfo.CurrentCulture, m_localizationService.GetString("FileController_UnsupportedExtension"),
                    documentSource.GetDocumentFullName()));
                return null;
            }

            using (new BusyIndicator(m_shellService))
            {
                m_shellService.BusyMessage = m_localizationService.GetString("FileController_OpenProgress");

                try
                {
                    var backgroundWorker = new ExtendedBackgroundWorker();

                    backgroundWorker.DoWork += (sender, e) =>
                    {
                        document = documentType.Open(documentSource);
                    };

                    backgroundWorker.RunWorkerAsync();

                    backgroundWorker.Join();
                }
                catch (Exception ex)
                {
                    Trace.TraceError(ex.ToString());
                    m_messageService.ShowError(m_shellService.ActiveShellView, string.Format(CultureInfo.CurrentCulture, m_localizationService.GetString("FileController_OpenFailedException"),
                        documentSource.GetDocumentFullName()));

                    // When the worker's failure wraps a FileNotFoundException, the path is dropped
                    // from the recent list, matched case-insensitively, so a missing file is not
                    // offered again.
                    if (ex is AsyncOperationFailedException && ex.InnerException is FileNotFoundException)
                    {
                        var recentFile = m_recentDocumentList.RecentFiles.FirstOrDefault(x => 0 == string.Compare(x.Path, documentSource.GetDocumentFullName(), true));
                        if (recentFile != null)
                        {
                            m_recentDocumentList.Remove(recentFile);
                        }
                    }

                    return null;
                }
            }

            m_documentService.AddDocument(document);

            // Sources whose type forbids a user open are kept out of the recent list.
            if (documentType.CanUserActionOpen())
            {
                m_recentDocumentList.AddDocument(documentSource);
            }
        }

        // Both reused and newly opened documents become active.
        m_documentService.ActiveDocument = document;
        return document;
    }

    private IDocumentType GetDocumentType(DocumentSource documentSource)
    {
        // This returns the first type that can open and accepts the source, or null if none does,
        // which the callers report as an unsupported extension.
        return m_documentTypes.Where(d => d.CanOpen() && d.CanOpenDocument(documentSource)).FirstOrDefault();
    }

    private void DocumentServicePropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // On each change of active document, the listener moves from the old document to the new
        // one, so only the active document's IsModified drives the Save command.
        if (e.PropertyName == "ActiveDocument")
        {
            if (m_lastActiveDocument != null)
            {
                RemoveWeakEventListener(m_lastActiveDocument, ActiveDocumentPropertyChanged);
            }

            m_lastActiveDocument = m_documentService.ActiveDocument;

            if (m_lastActiveDocument != null)
            {
                AddWeakEventListener(m_lastActiveDocument, ActiveDocumentPropertyChanged);
            }

            UpdateCommands();
        }
    }

    private void ActiveDocumentPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Only changes to IsModified affect whether Save can run.
        if (e.PropertyName == "IsModified")
        {
            UpdateCommands();
        }
    }
}

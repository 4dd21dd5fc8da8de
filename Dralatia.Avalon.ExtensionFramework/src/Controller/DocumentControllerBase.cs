/*
 * Turns the document service's notifications into three calls that subclasses must implement: a
 * document was added, a document was removed, and the active document changed. The constructor
 * subscribes to the service's property changes and to its Documents collection, so subclasses
 * receive notifications from construction on, before Initialize runs.
 */
using System.Collections.Specialized;
using System.ComponentModel;
using Dralatia.Avalon.ExtensionFramework.Documents;
using Dralatia.Avalon.ExtensionFramework.Services;

namespace Dralatia.Avalon.ExtensionFramework.Controller;

/// <summary>
/// A controller that is told when documents are added to or removed from the document service
/// and when its active document changes.
/// </summary>
public abstract class DocumentControllerBase : ControllerBase
{
    private readonly IDocumentService m_documentService;

    protected DocumentControllerBase(IDocumentService documentService)
    {
        // A null service throws at once, before any subscription is made.
        m_documentService = documentService ?? throw new ArgumentNullException(nameof(documentService));
        AddWeakEventListener(documentService, DocumentServicePropertyChanged);
        AddWeakEventListener(documentService.Documents, DocumentsCollectionChanged);
    }

    public virtual void Initialize()
    {
    }

    public virtual void Shutdown()
    {
    }

    protected abstract void OnDocumentAdded(IDocument document);

    protected abstract void OnDocumentRemoved(IDocument document);

    protected abstract void OnActiveDocumentChanged(IDocument activeDocument);

    /// <summary>
    /// Other property changes of the service are ignored; the handler re-reads ActiveDocument
    /// instead of using the event arguments.
    /// </summary>
    private void DocumentServicePropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IDocumentService.ActiveDocument))
        {
            OnActiveDocumentChanged(m_documentService.ActiveDocument);
        }
    }

    private void DocumentsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        // Removals are reported before additions, so a Replace first calls OnDocumentRemoved for
        // the old document and then OnDocumentAdded for the new one. A Reset, such as Clear
        // raises, carries no items, so neither method is called for it.
        foreach (IDocument document in e.OldItems ?? Array.Empty<IDocument>())
        {
            OnDocumentRemoved(document);
        }

        foreach (IDocument document in e.NewItems ?? Array.Empty<IDocument>())
        {
            OnDocumentAdded(document);
        }
    }
}

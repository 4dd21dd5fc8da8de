/*
 * Wraps a document as a view group. Title and IsModified are read from the document, and Save and
 * OnClosed go to the document service. The group listens to the document and raises its own
 * property changes when the values that bindings show change.
 */
using System.ComponentModel;
using Dralatia.Avalon.ExtensionFramework.Services;

namespace Dralatia.Avalon.ExtensionFramework.Documents;

/// <summary>
/// The views of one document: saving the group saves the document, closing it closes the document.
/// </summary>
public class DocumentViewGroup : DataModel, IViewGroup
{
    private readonly IDocumentService m_documentService;

    public DocumentViewGroup(IDocumentService documentService, IDocument document)
    {
        m_documentService = documentService;
        Document = document ?? throw new ArgumentNullException(nameof(document));
        // Without this subscription, the tab title and the modified marker would not update when
        // the document is renamed or edited.
        AddWeakEventListener(document, DocumentPropertyChanged);
    }

    public IDocument Document { get; }

    public string Title => Document.FullName;

    public bool IsModified => Document.IsModified;

    public void Save() => m_documentService.Save(Document);

    public void OnClosed() => m_documentService.Close(Document);

    private void DocumentPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // FullName is forwarded as Title; all other document properties except IsModified are
        // ignored.
        if (e.PropertyName == nameof(IDocument.FullName))
        {
            RaisePropertyChanged(nameof(Title));
        }
        else if (e.PropertyName == nameof(IDocument.IsModified))
        {
            RaisePropertyChanged(nameof(IsModified));
        }
    }
}

public class DocumentViewGroup<TDocument> : DocumentViewGroup where TDocument : IDocument
{
    public DocumentViewGroup(IDocumentService documentService, TDocument document) : base(documentService, document)
    {
    }

    /// <summary>
    /// The cast always succeeds, because the constructor accepts only a TDocument.
    /// </summary>
    public TDocument DocumentCore => (TDocument)Document;
}

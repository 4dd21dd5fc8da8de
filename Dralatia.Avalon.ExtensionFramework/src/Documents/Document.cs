/*
 * Describes a document and gives a base implementation that reports changes to its name and its
 * modified state. FullName is set from the document source at construction and can be replaced
 * later; both FullName and IsModified raise PropertyChanged only when the value actually changes.
 */
using System.ComponentModel;

namespace Dralatia.Avalon.ExtensionFramework.Documents;

public interface IDocument : INotifyPropertyChanged
{
    IDocumentType DocumentType { get; }

    /// <summary>
    /// Where the document was read from or last saved to; null for a document not yet saved.
    /// </summary>
    DocumentSource DocumentSource { get; }

    string FullName { get; }

    bool IsModified { get; }
}

public abstract class Document : DataModel, IDocument
{
    private string m_fullName;
    private bool m_isModified;

    protected Document(IDocumentType documentType)
    {
        DocumentType = documentType ?? throw new ArgumentNullException(nameof(documentType));
    }

    protected Document(IDocumentType documentType, DocumentSource documentSource) : this(documentType)
    {
        DocumentSource = documentSource;
        // Without a source, as for a new document, FullName starts as null.
        m_fullName = documentSource?.GetDocumentFullName();
    }

    public IDocumentType DocumentType { get; }

    /// <summary>
    /// Setting DocumentSource raises no notification and leaves FullName unchanged; callers update
    /// FullName themselves.
    /// </summary>
    public DocumentSource DocumentSource { get; set; }

    public string FullName
    {
        get => m_fullName;
        set
        {
            if (m_fullName != value)
            {
                m_fullName = value;
                RaisePropertyChanged();
            }
        }
    }

    public bool IsModified
    {
        get => m_isModified;
        set
        {
            if (m_isModified != value)
            {
                m_isModified = value;
                RaisePropertyChanged();
            }
        }
    }
}

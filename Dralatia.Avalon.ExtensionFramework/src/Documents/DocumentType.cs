using Dralatia.Avalon.ExtensionFramework.Services;

namespace Dralatia.Avalon.ExtensionFramework.Documents;

/// <summary>
/// A kind of document: what the user may do with it, and how it is created, opened and saved.
/// </summary>
public interface IDocumentType
{
    string Description { get; }

    object Icon { get; }

    bool CanNew();

    bool CanUserActionNew();

    bool CanCreateNew();

    bool CanOpen();

    bool CanUserActionOpen();

    bool CanOpenDocument(DocumentSource documentSource);

    bool CanSave(IDocument document);

    bool CanUserSaveAs();

    bool CanUserSaveAsTemplate();

    IDocument New(object parameter);

    /// <summary>
    /// Creates a new, not yet saved document from the given one, such as a template.
    /// </summary>
    IDocument NewCreate(DocumentSource documentSource);

    IDocument Open(DocumentSource documentSource);

    /// <summary>
    /// Writes the document to the given source and leaves the document as it is.
    /// </summary>
    void Save(IDocument document, DocumentSource documentSource);
}

public interface IFileDocumentType : IDocumentType
{
    string FileExtension { get; }
}

/// <summary>
/// A document type whose documents are files with the given extension.
/// </summary>
public abstract class FileDocumentType : IFileDocumentType
{
    protected readonly ILocalizationService m_localizationService;
    private readonly string m_descriptionKey;

    protected FileDocumentType(string descriptionKey, string fileExtension, ILocalizationService localizationService)
    {
        m_descriptionKey = descriptionKey;
        FileExtension = fileExtension;
        m_localizationService = localizationService;
    }

    public string Description => m_localizationService.GetString(m_descriptionKey);

    public string FileExtension { get; }

    public virtual object Icon => null;

    public virtual bool CanNew() => false;

    public virtual bool CanUserActionNew() => true;

    public virtual bool CanCreateNew() => false;

    public virtual bool CanOpen() => false;

    public virtual bool CanUserActionOpen() => true;

    public virtual bool CanOpenDocument(DocumentSource documentSource) => false;

    public virtual bool CanSave(IDocument document) => false;

    public virtual bool CanUserSaveAs() => true;

    public virtual bool CanUserSaveAsTemplate() => true;

    public IDocument New(object parameter) => NewCore(parameter);

    public IDocument NewCreate(DocumentSource documentSource)
    {
        var document = NewCreateCore(documentSource);
        if (document is Document newDocument)
        {
            newDocument.DocumentSource = null;
        }

        return document;
    }

    public IDocument Open(DocumentSource documentSource) => OpenCore(documentSource);

    public void Save(IDocument document, DocumentSource documentSource) => SaveCore(document, documentSource);

    protected abstract IDocument NewCore(object parameter);

    protected abstract IDocument NewCreateCore(DocumentSource documentSource);

    protected abstract IDocument OpenCore(DocumentSource documentSource);

    protected abstract void SaveCore(IDocument document, DocumentSource documentSource);
}

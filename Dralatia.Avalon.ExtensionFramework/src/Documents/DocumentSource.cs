namespace Dralatia.Avalon.ExtensionFramework.Documents;

/// <summary>
/// Where a document is read from or written to.
/// </summary>
public abstract class DocumentSource
{
    /// <summary>
    /// The name that identifies the document, such as its file path.
    /// </summary>
    public abstract string GetDocumentFullName();
}

public class FileDocumentSource : DocumentSource
{
    public FileDocumentSource(string fileName)
    {
        FileName = fileName ?? throw new ArgumentNullException(nameof(fileName));
    }

    public string FileName { get; }

    public override string GetDocumentFullName() => FileName;
}

using Dralatia.Avalon.ExtensionFramework.Documents;

namespace Dralatia.Avalon.ExtensionFramework.Services;

public interface IFileDialogService
{
    DocumentFileDialogResult ShowOpenFileDialog(object owner, IEnumerable<FileType> fileTypes);

    /// <summary>
    /// Shows the open dialog with a filter such as "PDF (*.pdf)|*.pdf".
    /// </summary>
    DocumentFileDialogResult ShowOpenFileDialog(object owner, string filter);

    DocumentFileDialogResult ShowSaveFileDialog(object owner, IEnumerable<FileType> fileTypes, FileType selectedFileType, string defaultFileName);
}

/// <summary>
/// A file type of a document type, such as ".FDatX"; the extension starts with a dot.
/// </summary>
public class FileType
{
    public FileType(IDocumentType documentType, string description, string fileExtension)
    {
        DocumentType = documentType;
        Description = description;
        FileExtension = fileExtension;
    }

    public IDocumentType DocumentType { get; }

    public string Description { get; }

    public string FileExtension { get; }
}

/// <summary>
/// The file chosen in a file dialog; not valid when the user cancelled.
/// </summary>
public class DocumentFileDialogResult
{
    public DocumentFileDialogResult(string fileName, FileType selectedFileType)
    {
        FileName = fileName;
        SelectedFileType = selectedFileType;
    }

    public bool IsValid => FileName != null;

    public string FileName { get; }

    public FileType SelectedFileType { get; }
}

using System.Composition;
using System.Windows.Input;
using Dralatia.Avalon.ExtensionFramework.Views;

namespace Dralatia.Avalon.ExtensionFramework.Documents;

/// <summary>
/// The view model of a document type's page in the new-database dialog.
/// </summary>
public interface INewDatabaseViewModel
{
    IView View { get; }

    ICommand OkCommand { get; set; }

    DocumentSource DocumentSourceResult { get; }

    bool CanClose();

    void Close();
}

/// <summary>
/// The view model of a document type's page in the open-database dialog.
/// </summary>
public interface IOpenDatabaseViewModel
{
    IView View { get; }

    ICommand OkCommand { get; set; }

    DocumentSource DocumentSourceResult { get; }

    bool CanClose();

    void Close();
}

/// <summary>
/// Names the document type whose database view model the export is.
/// </summary>
[MetadataAttribute]
[AttributeUsage(AttributeTargets.Class)]
public class DatabaseViewMetadataAttribute : Attribute
{
    public Type DocumentType { get; set; }
}

using Dralatia.Avalon.ExtensionFramework.Views;

namespace Dralatia.Avalon.Applications.Views
{
    /// <summary>
    /// Interface for the dialog that opens a document from a database.
    /// </summary>
    public interface IOpenDatabaseView : IModalOkCancelModalView
    {
    }
}

using Dralatia.Avalon.ExtensionFramework.Views;

namespace Dralatia.Avalon.Applications.Views
{
    /// <summary>
    /// Interface for the dialog that creates a document in a database.
    /// </summary>
    public interface INewDatabaseView : IModalOkCancelModalView
    {
    }
}

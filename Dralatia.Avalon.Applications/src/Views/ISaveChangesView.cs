using Dralatia.Avalon.ExtensionFramework.Views;

namespace Dralatia.Avalon.Applications.Views
{
    /// <summary>
    /// Interface for the dialog that asks whether to save modified documents.
    /// </summary>
    public interface ISaveChangesView : IModalOkCancelModalView
    {
    }
}

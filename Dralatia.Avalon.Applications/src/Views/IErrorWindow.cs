using Dralatia.Avalon.ExtensionFramework.Views;

namespace Dralatia.Avalon.Applications.Views
{
    /// <summary>
    /// Interface for the window that shows an error at start-up.
    /// </summary>
    public interface IErrorWindow : IModalOkCancelModalView
    {
    }
}

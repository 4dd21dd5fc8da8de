using Dralatia.Avalon.ExtensionFramework.Views;

namespace Dralatia.Avalon.Applications.Views
{
    /// <summary>
    /// Interface for the page that opens documents.
    /// </summary>
    public interface IOpenDataView : IView
    {
    }
}

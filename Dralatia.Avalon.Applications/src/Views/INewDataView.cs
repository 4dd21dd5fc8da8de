using Dralatia.Avalon.ExtensionFramework.Views;

namespace Dralatia.Avalon.Applications.Views
{
    /// <summary>
    /// Interface for the page that creates new documents.
    /// </summary>
    public interface INewDataView : IView
    {
    }
}

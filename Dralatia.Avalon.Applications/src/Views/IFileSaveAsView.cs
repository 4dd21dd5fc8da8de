using Dralatia.Avalon.ExtensionFramework.Views;

namespace Dralatia.Avalon.Applications.Views
{
    /// <summary>
    /// Interface for the page that saves a document under another name.
    /// </summary>
    public interface IFileSaveAsView : IView
    {
    }
}

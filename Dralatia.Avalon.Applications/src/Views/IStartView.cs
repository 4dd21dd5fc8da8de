using Dralatia.Avalon.ExtensionFramework.Views;

namespace Dralatia.Avalon.Applications.Views
{
    /// <summary>
    /// Interface for the start page.
    /// </summary>
    public interface IStartView : IView
    {
    }
}

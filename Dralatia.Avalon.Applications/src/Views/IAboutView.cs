using Dralatia.Avalon.ExtensionFramework.Views;

namespace Dralatia.Avalon.Applications.Views
{
    /// <summary>
    /// Interface for the about box.
    /// </summary>
    public interface IAboutView : IModalOkCancelModalView
    {
    }
}

using Dralatia.Avalon.ExtensionFramework.Views;

namespace Dralatia.Avalon.Applications.Views
{
    /// <summary>
    /// Interface for the dialog that asks for the name of a new template.
    /// </summary>
    public interface INewTemplateView : IModalOkCancelModalView
    {
    }
}

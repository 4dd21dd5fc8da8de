using Dralatia.Avalon.ExtensionFramework.Views;

namespace Dralatia.Avalon.ExtensionFramework;

public static class ViewHelper
{
    /// <summary>
    /// Returns the view model made for the view (its data context once the dispatcher set it), or null.
    /// </summary>
    public static ViewModel GetViewModel(this IView view) => view != null && ViewModel.ViewModels.TryGetValue(view, out var viewModel) ? viewModel : null;

    public static T GetViewModel<T>(this IView view) where T : class => view.GetViewModel() as T;
}

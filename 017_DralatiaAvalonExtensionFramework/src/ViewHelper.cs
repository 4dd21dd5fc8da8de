using Dralatia.Avalon.ExtensionFramework.Views;

namespace Dralatia.Avalon.ExtensionFramework;

public static class ViewHelper
{
    /// <summary>
    /// Returns the view model that is the data context of the view, or null.
    /// </summary>
    public static ViewModel GetViewModel(this IView view) => view?.DataContext as ViewModel;

    public static T GetViewModel<T>(this IView view) where T : class => view?.DataContext as T;
}

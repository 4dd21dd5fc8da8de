using System.Runtime.CompilerServices;
using System.Windows.Threading;
using Dralatia.Avalon.ExtensionFramework.Views;

namespace Dralatia.Avalon.ExtensionFramework;

/// <summary>
/// Base class of view models; it becomes the data context of its view once the derived
/// constructors have run, so the view reads the values they set.
/// </summary>
public abstract class ViewModel : DataModel
{
    /// <summary>
    /// The view model of each view, found by <see cref="ViewHelper"/> before the data context is set.
    /// </summary>
    internal static readonly ConditionalWeakTable<IView, ViewModel> ViewModels = new();

    protected ViewModel(IView view, ViewItem viewItem = null)
    {
        View = view ?? throw new ArgumentNullException(nameof(view));
        ViewItem = viewItem;
        ViewModels.AddOrUpdate(view, this);
        ((view as DispatcherObject)?.Dispatcher ?? Dispatcher.CurrentDispatcher).InvokeAsync(() => view.DataContext = this);
    }

    public IView View { get; }

    /// <summary>
    /// The view item that shows the view, if the view model was made for one.
    /// </summary>
    public ViewItem ViewItem { get; }
}

public abstract class ViewModel<TView> : ViewModel where TView : IView
{
    protected ViewModel(TView view) : base(view)
    {
    }

    protected ViewModel(TView view, ViewItem viewItem) : base(view, viewItem)
    {
    }

    protected TView ViewCore => (TView)View;
}

/// <summary>
/// A view model of a view that is shown as view item of a view group.
/// </summary>
public abstract class ViewModel<TViewGroup, TView> : ViewModel<TView> where TViewGroup : IViewGroup where TView : IView
{
    protected ViewModel(ViewItem<TViewGroup, TView> viewItem) : base(viewItem.ViewCore, viewItem)
    {
        ViewItemCore = viewItem;
    }

    public ViewItem<TViewGroup, TView> ViewItemCore { get; }
}

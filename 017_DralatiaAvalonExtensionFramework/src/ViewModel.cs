using Dralatia.Avalon.ExtensionFramework.Views;

namespace Dralatia.Avalon.ExtensionFramework;

/// <summary>
/// Base class of view models; it becomes the data context of its view.
/// </summary>
public abstract class ViewModel : DataModel
{
    protected ViewModel(IView view, ViewItem viewItem = null)
    {
        View = view ?? throw new ArgumentNullException(nameof(view));
        ViewItem = viewItem;
        view.DataContext = this;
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

using Dralatia.Avalon.ExtensionFramework.Views;

namespace Dralatia.Avalon.ExtensionFramework;

/// <summary>
/// A group of views that are opened and closed together, such as the views of one document.
/// </summary>
public interface IViewGroup
{
    string Title { get; }

    bool IsModified { get; }

    void Save();

    /// <summary>
    /// Called by the view service after the group has been removed.
    /// </summary>
    void OnClosed();
}

/// <summary>
/// A view with its title, shown within a view group.
/// </summary>
public class ViewItem
{
    public ViewItem(IViewGroup viewGroup, IView view, string title)
    {
        ViewGroup = viewGroup ?? throw new ArgumentNullException(nameof(viewGroup));
        View = view ?? throw new ArgumentNullException(nameof(view));
        Title = title;
    }

    public IViewGroup ViewGroup { get; }

    public IView View { get; }

    public string Title { get; }
}

public class ViewItem<TViewGroup, TView> : ViewItem where TViewGroup : IViewGroup where TView : IView
{
    public ViewItem(TViewGroup viewGroup, TView view, string title) : base(viewGroup, view, title)
    {
    }

    /// <summary>
    /// Creates a view item in the view group of the given view item.
    /// </summary>
    public ViewItem(ViewItem parentViewItem, TView view, string title) : base(parentViewItem.ViewGroup, view, title)
    {
    }

    public TViewGroup ViewGroupCore => (TViewGroup)ViewGroup;

    public TView ViewCore => (TView)View;
}

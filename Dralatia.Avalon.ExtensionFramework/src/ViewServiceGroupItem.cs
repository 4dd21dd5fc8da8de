/*
 * Tracks one view group's views and which of them is active in the main area and in each pane.
 * PropertyChanged is raised only when an active view really changes. Outside code sees the views
 * only through a read-only wrapper, so AddView and RemoveView are the only way to change the list,
 * and the wrapper passes on the inner collection's change notifications.
 */
using System.Collections.ObjectModel;

namespace Dralatia.Avalon.ExtensionFramework;

/// <summary>
/// A view group as the view service shows it: its views and the views active in the main area and
/// in the left and right panes.
/// </summary>
public class ViewServiceGroupItem : DataModel
{
    private readonly ObservableCollection<ViewItem> m_views = new();
    private ViewItem m_activeMainView;
    private ViewItem m_activeLeftPaneView;
    private ViewItem m_activeRightPaneView;

    public ViewServiceGroupItem(IViewGroup viewGroup)
    {
        ViewGroup = viewGroup ?? throw new ArgumentNullException(nameof(viewGroup));
        Views = new ReadOnlyObservableCollection<ViewItem>(m_views);
    }

    public IViewGroup ViewGroup { get; }

    public ReadOnlyObservableCollection<ViewItem> Views { get; }

    public ViewItem ActiveMainView
    {
        get => m_activeMainView;
        set => SetView(ref m_activeMainView, value);
    }

    public ViewItem ActiveLeftPaneView
    {
        get => m_activeLeftPaneView;
        set => SetView(ref m_activeLeftPaneView, value);
    }

    public ViewItem ActiveRightPaneView
    {
        get => m_activeRightPaneView;
        set => SetView(ref m_activeRightPaneView, value);
    }

    public void AddView(ViewItem viewItem)
    {
        // A view already in the list is ignored, so each view appears at most once.
        if (!m_views.Contains(viewItem))
        {
            m_views.Add(viewItem);
        }
    }

    public void RemoveView(ViewItem viewItem)
    {
        m_views.Remove(viewItem);
        // Only the main view falls back, to the last remaining view, or to null once the list is
        // empty. A removed view that is active in a pane stays set there.
        if (ActiveMainView == viewItem)
        {
            ActiveMainView = m_views.LastOrDefault();
        }
    }

    private void SetView(ref ViewItem field, ViewItem value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
    {
        // Setting the same view again raises no event.
        if (field != value)
        {
            field = value;
            RaisePropertyChanged(propertyName);
        }
    }
}

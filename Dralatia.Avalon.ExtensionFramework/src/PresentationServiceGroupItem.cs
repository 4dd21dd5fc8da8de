/*
 * Collects the menu of one view group. It holds a single list of tabs for the group and, for each
 * view, a list of tabs, a list of contextual groups and a default-tab holder. Every per-view entry
 * is created the first time it is read or written. A caller can therefore get a view's read-only
 * list before anything is added and still see later additions, because the same wrapper is
 * returned each time.
 */
using System.Collections.ObjectModel;
using Dralatia.Avalon.ExtensionFramework.Presentation;
using Dralatia.Avalon.ExtensionFramework.Views;

namespace Dralatia.Avalon.ExtensionFramework;

/// <summary>
/// The menu of a view group: its own tabs, and for each of its views the tabs, the contextual
/// groups and the tab that is selected when the view becomes active.
/// </summary>
public class PresentationServiceGroupItem
{
    private readonly ObservableCollection<IMenuTab> m_viewGroupMenuTabs = new();
    /// <summary>
    /// Each view maps to its writable list paired with the one read-only wrapper handed out for it,
    /// so there is only ever one list per view.
    /// </summary>
    private readonly Dictionary<IView, (ObservableCollection<IMenuTab> List, ReadOnlyObservableCollection<IMenuTab> ReadOnly)> m_viewMenuTabs = new();
    private readonly Dictionary<IView, (ObservableCollection<IMenuContextualGroup> List, ReadOnlyObservableCollection<IMenuContextualGroup> ReadOnly)> m_viewContextualGroups = new();
    /// <summary>
    /// One holder per view, so bindings to MenuTab keep working when the default tab is replaced
    /// later.
    /// </summary>
    private readonly Dictionary<IView, PresentationServiceDefaultTab> m_defaultTabs = new();

    public PresentationServiceGroupItem(ViewServiceGroupItem viewServiceGroupItem)
    {
        ViewServiceGroupItem = viewServiceGroupItem;
        ViewGroupMenuItems = new ReadOnlyObservableCollection<IMenuTab>(m_viewGroupMenuTabs);
    }

    public ViewServiceGroupItem ViewServiceGroupItem { get; }

    public IViewGroup ViewGroup => ViewServiceGroupItem.ViewGroup;

    public ReadOnlyObservableCollection<IMenuTab> ViewGroupMenuItems { get; }

    public void AddViewGroupMenuTab(IMenuTab menuTab) => m_viewGroupMenuTabs.Add(menuTab);

    /// <summary>
    /// The first call for a view creates its list; later calls append to that same list.
    /// </summary>
    public void AddViewMenuTab(IView view, IMenuTab menuTab) => GetOrAdd(m_viewMenuTabs, view).List.Add(menuTab);

    public void AddViewContextualMenuGroup(IView view, IMenuContextualGroup contextualGroup) =>
        GetOrAdd(m_viewContextualGroups, view).List.Add(contextualGroup);

    /// <summary>
    /// Goes through GetDefaultMenuTab, so the holder a caller already has raises PropertyChanged
    /// instead of being swapped for a new one.
    /// </summary>
    public void SetDefaultMenuTab(IView view, IMenuTab menuTab) => GetDefaultMenuTab(view).MenuTab = menuTab;

    /// <summary>
    /// Reading creates an empty entry for an unknown view, so even a view that has no tabs gets a
    /// list that is never null.
    /// </summary>
    public ReadOnlyObservableCollection<IMenuTab> GetViewMenuTabList(IView view) => GetOrAdd(m_viewMenuTabs, view).ReadOnly;

    public ReadOnlyObservableCollection<IMenuContextualGroup> GetViewContextualMenuGroup(IView view) =>
        GetOrAdd(m_viewContextualGroups, view).ReadOnly;

    public PresentationServiceDefaultTab GetDefaultMenuTab(IView view)
    {
        if (!m_defaultTabs.TryGetValue(view, out var defaultTab))
        {
            m_defaultTabs[view] = defaultTab = new PresentationServiceDefaultTab();
        }

        return defaultTab;
    }

    /// <summary>
    /// Shared by the tab and contextual-group dictionaries; it builds the writable list and its
    /// wrapper together and stores both as one entry.
    /// </summary>
    private static (ObservableCollection<T> List, ReadOnlyObservableCollection<T> ReadOnly) GetOrAdd<T>(
        Dictionary<IView, (ObservableCollection<T> List, ReadOnlyObservableCollection<T> ReadOnly)> lists, IView view)
    {
        if (!lists.TryGetValue(view, out var list))
        {
            var items = new ObservableCollection<T>();
            lists[view] = list = (items, new ReadOnlyObservableCollection<T>(items));
        }

        return list;
    }
}

/// <summary>
/// The menu tab selected when a view becomes active.
/// </summary>
public class PresentationServiceDefaultTab : DataModel
{
    private IMenuTab m_menuTab;

    public IMenuTab MenuTab
    {
        get => m_menuTab;
        set
        {
            if (m_menuTab != value)
            {
                m_menuTab = value;
                RaisePropertyChanged();
            }
        }
    }
}

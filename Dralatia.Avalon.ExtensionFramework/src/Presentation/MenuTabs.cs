/*
 * Describes the ribbon structure: tabs hold groups and groups hold items. Contextual groups bundle
 * tabs with colours and the tab to select first. Each class keeps its children in a list in the
 * order they were added, does not check for duplicates, and exposes the list only as an
 * IEnumerable.
 */
using System.Windows.Media;

namespace Dralatia.Avalon.ExtensionFramework.Presentation;

/// <summary>
/// A group of items on a ribbon tab.
/// </summary>
public interface IMenuGroup
{
    string Name { get; }

    string Header { get; }

    /// <summary>
    /// Enumerates the live list, so items added later appear in later enumerations.
    /// </summary>
    IEnumerable<IMenuItem> Items { get; }

    void AddMenuItem(IMenuItem menuItem);
}

/// <summary>
/// A ribbon tab; <see cref="ReduceOrder"/> tells in which order its groups shrink.
/// </summary>
public interface IMenuTab
{
    string Header { get; }

    /// <summary>
    /// The value is passed on as a plain string; this code does not parse it.
    /// </summary>
    string ReduceOrder { get; }

    IEnumerable<IMenuGroup> Groups { get; }

    void AddMenuGroup(IMenuGroup menuGroup);
}

/// <summary>
/// Ribbon tabs shown only while a view is active.
/// </summary>
public interface IMenuContextualGroup
{
    string Header { get; }

    Brush Background { get; }

    Brush BorderBrush { get; }

    bool IsSelectedWhenBecomesVisible { get; }

    /// <summary>
    /// The only settable member of the interface, so the tab chosen first can be changed after the
    /// group is built.
    /// </summary>
    IMenuTab FirstSelectedTab { get; set; }

    IEnumerable<IMenuTab> Tabs { get; }

    void AddMenuTab(IMenuTab menuTab);
}

public class MenuGroup : IMenuGroup
{
    /// <summary>
    /// The same item can be added more than once and then appears more than once.
    /// </summary>
    private readonly List<IMenuItem> m_items = new();

    public string Name { get; set; }

    public string Header { get; set; }

    public IEnumerable<IMenuItem> Items => m_items;

    public void AddMenuItem(IMenuItem menuItem) => m_items.Add(menuItem);
}

public class MenuTab : IMenuTab
{
    private readonly List<IMenuGroup> m_groups = new();

    public string Header { get; set; }

    public string ReduceOrder { get; set; }

    public IEnumerable<IMenuGroup> Groups => m_groups;

    public void AddMenuGroup(IMenuGroup menuGroup) => m_groups.Add(menuGroup);
}

public class MenuContextualGroup : IMenuContextualGroup
{
    private readonly List<IMenuTab> m_tabs = new();

    public string Header { get; set; }

    public Brush Background { get; set; }

    public Brush BorderBrush { get; set; }

    public bool IsSelectedWhenBecomesVisible { get; set; }

    public IMenuTab FirstSelectedTab { get; set; }

    public IEnumerable<IMenuTab> Tabs => m_tabs;

    public void AddMenuTab(IMenuTab menuTab) => m_tabs.Add(menuTab);
}

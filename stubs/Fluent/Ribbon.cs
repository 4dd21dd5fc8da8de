// Stand-in for Fluent.Ribbon's Ribbon, RibbonTabItem, RibbonGroupBox and RibbonContextualTabGroup
// (the package is not served here), on plain WPF controls with only the members the shell calls:
// the menu sits left of a tab control whose tabs show their group boxes side by side.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace Fluent;

public class Ribbon : DockPanel
{
    private readonly ContentControl m_menuHost = new();
    private readonly TabControl m_tabControl = new();

    public Ribbon()
    {
        SetDock(m_menuHost, Dock.Left);
        Children.Add(m_menuHost);
        Children.Add(m_tabControl);
        m_tabControl.ItemsSource = Tabs;
    }

    public ObservableCollection<RibbonTabItem> Tabs { get; } = new();

    public ObservableCollection<RibbonContextualTabGroup> ContextualGroups { get; } = new();

    public object Menu
    {
        get => m_menuHost.Content;
        set => m_menuHost.Content = value;
    }

    public RibbonTabItem SelectedTabItem
    {
        get => (RibbonTabItem)m_tabControl.SelectedItem;
        set => m_tabControl.SelectedItem = value;
    }
}

public class RibbonTabItem : TabItem
{
    public RibbonTabItem()
    {
        var groups = new ItemsControl { ItemsSource = Groups };
        groups.ItemsPanel = new ItemsPanelTemplate(new FrameworkElementFactory(typeof(WrapPanel)));
        Content = groups;
    }

    public ObservableCollection<RibbonGroupBox> Groups { get; } = new();

    /// <summary>Names the groups in the order they shrink; this stand-in doesn't shrink groups.</summary>
    public string ReduceOrder { get; set; }

    public RibbonContextualTabGroup Group { get; set; }
}

public class RibbonGroupBox : GroupBox
{
    private readonly ItemsControl m_items = new();

    public RibbonGroupBox()
    {
        m_items.ItemsPanel = new ItemsPanelTemplate(new FrameworkElementFactory(typeof(WrapPanel)));
        Content = m_items;
    }

    public ItemCollection Items => m_items.Items;
}

public class RibbonContextualTabGroup : Control
{
}

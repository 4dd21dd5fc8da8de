using System.Windows.Input;

namespace Dralatia.Avalon.ExtensionFramework.Presentation;

/// <summary>
/// An item of a ribbon group. The binding paths are resolved against <see cref="DataContext"/>;
/// an empty path leaves the property unbound.
/// </summary>
public interface IMenuItem
{
    string Header { get; }

    string ToolTipTitle { get; }

    string ToolTipDescription { get; }

    object Icon { get; }

    object DataContext { get; }

    string IsVisibleBindingPath { get; }

    string IsEnabledBindingPath { get; }
}

public interface IMenuButton : IMenuItem
{
    ICommand Command { get; }

    object CommandParameter { get; }
}

public interface IMenuToogleButtonItem : IMenuButton
{
    string IsCheckedBindingPath { get; }
}

public interface IMenuRadioButtonItem : IMenuButton
{
    string IsCheckedBindingPath { get; }
}

/// <summary>
/// A drop-down list whose entries come from the items source path and show the display name path.
/// </summary>
public interface IMenuDropDownMenuItem : IMenuButton
{
    string ItemsSourceBindingPath { get; }

    string SelectedItemBindingPath { get; }

    string DisplayNameBindingPath { get; }
}

public abstract class MenuItem : IMenuItem
{
    public string Header { get; set; }

    public string ToolTipTitle { get; set; }

    public string ToolTipDescription { get; set; }

    public object Icon { get; set; }

    public object DataContext { get; set; }

    public string IsVisibleBindingPath { get; set; }

    public string IsEnabledBindingPath { get; set; }
}

public class MenuButton : MenuItem, IMenuButton
{
    public ICommand Command { get; set; }

    public object CommandParameter { get; set; }
}

public class MenuToogleButtonItem : MenuButton, IMenuToogleButtonItem
{
    public string IsCheckedBindingPath { get; set; }
}

public class MenuDropDownMenuItem : MenuButton, IMenuDropDownMenuItem
{
    public string ItemsSourceBindingPath { get; set; }

    public string SelectedItemBindingPath { get; set; }

    public string DisplayNameBindingPath { get; set; }
}

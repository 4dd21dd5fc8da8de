// Stand-in for Fluent.Ribbon's ribbon buttons and gallery (the package is not served here), on
// plain WPF controls with only the members the shell calls. A Button raises the dismiss-popup event
// when clicked, so a backstage holding it closes.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace Fluent;

public class Button : System.Windows.Controls.Button
{
    public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register(
        nameof(Header), typeof(object), typeof(Button), new PropertyMetadata((d, e) => ((Button)d).Content = e.NewValue));

    /// <summary>The text the button shows.</summary>
    public object Header
    {
        get => GetValue(HeaderProperty);
        set => SetValue(HeaderProperty, value);
    }

    protected override void OnClick()
    {
        base.OnClick();
        RaiseEvent(new DismissPopupEventArgs());
    }
}

public class ToggleButton : System.Windows.Controls.Primitives.ToggleButton
{
}

public class RadioButton : System.Windows.Controls.RadioButton
{
}

/// <summary>A toggle button that opens a popup holding its items while it is checked.</summary>
public class DropDownButton : System.Windows.Controls.Primitives.ToggleButton
{
    private readonly ItemsControl m_items = new();

    public DropDownButton()
    {
        var popup = new Popup { Child = new Border { Child = m_items, Background = SystemColors.ControlBrush }, PlacementTarget = this, StaysOpen = false };
        popup.SetBinding(Popup.IsOpenProperty, new Binding(nameof(IsChecked)) { Source = this, Mode = BindingMode.TwoWay });
    }

    public ItemCollection Items => m_items.Items;
}

public class Gallery : ListBox
{
    public Orientation Orientation
    {
        set
        {
            var panel = new FrameworkElementFactory(typeof(StackPanel));
            panel.SetValue(StackPanel.OrientationProperty, value);
            ItemsPanel = new ItemsPanelTemplate(panel);
        }
    }
}

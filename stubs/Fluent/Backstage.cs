// Stand-in for Fluent.Ribbon's Backstage, BackstageTabControl and PopupService (the package is not
// served here), on plain WPF controls with only the members the shell calls: the backstage is a
// toggle button showing its header that opens its content in a popup while it is open.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Markup;

namespace Fluent;

[ContentProperty(nameof(Child))]
public class Backstage : System.Windows.Controls.Primitives.ToggleButton
{
    private readonly Popup m_popup = new() { StaysOpen = false };
    private readonly Border m_border = new() { Background = SystemColors.WindowBrush, BorderBrush = SystemColors.ActiveBorderBrush, BorderThickness = new Thickness(1) };

    public Backstage()
    {
        m_popup.Child = m_border;
        m_popup.PlacementTarget = this;
        m_popup.SetBinding(DataContextProperty, new Binding(nameof(DataContext)) { Source = this });
        m_popup.SetBinding(Popup.IsOpenProperty, new Binding(nameof(IsChecked)) { Source = this, Mode = BindingMode.TwoWay });
    }

    public object Header
    {
        get => Content;
        set => Content = value;
    }

    public UIElement Child
    {
        get => m_border.Child;
        set => m_border.Child = value;
    }

    public bool IsOpen
    {
        get => IsChecked == true;
        set => IsChecked = value;
    }
}

public class BackstageTabControl : ItemsControl
{
}

public static class PopupService
{
    public static readonly RoutedEvent DismissPopupEvent = EventManager.RegisterRoutedEvent(
        "DismissPopup", RoutingStrategy.Bubble, typeof(EventHandler<DismissPopupEventArgs>), typeof(PopupService));
}

public class DismissPopupEventArgs : RoutedEventArgs
{
    public DismissPopupEventArgs() : base(PopupService.DismissPopupEvent)
    {
    }
}

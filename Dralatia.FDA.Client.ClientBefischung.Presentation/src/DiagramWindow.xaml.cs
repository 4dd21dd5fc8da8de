/*
 * Window exported under both diagram window contracts, so either import resolves to this class.
 * Callers fill it with one tab per diagram through AddTab and then open it modally through
 * ShowDialog.
 */
using Dralatia.Avalon.ExtensionFramework.Views;
using Dralatia.FDA.Client.ClientBefischung.Applications.Views;
using System.Composition;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;

namespace Dralatia.FDA.Client.ClientBefischung.Presentation.Views;

/// <summary>
/// Interaction logic for DiagramWindow.xaml; shows the length-frequency and the length-weight diagrams, one tab per fish species.
/// </summary>
[Export(typeof(ILaengenFrequenzWindow))]
[Export(typeof(ILaengenGewichtsRelationWindow))]
public sealed partial class DiagramWindow : Window, ILaengenFrequenzWindow, ILaengenGewichtsRelationWindow
{
    public DiagramWindow()
    {
        InitializeComponent();
    }

    public void AddTab(string header, object content)
    {
        // The content must be a Windows Forms control, because it is cast and placed in a
        // WindowsFormsHost; any other object throws InvalidCastException.
        this.m_tabs.Items.Add(new TabItem { Header = header, Content = new WindowsFormsHost { Child = (System.Windows.Forms.Control)content } });
    }

    void IModalOkCancelModalView.ShowDialog(object owner)
    {
        // An owner that is not a Window leaves the window without an owner.
        this.Owner = owner as Window;
        this.ShowDialog();
    }
}

/*
 * Modal window for choosing a habitat. Its explicit ShowDialog takes an owner, uses it only if it
 * is a Window, and then blocks until the window closes.
 */
using Dralatia.Avalon.ExtensionFramework.Views;
using Dralatia.FDA.Client.ClientBefischung.Applications.Views;
using System.Composition;
using System.Windows;

namespace Dralatia.FDA.Client.ClientBefischung.Presentation.Views;

/// <summary>
/// Interaction logic for SelectHabitatView.xaml
/// </summary>
[Export(typeof(ISelectHabitatView))]
public sealed partial class SelectHabitatView : Window, ISelectHabitatView
{
    public SelectHabitatView()
    {
        InitializeComponent();
    }

    void IModalOkCancelModalView.ShowDialog(object owner)
    {
        this.Owner = owner as Window;
        this.ShowDialog();
    }
}

/*
 * Modal window for choosing a LeitBild. Its explicit ShowDialog takes an owner, uses it only if
 * that is a Window, and then blocks until the window closes.
 */
using Dralatia.Avalon.ExtensionFramework.Views;
using Dralatia.FDA.Client.ClientBefischung.Applications.Views;
using System.Composition;
using System.Windows;

namespace Dralatia.FDA.Client.ClientBefischung.Presentation.Views;

/// <summary>
/// Interaction logic for SelectLeitBildView.xaml
/// </summary>
[Export(typeof(ISelectLeitBildView))]
public sealed partial class SelectLeitBildView : Window, ISelectLeitBildView
{
    public SelectLeitBildView()
    {
        InitializeComponent();
    }

    void IModalOkCancelModalView.ShowDialog(object owner)
    {
        this.Owner = owner as Window;
        this.ShowDialog();
    }
}

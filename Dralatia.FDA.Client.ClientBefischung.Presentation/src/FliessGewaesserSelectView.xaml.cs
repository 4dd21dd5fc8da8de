/*
 * Code-behind of the control for choosing a flowing water; it only loads its XAML and is exported
 * under IFliessGewaesserSelectView, the view type of the matching ViewModel.
 */
using Dralatia.FDA.Client.ClientBefischung.Applications.Views;
using System.Composition;
using System.Windows.Controls;

namespace Dralatia.FDA.Client.ClientBefischung.Presentation.Views;

/// <summary>
/// Interaction logic for FliessGewaesserSelectView.xaml
/// </summary>
[Export(typeof(IFliessGewaesserSelectView))]
public sealed partial class FliessGewaesserSelectView : UserControl, IFliessGewaesserSelectView
{
    public FliessGewaesserSelectView()
    {
        InitializeComponent();
    }
}

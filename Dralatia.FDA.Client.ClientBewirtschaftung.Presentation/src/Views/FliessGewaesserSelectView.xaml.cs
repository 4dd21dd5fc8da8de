/*
 * Code-behind of the flowing-water selection control; it only loads its XAML and is exported under
 * IFliessGewaesserSelectView.
 */
using System.Composition;
using System.Windows.Controls;
using Dralatia.FDA.Client.ClientBewirtschaftung.Applications.Views;

namespace Dralatia.FDA.Client.ClientBewirtschaftung.Presentation.Views;

[Export(typeof(IFliessGewaesserSelectView))]
public sealed partial class FliessGewaesserSelectView : UserControl, IFliessGewaesserSelectView
{
    public FliessGewaesserSelectView()
    {
        InitializeComponent();
    }
}

/*
 * Code-behind of the validation list control; it only loads its XAML and is exported under
 * IValidationView.
 */
using Dralatia.FDA.Client.ClientBefischung.Applications.Views;
using System.Composition;
using System.Windows.Controls;

namespace Dralatia.FDA.Client.ClientBefischung.Presentation.Views;

/// <summary>
/// Interaction logic for ValidationView.xaml
/// </summary>
[Export(typeof(IValidationView))]
public sealed partial class ValidationView : UserControl, IValidationView
{
    public ValidationView()
    {
        InitializeComponent();
    }
}

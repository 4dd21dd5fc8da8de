/*
 * Code-behind of the Revier editor. It exposes the rule provider from its XAML. Its routed handler
 * pushes the BindingGroup's pending values to the sources and discards the validation result.
 */
using System.Composition;
using System.Windows;
using System.Windows.Controls;
using Dralatia.FDA.Client.ClientBewirtschaftung.Applications.Views;
using Dralatia.FDA.Client.MainClient.Common;

namespace Dralatia.FDA.Client.ClientBewirtschaftung.Presentation.Views;

[Export(typeof(IRevierEditView))]
public sealed partial class RevierEditView : UserControl, IRevierEditView
{
    public RevierEditView()
    {
        InitializeComponent();
    }

    public ValidationRuleProvider ValidationRuleProvider => m_validationProvider;

    private void UserControl_UpdateSources(object sender, RoutedEventArgs e)
    {
        BindingGroup.UpdateSources();
    }
}

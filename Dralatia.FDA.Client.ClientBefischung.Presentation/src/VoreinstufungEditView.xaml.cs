/*
 * Edit control for Voreinstufung data. It exposes two rule providers from its XAML, a general one
 * and one for a data grid. It pushes the BindingGroup's pending values to the sources when
 * UpdateSources is called or its routed handler fires.
 */
using Dralatia.FDA.Client.ClientBefischung.Applications.Views;
using Dralatia.FDA.Client.MainClient.Common;
using System.Composition;
using System.Windows;
using System.Windows.Controls;

namespace Dralatia.FDA.Client.ClientBefischung.Presentation.Views;

/// <summary>
/// Interaction logic for VoreinstufungEditView.xaml
/// </summary>
[Export(typeof(IVoreinstufungEditView))]
public sealed partial class VoreinstufungEditView : UserControl, IVoreinstufungEditView
{
    public VoreinstufungEditView()
    {
        InitializeComponent();
    }

    public ValidationRuleProvider ValidationRuleProvider => this.m_validationProvider;

    public ValidationRuleProvider ValidationRuleProviderDataGrid => this.m_validationProviderDataGrid;

    public void UpdateSources()
    {
        this.BindingGroup.UpdateSources();
    }

    private void UserControl_UpdateSources(object sender, RoutedEventArgs e)
    {
        this.UpdateSources();
    }
}

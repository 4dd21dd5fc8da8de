/*
 * Edit control for fish records with a data grid. It exposes two rule providers from its XAML, one
 * for the control and one for the list.
 */
using Dralatia.FDA.Client.ClientBefischung.Applications.Views;
using Dralatia.FDA.Client.MainClient.Common;
using System.Composition;
using System.Windows;
using System.Windows.Controls;

namespace Dralatia.FDA.Client.ClientBefischung.Presentation.Views;

/// <summary>
/// Interaction logic for FischeEditView.xaml
/// </summary>
[Export(typeof(IFischeEditView))]
public sealed partial class FischeEditView : UserControl, IFischeEditView
{
    public FischeEditView()
    {
        InitializeComponent();
    }

    public ValidationRuleProvider ValidationRuleProvider => this.m_validationProvider;

    public ValidationRuleProvider ValidationRuleProviderList => this.m_validationProviderList;

    /// <summary>
    /// Commits the grid's current edit first, so values still in an editing cell reach the
    /// BindingGroup. It returns false when the group's validation fails.
    /// </summary>
    public bool UpdateSources()
    {
        this.m_dgFische.CommitEdit();
        return this.BindingGroup.UpdateSources();
    }

    /// <summary>
    /// Unlike UpdateSources, this handler does not commit a pending grid edit before updating.
    /// </summary>
    private void UserControl_UpdateSources(object sender, RoutedEventArgs e)
    {
        this.BindingGroup.UpdateSources();
    }
}

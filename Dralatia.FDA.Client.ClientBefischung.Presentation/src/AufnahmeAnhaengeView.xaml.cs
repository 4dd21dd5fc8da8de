/*
 * Code-behind for an attachments view that exposes its XAML-declared validation rule provider
 * through the view interface. Through UpdateSources, callers can validate the binding group's
 * pending values and write them back.
 */
using Dralatia.FDA.Client.ClientBefischung.Applications.Views;
using Dralatia.FDA.Client.MainClient.Common;
using System.Composition;
using System.Windows.Controls;

namespace Dralatia.FDA.Client.ClientBefischung.Presentation.Views;

/// <summary>
/// Interaction logic for AufnahmeAnhaengeView.xaml
/// </summary>
[Export(typeof(IAufnahmeAnhaengeView))]
public sealed partial class AufnahmeAnhaengeView : UserControl, IAufnahmeAnhaengeView
{
    public AufnahmeAnhaengeView()
    {
        InitializeComponent();
    }

    ValidationRuleProvider IAufnahmeAnhaengeView.ValidationRuleProvider => this.m_validationProvider;

    public void UpdateSources()
    {
        this.BindingGroup.UpdateSources();
    }
}

/*
 * Edit control for hydroacoustic details. It exposes the rule provider from its XAML and pushes
 * the BindingGroup's pending values to the sources when asked or from its routed handler.
 */
using Dralatia.FDA.Client.ClientBefischung.Applications.Views;
using Dralatia.FDA.Client.MainClient.Common;
using System.Composition;
using System.Windows;
using System.Windows.Controls;

namespace Dralatia.FDA.Client.ClientBefischung.Presentation.Views;

/// <summary>
/// Interaction logic for HydroakustikDetailsEditView.xaml
/// </summary>
[Export(typeof(IHydroakustikDetailsEditView))]
public sealed partial class HydroakustikDetailsEditView : UserControl, IHydroakustikDetailsEditView
{
    public HydroakustikDetailsEditView()
    {
        InitializeComponent();
    }

    public ValidationRuleProvider ValidationRuleProvider => this.m_validationProvider;

    /// <summary>
    /// The validation outcome returned by BindingGroup.UpdateSources is discarded.
    /// </summary>
    public void UpdateSources()
    {
        this.BindingGroup.UpdateSources();
    }

    private void UserControl_UpdateSources(object sender, RoutedEventArgs e)
    {
        this.UpdateSources();
    }
}

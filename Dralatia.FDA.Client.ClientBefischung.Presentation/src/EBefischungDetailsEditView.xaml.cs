/*
 * Edit control for the details of a Befischung. It exposes the rule provider declared in its XAML
 * and pushes the pending values of its BindingGroup to their sources. This happens when
 * UpdateSources is called or when its routed-event handler fires.
 */
using Dralatia.FDA.Client.ClientBefischung.Applications.Views;
using Dralatia.FDA.Client.MainClient.Common;
using System.Composition;
using System.Windows;
using System.Windows.Controls;

namespace Dralatia.FDA.Client.ClientBefischung.Presentation.Views;

/// <summary>
/// Interaction logic for EBefischungDetailsEditView.xaml
/// </summary>
[Export(typeof(IEBefischungDetailsEditView))]
public sealed partial class EBefischungDetailsEditView : UserControl, IEBefischungDetailsEditView
{
    public EBefischungDetailsEditView()
    {
        InitializeComponent();
    }

    public ValidationRuleProvider ValidationRuleProvider => this.m_validationProvider;

    /// <summary>
    /// The boolean validation outcome of BindingGroup.UpdateSources is not passed on to the caller.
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

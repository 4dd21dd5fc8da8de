/*
 * One edit control serves the details of all seven net methods. It is exported under each net
 * details contract and implements them all, so whichever of them is imported resolves to this
 * class. It exposes the rule provider from its XAML and pushes the BindingGroup's pending values
 * to the sources on request or from its routed handler.
 */
using Dralatia.FDA.Client.ClientBefischung.Applications.Views;
using Dralatia.FDA.Client.MainClient.Common;
using System.Composition;
using System.Windows;
using System.Windows.Controls;

namespace Dralatia.FDA.Client.ClientBefischung.Presentation.Views;

/// <summary>
/// Interaction logic for NetzBefischungDetailsEditView.xaml; one view for the details of every net method.
/// </summary>
[Export(typeof(INetzStellnetzDetailsEditView))]
[Export(typeof(INetzDriftnetzDetailsEditView))]
[Export(typeof(INetzUferzugnetzDetailsEditView))]
[Export(typeof(INetzBodenschleppNetzDetailsEditView))]
[Export(typeof(INetzDaubelDetailsEditView))]
[Export(typeof(INetzReuseDetailsEditView))]
[Export(typeof(INetzElektrBodenschleppNetzDetailsEditView))]
public sealed partial class NetzBefischungDetailsEditView : UserControl, INetzStellnetzDetailsEditView, INetzDriftnetzDetailsEditView,
    INetzUferzugnetzDetailsEditView, INetzBodenschleppNetzDetailsEditView, INetzDaubelDetailsEditView, INetzReuseDetailsEditView,
    INetzElektrBodenschleppNetzDetailsEditView
{
    public NetzBefischungDetailsEditView()
    {
        InitializeComponent();
    }

    public ValidationRuleProvider ValidationRuleProvider => this.m_validationProvider;

    /// <summary>
    /// Every one of the seven contracts reaches this same method, so a call through any of them
    /// updates the same BindingGroup.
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

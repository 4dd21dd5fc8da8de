/*
 * Code-behind for a recording form whose binding group is validated and written back when the
 * control loads, when keyboard focus leaves an element inside it, and when a caller invokes
 * UpdateSources. It exposes its resource dictionary and validation rule provider through the view
 * interface. The Delete key on one combo box clears the WasserGuete value in the view model.
 */
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.FDA.Client.ClientBefischung.Applications.ViewModels;
using Dralatia.FDA.Client.ClientBefischung.Applications.Views;
using Dralatia.FDA.Client.MainClient.Common;
using System.Composition;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Dralatia.FDA.Client.ClientBefischung.Presentation.Views;

/// <summary>
/// Interaction logic for AufnahmeEditView.xaml
/// </summary>
[Export(typeof(IAufnahmeEditView))]
public sealed partial class AufnahmeEditView : UserControl, IAufnahmeEditView
{
    public AufnahmeEditView()
    {
        InitializeComponent();
    }

    ResourceDictionary IAufnahmeEditView.Resources => this.Resources;

    private void UserControl_PreviewLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
    {
        this.BindingGroup.UpdateSources();
    }

    private void UserControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
    {
        this.BindingGroup.UpdateSources();
    }

    private void m_cmbWasserguete_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.Key == Key.Delete)
        {
            // Delete on this combo box sets AufnahmeChemie.WasserGuete of the view model's
            // Aufnahme to null, which clears the current choice.
            var viewModel = ViewHelper.GetViewModel<AufnahmeEditViewModel>(this);
            viewModel.Aufnahme.AufnahmeChemie.WasserGuete = null;
        }
    }

    ValidationRuleProvider IAufnahmeEditView.ValidationRuleProvider => this.m_validationProvider;

    public void UpdateSources()
    {
        this.BindingGroup.UpdateSources();
    }
}

/*
 * Code-behind for a details form whose bindings are held in a binding group. The group is
 * validated and its pending values written back on three occasions: when the control loads, when
 * keyboard focus leaves an element inside it, and when a caller invokes UpdateSources. The
 * validation rule provider declared in the XAML is exposed only through the view interface.
 */
using Dralatia.FDA.Client.ClientBefischung.Applications.Views;
using Dralatia.FDA.Client.MainClient.Common;
using System.Composition;
using System.Windows.Controls;

namespace Dralatia.FDA.Client.ClientBefischung.Presentation.Views;

/// <summary>
/// Interaction logic for AndereMethodeDetailsEditView.xaml
/// </summary>
[Export(typeof(IAndereMethodeDetailsEditView))]
public sealed partial class AndereMethodeDetailsEditView : UserControl, IAndereMethodeDetailsEditView
{
    public AndereMethodeDetailsEditView()
    {
        InitializeComponent();
    }

    private void UserControl_PreviewLostKeyboardFocus(object sender, System.Windows.Input.KeyboardFocusChangedEventArgs e)
    {
        this.BindingGroup.UpdateSources();
    }

    private void UserControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
    {
        this.BindingGroup.UpdateSources();
    }

    ValidationRuleProvider IAndereMethodeDetailsEditView.ValidationRuleProvider => this.m_validationProvider;

    public void UpdateSources()
    {
        this.BindingGroup.UpdateSources();
    }
}

using System.Composition;
using System.Windows.Controls;
using System.Windows.Input;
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

    private void UserControl_PreviewLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
    {
        BindingGroup.UpdateSources();
    }
}

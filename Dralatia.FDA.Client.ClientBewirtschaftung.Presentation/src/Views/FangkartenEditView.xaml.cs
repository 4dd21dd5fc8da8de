/*
 * Code-behind of the Fangkarten editor; it loads its XAML, is exported under IFangkartenEditView
 * and exposes the data grid rule provider declared there.
 */
using System.Composition;
using System.Windows.Controls;
using Dralatia.FDA.Client.ClientBewirtschaftung.Applications.Views;
using Dralatia.FDA.Client.MainClient.Common;

namespace Dralatia.FDA.Client.ClientBewirtschaftung.Presentation.Views;

[Export(typeof(IFangkartenEditView))]
public sealed partial class FangkartenEditView : UserControl, IFangkartenEditView
{
    public FangkartenEditView()
    {
        InitializeComponent();
    }

    public ValidationRuleProvider ValidationRuleProviderDataGrid => m_validationProviderDataGrid;
}

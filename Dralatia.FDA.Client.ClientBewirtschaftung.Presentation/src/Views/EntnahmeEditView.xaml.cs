/*
 * Code-behind of the Entnahme editor; it loads its XAML, is exported under IEntnahmeEditView and
 * exposes the data grid rule provider declared there.
 */
using System.Composition;
using System.Windows.Controls;
using Dralatia.FDA.Client.ClientBewirtschaftung.Applications.Views;
using Dralatia.FDA.Client.MainClient.Common;

namespace Dralatia.FDA.Client.ClientBewirtschaftung.Presentation.Views;

[Export(typeof(IEntnahmeEditView))]
public sealed partial class EntnahmeEditView : UserControl, IEntnahmeEditView
{
    public EntnahmeEditView()
    {
        InitializeComponent();
    }

    public ValidationRuleProvider ValidationRuleProviderDataGrid => m_validationProviderDataGrid;
}

/*
 * Code-behind of the Fischbesatz editor; it loads its XAML, is exported under IFischbesatzEditView
 * and exposes the data grid rule provider declared there.
 */
using System.Composition;
using System.Windows.Controls;
using Dralatia.FDA.Client.ClientBewirtschaftung.Applications.Views;
using Dralatia.FDA.Client.MainClient.Common;

namespace Dralatia.FDA.Client.ClientBewirtschaftung.Presentation.Views;

[Export(typeof(IFischbesatzEditView))]
public sealed partial class FischbesatzEditView : UserControl, IFischbesatzEditView
{
    public FischbesatzEditView()
    {
        InitializeComponent();
    }

    public ValidationRuleProvider ValidationRuleProviderDataGrid => m_validationProviderDataGrid;
}

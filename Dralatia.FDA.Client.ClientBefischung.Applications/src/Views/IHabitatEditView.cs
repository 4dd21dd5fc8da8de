/*
 * View contract with two validation rule providers, one of them for a data grid, plus a WPF
 * BindingGroup and an UpdateSources method that returns nothing.
 */
using System.Windows.Data;
using Dralatia.Avalon.ExtensionFramework.Views;
using Dralatia.FDA.Client.MainClient.Common;

namespace Dralatia.FDA.Client.ClientBefischung.Applications.Views;

public interface IHabitatEditView : IView
{
    ValidationRuleProvider ValidationRuleProvider { get; }
    ValidationRuleProvider ValidationRuleProviderDataGrid { get; }

    BindingGroup BindingGroup { get; }

    void UpdateSources();
}

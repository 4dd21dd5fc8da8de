/*
 * IView contract exposing two separate ValidationRuleProvider properties, the second named for a
 * data grid, plus a Resources dictionary and a parameterless UpdateSources method.
 */
using Dralatia.Avalon.ExtensionFramework.Views;
using Dralatia.FDA.Client.MainClient.Common;
using System.Windows;

namespace Dralatia.FDA.Client.ClientBefischung.Applications.Views;

public interface IVoreinstufungEditView : IView {
    ValidationRuleProvider ValidationRuleProvider { get; }
    ValidationRuleProvider ValidationRuleProviderDataGrid { get; }

    ResourceDictionary     Resources              { get; }

    void UpdateSources();
}

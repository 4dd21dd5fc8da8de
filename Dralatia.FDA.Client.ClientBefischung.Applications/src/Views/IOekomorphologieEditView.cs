/*
 * IView contract exposing a ValidationRuleProvider, a WPF ResourceDictionary named Resources, and
 * a parameterless UpdateSources method that returns nothing.
 */
using Dralatia.Avalon.ExtensionFramework.Views;
using Dralatia.FDA.Client.MainClient.Common;
using System.Windows;

namespace Dralatia.FDA.Client.ClientBefischung.Applications.Views;

public interface IOekomorphologieEditView : IView {
    ValidationRuleProvider ValidationRuleProvider { get; }
    ResourceDictionary     Resources              { get; }

    void UpdateSources();
}

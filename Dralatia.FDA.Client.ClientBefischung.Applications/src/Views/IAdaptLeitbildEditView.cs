/*
 * View contract exposing a validation rule provider and a WPF ResourceDictionary, plus
 * UpdateSources with no result.
 */
using System.Windows;
using Dralatia.Avalon.ExtensionFramework.Views;
using Dralatia.FDA.Client.MainClient.Common;

namespace Dralatia.FDA.Client.ClientBefischung.Applications.Views;

public interface IAdaptLeitbildEditView : IView
{
    ValidationRuleProvider ValidationRuleProvider { get; }
    ResourceDictionary Resources { get; }

    void UpdateSources();
}

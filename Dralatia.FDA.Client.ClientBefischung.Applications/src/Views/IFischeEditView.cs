/*
 * View contract with two validation rule providers, one of them for a list, plus a WPF
 * ResourceDictionary. Unlike most views here, its UpdateSources returns a bool.
 */
using System.Windows;
using Dralatia.Avalon.ExtensionFramework.Views;
using Dralatia.FDA.Client.MainClient.Common;

namespace Dralatia.FDA.Client.ClientBefischung.Applications.Views;

public interface IFischeEditView : IView
{
    ValidationRuleProvider ValidationRuleProvider { get; }
    ValidationRuleProvider ValidationRuleProviderList { get; }
    ResourceDictionary Resources { get; }

    bool UpdateSources(); 
}

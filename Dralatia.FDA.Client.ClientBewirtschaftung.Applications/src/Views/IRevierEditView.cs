/*
 * Declares the Revier edit view contract, which exposes a single validation rule provider.
 */
using Dralatia.Avalon.ExtensionFramework.Views;
using Dralatia.FDA.Client.MainClient.Common;

namespace Dralatia.FDA.Client.ClientBewirtschaftung.Applications.Views
{
    public interface IRevierEditView : IView
    {
        ValidationRuleProvider ValidationRuleProvider { get; }
    }
}

/*
 * Declares the Entnahme edit view contract, which exposes the validation rule provider of its data
 * grid.
 */
using Dralatia.Avalon.ExtensionFramework.Views;
using Dralatia.FDA.Client.MainClient.Common;

namespace Dralatia.FDA.Client.ClientBewirtschaftung.Applications.Views
{
    public interface IEntnahmeEditView : IView
    {
        ValidationRuleProvider ValidationRuleProviderDataGrid { get; }
    }
}

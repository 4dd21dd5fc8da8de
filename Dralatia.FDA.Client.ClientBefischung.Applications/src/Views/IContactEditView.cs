/*
 * Edit view contract for contacts; it only exposes a validation rule provider.
 */
using Dralatia.Avalon.ExtensionFramework.Views;
using Dralatia.FDA.Client.MainClient.Common;

namespace Dralatia.FDA.Client.ClientBefischung.Applications.Views;

public interface IContactEditView : IView
{
    ValidationRuleProvider ValidationRuleProvider { get; }
}

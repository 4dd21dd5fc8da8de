/*
 * Memberless view contract under which ContactListView is exported for composition.
 */
using Dralatia.Avalon.ExtensionFramework.Views;

namespace Dralatia.FDA.Client.ClientBefischung.Applications.Views;

public interface IContactListView : IView
{
}

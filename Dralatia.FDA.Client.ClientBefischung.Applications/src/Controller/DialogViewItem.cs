/*
 * Pairs an EntityBase object with the ViewItem that shows it; both are set once in the
 * constructor.
 */
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Client.ClientBefischung.Applications.Controller;

public class DialogViewItem
{
    public DialogViewItem(EntityBase objectItem, ViewItem viewItem)
    {
        ObjectItem = objectItem;
        ViewItem = viewItem;
    }

    public EntityBase ObjectItem { get; private set; }
    public ViewItem ViewItem { get; private set; }
}

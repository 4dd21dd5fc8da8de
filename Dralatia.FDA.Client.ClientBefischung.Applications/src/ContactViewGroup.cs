using Dralatia.Avalon.ExtensionFramework;

namespace Dralatia.FDA.Client.ClientBefischung.Applications;

/// <summary>
/// The view group of the contact list and its edit views. ContactService saves every change at once,
/// so the group itself holds nothing to save.
/// </summary>
public class ContactViewGroup : IViewGroup
{
    public string Title { get; set; }

    public bool IsModified => false;

    public void Save()
    {
    }

    public void OnClosed()
    {
    }
}

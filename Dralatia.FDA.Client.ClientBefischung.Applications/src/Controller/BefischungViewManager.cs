using System.Collections.Generic;
using System.Composition;
using Dralatia.Avalon.ExtensionFramework;

namespace Dralatia.FDA.Client.ClientBefischung.Applications.Controller;

public interface IBefischungViewManager
{
    /// <summary>
    /// List of currently shown editors (excluding dialogs)
    /// </summary>
    List<BefischungSelectedViewItem> ViewModelList { get; }
    
    /// <summary>
    /// List of currently active dialog instances
    /// </summary>
    List<DialogViewItem> DialogViewItemList { get; }
}

[Export(typeof(IBefischungViewManager))]
[Shared]
public class BefischungViewManager : IBefischungViewManager
{
	public BefischungViewManager()
    {
        ViewModelList = new List<BefischungSelectedViewItem>();
        DialogViewItemList = new List<DialogViewItem>();
    }

    /// <summary>
    /// List of currently shown editors (excluding dialogs)
    /// </summary>
    public List<BefischungSelectedViewItem> ViewModelList { get; }
    
    /// <summary>
    /// List of currently active dialog instances
    /// </summary>
    public List<DialogViewItem> DialogViewItemList { get; }
}

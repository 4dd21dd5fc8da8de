using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;

namespace Dralatia.Avalon.ExtensionFramework.Services;

/// <summary>
/// The shown view groups with their views, and the active one.
/// </summary>
public interface IViewService : INotifyPropertyChanged
{
    ICommand CloseCommand { get; }

    ReadOnlyObservableCollection<ViewServiceGroupItem> ViewServiceGroupItemList { get; }

    ViewServiceGroupItem ActiveViewServiceGroupItem { get; set; }

    bool CloseAll();

    bool Close(IViewGroup viewGroup);

    void AddViewGroupItem(ViewServiceGroupItem viewServiceGroupItem);

    void RemoveViewGroupItem(ViewServiceGroupItem viewServiceGroupItem);

    /// <summary>
    /// Adds the view item to the group of its view group; a new group becomes the active one.
    /// </summary>
    void AddView(ViewItem viewItem);

    void RemoveView(ViewItem viewItem);

    void SetActiveMainView(ViewItem viewItem);

    void SetActiveLeftPaneView(ViewItem viewItem);

    void SetActiveRightPaneView(ViewItem viewItem);
}

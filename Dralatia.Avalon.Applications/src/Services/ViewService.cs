/*
 * Tracks open views grouped by their ViewGroup, as one shared instance exported under
 * IViewService. Each group is a ViewServiceGroupItem in a private observable list that is exposed
 * read-only, so observers see every group added or removed. AddView creates a group on its first
 * view and makes it active. RemoveView drops the group once its last view is gone, which closes
 * the group and moves activation to the last remaining group. Closing is delegated to functions
 * assigned from outside the class.
 */
using System;
using System.Composition;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Services;
using Model = Dralatia.Avalon.ExtensionFramework.Model;

namespace Dralatia.Avalon.Applications.Services;

[Shared]
[Export(typeof(IViewService))]
[Export]
class ViewService : DataModel, IViewService
{
    #region Variables
    
    private readonly ObservableCollection<ViewServiceGroupItem> m_viewGroupList;
    private ICommand m_closeCommand;

    #endregion

    #region Construction

    [ImportingConstructor]
    public ViewService()
    {
        m_viewGroupList = new ObservableCollection<ViewServiceGroupItem>();
        ViewServiceGroupItemList = new ReadOnlyObservableCollection<ViewServiceGroupItem>(m_viewGroupList);
    }

    #endregion

    #region IViewService Members

    /// <summary>
    /// Must be assigned before CloseAll is called; the bool it returns is passed straight back to
    /// the caller.
    /// </summary>
    internal Func<bool> CloseAllAction;
    public bool CloseAll()
    {
        return CloseAllAction();
    }

    internal Func<IViewGroup, bool> CloseAction;
    public bool Close(IViewGroup viewGroup)
    {
        return CloseAction(viewGroup);
    }

    public ICommand CloseCommand
    {
        get { return m_closeCommand; }
        set
        {
            if (m_closeCommand != value)
            {
                m_closeCommand = value;
                RaisePropertyChanged("CloseCommand");
            }
        }
    }

    public ReadOnlyObservableCollection<ViewServiceGroupItem> ViewServiceGroupItemList { get; }

    private ViewServiceGroupItem m_activeViewServiceGroupItem;

    /// <summary>
    /// Changed by AddView and RemoveViewGroupItem as well as by outside callers. It notifies only
    /// when a different item is set.
    /// </summary>
    public ViewServiceGroupItem ActiveViewServiceGroupItem
    {
        get { return m_activeViewServiceGroupItem; }
        set
        {
            if (m_activeViewServiceGroupItem != value)
            {
                m_activeViewServiceGroupItem = value;
                RaisePropertyChanged("ActiveViewServiceGroupItem");
            }
        }
    }

    public void AddViewGroupItem(ViewServiceGroupItem viewServiceGroupItem)
    {
        // Groups are identified by their ViewGroup with ==, so a second wrapper for a group
        // already in the list is rejected with ArgumentOutOfRangeException.
        if (m_viewGroupList.Any(x => x.ViewGroup == viewServiceGroupItem.ViewGroup))
        {
            throw new System.ArgumentOutOfRangeException(nameof(viewServiceGroupItem), viewServiceGroupItem, "The view group is already associated to the view service");
                }

        if (!m_viewGroupList.Contains(viewServiceGroupItem))
        {
            m_viewGroupList.Add(viewServiceGroupItem);
        }
    }

    public void RemoveViewGroupItem(ViewServiceGroupItem viewServiceGroupItem)
    {
        if (!m_viewGroupList.Contains(viewServiceGroupItem))
        {
            throw new System.ArgumentOutOfRangeException(nameof(viewServiceGroupItem), viewServiceGroupItem, "The view group is not associated to the view service");
                }

        // Removal raises the list's Remove notification first. Then the ViewGroup is told it has
        // closed, and the last remaining group becomes active, or null once the list is empty. For
        // example, removing A from [A, B, C] activates C.
        m_viewGroupList.Remove(viewServiceGroupItem);
        viewServiceGroupItem.ViewGroup.OnClosed();
        ActiveViewServiceGroupItem = ViewServiceGroupItemList.LastOrDefault();
    }

    public void AddView(ViewItem viewItem)
    {
        // The first view of a group creates its ViewServiceGroupItem, adds it to the list and
        // makes it active. Later views join the existing group without changing which group is
        // active.
        var group = m_viewGroupList.FirstOrDefault(x => x.ViewGroup == viewItem.ViewGroup);
        if (group == null)
        {
            group = new ViewServiceGroupItem(viewItem.ViewGroup);
            m_viewGroupList.Add(group);

            ActiveViewServiceGroupItem = group;
        }

        group.AddView(viewItem);
    }

    public void RemoveView(ViewItem viewItem)
    {
        var group = m_viewGroupList.FirstOrDefault(x => x.ViewGroup == viewItem.ViewGroup);
        if (group == null)
        {
            throw new System.ArgumentOutOfRangeException(nameof(viewItem), viewItem, "The view group is not associated to the view service");
                }

        group.RemoveView(viewItem);
        // An emptied group is removed at once, which also closes its ViewGroup and reassigns the
        // active group.
        if (group.Views.Count == 0)
        {
            RemoveViewGroupItem(group);
        }
    }

    /// <summary>
    /// Sets the active main view.
    /// </summary>
    /// <param name="viewItem">The view item.</param>
    public void SetActiveMainView(ViewItem viewItem)
    {
        // Each SetActive method only sets the matching group's property. The group must already
        // exist, otherwise ArgumentOutOfRangeException is thrown.
        var group = m_viewGroupList.FirstOrDefault(x => x.ViewGroup == viewItem.ViewGroup);
        if (group == null)
        {
            throw new System.ArgumentOutOfRangeException(nameof(viewItem), viewItem, "The view group is not associated to the view service");
        }

        group.ActiveMainView = viewItem;
    }

    /// <summary>
    /// Sets the active left pane view.
    /// </summary>
    /// <param name="viewItem">The view item.</param>
    public void SetActiveLeftPaneView(ViewItem viewItem)
    {
        var group = m_viewGroupList.FirstOrDefault(x => x.ViewGroup == viewItem.ViewGroup);
        if (group == null)
        {
            throw new System.ArgumentOutOfRangeException(nameof(viewItem), viewItem, "The view group is not associated to the view service");
        }

        group.ActiveLeftPaneView = viewItem;
    }

    /// <summary>
    /// Sets the active right pane view.
    /// </summary>
    /// <param name="viewItem">The view item.</param>
    public void SetActiveRightPaneView(ViewItem viewItem)
    {
        var group = m_viewGroupList.FirstOrDefault(x => x.ViewGroup == viewItem.ViewGroup);
        if (group == null)
        {
            throw new System.ArgumentOutOfRangeException(nameof(viewItem), viewItem, "The view group is not associated to the view service");
        }

        group.ActiveRightPaneView = viewItem;
    }

    #endregion
}

/*
 * Builds the shell's menu model on top of the view service. The constructor subscribes to the view
 * service's group list, and the handler keeps a private list of PresentationServiceGroupItem
 * wrappers in step with each group that is added or removed; the wrappers are exposed read-only.
 * Menu tabs, contextual groups and default tabs for a view or group go to the wrapper whose
 * ViewGroup matches, so the group must already be in the view service before these calls.
 * Shell-level tabs, the help and about commands, and the screen size are held here too.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Composition;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Resources;
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Presentation;
using Dralatia.Avalon.ExtensionFramework.Services;
using Meshmakers.Common.Shared;
using Model = Dralatia.Avalon.ExtensionFramework.Model;

namespace Dralatia.Avalon.Applications.Services;

[Shared]
[Export(typeof(IPresentationService))]
[Export]
public class PresentationService : DataModel, IPresentationService
{
    private System.Windows.Input.ICommand m_showHelpCommand;
    private System.Windows.Input.ICommand m_showAboutBoxCommand;

    private readonly IViewService m_viewService;
    /// <summary>
    /// Private mirror of the view service's groups, holding one wrapper per group; only
    /// ViewServiceGroupItemListCollectionChanged changes it.
    /// </summary>
    private readonly ObservableCollection<PresentationServiceGroupItem> m_groupItems;
    private readonly ObservableCollection<IMenuTab> m_shellMenuTabList;

    /// <summary>
    /// Read from SystemParameters on each get, so it spans all monitors and reflects the current
    /// display layout.
    /// </summary>
    public double VirtualScreenWidth => SystemParameters.VirtualScreenWidth;

    public double VirtualScreenHeight => SystemParameters.VirtualScreenHeight;

    [ImportingConstructor]
    public PresentationService(IViewService viewService)
    {
        m_viewService = viewService;
        
        m_groupItems = new ObservableCollection<PresentationServiceGroupItem>();
        // Callers get read-only views over the private lists, which still pass on the inner
        // collections' change notifications.
        ViewGroupMenuTabList = new ReadOnlyObservableCollection<PresentationServiceGroupItem>(m_groupItems);
        m_shellMenuTabList = new ObservableCollection<IMenuTab>();
        ShellMenuTabList = new ReadOnlyObservableCollection<IMenuTab>(m_shellMenuTabList);
        // Only later changes are mirrored: groups already in the list when this runs get no
        // wrapper.
        AddWeakEventListener(viewService.ViewServiceGroupItemList, ViewServiceGroupItemListCollectionChanged);
    }

    /// <summary>
    /// Sets the default Language of every FrameworkElement to the current culture's IETF tag, so
    /// WPF formats bound values with that culture instead of its en-US default. WPF accepts only
    /// one metadata override per type, so this may be called only once.
    /// </summary>
    public void InitializeCultures()
    {
        // Initialize culture
        FrameworkElement.LanguageProperty.OverrideMetadata(
                typeof(FrameworkElement),
                new FrameworkPropertyMetadata(
                    XmlLanguage.GetLanguage(System.Globalization.CultureInfo.CurrentCulture.IetfLanguageTag)));
    }

    /// <summary>
    /// Adds a shell menu tab.
    /// </summary>
    /// <param name="menuTab">The menu tab.</param>
    /// <exception cref="System.InvalidOperationException">
    /// The menu tab is already added.
    /// </exception>
    public void AddShellMenuTab(IMenuTab menuTab)
    {
        // Contains uses Equals, so adding the same tab a second time throws instead of showing it
        // twice.
        if (m_shellMenuTabList.Contains(menuTab))
        {
            throw new System.InvalidOperationException("The menu tab is already added.");
        }

        m_shellMenuTabList.Add(menuTab);
    }

    public ReadOnlyObservableCollection<IMenuTab> ShellMenuTabList { get; private set; }

    /// <summary>
    /// Gets a list of view groups as PresentationServiceGroupItem
    /// </summary>
    /// <value>
    /// The view group menu tab list.
    /// </value>
    public ReadOnlyObservableCollection<PresentationServiceGroupItem> ViewGroupMenuTabList { get; private set; }

    public void AddViewGroupMenuTab(IViewGroup viewGroup, IMenuTab menuTab)
    {
        // Groups are matched by ViewGroup with ==. The wrapper exists only after the view service
        // has added that group, for example through the group's first AddView.
        var group = m_groupItems.Where(x => x.ViewGroup == viewGroup).FirstOrDefault();
        if (group == null)
        {
            throw new System.InvalidOperationException("The view group is not associated with to the view service.");
        }

        group.AddViewGroupMenuTab(menuTab);
    }

    /// <summary>
    /// Adds a view menu tab.
    /// </summary>
    /// <param name="viewItem">The view item.</param>
    /// <param name="menuTab">The menu tab.</param>
    /// <exception cref="System.InvalidOperationException">
    /// The view group is not associated with to the view service.
    /// </exception>
    public void AddViewMenuTab(ViewItem viewItem, IMenuTab menuTab)
    {
        var group = m_groupItems.Where(x => x.ViewGroup == viewItem.ViewGroup).FirstOrDefault();
        if (group == null)
        {
            throw new System.InvalidOperationException("The view group is not associated with to the view service.");
        }

        // Both the group and the view come from viewItem, so one item selects the wrapper and the
        // view inside it.
        group.AddViewMenuTab(viewItem.View, menuTab);
    }

    public void AddViewContextualMenuGroup(ViewItem viewItem, IMenuContextualGroup contextualGroup)
    {
        var group = m_groupItems.Where(x => x.ViewGroup == viewItem.ViewGroup).FirstOrDefault();
        if (group == null)
        {
            throw new System.InvalidOperationException("The view group is not associated with to the view service.");
        }

        group.AddViewContextualMenuGroup(viewItem.View, contextualGroup);
    }

    /// <summary>
    /// Sets the default menu tab.
    /// </summary>
    /// <param name="viewItem">The view item.</param>
    /// <param name="menuTab">The menu tab.</param>
    /// <exception cref="System.InvalidOperationException">
    /// The view group is not associated with to the view service.
    /// </exception>
    public void SetDefaultMenuTab(ViewItem viewItem, IMenuTab menuTab)
    {
        var group = m_groupItems.Where(x => x.ViewGroup == viewItem.ViewGroup).FirstOrDefault();
        if (group == null)
        {
            throw new System.InvalidOperationException("The view group is not associated with to the view service.");
        }

        group.SetDefaultMenuTab(viewItem.View, menuTab);
    }

    public System.Windows.Input.ICommand ShowHelpCommand
    {
        get { return m_showHelpCommand; }
        set
        {
            // Notifies only when a different command instance is set; assigning the same one again
            // raises nothing.
            if (m_showHelpCommand != value)
            {
                m_showHelpCommand = value;
                RaisePropertyChanged("ShowHelpCommand");
            }
        }
    }

    public System.Windows.Input.ICommand ShowAboutBoxCommand
    {
        get { return m_showAboutBoxCommand; }
        set
        {
            if (m_showAboutBoxCommand != value)
            {
                m_showAboutBoxCommand = value;
                RaisePropertyChanged("ShowAboutBoxCommand");
            }
        }
    }

    private void ViewServiceGroupItemListCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        // Only Add and Remove are handled; Replace, Move and Reset leave the mirror unchanged.
        switch (e.Action)
        {
            case NotifyCollectionChangedAction.Add:
                foreach (ViewServiceGroupItem viewServiceGroupItem in e.NewItems)
                {
                    m_groupItems.Add(new PresentationServiceGroupItem(viewServiceGroupItem));
                }

                break;

            case NotifyCollectionChangedAction.Remove:
                foreach (ViewServiceGroupItem viewServiceGroupItem in e.OldItems)
                {
                    // ToArray takes a snapshot, so removing from m_groupItems doesn't break the
                    // enumeration. Every wrapper tied to the removed group is dropped, not only
                    // the first.
                    foreach (var groupItem in m_groupItems.ToArray().Where(x => x.ViewServiceGroupItem == viewServiceGroupItem))
                    {
                        m_groupItems.Remove(groupItem);
                    }
                }

                break;
        }
    }
}

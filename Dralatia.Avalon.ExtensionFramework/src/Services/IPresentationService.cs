/*
 * Declares the presentation contract, which raises PropertyChanged and exposes the virtual screen
 * size and the help and about commands. Ribbon tabs are gathered at three levels: shell tabs in
 * one read-only list, and view-group tabs as PresentationServiceGroupItem entries. Tabs,
 * contextual groups and a default tab are also registered per ViewItem.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using Dralatia.Avalon.ExtensionFramework.Presentation;

namespace Dralatia.Avalon.ExtensionFramework.Services;

/// <summary>
/// The ribbon menu of the shell, of each view group and of each view.
/// </summary>
public interface IPresentationService : INotifyPropertyChanged
{
    double VirtualScreenWidth { get; }

    double VirtualScreenHeight { get; }

    ICommand ShowHelpCommand { get; }

    ICommand ShowAboutBoxCommand { get; }

    ReadOnlyObservableCollection<IMenuTab> ShellMenuTabList { get; }

    ReadOnlyObservableCollection<PresentationServiceGroupItem> ViewGroupMenuTabList { get; }

    void InitializeCultures();

    void AddShellMenuTab(IMenuTab menuTab);

    void AddViewGroupMenuTab(IViewGroup viewGroup, IMenuTab menuTab);

    void AddViewMenuTab(ViewItem viewItem, IMenuTab menuTab);

    void AddViewContextualMenuGroup(ViewItem viewItem, IMenuContextualGroup contextualGroup);

    void SetDefaultMenuTab(ViewItem viewItem, IMenuTab menuTab);
}

/*
 * Builds and maintains the Fluent ribbon from plug-in menu descriptions, and switches the content
 * area between the start view and the document grid through visual states. Controls are created
 * top-down: adding a tab adds each of its groups, and adding a group adds each of its items. Every
 * ribbon control stores its source description in Tag, so later calls find it by reference, and
 * each lookup needs its parent already placed in the ribbon. Item controls bind checked state,
 * choice lists, visibility and enabled state to paths on each item's own data object, not on the
 * view.
 */
using System;
using System.Collections.Generic;
using System.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Fluent;
using Dralatia.Avalon.Applications;
using Dralatia.Avalon.Applications.Views;
using Dralatia.Avalon.ExtensionFramework.Presentation;
using Dralatia.Avalon.ExtensionFramework.Views;
using Button = Fluent.Button;
using RadioButton = Fluent.RadioButton;
using SystemParameters = System.Windows.SystemParameters;
using UserControl = System.Windows.Controls.UserControl;

namespace Dralatia.Avalon.Presentation.Views
{
    /// <summary>
    /// Interaction logic for MainView.xaml
    /// </summary>
    [Export(typeof(IMainView))]
    public partial class MainView : UserControl, IMainView
    {
        /// <summary>
        /// Starts at the enum's default value; the constructor applies that state directly because
        /// the setter only acts on a change.
        /// </summary>
        private ContentViewState m_contentViewState;
        
        public MainView()
        {
            InitializeComponent();

            // State names come from ContentViewState.ToString(), so each enum name must match a
            // VisualState in the markup's ContentView group; without transitions the initial state
            // applies at once.
            VisualStateManager.GoToElementState(
                RootContainer,
                ContentViewState.ToString(),
                useTransitions: false);

            // Listens for the Fluent dismiss-popup routed event raised inside the backstage, so
            // actions there close the backstage.
            BackstageTabControl.AddHandler(
                PopupService.DismissPopupEvent,
                new EventHandler<DismissPopupEventArgs>(OnDismissPopup));
        }

        private void OnDismissPopup(object sender, DismissPopupEventArgs e)
        {
            // The cast relies on Ribbon.Menu staying the Backstage declared in the markup; any
            // other menu type throws here.
            Backstage backstage = (Backstage)Ribbon.Menu;
            if (backstage.IsOpen)
            {
                backstage.IsOpen = false;
            }
        }

        public ContentViewState ContentViewState
        {
            get => m_contentViewState;
            set
            {
                // Setting the current state again is ignored and runs no transition.
                if (m_contentViewState != value)
                {
                    m_contentViewState = value;
                    VisualStateManager.GoToElementState(RootContainer, value.ToString(), useTransitions: true);
                }
            }
        }

        public void AddMenuTab(IMenuTab menuTab)
        {
            AddMenuTabInternal(menuTab);
        }

        public void RemoveMenuTab(IMenuTab menuTab)
        {
            // Tag is object, so == compares identity, and only the same tab instance that was
            // added matches; with duplicates the first match is removed.
            var ribbonTab = Ribbon.Tabs.FirstOrDefault(x => x.Tag == menuTab);
            if (ribbonTab is null)
            {
                throw new InvalidOperationException($"No tab '{menuTab.Header}' has been found");
            }

            // Removing the tab item takes its group boxes and their controls with it.
            Ribbon.Tabs.Remove(ribbonTab);
        }

        public void SetMenuTabActive(IMenuTab menuTab)
        {
            var ribbonTab = Ribbon.Tabs.FirstOrDefault(x => x.Tag == menuTab);
            if (ribbonTab is null)
            {
                throw new InvalidOperationException($"No tab '{menuTab.Header}' has been found");
            }

            Ribbon.SelectedTabItem = ribbonTab;
        }

        public void AddContextualGroup(IMenuContextualGroup contextualGroup)
        {
            // TryFindResource returns null for a missing style, so the group still appears
            // unstyled, whereas item styles below use FindResource and throw when missing.
            var ribbonContextualGroup = new RibbonContextualTabGroup()
            {
                Style = (Style)TryFindResource("ExtensionRibbonContextualTabGroup"),
                Visibility = Visibility.Visible,
                Tag = contextualGroup,
                DataContext = contextualGroup,
            };

            // The group is registered before its tabs so each tab can be attached to it as it is
            // created.
            Ribbon.ContextualGroups.Add(ribbonContextualGroup);
            foreach (var tab in contextualGroup.Tabs)
            {
                // Each tab is built with all its groups and items, then linked to the contextual
                // group.
                var ribbonTab = AddMenuTabInternal(tab);
                ribbonTab.Group = ribbonContextualGroup;

                // Example: with IsSelectedWhenBecomesVisible true and FirstSelectedTab being the
                // second tab, the second tab becomes selected once added; when false, the current
                // selection is kept.
                if (contextualGroup.IsSelectedWhenBecomesVisible &&
                    contextualGroup.FirstSelectedTab == tab)
                {
                    Ribbon.SelectedTabItem = ribbonTab;
                }
            }
        }

        public void RemoveContextualGroup(IMenuContextualGroup contextualGroup)
        {
            var ribbonContextualGroup = Ribbon.ContextualGroups.FirstOrDefault(x => x.Tag == contextualGroup);
            if (ribbonContextualGroup is null)
            {
                throw new InvalidOperationException($"No contextual group '{contextualGroup.Header}' has been found");
            }

            // The group goes first; if any of its tabs is no longer in the ribbon, RemoveMenuTab
            // throws after the group and earlier tabs are already removed.
            Ribbon.ContextualGroups.Remove(ribbonContextualGroup);
            foreach (var tab in contextualGroup.Tabs)
            {
                RemoveMenuTab(tab);
            }
        }

        public void AddMenuGroup(IMenuTab menuTab, IMenuGroup menuGroup)
        {
            var ribbonTab = Ribbon.Tabs.FirstOrDefault(x => x.Tag == menuTab);
            if (ribbonTab is null)
            {
                throw new InvalidOperationException($"No tab '{menuTab.Header}' has been found");
            }

            // Name is copied to the control, so it must be a valid WPF element name or the setter
            // throws.
            var ribbonGroup = new RibbonGroupBox()
            {
                Header = menuGroup.Header,
                Name = menuGroup.Name,
                Tag = menuGroup,
            };

            // The box joins the tab before its items are added, because AddMenuItem finds it
            // through the tab's Groups by Tag.
            ribbonTab.Groups.Add(ribbonGroup);
            foreach (var item in menuGroup.Items)
            {
                AddMenuItem(menuTab, menuGroup, item);
            }
        }

        public void AddMenuItem(IMenuTab menuTab, IMenuGroup menuGroup, IMenuItem menuItem)
        {
            var ribbonTab = Ribbon.Tabs.FirstOrDefault(x => x.Tag == menuTab);
            if (ribbonTab is null)
            {
                throw new InvalidOperationException($"No tab '{menuTab.Header}' has been found");
            }

            var ribbonGroup = ribbonTab.Groups.FirstOrDefault(x => x.Tag == menuGroup);
            if (ribbonGroup is null)
            {
                throw new InvalidOperationException($"No group '{menuGroup.Header}' has been found");
            }

            // Item kinds are tested in this order and the first match wins; an item matching none
            // is cast to IMenuButton, which throws InvalidCastException for any other type.
            if (menuItem is IMenuRadioButtonItem menuRadioButtonItem)
            {
                // The control's DataContext is the menu item, while the explicit bindings below
                // use menuItem.DataContext as their source.
                var radioButton = new RadioButton()
                {
                    Style = (Style)FindResource("ExtensionRadioButton"),
                    Tag = menuItem,
                    DataContext = menuItem,
                    CommandParameter = menuRadioButtonItem.CommandParameter,
                    Command = menuRadioButtonItem.Command,
                };

                // An empty or null path leaves IsChecked unbound, at the control's own value.
                if (!string.IsNullOrEmpty(menuRadioButtonItem.IsCheckedBindingPath))
                {
                    var binding = new Binding(menuRadioButtonItem.IsCheckedBindingPath)
                    {
                        Source = menuRadioButtonItem.DataContext,
                    };
                    BindingOperations.SetBinding(radioButton, RadioButton.IsCheckedProperty, binding);
                }

                ribbonGroup.Items.Add(radioButton);

                // Both helpers skip their binding when the item's path is empty.
                SetVisibilityBinding(menuRadioButtonItem, radioButton);
                SetIsEnabledBinding(menuRadioButtonItem, radioButton);
            }
            else if (menuItem is IMenuToogleButtonItem menuToogleButtonItem)
            {
                var toogleButton = new ToggleButton()
                {
                    Style = (Style)FindResource("ExtensionToogleButton"),
                    Tag = menuItem,
                    DataContext = menuItem,
                    CommandParameter = menuToogleButtonItem.CommandParameter,
                    Command = menuToogleButtonItem.Command,
                };

                if (!string.IsNullOrEmpty(menuToogleButtonItem.IsCheckedBindingPath))
                {
                    var binding = new Binding(menuToogleButtonItem.IsCheckedBindingPath)
                    {
                        Source = menuToogleButtonItem.DataContext,
                    };
                    BindingOperations.SetBinding(toogleButton, ToggleButton.IsCheckedProperty, binding);
                }

                ribbonGroup.Items.Add(toogleButton);

                SetVisibilityBinding(menuToogleButtonItem, toogleButton);
                SetIsEnabledBinding(menuToogleButtonItem, toogleButton);
            }
            else if (menuItem is IMenuDropDownMenuItem menuDropDownMenuItem)
            {
                var button = new DropDownButton()
                {
                    Style = (Style)FindResource("ExtensionDropDownButton"),
                    Tag = menuItem,
                    DataContext = menuItem,
                };

                // A vertical gallery inside the drop-down lists the choices.
                var gallery = new Gallery()
                {
                    Orientation = Orientation.Vertical,
                };
                button.Items.Add(gallery);

                var galleryTemplate = new DataTemplate();
                // Each entry is a TextBlock bound to DisplayNameBindingPath without a Source, so
                // the path resolves against that entry's own item; a path of Name shows item.Name.
                var galleryFrameworkElementFactory = new FrameworkElementFactory(typeof(TextBlock));
                galleryFrameworkElementFactory.SetBinding(TextBlock.TextProperty, new Binding(menuDropDownMenuItem.DisplayNameBindingPath));
                galleryTemplate.VisualTree = galleryFrameworkElementFactory;

                gallery.ItemTemplate = galleryTemplate;

                // Either binding is skipped when its path is empty, leaving the gallery without
                // items or without a bound selection.
                if (!string.IsNullOrEmpty(menuDropDownMenuItem.ItemsSourceBindingPath))
                {
                    var binding = new Binding(menuDropDownMenuItem.ItemsSourceBindingPath)
                    {
                        Source = menuDropDownMenuItem.DataContext,
                    };
                    BindingOperations.SetBinding(gallery, Gallery.ItemsSourceProperty, binding);
                }

                if (!string.IsNullOrEmpty(menuDropDownMenuItem.SelectedItemBindingPath))
                {
                    var binding = new Binding(menuDropDownMenuItem.SelectedItemBindingPath)
                    {
                        Source = menuDropDownMenuItem.DataContext,
                    };
                    BindingOperations.SetBinding(gallery, Gallery.SelectedItemProperty, binding);
                }

                ribbonGroup.Items.Add(button);

                SetVisibilityBinding(menuDropDownMenuItem, button);
                SetIsEnabledBinding(menuDropDownMenuItem, button);
            }
            else
            {
                var menuButtonItem = (IMenuButton)menuItem;

                var button = new Button()
                {
                    Style = (Style)FindResource("ExtensionButton"),
                    Tag = menuItem,
                    DataContext = menuItem,
                    CommandParameter = menuButtonItem.CommandParameter,
                    Command = menuButtonItem.Command,
                };

                ribbonGroup.Items.Add(button);

                SetVisibilityBinding(menuButtonItem, button);
                SetIsEnabledBinding(menuButtonItem, button);
            }
        }

        private RibbonTabItem AddMenuTabInternal(IMenuTab menuTab)
        {
            // ReduceOrder is passed through unchanged to the tab's group-reduction setting.
            var ribbonTab = new RibbonTabItem()
            {
                DataContext = menuTab,
                Header = menuTab.Header,
                ReduceOrder = menuTab.ReduceOrder,
                Tag = menuTab,
            };

            // The tab enters Ribbon.Tabs before its groups, since AddMenuGroup finds it there by
            // Tag and throws otherwise.
            Ribbon.Tabs.Add(ribbonTab);
            foreach (var group in menuTab.Groups)
            {
                AddMenuGroup(menuTab, group);
            }

            // Returned so AddContextualGroup can link the tab to its contextual group.
            return ribbonTab;
        }

        /// <summary>
        /// Maps a bool on the item's data to Visibility: true gives Visible, false gives Collapsed.
        /// The binding is two-way with PropertyChanged, so a change to the control's Visibility
        /// writes back true for Visible and false otherwise.
        /// </summary>
        private void SetVisibilityBinding(IMenuItem menuItem, UIElement uiElement)
        {
            if (!string.IsNullOrEmpty(menuItem.IsVisibleBindingPath))
            {
                var binding = new Binding(menuItem.IsVisibleBindingPath)
                {
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                    Mode = BindingMode.TwoWay,
                    Converter = new System.Windows.Controls.BooleanToVisibilityConverter(),
                    Source = menuItem.DataContext,
                };
                BindingOperations.SetBinding(uiElement, VisibilityProperty, binding);
            }
        }

        /// <summary>
        /// Binds IsEnabled to a bool on the item's data; with no path the control's enabled state
        /// follows only its Command's CanExecute.
        /// </summary>
        private void SetIsEnabledBinding(IMenuItem menuItem, UIElement uiElement)
        {
            if (!string.IsNullOrEmpty(menuItem.IsEnabledBindingPath))
            {
                var binding = new Binding(menuItem.IsEnabledBindingPath)
                {
                    Source = menuItem.DataContext
                };
                BindingOperations.SetBinding(uiElement, IsEnabledProperty, binding);
            }
        }
    }
}

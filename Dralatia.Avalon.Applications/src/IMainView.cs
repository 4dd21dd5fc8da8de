/*
 * Defines whether the main window shows the start view or a document view, and declares the main
 * window contract: that state plus adding and removing menu tabs and contextual groups, adding
 * menu groups and items, and selecting the active tab.
 */
using Dralatia.Avalon.ExtensionFramework.Presentation;
using Dralatia.Avalon.ExtensionFramework.Views;

namespace Dralatia.Avalon.Applications
{
   public enum ContentViewState
   {
      StartViewVisible,
      DocumentViewVisible,
   }
}

namespace Dralatia.Avalon.Applications.Views
{
   /// <summary>
   /// Interface for the main window
   /// </summary>
   public interface IMainView : IView
   {
      ContentViewState ContentViewState { get; set; }

      void AddMenuTab(IMenuTab menuTab);

      void RemoveMenuTab(IMenuTab menuTab);

      void SetMenuTabActive(IMenuTab menuTab);

      void AddMenuGroup(IMenuTab menuTab, IMenuGroup menuGroup);

      void AddMenuItem(IMenuTab menuTab, IMenuGroup menuGroup, IMenuItem menuItem);

      void AddContextualGroup(IMenuContextualGroup contextualGroup);

      void RemoveContextualGroup(IMenuContextualGroup contextualGroup);
   }
}

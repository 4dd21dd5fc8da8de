/*
 * Contract for the shell window: its position, size and maximized state, a Closing event that can
 * be cancelled and a Closed event, and activate, show and close operations.
 */
using System;
using System.ComponentModel;
using Dralatia.Avalon.ExtensionFramework.Views;

#pragma warning restore

namespace Dralatia.Avalon.Applications.Views
{
    /// <summary>
    ///   Interface for the application shell window.
    /// </summary>
    public interface IShellView : IView
    {
        double Left { get; set; }

        double Top { get; set; }

        double Width { get; set; }

        double Height { get; set; }

        bool IsMaximized { get; set; }
        
        /// <summary>
        /// A handler can stop the close by setting Cancel on the event arguments.
        /// </summary>
        event CancelEventHandler Closing;
        
        event EventHandler Closed;

        bool Activate();
        
        void Show();

        void Close();
    }
}

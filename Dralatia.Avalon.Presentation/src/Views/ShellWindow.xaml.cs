/*
 * Supplies the application's main window as the exported IShellView, built on a Fluent ribbon
 * window. Its explicit interface members forward position, size, activation, showing, closing,
 * events and the data context straight to the underlying WPF window.
 */
namespace Dralatia.Avalon.Presentation.Views
{
    using System;
    using System.ComponentModel;
    using System.Composition;
    using System.Windows;

    using Dralatia.Avalon.Applications.Views;
    using Dralatia.Avalon.ExtensionFramework.Views;

    using Fluent;

    [Export(typeof(IShellView))]
    public partial class ShellWindow : RibbonWindow, IShellView
    {
        #region Constructor

        public ShellWindow()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Setting false restores only a maximized window; a minimized or already normal window
        /// keeps its state.
        /// </summary>
        public bool IsMaximized
        {
            get
            {
                return WindowState == WindowState.Maximized;
            }
            set
            {
                if (value)
                {
                    WindowState = WindowState.Maximized;
                }
                else if (WindowState == WindowState.Maximized)
                {
                    WindowState = WindowState.Normal;
                }
            }
        }

        #endregion

        #region Implementation of IShellView

        double IShellView.Left
        {
            get
            {
                return Left;
            }
            set
            {
                Left = value;
            }
        }

        /// <summary>
        /// Handlers are attached to the window's own Closing event, so a handler that sets Cancel
        /// keeps the window open.
        /// </summary>
        event CancelEventHandler IShellView.Closing
        {
            add { Closing += value; }
            remove { Closing -= value; }
        }

        double IShellView.Top { get { return Top; } set { Top = value; } }
        double IShellView.Width { get { return Width; } set { Width = value; } }
        double IShellView.Height { get { return Height; } set { Height = value; } }
        bool IShellView.Activate() { return Activate(); }

        void IShellView.Show()
        {
            Show();
        }

        void IShellView.Close()
        {
            Close();
        }

        event EventHandler IShellView.Closed
        {
            add { Closed += value; }
            remove { Closed -= value; }
        }

        #endregion

        #region Implementation of IView

        /// <summary>
        /// Assigning through IView sets the window's WPF DataContext, which its child elements
        /// inherit for their bindings.
        /// </summary>
        object IView.DataContext { get { return DataContext; } set { DataContext = value; } }

        #endregion
    }
}

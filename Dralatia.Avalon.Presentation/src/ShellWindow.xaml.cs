/*
 * Provides the application's main ribbon window to MEF as an IShellView, with a new instance
 * created for each import because of the NonShared policy. Every interface member simply forwards
 * to the window's own WPF property, event or method, so callers can drive it without referencing
 * WPF types.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using Fluent;
using Dralatia.Avalon.Applications.Views;
using Dralatia.Avalon.ExtensionFramework.Views;

namespace Dralatia.Avalon.Presentation
{
    [Export(typeof(IShellView))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class ShellWindow : RibbonWindow, IShellView
    {
        public ShellWindow()
        {
            // Loads the XAML-defined layout; must run before any forwarded member is used.
            InitializeComponent();
        }


        #region Implementation of IShellView

        bool IShellView.Activate()
        {
            return Activate();
        }

        double IShellView.Left
        {
            get => Left;
            set => Left = value;
        }

        double IShellView.Top
        {
            get => Top;
            set => Top = value;
        }

        public bool IsMaximized
        {
            get => WindowState == System.Windows.WindowState.Maximized;
            // True always maximizes; false restores only from Maximized, so a minimized window
            // stays minimized rather than being forced to Normal.
            set
            {
                if (value)
                {
                    WindowState = System.Windows.WindowState.Maximized;
                    return;
                }

                if (WindowState == System.Windows.WindowState.Maximized)
                {
                    WindowState = System.Windows.WindowState.Normal;
                }
            }
        }

        /// <summary>
        /// Handlers attach directly to the window's event, so they receive the window as sender and
        /// can cancel closing.
        /// </summary>
        event CancelEventHandler IShellView.Closing
        {
            add => Closing += value;
            remove => Closing -= value;
        }

        event EventHandler IShellView.Closed
        {
            add => Closed += value;
            remove => Closed -= value;
        }

        void IShellView.Show()
        {
            Show();
        }

        void IShellView.Close()
        {
            Close();
        }

        #endregion

        #region Implementation of IView

        /// <summary>
        /// Forwards to the window's DataContext, so XAML bindings resolve against whatever object
        /// is assigned here.
        /// </summary>
        object IView.DataContext
        {
            get => DataContext;
            set => DataContext = value;
        }

        #endregion
    }
}

/*
 * Modal window for opening a database, exported for composition; it is its own binding source and
 * can be shown over an owner window and closed through the modal-view interface.
 */
using System.Composition;
using System.Windows;
using System.Windows.Controls;

using Dralatia.Avalon.Applications.Views;
using Dralatia.Avalon.ExtensionFramework.Views;

using UserControl = System.Windows.Controls.UserControl;

namespace Dralatia.Avalon.Presentation.Views
{
    /// <summary>
    /// Interaction logic for OpenDatabaseWindow.xaml
    /// </summary>
    [Export(typeof(IOpenDatabaseView))]
    public partial class OpenDatabaseWindow : Window, IOpenDatabaseView, IModalOkCancelModalView
    {
        public OpenDatabaseWindow()
        {
            InitializeComponent();
            this.DataContext = this;
        }

        public void ShowDialog(object owner)
        {
            // Any non-Window owner yields null; ShowDialog then blocks until the window closes.
            Owner = owner as Window;
            ShowDialog();
        }

        void IModalOkCancelModalView.Close()
        {
            Close();
        }
    }
}

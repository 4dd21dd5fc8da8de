/*
 * Exports the new-database window for composition and shows it modally over an owner. Its XAML
 * holds only an empty DockPanel named rootContainer.
 */
using System.Composition;
using System.Windows;
using System.Windows.Controls;
using Dralatia.Avalon.Applications.Controllers;

namespace Dralatia.Avalon.Presentation.Views
{
    [Export(typeof(Applications.Views.INewDatabaseView))]
    public partial class NewDatabaseWindow : Applications.Views.INewDatabaseView
    {
        public NewDatabaseWindow()
        {
            InitializeComponent();
        }

        public void ShowDialog(object owner)
        {
            // An owner that is not a Window becomes null.
            Owner = owner as Window;
            // Blocks the caller until the window closes.
            ShowDialog();
        }
    }
}

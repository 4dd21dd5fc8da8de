/*
 * Exports the error window for composition. Showing it blocks until the user closes it, and then
 * the whole application shuts down.
 */
using System.Composition;
using System.Windows;

namespace Dralatia.Avalon.Presentation.Views
{
    [Export(typeof(Applications.Views.IErrorWindow))]
    public partial class ErrorWindow : Applications.Views.IErrorWindow
    {
        public ErrorWindow()
        {
            InitializeComponent();
        }

        public void ShowDialog(object owner)
        {
            Owner = owner as Window;
            ShowDialog();

            // Reached only after the modal dialog returns, so the process ends with exit code 2.
            Application.Current.Shutdown(2);
        }
    }
}

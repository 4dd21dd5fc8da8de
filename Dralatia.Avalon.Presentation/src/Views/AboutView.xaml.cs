/*
 * Exports the about window for composition and shows it as a modal dialog over an optional owner.
 */
using System.Composition;

namespace Dralatia.Avalon.Presentation.Views
{
    [Export(typeof(Applications.Views.IAboutView))]
    public partial class AboutView : Applications.Views.IAboutView
    {
        public AboutView()
        {
            InitializeComponent();
        }

        public void ShowDialog(object owner)
        {
            // A non-Window owner yields null, so the dialog opens unowned.
            Owner = owner as System.Windows.Window;
            ShowDialog();
        }
    }
}

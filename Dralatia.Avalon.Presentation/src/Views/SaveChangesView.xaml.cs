/*
 * Exports the dialog that asks whether modified documents are saved, shown modally over an
 * optional owner.
 */
using System.Composition;
using System.Windows;
using Dralatia.Avalon.Applications.Views;

namespace Dralatia.Avalon.Presentation.Views
{
    [Export(typeof(ISaveChangesView))]
    public partial class SaveChangesView : Window, ISaveChangesView
    {
        public SaveChangesView()
        {
            InitializeComponent();
        }

        public void ShowDialog(object owner)
        {
            Owner = owner as Window;
            ShowDialog();
        }
    }
}

/*
 * Modal dialog for creating from a template, exported for composition; it binds its markup to
 * itself and shows modally over an optional owner.
 */
using System.Composition;
using System.Windows;

using Dralatia.Avalon.Applications.Views;
using Dralatia.Avalon.ExtensionFramework.Views;

namespace Dralatia.Avalon.Presentation.Views
{
    /// <summary>
    /// Interaction logic for NewTemplateView.xaml
    /// </summary>
    [Export(typeof(INewTemplateView))]
    public partial class NewTemplateView : Window, INewTemplateView, IModalOkCancelModalView
    {
        public NewTemplateView()
        {
            InitializeComponent();
            this.DataContext = this;
        }

        public void ShowDialog(object owner)
        {
            // A null or non-Window owner leaves the dialog unowned.
            Owner = owner as Window;
            ShowDialog();
        }

        void IModalOkCancelModalView.Close()
        {
            Close();
        }
    }
}

/*
 * Exports the page for saving a document under another name; its view model holds no members
 * to show.
 */
using System.Composition;
using System.Windows.Controls;
using Dralatia.Avalon.Applications.Views;

namespace Dralatia.Avalon.Presentation.Views
{
    [Export(typeof(IFileSaveAsView))]
    public partial class FileSaveAsView : UserControl, IFileSaveAsView
    {
        public FileSaveAsView()
        {
            InitializeComponent();
        }
    }
}

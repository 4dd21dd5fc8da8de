/*
 * Exports the page that opens documents from a file, from a database or from the recent files.
 */
using System.Composition;
using System.Windows.Controls;
using Dralatia.Avalon.Applications.Views;

namespace Dralatia.Avalon.Presentation.Views
{
    [Export(typeof(IOpenDataView))]
    public partial class OpenView : UserControl, IOpenDataView
    {
        public OpenView()
        {
            InitializeComponent();
        }
    }
}

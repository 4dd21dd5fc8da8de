/*
 * Exports the start page shown while no document is open: new documents, templates and recent
 * files.
 */
using System.Composition;
using System.Windows.Controls;
using Dralatia.Avalon.Applications.Views;

namespace Dralatia.Avalon.Presentation.Views
{
    [Export(typeof(IStartView))]
    public partial class StartView : UserControl, IStartView
    {
        public StartView()
        {
            InitializeComponent();
        }
    }
}

/*
 * Exports this user control for composition as the new-data view. Its XAML holds an empty
 * ItemsControl named m_itemsControl.
 */
using System.Composition;
using System.Windows.Controls;

namespace Dralatia.Avalon.Presentation.Views
{    
    [Export(typeof(Applications.Views.INewDataView))]
    public partial class NewView : Applications.Views.INewDataView
    {
        public NewView()
        {
            InitializeComponent();
        }
    }
}

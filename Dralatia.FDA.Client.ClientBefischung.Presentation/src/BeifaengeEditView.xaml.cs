/*
 * Code-behind for the Beifaenge grid. UpdateSources commits the grid's open edit, then validates
 * the binding group, writes its values back and reports the result. A click on an idle, editable
 * cell focuses and selects it. Arrow keys commit cell edits before the selection moves between
 * rows.
 */
using Dralatia.FDA.Client.ClientBefischung.Applications.Views;
using Dralatia.FDA.Client.MainClient.Common;
using System.Composition;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace Dralatia.FDA.Client.ClientBefischung.Presentation.Views;

/// <summary>
/// Interaction logic for BeifaengeEditView.xaml
/// </summary>
[Export(typeof(IBeifaengeEditView))]
public partial class BeifaengeEditView : UserControl, IBeifaengeEditView
{
    public BeifaengeEditView()
    {
        InitializeComponent();
    }

    public bool UpdateSources()
    {
        // Committing first moves a value still in a cell editor into its item, so the binding
        // group update sees it.
        this.m_dgBeifaenge.CommitEdit();
        // Returns false when no binding group is set; otherwise returns the result of
        // BindingGroup.UpdateSources, which is false when a validation rule fails.
        if (this.BindingGroup == null) return false;
        return this.BindingGroup.UpdateSources();
    }

    private void DataGridCell_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        // Cells that are already editing or read-only are left alone; the event is never marked
        // handled, so the click still reaches the cell.
        if (sender is DataGridCell cell &&
            !cell.IsEditing && !cell.IsReadOnly)
        {
            if (!cell.IsFocused)
            {
                cell.Focus();
            }
            DataGrid dataGrid = DataGridHelper.FindVisualParent<DataGrid>(cell);
            if (dataGrid != null)
            {
                // In cell selection modes the cell is selected, and in full-row mode the row that
                // contains it.
                if (dataGrid.SelectionUnit != DataGridSelectionUnit.FullRow)
                {
                    if (!cell.IsSelected)
                        cell.IsSelected = true;
                }
                else
                {
                    DataGridRow row = DataGridHelper.FindVisualParent<DataGridRow>(cell);
                    if (row != null && !row.IsSelected)
                    {
                        row.IsSelected = true;
                    }
                }
            }
        }
    }

    private void m_dgBeifaenge_PreviewKeyDown(object sender, KeyEventArgs e)
    {
        if (e.OriginalSource is TextBox)
        {
            // Up and Down from a text box editor commit and then move SelectedIndex one row up or
            // down; Left and Right only commit.
            switch (e.Key)
            {
                case Key.Up:
                    this.m_dgBeifaenge.CommitEdit();
                    this.m_dgBeifaenge.SelectedIndex--;
                    break;
                case Key.Down:
                    this.m_dgBeifaenge.CommitEdit();
                    this.m_dgBeifaenge.SelectedIndex++;
                    break;
                case Key.Left:
                    this.m_dgBeifaenge.CommitEdit();
                    break;
                case Key.Right:
                    this.m_dgBeifaenge.CommitEdit();
                    break;
            }
        }
        else if (e.OriginalSource is ComboBox)
        {
            // Up and Down are not intercepted for a combo box editor; only Left and Right commit.
            switch (e.Key)
            {
                case Key.Left:
                    this.m_dgBeifaenge.CommitEdit();
                    break;
                case Key.Right:
                    this.m_dgBeifaenge.CommitEdit();
                    break;
            }
        }
    }
}

/*
 * Code-behind for an editable grid view whose bindings are collected in a binding group. The
 * group's pending values are validated and written to their sources when the control loads, when
 * keyboard focus leaves an element inside it, and when a caller asks through UpdateSources. Mouse
 * and key handlers on the grid make a click focus and select an editable cell. Arrow keys commit
 * the edit in progress before the selection moves between rows.
 */
using Dralatia.FDA.Client.ClientBefischung.Applications.Views;
using Dralatia.FDA.Client.MainClient.Common;
using System.Composition;
using System.Windows.Controls;
using System.Windows.Input;

namespace Dralatia.FDA.Client.ClientBefischung.Presentation.Views;

/// <summary>
/// Interaction logic for AdaptLeitbildEditView.xaml
/// </summary>
[Export(typeof(IAdaptLeitbildEditView))]
public sealed partial class AdaptLeitbildEditView : UserControl, IAdaptLeitbildEditView
{
    public AdaptLeitbildEditView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Exposes the validation rule provider declared in the XAML; because this is an explicit
    /// implementation, it can be reached only through the view interface.
    /// </summary>
    ValidationRuleProvider IAdaptLeitbildEditView.ValidationRuleProvider => this.m_validationProvider;

    public void UpdateSources()
    {
        this.BindingGroup.UpdateSources();
    }

    private void UserControl_PreviewLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
    {
        // Running the binding group's update here means edits reach the bound objects, and are
        // validated, before focus moves elsewhere.
        this.BindingGroup.UpdateSources();
    }

    private void UserControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
    {
        // Validating once on load lets errors in the initial data show before the user edits
        // anything.
        this.BindingGroup.UpdateSources();
    }

    private void DataGridCell_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        // Only cells that are not already editing and not read-only are handled; the event is not
        // marked handled, so the click still reaches the cell.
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
                // Selection follows the grid's selection unit: in cell modes the cell itself is
                // selected, and in full-row mode the row that contains it.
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

    private void m_dgLeitbild_PreviewKeyDown(object sender, KeyEventArgs e)
    {
        // Every arrow key from a text box editor commits the cell edit first; Up and Down then
        // shift SelectedIndex by one, so the edit lands in its item before the row changes.
        if (e.OriginalSource is TextBox)
        {
            switch (e.Key)
            {
                case Key.Up:
                    this.m_dgLeitbild.CommitEdit();
                    this.m_dgLeitbild.SelectedIndex--;
                    break;
                case Key.Down:
                    this.m_dgLeitbild.CommitEdit();
                    this.m_dgLeitbild.SelectedIndex++;
                    break;
                case Key.Left:
                    this.m_dgLeitbild.CommitEdit();
                    break;
                case Key.Right:
                    this.m_dgLeitbild.CommitEdit();
                    break;
            }
        }
        else if (e.OriginalSource is ComboBox)
        {
            // For a combo box editor only Left and Right commit; Up and Down are not intercepted.
            switch (e.Key)
            {
                case Key.Left:
                    this.m_dgLeitbild.CommitEdit();
                    break;
                case Key.Right:
                    this.m_dgLeitbild.CommitEdit();
                    break;
            }
        }
    }
}

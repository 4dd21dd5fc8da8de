/*
 * Code-behind for the Befischung grid. Arrow keys commit cell edits before the selection moves
 * between rows. Row buttons run commands from the imported IBefischungCommands, passing the
 * Befischung of the clicked row. After each current-cell change the row validation rules are
 * checked, and a failure disables m_cmbHabitattyp. While it is disabled, clicks on other rows are
 * dropped, which keeps the user on the selected row until it validates.
 */
using Dralatia.FDA.Client.ClientBefischung.Applications;
using Dralatia.FDA.Client.ClientBefischung.Applications.Views;
using Dralatia.FDA.Client.MainClient.Common;
using Dralatia.FDA.Common.ObjectModel;
using System;
using System.Composition;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Dralatia.FDA.Client.ClientBefischung.Presentation.Views;

/// <summary>
/// Interaction logic for BefischungEditView.xaml
/// </summary>
[Export(typeof(IBefischungEditView))]
public partial class BefischungEditView : UserControl, IBefischungEditView
{
    public BefischungEditView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Unlike the other views, both providers here are public members rather than explicit
    /// interface implementations.
    /// </summary>
    public ValidationRuleProvider ValidationRuleProvider => this.m_validationProvider;

    public void UpdateSources()
    {
        this.BindingGroup.UpdateSources();
    }

    public ValidationRuleProvider ValidationRuleProviderList => this.m_validationProviderList;

    /// <summary>
    /// The plug-in's commands; the view model holds the same shared instance.
    /// </summary>
    [Import]
    public IBefischungCommands BefischungCommands { get; set; }

    private void m_dgBesatzdaten_PreviewKeyDown(object sender, KeyEventArgs e)
    {
        if (e.OriginalSource is TextBox)
        {
            // A text box editor commits on every arrow key, and Up and Down also shift
            // SelectedIndex by one row; a combo box editor commits only on Left and Right.
            switch (e.Key)
            {
                case Key.Up:
                    this.m_dgBesatzdaten.CommitEdit();
                    this.m_dgBesatzdaten.SelectedIndex--;
                    break;
                case Key.Down:
                    this.m_dgBesatzdaten.CommitEdit();
                    this.m_dgBesatzdaten.SelectedIndex++;
                    break;
                case Key.Left:
                    this.m_dgBesatzdaten.CommitEdit();
                    break;
                case Key.Right:
                    this.m_dgBesatzdaten.CommitEdit();
                    break;
            }
        }
        else if (e.OriginalSource is ComboBox)
        {
            switch (e.Key)
            {
                case Key.Left:
                    this.m_dgBesatzdaten.CommitEdit();
                    break;
                case Key.Right:
                    this.m_dgBesatzdaten.CommitEdit();
                    break;
            }
        }
    }


    private void DataGridCell_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        // A disabled m_cmbHabitattyp marks a failed row validation; a click on any row other than
        // the selected one is then marked handled and dropped.
        if (this.m_cmbHabitattyp.IsEnabled == false)
        {
            var row = DataGridHelper.FindVisualParent<DataGridRow>(sender as DataGridCell);
            if (this.m_dgBesatzdaten.SelectedItem != row.Item)
            {
                e.Handled = true;
                return;
            }
        }
        else if (sender is DataGridCell cell &&
            !cell.IsEditing && !cell.IsReadOnly)
        {
            if (!cell.IsFocused)
            {
                cell.Focus();
            }
            DataGrid dataGrid = DataGridHelper.FindVisualParent<DataGrid>(cell);
            if (dataGrid != null)
            {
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

    private void m_dgBesatzdaten_CurrentCellChanged(object sender, EventArgs e)
    {
        // The combo box is re-enabled first and is disabled again only if a rule below fails.
        this.m_cmbHabitattyp.IsEnabled = true;

        foreach (var item in this.m_dgBesatzdaten.Items)
        {
            if (item is BefischungItem befischungItem)
            {
                // For each BefischungItem in the grid, every row validation rule is run against
                // the grid's binding group; one invalid result is enough to disable the combo box.
                foreach (ValidationRuleProvider validationRule in this.m_dgBesatzdaten.RowValidationRules)
                {
                    if (validationRule != null)
                    {
                        if (!validationRule.Validate(this.m_dgBesatzdaten.BindingGroup, CultureInfo.CurrentCulture).IsValid)
                        {
                            this.m_cmbHabitattyp.IsEnabled = false;
                        }
                    }
                }
            }
        }

        // The pending edit is committed after the check, whatever the outcome.
        this.m_dgBesatzdaten.CommitEdit();
    }

    private void fischeButton_Click(object sender, RoutedEventArgs e)
    {
        this.ExecuteForRow(sender, this.BefischungCommands.ShowFischeEditViewCommand);
    }

    private void detailsButton_Click(object sender, RoutedEventArgs e)
    {
        this.ExecuteForRow(sender, this.BefischungCommands.ShowBefischungDetailsEditViewCommand);
    }

    private void beifaengeButton_Click(object sender, RoutedEventArgs e)
    {
        this.ExecuteForRow(sender, this.BefischungCommands.ShowBeifaengeEditViewCommand);
    }

    private void ExecuteForRow(object sender, ICommand command)
    {
        // Commits the whole row and leaves edit mode first, so the command sees the edited values.
        this.m_dgBesatzdaten.CommitEdit(DataGridEditingUnit.Row, true);
        // Rows without a BefischungItem, or with a null Befischung, are ignored; otherwise the row
        // is selected before the command runs with its Befischung as parameter.
        if (((FrameworkElement)sender).DataContext is BefischungItem { Befischung: not null } befischungItem)
        {
            this.m_dgBesatzdaten.SelectedItem = befischungItem;
            command.Execute(befischungItem.Befischung);
        }
    }
}

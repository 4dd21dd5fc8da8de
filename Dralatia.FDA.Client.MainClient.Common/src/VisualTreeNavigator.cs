/*
 * Finds and frames the control that shows a validation result. Navigate removes the previous frame
 * and scrolls each DataGrid whose list view model knows the result's entity to that entity's item.
 * It then walks the visual tree twice. One walk looks for an element bound through a ValBinding to
 * one of the result's columns on that entity; the other looks for any element bound to the entity.
 * An exact match is framed directly; otherwise a full-row DataGrid row holding the entity is
 * selected and searched again. Reflection over dependency properties is cached per type, and the
 * adorner and its layer persist in static fields between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.FDA.Common.Validation;

namespace Dralatia.FDA.Client.MainClient.Common;

public static class VisualTreeNavigator
{
    /// <summary>
    /// Shared by both tree searches: each type is reflected once, and its list is reused for every
    /// later element of that type.
    /// </summary>
    private static readonly Dictionary<Type, List<DependencyProperty>> PropertiesReflectionCache = new();

    private static List<DependencyProperty> GetDPs(Type t)
    {
        if (PropertiesReflectionCache.ContainsKey(t))
            return PropertiesReflectionCache[t];

        // FlattenHierarchy brings in public static fields declared on base classes, so an
        // element's inherited dependency properties are checked too.
        var staticFields = t.GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy |
                                       BindingFlags.GetProperty);

        var dependencyProperties = new List<DependencyProperty>();

        // Only fields typed exactly as DependencyProperty are kept; a DependencyPropertyKey field
        // does not match.
        foreach (var item in staticFields)
            if (item.FieldType == typeof(DependencyProperty))
                dependencyProperties.Add((DependencyProperty)item.GetValue(null));

        PropertiesReflectionCache.Add(t, dependencyProperties);
        return dependencyProperties;
    }

    private static ValidationAdorner s_adorner;
    private static AdornerLayer s_adornerLayer;

    /// <summary>Frames the element (only the latest navigation keeps its frame) and brings it into view.</summary>
    private static bool Adorn(UIElement element, CheckResult checkResult)
    {
        s_adorner = new ValidationAdorner(element, checkResult);
        // Stored with the adorner so the next Navigate call can take this frame off.
        s_adornerLayer = AdornerLayer.GetAdornerLayer(element);
        s_adornerLayer.Add(s_adorner);
        (element as FrameworkElement)?.BringIntoView();
        return true;
    }

    public static bool Navigate(DependencyObject parent, CheckResult checkResult)
    {
        // the layer is kept, as the last frame's element may have left the visual tree with its view
        s_adornerLayer?.Remove(s_adorner);
        // With the layer cleared, a later Navigate call that finds nothing does not remove the
        // same adorner again.
        s_adornerLayer = null;

        var dataGrids = FindControls<DataGrid>(parent);

        // Scrolling comes before the searches because they walk only the visual tree, so a row not
        // yet in it cannot be matched.
        foreach (var dataGrid in dataGrids)
            if (dataGrid.DataContext is IValidationListViewModel listViewModel)
            {
                var viewModel = listViewModel.GetViewModelItemForEntity(checkResult.Entity);
                if (viewModel != null)
                {
                    dataGrid.ScrollIntoView(viewModel);

                    DispatcherHelper.DoEvents();
                }
            }

        var exactElementStack = new List<UIElement>();
        var elementStack = new List<UIElement>();

        // Both searches always run, and the exact one wins when both succeed.
        var found = FindControlExact(parent, checkResult, ref exactElementStack);

        var foundContext = FindControls(parent, checkResult, ref elementStack);

        if (!found && !foundContext) return false;

        if (found)
        {
            // The matched element is added first, and its DataGridCell, DataGridRow and DataGrid
            // ancestors after it, so First() is the bound control itself.
            return Adorn(exactElementStack.First(), checkResult);
        }

        if (foundContext)
        {
            // The context stack holds every element bound to the entity plus the rows and grids
            // above them; the first grid and the first row in it are used.
            var dataGrid = elementStack.Where(x => x.GetType() == typeof(DataGrid)).FirstOrDefault() as DataGrid;
            var dataGridRow = elementStack.Where(x => x.GetType() == typeof(DataGridRow)).FirstOrDefault() as DataGridRow;
            
            if(dataGrid != null && dataGridRow != null && dataGrid.SelectionUnit == DataGridSelectionUnit.FullRow)
            {
                // exactElementStack is still empty here, because FindControlExact adds elements
                // only when it matches, so First() below is the new match.
                dataGrid.UnselectAll();
                dataGridRow.IsSelected = true;

                found = FindControlExact(parent, checkResult, ref exactElementStack);

                if (found)
                {
                    return Adorn(exactElementStack.First(), checkResult);
                }
                else
                {
                    // When no exact control appears even after selecting the row, the whole row is
                    // framed instead.
                    return Adorn(dataGridRow, checkResult);
                }
            }
        }

        // Reached when only context matches exist and no full-row DataGrid with a row is among
        // them.
        return false;
    }

    /// <summary>
    /// Depth-first search that stops at the first element with a ValBinding whose
    /// FDAValidationString is one of the result's columns. That binding's data item must be the
    /// entity or a view model for it.
    /// </summary>
    private static bool FindControlExact(DependencyObject parent, CheckResult checkResult,
        ref List<UIElement> selectedElementStack)
    {
        foreach (var item in GetDPs(parent.GetType()))
            if (BindingOperations.IsDataBound(parent, item))
            {
                var b = BindingOperations.GetBinding(parent, item);

                if (b is ValBinding valBinding)
                    if (checkResult.Columns.Contains(valBinding.FDAValidationString))
                    {
                        var bexpr = BindingOperations.GetBindingExpression(parent, item);

                        var viewModel = bexpr.DataItem as IValidationViewModel;

                        if (bexpr.DataItem == checkResult.Entity ||
                            (viewModel != null && viewModel.IsViewModelForObject(checkResult.Entity)))
                        {
                            selectedElementStack.Add(parent as UIElement);
                            return true;
                        }
                    }
            }

        for (var i = 0; i != VisualTreeHelper.GetChildrenCount(parent); ++i)
            if (FindControlExact(VisualTreeHelper.GetChild(parent, i), checkResult, ref selectedElementStack))
            {
                // Ancestors are appended while the recursion unwinds, so the list runs from the
                // matched element outward.
                if (parent is DataGridCell)
                    selectedElementStack.Add(parent as UIElement);

                if (parent is DataGridRow)
                    selectedElementStack.Add(parent as UIElement);

                if (parent is DataGrid)
                    selectedElementStack.Add(parent as UIElement);
                
                return true;
            }

        return false;
    }

    /// <summary>
    /// Unlike the exact search, this one does not stop at a match: every element bound to the
    /// entity is added, and all sibling branches are searched. Each element is added at most once,
    /// because the loop breaks after its first matching property.
    /// </summary>
    private static bool FindControls(DependencyObject parent, CheckResult checkResult,
        ref List<UIElement> selectedElementStack)
    {
        var found = false;

        foreach (var item in GetDPs(parent.GetType()))
            if (BindingOperations.IsDataBound(parent, item))
            {
                var bexpr = BindingOperations.GetBindingExpression(parent, item);

                if (bexpr != null)
                {
                    var viewModel = bexpr.DataItem as IValidationViewModel;

                    if (bexpr.DataItem == checkResult.Entity ||
                        (viewModel != null && viewModel.IsViewModelForObject(checkResult.Entity)))
                    {
                        selectedElementStack.Add(parent as UIElement);
                        found = true;
                        break;
                    }
                }
            }

        for (var i = 0; i != VisualTreeHelper.GetChildrenCount(parent); ++i)
            if (FindControls(VisualTreeHelper.GetChild(parent, i), checkResult, ref selectedElementStack))
            {
                if (parent is DataGridRow)
                    selectedElementStack.Add(parent as UIElement);

                if (parent is DataGrid)
                    selectedElementStack.Add(parent as UIElement);
                
                found = true;
            }

        return found;
    }

    /// <summary>
    /// Collects every element of type T, including parent itself, in depth-first order.
    /// </summary>
    private static List<T> FindControls<T>(DependencyObject parent) where T : UIElement
    {
        var list = new List<T>();

        if (parent is T)
            list.Add(parent as T);

        for (var i = 0; i != VisualTreeHelper.GetChildrenCount(parent); ++i)
        {
            var child = VisualTreeHelper.GetChild(parent, i);
            list.AddRange(FindControls<T>(child));
        }

        return list;
    }

}

/*
 * Walks the visual tree upward to the nearest ancestor of a given type.
 */
using System.Windows;
using System.Windows.Media;

namespace Dralatia.FDA.Client.MainClient.Common;

public static class DataGridHelper
{
    public static T FindVisualParent<T>(DependencyObject child) where T : DependencyObject
    {
        var parent = child == null ? null : VisualTreeHelper.GetParent(child);
        // Checks each parent in turn and never returns child itself; a null child, or reaching the
        // root without a match, yields null.
        return parent as T ?? (parent == null ? null : FindVisualParent<T>(parent));
    }
}

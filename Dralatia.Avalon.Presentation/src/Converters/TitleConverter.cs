/*
 * Builds a window title for a multi-binding from two values, the application name and the active
 * view's title. When a non-empty view title is present, it is merged with the name through a
 * localized format string. Otherwise the name alone is returned.
 */
namespace Dralatia.Avalon.Presentation.Converters
{
    using System;
    using System.Windows.Data;
    using System.Windows;
    using Dralatia.Avalon.Localization;

    public class TitleConverter : IMultiValueConverter
    {
        private static readonly TitleConverter defaultInstance = new TitleConverter();

        public static TitleConverter Default
        {
            get
            {
                return defaultInstance;
            }
        }

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // values collection contains:
            // 1. Application Name
            // 2. Title of active view / document
            // As the active view / document property is bound twice, the second value can be either a
            // valid string, null or DependencyProperty.UnsetValue.
            if ((values == null) || (values.Length != 2) || !(values[0] is string) ||
                ((values[1] != null) && (values[1]!= DependencyProperty.UnsetValue) && !(values[1] is string)))
            {
                // Any other shape or type, such as a missing name or a non-string title, yields
                // UnsetValue so the binding falls back instead of showing a malformed title.
                return DependencyProperty.UnsetValue;
            }

            var applicationName = (string)values[0];
            string viewTitle = null;
            if (values[1] != DependencyProperty.UnsetValue)
            {
                viewTitle = (string)values[1];
            }

            if (!string.IsNullOrEmpty(viewTitle))
            {
                // The view title fills the format's first placeholder and the application name
                // fills the second.
                applicationName = string.Format(culture, Resources.General_TitleFormatString, viewTitle, applicationName);
            }

            return applicationName;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            // The title is computed one way only and cannot be split back into its sources.
            throw new NotSupportedException();
        }
    }
}

/*
 * Converts between a nullable decimal source and a nullable float target in both directions,
 * passing null straight through. Other values go through System.Convert, so 1.25m becomes 1.25f.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Dralatia.FDA.Client.MainClient.Common.Converters;

public class NullableDecimalToNullableFloatConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value == null) return null;
        return System.Convert.ToSingle(value);
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value == null) return null;
        return System.Convert.ToDecimal(value);
    }

}

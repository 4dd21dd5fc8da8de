/*
 * Builds a ToolTip for a validation value. A list of CheckResult becomes one tooltip that joins
 * every item's Text on separate lines, whatever each item's level. This holds whether the list is
 * bound directly or found as the first validation error's content. A single CheckResult or a
 * string becomes a tooltip with just that text. Null input or an empty error collection gives
 * null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Data;
using Dralatia.FDA.Common.Validation;

namespace Dralatia.FDA.Client.MainClient.Common.Converters
{
    public class ErrorTemplateTooltipConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null) return null;

            CheckResult checkResult = null;

            if (value is System.Collections.ObjectModel.ReadOnlyObservableCollection<System.Windows.Controls.ValidationError>)
            {
                var errors
                    = value as System.Collections.ObjectModel.ReadOnlyObservableCollection<System.Windows.Controls.ValidationError>;
                if (errors.Count > 0)
                {
                    if (errors[0].ErrorContent is CheckResult)
                    {
                        checkResult = errors[0].ErrorContent as CheckResult;
                    }
                    else if (errors[0].ErrorContent is List<CheckResult>)
                    {
                        var checkResults = errors[0].ErrorContent as List<CheckResult>;
                        // A newline is added only once text is non-empty, so ["A", "B"] gives "A",
                        // a newline, then "B". While text is still empty, items with empty Text
                        // add nothing. An empty list gives a tooltip with empty content.
                        var text = "";
                        foreach (CheckResult item in checkResults)
                        {
                            if (!string.IsNullOrEmpty(text))
                                text += Environment.NewLine;
                            text += item.Text;
                        }
                        // A new ToolTip is created on each conversion and returned at once,
                        // bypassing the code at the end.
                        var toolTip = new ToolTip();
                        toolTip.Content = text;
                        return toolTip;
                    }
                    else
                        checkResult = new CheckResult(null, CheckLevel.Error, null, "", errors[0].ErrorContent as string);
                }
                else
                {
                    return null;
                }
            }
            else
            {
                if (value is List<CheckResult>)
                {
                    // Same joining as for the error collection's list content.
                    var checkResults = value as List<CheckResult>;
                    var text = "";
                    foreach (var item in checkResults)
                    {
                        if (!string.IsNullOrEmpty(text))
                            text += Environment.NewLine;
                        text += item.Text;
                    }
                    var toolTip = new ToolTip();
                    toolTip.Content = text;
                    return toolTip;
                }
                else
                {
                    if (value is CheckResult)
                    {
                        checkResult = value as CheckResult;
                    }
                    else if (value is string)
                    {
                        // A bare string is wrapped as an Error-level result so the code at the end
                        // handles it like any single CheckResult.
                        checkResult = new CheckResult(null, CheckLevel.Error, null, "", value as string);
                    }
                    else
                        throw new NotImplementedException();
                }
            }




            // Only single results reach here; just the Text is shown, and the level does not
            // change the tooltip.
            var tooltip = new ToolTip();
            tooltip.Content = checkResult.Text;
            return tooltip;
        }

        /// <summary>
        /// Throws, as the tooltip is never converted back.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}

/*
 * Turns a validation value into a brush that shows its severity: red for Error, yellow for Warning
 * and blue for Information. Convert first reduces what the binding supplies to one CheckResult,
 * then switches on its Level. The binding may supply a WPF validation error collection, a list of
 * CheckResult, a single CheckResult or a plain string. Strings are treated as Error-level results.
 * Null input, an empty error collection or a list with no entry of a known level gives null, so no
 * brush is shown.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using System.Windows.Media;
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.FDA.Common.Validation;

namespace Dralatia.FDA.Client.MainClient.Common.Converters
{
    public class ErrorTemplateBrushConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null) return null;

            CheckResult checkResult = null;

            // Only the first ValidationError is read. Its ErrorContent may be a CheckResult or a
            // list of them; any other content is wrapped as an Error-level result.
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
                        // Picks the most severe entry: the first Error, else the first Warning,
                        // else the first Information. For example, [Information, Warning, Warning]
                        // yields its first Warning, so the brush is yellow.
                        checkResult = checkResults.Where(x => x.Level == CheckLevel.Error).FirstOrDefault();

                        if(checkResult == null)
                        {
                            checkResult = checkResults.Where(x => x.Level == CheckLevel.Warning)
                                .FirstOrDefault();
                        }
                        
                        if (checkResult == null)
                        {
                            checkResult = checkResults.Where(x => x.Level == CheckLevel.Information)
                                .FirstOrDefault();
                        }
                        
                    }
                    else
                        checkResult = new CheckResult(null, CheckLevel.Error, null, "", errors[0].ErrorContent as string);
                }
                else
                {
                    return null;
                }
            }
            else if(value is List<CheckResult>)
            {
                // This uses the same severity order as for the error collection's content. An
                // empty list leaves checkResult null, so the method returns null.
                List<CheckResult> checkResults = value as List<CheckResult>;
                            
                checkResult = checkResults.Where(x => x.Level == CheckLevel.Error).FirstOrDefault();

                if(checkResult == null)
                {
                    checkResult = checkResults.Where(x => x.Level == CheckLevel.Warning)
                        .FirstOrDefault();
                }
                        
                if (checkResult == null)
                {
                    checkResult = checkResults.Where(x => x.Level == CheckLevel.Information)
                        .FirstOrDefault();
                }
            }
            else if (value is CheckResult)
            {
                checkResult = value as CheckResult;
            }
            else if (value is string)
            {
                checkResult = new CheckResult(null, CheckLevel.Error, null, "", value as string);
            }
            else
                throw new NotImplementedException();

            // An empty list, or a list whose entries have none of the three levels, ends here with
            // no brush.
            if (checkResult == null) return null;

            switch (checkResult.Level)
            {
                case CheckLevel.Information:
                    return Brushes.Blue;
                   
                case CheckLevel.Warning:
                    return Brushes.Yellow;
                    
                case CheckLevel.Error:
                    return Brushes.Red;
                // Any other level throws instead of falling back to a default brush.
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Throws on every call, so the converter suits only bindings that never write back.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}

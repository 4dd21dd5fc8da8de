using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Dralatia.FDA.Common.ObjectModel;
using Dralatia.FDA.Common.Validation;

namespace Dralatia.FDA.Client.MainClient.Common;

/// <summary>
/// Runs the ValidationTable on ValidationEntity, or else on the items of its type that the group's bindings
/// start from or end on (a grid row's wrapper holds the entity), and hands the
/// CheckResults as ErrorContent to the ErrorTemplate converters. Only an Error makes the group
/// invalid (an invalid row locks the DataGrid); warnings and notes show in the validation list.
/// </summary>
public class ValidationRuleProvider : ValidationRule
{
    public ValidationRuleProvider() : base(ValidationStep.UpdatedValue, false)
    {
    }

    public IValidationTable ValidationTable { get; set; }

    public CheckModeKind CheckMode { get; set; }

    public CheckBefischungType CheckBefischungType { get; set; }

    public IValidateableObject ValidationEntity { get; set; }

    public override ValidationResult Validate(object value, CultureInfo cultureInfo)
    {
        if (ValidationTable == null) return ValidationResult.ValidResult;

        IEnumerable<IValidateableObject> entities = ValidationEntity != null
            ? [ValidationEntity]
            : value is BindingGroup group
                ? group.Items.Cast<object>()
                    .Concat(group.BindingExpressions.OfType<BindingExpression>().Select(x => x.ResolvedSource))
                    .OfType<IValidateableObject>().Where(ValidationTable.ValidationObjectType.IsInstanceOfType).Distinct()
                : [];

        var results = entities.SelectMany(x => ValidationTable.Validate(x, false, CheckMode, CheckBefischungType)).ToList();
        return results.Any(x => x.Level == CheckLevel.Error) ? new ValidationResult(false, results) : ValidationResult.ValidResult;
    }
}

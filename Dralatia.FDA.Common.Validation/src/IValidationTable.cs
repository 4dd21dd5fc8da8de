/*
 * Defines the severity of a finding and the contract each validator meets: turn an object into a
 * list of findings and report the object type it accepts.
 */
using System;
using System.Collections.Generic;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.Validation
{
    public enum CheckLevel
    {
        Information,
        Warning,
        Error
    }

    public interface IValidationTable
    {
        List<CheckResult> Validate(IValidateableObject validationObject, bool validateSubStructures, CheckModeKind checkModeKind, CheckBefischungType checkBefischungType);

        Type ValidationObjectType { get; }
    }
}

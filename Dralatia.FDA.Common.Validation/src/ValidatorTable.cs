/*
 * Generic base for validators. The interface entry point casts the incoming object to T and
 * forwards it to the typed Validate, which subclasses override. The base typed Validate reports
 * nothing, and ValidationObjectType returns T.
 */
using System;
using System.Collections.Generic;
using Dralatia.FDA.Common.ObjectModel;
using Meshmakers.Common.Shared.Localization;

namespace Dralatia.FDA.Common.Validation;

public abstract class ValidatorTable<T>
    : IValidationTable
    where T : EntityBase
{
    protected readonly ILocalizationProvider m_localizationProvider;

    public ValidatorTable(ILocalizationProvider localizationProvider)
    {
        m_localizationProvider = localizationProvider;
    }

    public virtual List<CheckResult> Validate(IValidateableObject validationObject, bool validateSubStructures, CheckModeKind checkModeKind, CheckBefischungType checkBefischungType)
    {
        // An object of any other type makes this cast throw InvalidCastException, while null
        // passes through as null.
        return Validate((T)validationObject, validateSubStructures, checkModeKind, checkBefischungType);
    }

    public virtual List<CheckResult> Validate(T oRow, bool bValidateSubTables, CheckModeKind eKind, CheckBefischungType checkBefischungType)
    {
        // A fresh empty list, so a subclass that does not override this reports no findings.
        return new List<CheckResult>();
    }


    #region IValidationTable Members

    public Type ValidationObjectType => typeof(T);

    #endregion
}

/*
 * Validates a Kontakt: either a surname or an institution must be present, and each filled-in
 * e-mail address must pass a simple structural check. The class also acts as an
 * IValidationProvider, so callers can ask for messages per property. That path reruns the full
 * Validate and keeps only the results whose property name matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.Validation;

/// <summary>
///     Class to validate kontakte
/// </summary>
public class StreamValidatorKontakte : ValidatorTable<Kontakt>, IValidationProvider
{
    #region Construction

    /// <summary>
    ///     Create a new instance of this class 
    /// </summary>
    public StreamValidatorKontakte(ILocalizationProvider localizationProvider) : base(localizationProvider)
    {
    }

    #endregion

    #region Public Functions

    /// <summary>
    ///     Validates a table an delivers a list with erros and warnings
    /// </summary>
    /// <param name="entity"></param>
    /// <param name="bValidateSubTables">Validate subtables</param>
    /// <param name="eKind"></param>
    /// <param name="checkBefischungType"></param>
    /// <returns></returns>
    public override List<CheckResult> Validate(Kontakt entity, bool bValidateSubTables, CheckModeKind eKind, CheckBefischungType checkBefischungType)
    {
        // This list will hold the result
        List<CheckResult> result = [];

        // nachname or institution mandatory
        if (string.IsNullOrEmpty(entity.Nachname) && string.IsNullOrEmpty(entity.Institution))
        {
            // Add a new result element to inform about the error

            result.Add(new CheckResult(this, CheckLevel.Error, entity,
                "Kontakte.Name", entity.GetProperty("Nachname"), m_localizationProvider.GetString("StreamValidatorKontakte_NameoderInstitutionmuessenausgefuelltsein")));
            // When both are empty, two errors with the same text are added, one for each field, so
            // each input shows the message.
            result.Add(new CheckResult(this, CheckLevel.Error, entity,
                "Kontakte.Institut", entity.GetProperty("Institution"), m_localizationProvider.GetString("StreamValidatorKontakte_NameoderInstitutionmuessenausgefuelltsein")));
        }

        // email 1
        if (!string.IsNullOrEmpty(entity.Email1))
        {
            bool bOk = true;
            string[] toks = entity.Email1!.Split('@');
            if (toks.Length != 2)
            {
                bOk = false;
            }
            else if(toks[0].Length == 0)
            {
                bOk = false;
            }
            else
            {
                string[] toks2 = toks[1].Split('.');
                if (toks2.Length < 2)
                {
                    bOk = false;
                }
                else
                {
                    if (toks2[^1].Length < 2)
                    {
                        bOk = false;
                    }
                }
            }

            if (!bOk)
            {
                result.Add(new CheckResult(this, CheckLevel.Error, entity,
                    "Kontakte.Email1", entity.GetProperty("Email1"), m_localizationProvider.GetString("StreamValidatorKontakte_KeinegueltigeEmailAdresse")));
            }
        }

        // email 2
        if (!string.IsNullOrEmpty(entity.Email2))
        {
            // Email2 goes through the same rules as Email1 and reports under its own key; an empty
            // address is not checked at all.
            bool bOk = true;
            string[] toks = entity.Email2!.Split('@');
            if (toks.Length != 2)
            {
                bOk = false;
            }
            else if(toks[0].Length == 0)
            {
                bOk = false;
            }
            else
            {
                string[] toks2 = toks[1].Split('.');
                if (toks2.Length < 2)
                {
                    bOk = false;
                }
                else
                {
                    if (toks2[^1].Length < 2)
                    {
                        bOk = false;
                    }
                }
            }

            if (!bOk)
            {
                result.Add(new CheckResult(this, CheckLevel.Error, entity,
                    "Kontakte.Email2", entity.GetProperty("Email2"), m_localizationProvider.GetString("StreamValidatorKontakte_KeinegueltigeEmailAdresse")));
            }
        }

        return result;
    }

    public string? GetError(object dataModel)
    {
        // No object-level message is produced; per-property messages come only from the overload
        // below.
        return null;
    }

    public string? GetError(object dataModel, string propertyName)
    {
        // The cast requires a Kontakt and throws InvalidCastException otherwise; every call
        // revalidates the whole contact without subtables.
        List<CheckResult> result = Validate((Kontakt)dataModel, false, CheckModeKind.Alles, CheckBefischungType.Unknown);

        // Stays null if no result matches, so a valid property yields null rather than an empty
        // string; several matching messages are joined with line breaks.
        string? text = null;
        // extract the checks for the commited entity
        foreach (CheckResult checkResult in result.Where(x => x.PropertyItem.PropertyName == propertyName))
        {
            if (!string.IsNullOrEmpty(text))
            {
                text += Environment.NewLine;
            }
            text += checkResult.Text;
        }

        return text;
    }

    #endregion
}

/*
 * Checks one AndereMethodenDetails record and returns a list of Error-level CheckResult entries,
 * each tied to the entity, the property names involved and a message fetched from the localization
 * provider by key. Cross-field consistency rules run in every mode, while the per-field presence
 * checks run only when eKind is CheckModeKind.Alles. bValidateSubTables and checkBefischungType
 * are accepted but not read here. Nothing is thrown for bad data; an empty list means no findings.
 */
using Dralatia.FDA.Common.ObjectModel;
using Meshmakers.Common.Shared.Localization;

namespace Dralatia.FDA.Common.Validation;

/// <summary>
/// Validation for AndereMethodenDetails.
/// </summary>
public class StreamValidatorAndereMethodenDetails : ValidatorTable<AndereMethodenDetails>
{
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="localizationProvider">Localization provider</param>
    public StreamValidatorAndereMethodenDetails(ILocalizationProvider localizationProvider) : base(localizationProvider) { }

    /// <summary>
    /// Validates the AndereMethodenDetails
    /// </summary>
    /// <param name="entity">The entity</param>
    /// <param name="bValidateSubTables">Determines whether sub tables are validated</param>
    /// <param name="eKind">The way how to be checked</param>
    /// <param name="checkBefischungType">Refers to the kind of fish method the observation has been done</param>
    /// <returns>A list of check results</returns>
    public override List<CheckResult> Validate(AndereMethodenDetails entity, bool bValidateSubTables, CheckModeKind eKind, CheckBefischungType checkBefischungType)
    {
        // Every check below runs independently and appends to this list, so one record can produce
        // several findings at once.
        var checkResultList = new List<CheckResult>();

        // The order check runs only when both times are present; equal start and end times pass.
        if (entity.Beginn != null && entity.Ende != null && entity.Beginn > entity.Ende)
        {
            checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, ["AndereMethodenDetails.Beginn", "AndereMethodenDetails.Ende"], m_localizationProvider.GetString("StreamValidatorAndereMethodenDetails_EndzeitistkleineralsBeginnzeitBittekorrigieren")));
        }

        // At most two hooks per metre of line. Example: LeineLaenge 50 gives 50 * 2 = 100, so
        // Hakenzahl 100 passes and 101 is flagged; both properties are named in the result.
        if (entity.LeineLaenge != null && entity.Hakenzahl != null && (int?)entity.LeineLaenge * 2 < (int?)entity.Hakenzahl)
        {
            checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, ["AndereMethodenDetails.LeineLaenge", "AndereMethodenDetails.Hakenzahl"], m_localizationProvider.GetString("StreamValidatorAndereMethodenDetails_Mehrwie2HakenproMetergibtesnichtHakenanzahlistzuhoch")));
        }

        // The count of torn-off leaders may not exceed the hook count; equal values pass. If
        // either value is null the rule is skipped.
        if (entity.VorfAbgerissen != null && entity.Hakenzahl != null && (int?)entity.VorfAbgerissen > (int?)entity.Hakenzahl)
        {
            checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, ["AndereMethodenDetails.Hakenzahl", "AndereMethodenDetails.VorfAbgerissen"], m_localizationProvider.GetString("StreamValidatorAndereMethodenDetails_DieAnzahlderabgerissenenHakenisthoeheralsdieHakenzahlBittekorrigieren")));
        }

        // Outside Alles mode, missing values raise no finding at all, and the cross-field rules
        // above skip silently whenever one of their operands is null.
        if (eKind == CheckModeKind.Alles)
        {
            if (entity.LeineLaenge == null)
            {
                checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, ["AndereMethodenDetails.LeineLaenge"], m_localizationProvider.GetString("StreamValidatorAndereMethodenDetails_BitteWerteingeben")));
            }
            if (entity.Hakengroesse == null)
            {
                checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, ["AndereMethodenDetails.Hakengroesse"], m_localizationProvider.GetString("StreamValidatorAndereMethodenDetails_BitteWerteingeben")));
            }
            if (entity.Hakenzahl == null)
            {
                checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, ["AndereMethodenDetails.Hakenzahl"], m_localizationProvider.GetString("StreamValidatorAndereMethodenDetails_BitteWerteingeben")));
            }
            if (entity.Beginn == null)
            {
                checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, ["AndereMethodenDetails.Beginn"], m_localizationProvider.GetString("StreamValidatorAndereMethodenDetails_BitteWerteingeben")));
            }
            if (entity.Ende == null)
            {
                checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, ["AndereMethodenDetails.Ende"], m_localizationProvider.GetString("StreamValidatorAndereMethodenDetails_BitteWerteingeben")));
            }
            // Both coordinates share a coordinate-specific message instead of the generic "enter a
            // value" text.
            if (entity.XKoord == null)
            {
                checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, ["AndereMethodenDetails.XKoord"], m_localizationProvider.GetString("StreamValidatorAndereMethodenDetails_BitteeineKoordinateeingeben")));
            }
            if (entity.YKoord == null)
            {
                checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, ["AndereMethodenDetails.YKoord"], m_localizationProvider.GetString("StreamValidatorAndereMethodenDetails_BitteeineKoordinateeingeben")));
            }
            if (entity.FlussKm == null)
            {
                checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, ["AndereMethodenDetails.FlussKm"], m_localizationProvider.GetString("StreamValidatorAndereMethodenDetails_BitteFlusskilometereingeben")));
            }
            if (entity.Vorfachstaerke == null)
            {
                checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, ["AndereMethodenDetails.Vorfachstaerke"], m_localizationProvider.GetString("StreamValidatorAndereMethodenDetails_BitteWerteingeben")));
            }
            // IdUferseite is a string, so an empty string counts as missing just like null; the
            // finding is reported under "AndereMethodenDetails.Uferseite", not under the Id
            // property name.
            if (string.IsNullOrEmpty(entity.IdUferseite))
            {
                checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, ["AndereMethodenDetails.Uferseite"], m_localizationProvider.GetString("StreamValidatorAndereMethodenDetails_BitteWerteingeben")));
            }
            if (entity.MinAbstandUfer == null)
            {
                checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, ["AndereMethodenDetails.MinAbstandUfer"], m_localizationProvider.GetString("StreamValidatorAndereMethodenDetails_BitteWerteingeben")));
            }
            if (entity.MaxAbstandUfer == null)
            {
                checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, ["AndereMethodenDetails.MaxAbstandUfer"], m_localizationProvider.GetString("StreamValidatorAndereMethodenDetails_BitteWerteingeben")));
            }
        }

        // Callers get the list even when it is empty.
        return checkResultList;
    }
}

/*
 * Checks an AufnahmeInfo survey record and returns CheckResult entries at Error or Warning level,
 * with messages fetched from the localization provider by key. Range and presence checks that
 * apply in every mode run first, then extra requirements for survey reason code 15, then presence
 * checks that run only in CheckModeKind.Alles. When bValidateSubTables is set, it also runs the
 * habitat, Oekomorphologie and Vorbewertung validators and appends their results.
 * AufnahmePersonen, AufnahmeDetails, AufnahmeChemie and HabitatSet are dereferenced without null
 * checks, so the entity must carry them.
 */
using Dralatia.FDA.Common.ObjectModel;
using Meshmakers.Common.Shared.Localization;

namespace Dralatia.FDA.Common.Validation;

/// <summary>
/// Validation for AufnahmeInfo (Aufnahme entity)
/// </summary>
public class StreamValidatorAufnahme : ValidatorTable<AufnahmeInfo>
{
    
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="localizationProvider">Localization provider</param>
    public StreamValidatorAufnahme(ILocalizationProvider localizationProvider) : base(localizationProvider)
    {
    }

    /// <summary>
    /// Validates the AufnahmeInfo
    /// </summary>
    /// <param name="entity">The entity</param>
    /// <param name="bValidateSubTables">Determines whether sub tables are validated</param>
    /// <param name="eKind">The way how to be checked</param>
    /// <param name="checkBefischungType">Refers to the kind of fish method the observation has been done</param>
    /// <returns>A list of check results</returns>
    public override List<CheckResult> Validate(AufnahmeInfo entity, bool bValidateSubTables, CheckModeKind eKind, CheckBefischungType checkBefischungType)
    {
        // All findings, including those from sub-validators, accumulate in this single list.
        var checkResultList = new List<CheckResult>();

        if (entity.Urheber == null)
            checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, "Aufnahme.Urheber", m_localizationProvider.GetString("StreamValidatorAufnahme_Auftragnehmeristerforderlich")));
        // AufnahmePersonen is read directly; a null AufnahmePersonen would throw here rather than
        // produce a finding.
        if (entity.AufnahmePersonen.ProjektBearbeiter == null)
            checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, "Aufnahme.ProjektBearbeiter", m_localizationProvider.GetString("StreamValidatorAufnahme_Projektbearbeiteristerforderlich")));
        if (entity.AufnahmePersonen.Auftraggeber == null)
            checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, "Aufnahme.Auftraggeber", m_localizationProvider.GetString("StreamValidatorAufnahme_Auftraggeberisterforderlich")));
        // Wetted width may not exceed the mean bed width. The message is formatted with AktBreite,
        // e.g. BenetzteBreite 12 and AktBreite 10 gives an error that quotes 10.
        if (entity.AufnahmeDetails.BenetzteBreite != null && entity.AufnahmeDetails.AktBreite != null && entity.AufnahmeDetails.BenetzteBreite > entity.AufnahmeDetails.AktBreite)
            checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, "Aufnahme.Breite", string.Format(m_localizationProvider.GetString("StreamValidatorAufnahme_BenetzteBreitedarfnichtgroeßeralsmittlereGewaesserbettbreite0msein"), entity.AufnahmeDetails.AktBreite)));
        // Bounds are inclusive: 0 and 35 pass, while -0.5 or 35.1 fail. A missing value is not
        // flagged here; that happens only in Alles mode.
        if (entity.AufnahmeChemie.WasserTemperatur != null && (entity.AufnahmeChemie.WasserTemperatur < 0 || entity.AufnahmeChemie.WasserTemperatur > 35))
            checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, "Aufnahme.WasserTemp", m_localizationProvider.GetString("StreamValidatorAufnahme_Wassertemperaturzwischen0und35Csein")));
        // The same -30 to 50 inclusive range and the same message apply to the three air
        // temperature fields, each reported under its own property name.
        if (entity.AufnahmeChemie.Lufttemperatur != null && (entity.AufnahmeChemie.Lufttemperatur < -30 || entity.AufnahmeChemie.Lufttemperatur > 50))
            checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, "Aufnahme.LuftTemp", m_localizationProvider.GetString("StreamValidatorAufnahme_Lufttemperaturmusszwischen30und50Csein")));
        if (entity.AufnahmeChemie.LufttemperaturJan != null && (entity.AufnahmeChemie.LufttemperaturJan < -30 || entity.AufnahmeChemie.LufttemperaturJan > 50))
            checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, "Aufnahme.LufttempJan", m_localizationProvider.GetString("StreamValidatorAufnahme_Lufttemperaturmusszwischen30und50Csein")));
        if (entity.AufnahmeChemie.LufttemperaturJuli != null && (entity.AufnahmeChemie.LufttemperaturJuli < -30 || entity.AufnahmeChemie.LufttemperaturJuli > 50))
            checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, "Aufnahme.LufttempJuli", m_localizationProvider.GetString("StreamValidatorAufnahme_Lufttemperaturmusszwischen30und50Csein")));
        // Two tiers: a value outside 0 to 14 is an Error, otherwise a value outside 5 to 10 is a
        // Warning. Because of the else, pH 15 yields only the Error, and pH 4 yields only the
        // Warning.
        if (entity.AufnahmeChemie.pH != null && (entity.AufnahmeChemie.pH < 0 || entity.AufnahmeChemie.pH > 14))
            checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, "Aufnahme.pH", m_localizationProvider.GetString("StreamValidatorAufnahme_pHWertmusszwischen0und14sein")));
        else if (entity.AufnahmeChemie.pH != null && (entity.AufnahmeChemie.pH < 5 || entity.AufnahmeChemie.pH > 10))
            checkResultList.Add(new CheckResult(this, CheckLevel.Warning, entity, "Aufnahme.pH", m_localizationProvider.GetString("StreamValidatorAufnahme_pHWertistaußerhalbdesnormalenBereichs510")));
        // The length is checked only when a number is present. An empty string has length 0 and
        // fails; lengths 10 through 30 pass.
        if (entity.Probennummer != null)
            if (entity.Probennummer.Length < 10 || entity.Probennummer.Length > 30)
                checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, "Aufnahme.Probenummer", m_localizationProvider.GetString("StreamValidatorAufnahme_Probenummer")));
        // A present Turnus must be exactly four characters. An empty Turnus fails here and again
        // in the reason-15 block, giving two findings.
        if (entity.Turnus != null)
            if (entity.Turnus.Length != 4)
                checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, "Aufnahme.Turnus", m_localizationProvider.GetString("StreamValidatorAufnahme_Turnusmuss4stelligsein")));
        // Conductivity outside 0 to 1500 is only a Warning, not an Error.
        if (entity.AufnahmeChemie.Leitfaehigkeit != null && (entity.AufnahmeChemie.Leitfaehigkeit < 0 || entity.AufnahmeChemie.Leitfaehigkeit > 1500))
            checkResultList.Add(new CheckResult(this, CheckLevel.Warning, entity, "Aufnahme.Leitfaehigkeit", m_localizationProvider.GetString("StreamValidatorAufnahme_LeitfaehigkeitistaußerhalbdesnormalenBereichs01500µScm")));
        // WeitergabeFDB and TransferAG are required in every mode, unlike the presence checks in
        // the Alles block.
        if (entity.AufnahmeDetails.WeitergabeFDB == null)
            checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, "Aufnahme.WeitergabeFDB", m_localizationProvider.GetString("StreamValidatorAufnahme_AngabezuWeitergabeanFDBisterforderlich")));
        // Zero counts as missing. For example, AktBreite 0 produces this error in every mode.
        if (entity.AufnahmeDetails.AktBreite == null || entity.AufnahmeDetails.AktBreite == 0F)
            checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, "Aufnahme.AktBreite", m_localizationProvider.GetString("StreamValidatorAufnahme_MittlGewaesserbettbreiteisterforderlich")));
        if (entity.AufnahmeDetails.TransferAG == null)
            checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, "Aufnahme.TransferAG", m_localizationProvider.GetString("StreamValidatorAufnahme_TransferAG_Required")));

        // Survey reason 15, whose message keys refer to GZUeV, requires a Turnus, a sample number
        // and a display picture in every mode. Here a null or empty Turnus or Probennummer is
        // treated as missing.
        if (entity.AufnahmeDetails.IdErhebungsGrund != null && entity.AufnahmeDetails.IdErhebungsGrund == 15)
        {
            if (string.IsNullOrEmpty(entity.Turnus))
                checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, "Aufnahme.Turnus", m_localizationProvider.GetString("StreamValidatorAufnahme_BeiErhebungsgrundGZUeVistdieEingabedesTurnuserforderlich")));
            if (string.IsNullOrEmpty(entity.Probennummer))
                checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, "Aufnahme.Probenummer", m_localizationProvider.GetString("StreamValidatorAufnahme_BeiErhebungsgrundGZUeVistdieEingabederProbennummererforderlich")));
            if (entity.IdAnzeigebild == null)
                checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, "Aufnahme.Anzeigebild", m_localizationProvider.GetString("StreamValidatorAufnahme_BeiErhebungsgrundGZUeVmussmindeinFotoderProbestreckeeingefuegtwerden")));
        }

        // These presence checks apply only in Alles mode; other modes accept the record with these
        // fields empty.
        if (eKind == CheckModeKind.Alles)
        {
            if (entity.AufnahmeDetails.BenetzteBreite == null)
                checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, "Aufnahme.Breite", m_localizationProvider.GetString("StreamValidatorAufnahme_BenetzteBreiteisterforderlich")));
            // This adds an upper limit of 999 to the rule above. A zero width is already reported
            // there, so the lower bound only matters for negative values.
            if (entity.AufnahmeDetails.AktBreite != null && (entity.AufnahmeDetails.AktBreite < 0 || entity.AufnahmeDetails.AktBreite > 999))
                checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, "Aufnahme.AktBreite", m_localizationProvider.GetString("StreamValidatorAufnahme_MittlGewaesserbettbreitemusszwischen0und999mliegen")));
            if (entity.AufnahmeChemie.WasserTemperatur == null)
                checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, "Aufnahme.WasserTemp", m_localizationProvider.GetString("StreamValidatorAufnahme_Wassertemperaturisterforderlich")));
            if (entity.AufnahmeChemie.Leitfaehigkeit == null)
                checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, "Aufnahme.Leitfaehigkeit", m_localizationProvider.GetString("StreamValidatorAufnahme_Leitfaehigkeitisterforderlich")));
            if (entity.AufnahmeDetails.MittlWassertiefe == null)
                checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, "Aufnahme.MittlWassertiefe", m_localizationProvider.GetString("StreamValidatorAufnahme_MittlereWassertiefeisterforderlich")));
            if (entity.AufnahmeDetails.MaxWassertiefe == null)
                checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, "Aufnahme.MaxWassertiefe", m_localizationProvider.GetString("StreamValidatorAufnahme_MaximaleWassertiefeisterforderlich")));
            if (entity.AufnahmeDetails.Sichttiefe == null)
                checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, "Aufnahme.Sichttiefe", m_localizationProvider.GetString("StreamValidatorAufnahme_Sichttiefeisterforderlich")));
            if (entity.AufnahmeDetails.IdErhebungsGrund == null)
                checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, "Aufnahme.Erhebungsgrund", m_localizationProvider.GetString("StreamValidatorAufnahme_Erhebungsgrundisterforderlich")));
            if (entity.IdErhebungsTyp == null)
                checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, "Aufnahme.Erhebungstyp", m_localizationProvider.GetString("StreamValidatorAufnahme_Erhebungstypisterforderlich")));
            if (entity.AufnahmeDetails.Befischbarkeit == null)
                checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, "Aufnahme.Befischbarkeit", m_localizationProvider.GetString("StreamValidatorAufnahme_Befischbarkeitisterforderlich")));
            // The remark is mandatory in Alles mode, and an empty string counts as missing.
            if (String.IsNullOrEmpty(entity.AufnahmeDetails.Bemerkung))
                checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, "Aufnahme.Bemerkung", m_localizationProvider.GetString("StreamValidatorAufnahme_AnmerkungzurAufnahmeisterforderlich")));
            if (String.IsNullOrEmpty(entity.AufnahmeDetails.IdWasserFuehrung))
                checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, "Aufnahme.WasserFuehrung", m_localizationProvider.GetString("StreamValidatorAufnahme_Wasserfuehrungisterforderlich")));

            // When IdErhebungsGrund is null the comparison is false, so GZUEV is demanded only for
            // an explicit reason code 15.
            if (entity.AufnahmeDetails.IdErhebungsGrund == 15)
            {
                if (entity.AufnahmeDetails.GZUEV == null)
                    checkResultList.Add(new CheckResult(this, CheckLevel.Error, entity, "Aufnahme.GZUEV", m_localizationProvider.GetString("StreamValidatorAufnahme_GZUEV_Message")));
            }
        }

        // Sub-tables are validated only on request, and the same flags are passed down to each
        // sub-validator.
        if (bValidateSubTables)
        {
            var streamValidatorHabitat = new StreamValidatorHabitattyp(m_localizationProvider);
            // This becomes true as soon as any habitat has a type other than Fliessgewaesser or
            // Fischpass.
            var hasProblemsOnDefaultHabitat = false;
            // The loop does not stop early. An empty HabitatSet leaves the flag false and leads to
            // the per-habitat branch, which then validates nothing.
            foreach (var habitat in entity.HabitatSet)
            {
                if (habitat.IdHabitattyp != (byte)HabitatTypeEnum.Fliessgewaesser && habitat.IdHabitattyp != (byte)HabitatTypeEnum.Fischpass) hasProblemsOnDefaultHabitat = true;
            }
            // If even one habitat is of another type, the list validator receives the whole entity
            // instead, and no habitat is validated individually.
            if (hasProblemsOnDefaultHabitat)
            {
                var validatorList = new StreamValidatorHabitattypList(m_localizationProvider);
                var checkResult = validatorList.Validate(entity, bValidateSubTables, eKind, checkBefischungType);
                checkResultList.AddRange(checkResult);
            }
            else
            {
                foreach (var habitat in entity.HabitatSet)
                {
                    var checkResult = streamValidatorHabitat.Validate(habitat, bValidateSubTables, eKind, checkBefischungType);
                    checkResultList.AddRange(checkResult);
                }
            }
            var streamValidatorOekomorphologie = new StreamValidatorOekomorphologie(m_localizationProvider);
            // Oekomporphologie is optional; when it is null, no morphology findings are produced.
            if (entity.Oekomporphologie != null)
            {
                var checkResult = streamValidatorOekomorphologie.Validate(entity.Oekomporphologie, bValidateSubTables, eKind, checkBefischungType);
                checkResultList.AddRange(checkResult);
            }

            // Vorbewertung is always validated against AufnahmeDetails whenever sub-tables are
            // requested.
            var streamValidatorVorbewertung = new StreamValidatorVorbewertung(m_localizationProvider);
            var checkResultVorbewertung = streamValidatorVorbewertung.Validate(entity.AufnahmeDetails, bValidateSubTables, eKind, checkBefischungType);
            checkResultList.AddRange(checkResultVorbewertung);
        }

        // The list holds this entity's findings followed by those of the sub-validators, in the
        // order they ran.
        return checkResultList;
    }
}

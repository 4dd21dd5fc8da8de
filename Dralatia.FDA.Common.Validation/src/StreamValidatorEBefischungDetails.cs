/*
 * Validates the electrofishing details of a Befischung. A control fishing returns an empty list
 * before any check, so none of the rules below apply to it. Otherwise it rejects choosing both
 * anode rake and anode ring, and warns about a missing barrier only for whole-fishing checks of
 * electrofishing records. In full check mode it also requires exactly one anode type, plus pole
 * count, sampling type, power, current type, current, voltage and output voltage. Each failure
 * adds its own result, so one call may return many.
 */
using System.Collections.Generic;
using Dralatia.FDA.Common.ObjectModel;
using Meshmakers.Common.Shared.Localization;


namespace Dralatia.FDA.Common.Validation
{
    /// <summary>
    /// Defines the <see cref="StreamValidatorEBefischungDetails" />.
    /// </summary>
    public class StreamValidatorEBefischungDetails : ValidatorTable<ObjectModel.EBefischungDetails>
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="StreamValidatorEBefischungDetails"/> class.
        /// </summary>
        /// <param name="localizationProvider">The localizationProvider<see cref="ILocalizationProvider"/>.</param>
        public StreamValidatorEBefischungDetails(ILocalizationProvider localizationProvider) : base(localizationProvider)
        {
        }

        /// <summary>
        /// The Validate.
        /// </summary>
        /// <param name="entity">The entity<see cref="ObjectModel.EBefischungDetails"/>.</param>
        /// <param name="bValidateSubTables">The bValidateSubTables<see cref="bool"/>.</param>
        /// <param name="eKind">The eKind<see cref="CheckModeKind"/>.</param>
        /// <param name="checkBefischungType">The checkBefischungType<see cref="CheckBefischungType"/>.</param>
        /// <returns>The <see cref="List{CheckResult}"/>.</returns>
        public override List<CheckResult> Validate(ObjectModel.EBefischungDetails entity, bool bValidateSubTables, CheckModeKind eKind, CheckBefischungType checkBefischungType)
        {
            var listResult = new List<CheckResult>();

            // entity.Befischung must be set, because its method is read before any check. For a
            // control fishing the result is always empty, whatever the mode or check type.
            if (entity.Befischung.GetMethode() == Befischungsmethode.Kontrollbefischung)
            {
                return listResult;
            }

            // Both flags are nullable booleans compared with true, so null counts as not chosen.
            // This conflict is checked in every mode.
            if (entity.Anodenrechen == true)
            {
                if (entity.Anodenring == true)
                {
                    listResult.Add(new CheckResult(this, CheckLevel.Error, entity, new[]
                        {
                            "EBefischungDetails.Anodenrechen", "EBefischungDetails.Anodenring"
                        },
                        m_localizationProvider.GetString("StreamValidatorEBefischungDetails_AnodenrechenundAnodenringkoennennichtbeidetruesein")));
                }
            }

            // Absperrung nur bei Elektrobefischungen prüfen
            if (entity.KeineAbsperrung == true && 
                checkBefischungType == CheckBefischungType.Gesamt && 
                entity.Befischung.GetMethodMainKat() == BefischungHauptkategorie.EBefischung)
            {
                // The warning needs three things at once: KeineAbsperrung explicitly true, check
                // type Gesamt, and electrofishing as the main category. Any other combination adds
                // nothing. The result uses the field key Absperrung, which differs from the
                // property name.
                listResult.Add(new CheckResult(this, CheckLevel.Warning, entity,
                    "EBefischungDetails.Absperrung", m_localizationProvider.GetString("StreamValidatorEBefischungDetails_KeineAbsperrungangegeben")));
            }

            if (eKind == CheckModeKind.Alles)
            {
                // Together with the conflict check above, this makes full mode demand exactly one
                // anode type. Choosing neither gives this error, and choosing both gives the
                // earlier one.
                if (entity.Anodenrechen != true)
                {
                    if (entity.Anodenring != true)
                    {
                        listResult.Add(new CheckResult(this, CheckLevel.Error, entity, new[]
                            {
                                "EBefischungDetails.Anodenrechen", "EBefischungDetails.Anodenring"
                            },
                            m_localizationProvider.GetString("StreamValidatorEBefischungDetails_AnodenrechenoderAnodenringauswaehlen")));
                    }
                }

                // A pole count of zero is treated the same as no value.
                if (entity.AnzahlPole == null || entity.AnzahlPole == 0)
                {
                    listResult.Add(new CheckResult(this, CheckLevel.Error, entity, new[]
                        {
                            "EBefischungDetails.AnzahlPole"
                        },
                        m_localizationProvider.GetString("StreamValidatorEBefischungDetails_Polanzahlwaehlen")));
                }

                // The sampling type is an identifier string, so null or empty means none was
                // chosen. The result uses the field key Beprobungsart, without the Id prefix.
                if (string.IsNullOrEmpty(entity.IdBeprobungsart))
                {
                    listResult.Add(new CheckResult(this, CheckLevel.Error, entity, new[]
                        {
                            "EBefischungDetails.Beprobungsart"
                        },
                        m_localizationProvider.GetString("StreamValidatorEBefischungDetails_BitteeineBeprobungsartauswaehlen")));
                }

                // The remaining checks only test that a value is present. No ranges are checked
                // for power, current, voltage or output voltage, so a value of zero passes.
                if (!entity.Leistung.HasValue)
                {
                    listResult.Add(new CheckResult(this, CheckLevel.Error, entity, new[]
                        {
                            "EBefischungDetails.Leistung"
                        },
                        m_localizationProvider.GetString("StreamValidatorEBefischungDetails_BitteeineLeistungeingeben")));
                }

                // The current type is tested against null rather than through HasValue, unlike the
                // numeric values around it.
                if (entity.IdStromart == null)
                {
                    listResult.Add(new CheckResult(this, CheckLevel.Error, entity, new[]
                        {
                            "EBefischungDetails.Stromart"
                        },
                        m_localizationProvider.GetString("StreamValidatorEBefischungDetails_BitteeineStromarteingeben")));
                }

                if (!entity.Stromstaerke.HasValue)
                {
                    listResult.Add(new CheckResult(this, CheckLevel.Error, entity, new[]
                        {
                            "EBefischungDetails.Stromstaerke"
                        },
                        m_localizationProvider.GetString("StreamValidatorEBefischungDetails_BitteeineStromstaerkeeingeben")));
                }

                if (!entity.Spannung.HasValue)
                {
                    listResult.Add(new CheckResult(this, CheckLevel.Error, entity, new[]
                        {
                            "EBefischungDetails.Spannung"
                        },
                        m_localizationProvider.GetString("StreamValidatorEBefischungDetails_BitteeineSpannungeingeben")));
                }

                if (!entity.Ausgangsspannung.HasValue)
                {
                    listResult.Add(new CheckResult(this, CheckLevel.Error, entity, new[]
                        {
                            "EBefischungDetails.Ausgangsspannung"
                        },
                        m_localizationProvider.GetString("StreamValidatorEBefischungDetails_BitteeineAusgangsspannungeingeben")));
                }
            }

            return listResult;
        }
    }
}

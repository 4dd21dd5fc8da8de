/*
 * Checks a Fischereierlaubnis record for a numeric year, a permit category and a non-zero count,
 * using field keys prefixed with Fangkarte. All checks run regardless of mode or check type, and
 * each failure adds its own error.
 */
using System.Collections.Generic;
using Dralatia.FDA.Common.ObjectModel;
using Meshmakers.Common.Shared.Localization;


namespace Dralatia.FDA.Common.Validation
{
    /// <summary>
    /// Defines the <see cref="StreamValidatorFangkarten" />.
    /// </summary>
    public class StreamValidatorFangkarten : ValidatorTable<ObjectModel.Fischereierlaubnis>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StreamValidatorFangkarten"/> class.
        /// </summary>
        /// <param name="localizationProvider">The localizationProvider<see cref="ILocalizationProvider"/>.</param>
        public StreamValidatorFangkarten(ILocalizationProvider localizationProvider) : base(localizationProvider)
        {
        }

        /// <summary>
        /// The Validate.
        /// </summary>
        /// <param name="entity">The entity<see cref="ObjectModel.Fischereierlaubnis"/>.</param>
        /// <param name="validateSubTables">The bValidateSubTables<see cref="bool"/>.</param>
        /// <param name="kind">The eKind<see cref="CheckModeKind"/>.</param>
        /// <param name="checkBefischungType">The checkBefischungType<see cref="CheckBefischungType"/>.</param>
        /// <returns>The <see cref="List{CheckResult}"/>.</returns>
        public override List<CheckResult> Validate(ObjectModel.Fischereierlaubnis entity, bool validateSubTables, CheckModeKind kind, CheckBefischungType checkBefischungType)
        {
            var listResult = new List<CheckResult>();

            // An empty or null year also fails int.TryParse below, so it yields two errors: one
            // for missing and one for invalid.
            if (string.IsNullOrEmpty(entity.Jahr))
            {
                listResult.Add(new CheckResult(this, CheckLevel.Error, entity, "Fangkarte.Jahr", m_localizationProvider.GetString("StreamValidatorFangkarten_Jahrmussangegebenwerden")));
            }

            // The parsed number is discarded. Only whether the text is an integer matters.
            if (!int.TryParse(entity.Jahr, out _))
            {
                listResult.Add(new CheckResult(this, CheckLevel.Error, entity, "Fangkarte.Jahr", m_localizationProvider.GetString("StreamValidatorFangkarten_KeingueltigerWertfuerJahr")));
            }

            // A category must be set, but its content is not checked.
            if (entity.ErlaubnisKategorie == null)
            {
                listResult.Add(new CheckResult(this, CheckLevel.Error, entity, "Fangkarte.Erlaubniskategorie", m_localizationProvider.GetString("StreamValidatorFangkarten_Erlaubniskategoriemussangegebenwerden")));
            }

            // Zero stands for "no count given", so this is a direct comparison with 0 rather than
            // a presence test.
            if (entity.Anzahl == 0)
            {
                listResult.Add(new CheckResult(this, CheckLevel.Error, entity, "Fangkarte.Anzahl", m_localizationProvider.GetString("StreamValidatorFangkarten_Anzahlmussangegebenwerden")));
            }

            return listResult;
        }
    }
}

/*
 * Checks an Ertrag record for a numeric year, a count, a species code and an average weight. Each
 * failed check adds one error result, with a field key under the Entnahme prefix. Every check runs
 * regardless of mode, so several results can come back for one record.
 */
using System.Collections.Generic;
using Dralatia.FDA.Common.ObjectModel;
using Meshmakers.Common.Shared.Localization;

namespace Dralatia.FDA.Common.Validation
{

    /// <summary>
    /// Defines the <see cref="StreamValidatorEntnahme" />.
    /// </summary>
    public class StreamValidatorEntnahme : ValidatorTable<ObjectModel.Ertrag>
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="StreamValidatorEntnahme"/> class.
        /// </summary>
        /// <param name="localizationProvider">The localizationProvider<see cref="ILocalizationProvider"/>.</param>
        public StreamValidatorEntnahme(ILocalizationProvider localizationProvider) : base(localizationProvider)
        {
        }

        /// <summary>
        /// The Validate.
        /// </summary>
        /// <param name="entity">The entity<see cref="ObjectModel.Ertrag"/>.</param>
        /// <param name="validateSubTables">The bValidateSubTables<see cref="bool"/>.</param>
        /// <param name="kind">The eKind<see cref="CheckModeKind"/>.</param>
        /// <param name="checkBefischungType">The checkBefischungType<see cref="CheckBefischungType"/>.</param>
        /// <returns>The <see cref="List{CheckResult}"/>.</returns>
        public override List<CheckResult> Validate(ObjectModel.Ertrag entity, bool validateSubTables, CheckModeKind kind, CheckBefischungType checkBefischungType)
        {
            var listResult = new List<CheckResult>();

            // Null or empty text gives this error. The same text also fails int.TryParse below, so
            // a missing year is reported twice: once as missing and once as invalid.
            if (string.IsNullOrEmpty(entity.Jahr))
            {
                listResult.Add(new CheckResult(this, CheckLevel.Error, entity, "Entnahme.Jahr", m_localizationProvider.GetString("StreamValidatorEntnahme_Jahrmussangegebenwerden")));
            }

            // Only tests whether the text parses as an int, and the parsed value is discarded.
            // Example: "abc" fails, while any integer text passes.
            if (!int.TryParse(entity.Jahr, out _))
            {
                listResult.Add(new CheckResult(this, CheckLevel.Error, entity, "Entnahme.Jahr", m_localizationProvider.GetString("StreamValidatorEntnahme_KeingueltigerWertfuerJahr")));
            }

            // Count and weight are nullable, so only their absence is tested. A count of zero
            // passes here, unlike the zero test used for Besatzdaten and Fischereierlaubnis
            // records.
            if (!entity.Anzahl.HasValue)
            {
                listResult.Add(new CheckResult(this, CheckLevel.Error, entity, "Entnahme.Anzahl", m_localizationProvider.GetString("StreamValidatorEntnahme_Anzahlmussangegebenwerden")));
            }

            // A null or empty species code is an error. Text made only of whitespace passes.
            if (System.String.IsNullOrEmpty(entity.ArtCode))
            {
                listResult.Add(new CheckResult(this, CheckLevel.Error, entity, "Entnahme.ArtCode", m_localizationProvider.GetString("StreamValidatorEntnahme_Fischartmussangegebenwerden")));
            }

            // The result is keyed Entnahme.Gewicht, although the property it checks is
            // MittlGewicht.
            if (!entity.MittlGewicht.HasValue)
            {
                listResult.Add(new CheckResult(this, CheckLevel.Error, entity, "Entnahme.Gewicht", m_localizationProvider.GetString("StreamValidatorEntnahme_Gewichtmussangegebenwerden")));
            }

            return listResult;
        }
    }
}

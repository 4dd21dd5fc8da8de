/*
 * Checks a Besatzdaten record for its required values and returns one error result for each
 * problem found. Every check runs regardless of mode or check type, so several errors can come
 * back for the same record.
 */
using System;
using System.Collections.Generic;
using Dralatia.FDA.Common.ObjectModel;
using Meshmakers.Common.Shared.Localization;


namespace Dralatia.FDA.Common.Validation
{

    /// <summary>
    /// Defines the <see cref="StreamValidatorBesatzdaten" />.
    /// </summary>
    public class StreamValidatorBesatzdaten : ValidatorTable<ObjectModel.Besatzdaten>
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="StreamValidatorBesatzdaten"/> class.
        /// </summary>
        /// <param name="localizationProvider">The localizationProvider<see cref="ILocalizationProvider"/>.</param>
        public StreamValidatorBesatzdaten(ILocalizationProvider localizationProvider) : base(localizationProvider)
        {
        }

        /// <summary>
        /// The Validate.
        /// </summary>
        /// <param name="entity">The entity<see cref="ObjectModel.Besatzdaten"/>.</param>
        /// <param name="validateSubTables">The bValidateSubTables<see cref="bool"/>.</param>
        /// <param name="kind">The eKind<see cref="CheckModeKind"/>.</param>
        /// <param name="checkBefischungType">The checkBefischungType<see cref="CheckBefischungType"/>.</param>
        /// <returns>The <see cref="List{CheckResult}"/>.</returns>
        public override List<CheckResult> Validate(ObjectModel.Besatzdaten entity, bool validateSubTables, CheckModeKind kind, CheckBefischungType checkBefischungType)
        {
            var listResult = new List<CheckResult>();

            // A date is required, but only its absence is tested, not its value.
            if (!entity.Datum.HasValue)
            {
                // Each result here names its single field through the string overload of
                // CheckResult rather than a field array.
                listResult.Add(new CheckResult(this, CheckLevel.Error, entity, "Besatzdaten.Datum", m_localizationProvider.GetString("StreamValidatorBesatzdaten_Datummussangegebenwerden")));
            }

            // Null and empty text both count as no species given. Text made only of whitespace
            // passes.
            if (String.IsNullOrEmpty(entity.ArtCode))
            {
                listResult.Add(new CheckResult(this, CheckLevel.Error, entity, "Besatzdaten.ArtCode", m_localizationProvider.GetString("StreamValidatorBesatzdaten_Fischartmussagegebenwerden"))); ;
            }

            // Zero is treated as "not given" for both the length and the count below, so a record
            // with either value at 0 is rejected.
            if (entity.Laenge == 0)
            {
                listResult.Add(new CheckResult(this, CheckLevel.Error, entity, "Besatzdaten.Länge", m_localizationProvider.GetString("StreamValidatorBesatzdaten_Laengemussangegebenwerden"))); ;
            }

            // Any count other than zero passes; only exact equality with 0 adds the error.
            if (entity.Anzahl == 0)
            {
                listResult.Add(new CheckResult(this, CheckLevel.Error, entity, "Besatzdaten.Anzahl", m_localizationProvider.GetString("StreamValidatorBesatzdaten_Anzahlmussangegebenwerden"))); ;
            }

            return listResult;
        }
    }
}

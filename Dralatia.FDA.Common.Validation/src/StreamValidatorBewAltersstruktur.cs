/*
 * Validates the preliminary rating of an age-structure assessment. In full check mode the rating
 * is required, and whenever it is present it must be one of the whole numbers 1 to 4. The two
 * checks are independent, so a missing rating yields one error and an out-of-range rating yields
 * exactly one other.
 */
using System.Collections.Generic;
using Dralatia.FDA.Common.ObjectModel;
using Meshmakers.Common.Shared.Localization;


namespace Dralatia.FDA.Common.Validation
{
    /// <summary>
    /// Defines the <see cref="StreamValidatorBewAltersstruktur" />.
    /// </summary>
    public class StreamValidatorBewAltersstruktur : ValidatorTable<ObjectModel.BewAltersstruktur>
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="StreamValidatorBewAltersstruktur"/> class.
        /// </summary>
        /// <param name="localizationProvider">The localizationProvider<see cref="ILocalizationProvider"/>.</param>
        public StreamValidatorBewAltersstruktur(ILocalizationProvider localizationProvider) : base(localizationProvider)
        {
        }

        /// <summary>
        /// The Validate.
        /// </summary>
        /// <param name="entity">The entity<see cref="ObjectModel.BewAltersstruktur"/>.</param>
        /// <param name="bValidateSubTables">The bValidateSubTables<see cref="bool"/>.</param>
        /// <param name="eKind">The eKind<see cref="CheckModeKind"/>.</param>
        /// <param name="checkBefischungType">The checkBefischungType<see cref="CheckBefischungType"/>.</param>
        /// <returns>The <see cref="List{CheckResult}"/>.</returns>
        public override List<CheckResult> Validate(ObjectModel.BewAltersstruktur entity, bool bValidateSubTables, CheckModeKind eKind, CheckBefischungType checkBefischungType)
        {
            var listResult = new List<CheckResult>();

            // Only full check mode demands a rating. In other modes an empty rating passes without
            // any result.
            if (eKind == CheckModeKind.Alles)
            {
                if (!entity.Vorbewertung.HasValue)
                {
                    listResult.Add(new CheckResult(this, CheckLevel.Error, entity, new[]
                        {
                            "BewAltersstruktur.Vorbewertung"
                        },
                        m_localizationProvider.GetString("StreamValidatorBewAltersstruktur_BitteeineVorbewertungeingeben")));
                }
            }

            // The range check runs in every mode, but only on a set value, so it never fires
            // together with the missing-value error above.
            if (entity.Vorbewertung.HasValue)
            {
                // Listing the four allowed values admits only exact matches: 1, 2, 3 and 4 pass,
                // while 0 or 5 produce the error.
                if (entity.Vorbewertung.Value != 1 &&
                    entity.Vorbewertung.Value != 2 &&
                    entity.Vorbewertung.Value != 3 &&
                    entity.Vorbewertung.Value != 4)
                {
                    listResult.Add(new CheckResult(this, CheckLevel.Error, entity, new[]
                        {
                            "BewAltersstruktur.Vorbewertung"
                        },
                        m_localizationProvider.GetString("StreamValidatorBewAltersstruktur_DieVorbewertungmusszwischen1und4inganzenZahlenliegen")));
                }
            }

            return listResult;
        }
    }
}

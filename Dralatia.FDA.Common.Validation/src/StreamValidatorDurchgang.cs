using System.Collections.Generic;
using Dralatia.FDA.Common.ObjectModel;
using Meshmakers.Common.Shared.Localization;


namespace Dralatia.FDA.Common.Validation
{
    /// <summary>
    /// Defines the <see cref="StreamValidatorDurchgang" />.
    /// </summary>
    public class StreamValidatorDurchgang : ValidatorTable<ObjectModel.Durchgang>
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="StreamValidatorDurchgang"/> class.
        /// </summary>
        /// <param name="localizationProvider">The localizationProvider<see cref="ILocalizationProvider"/>.</param>
        public StreamValidatorDurchgang(ILocalizationProvider localizationProvider) : base(localizationProvider)
        {
        }

        /// <summary>
        /// The Validate.
        /// </summary>
        /// <param name="entity">The entity<see cref="ObjectModel.Durchgang"/>.</param>
        /// <param name="bValidateSubTables">The bValidateSubTables<see cref="bool"/>.</param>
        /// <param name="eKind">The eKind<see cref="CheckModeKind"/>.</param>
        /// <param name="checkBefischungType">The checkBefischungType<see cref="CheckBefischungType"/>.</param>
        /// <returns>The <see cref="List{CheckResult}"/>.</returns>
        public override List<CheckResult> Validate(ObjectModel.Durchgang entity, bool bValidateSubTables, CheckModeKind eKind, CheckBefischungType checkBefischungType)
        {
            var listResult = new List<CheckResult>();

            if (bValidateSubTables)
            {
                var validator1 = new StreamValidatorFische(m_localizationProvider);
                foreach (var fish in entity.FischSet)
                {
                    var listResult1 = validator1.Validate(fish, bValidateSubTables, eKind,checkBefischungType);
                    listResult.AddRange(listResult1);
                }
            }

            return listResult;
        }
    }
}

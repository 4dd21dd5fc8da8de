/*
 * Checks a fishing district (Fischereirevier) for its river-kilometre range, adding a localized
 * Error for each bound that is not greater than zero.
 */
using System.Collections.Generic;
using Dralatia.FDA.Common.ObjectModel;
using Meshmakers.Common.Shared.Localization;

namespace Dralatia.FDA.Common.Validation
{
    public class StreamValidatorRevier : ValidatorTable<Fischereirevier>
    {        
        public StreamValidatorRevier(ILocalizationProvider localizationProvider)
            : base(localizationProvider)
        {            
        }

        public override List<CheckResult> Validate(Fischereirevier entity, bool bValidateSubTables, CheckModeKind eKind, CheckBefischungType checkBefischungType)
        {
            var errors = new List<CheckResult>();

            // Zero counts as not entered, so a range starting at kilometre 0 is rejected; negative
            // values fail the same way, and each bound is checked on its own.
            if (entity.FlussKmVon <= 0)
                errors.Add(new CheckResult(this, CheckLevel.Error, entity, "Fischereirevier.FlussKmVon", m_localizationProvider.GetString("StreamValidatorRevier_Flusskmvonisterforderlich")));
            if (entity.FlussKmBis <= 0)
                errors.Add(new CheckResult(this, CheckLevel.Error, entity, "Fischereirevier.FlussKmBis", m_localizationProvider.GetString("StreamValidatorRevier_Flusskmbisisterforderlich")));

            return errors;
        }
    }
}

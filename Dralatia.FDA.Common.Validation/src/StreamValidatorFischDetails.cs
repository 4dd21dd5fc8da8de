/*
 * Checks one FischDetails record and returns a list of error results, one for each rule that
 * fails. Infection fields become required once the fish is marked as examined, and marking fields
 * once it is marked as tagged. The eight stomach-content shares must add up to 100 whenever at
 * least one of them is filled in.
 */
using System.Collections.Generic;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.Validation;

public class StreamValidatorFischDetails : ValidatorTable<FischDetails>
{
    public StreamValidatorFischDetails(ILocalizationProvider localizationProvider) : base(localizationProvider){}
    
    public override List<CheckResult> Validate( FischDetails entity, bool bValidateSubTables, CheckModeKind eKind, CheckBefischungType checkBefischungType)
    {
        List<CheckResult> result = [];
        
        // A single combined error names all three infection fields, so any one missing value flags
        // the whole group; when Untersucht is false the fields may stay empty.
        if (entity.Untersucht)
        {
            if (!entity.InfektBakt.HasValue || !entity.InfektViral.HasValue || !entity.InfektPilz.HasValue)
            {
                result.Add(new CheckResult(this, CheckLevel.Error, entity,["FischDetails.InfektBakt", "FischDetails.InfektPilz", "FischDetails.InfektViral"], m_localizationProvider.GetString("StreamValidatorFischDetails_InfektBaktInfektViralInfektPilzsindPflichtfelder")));
            }
        }
        
        if (entity.Markierung)
        {
            // Same grouping rule as the infection check: if any of the three marking values is
            // missing, one error is added that lists all three.
            if (!entity.MarkGrpAlcyanblau.HasValue || !entity.MarkGrpFettflossen.HasValue || !entity.MarkIndFettflossen.HasValue)
            {
                result.Add(new CheckResult(this, CheckLevel.Error, entity,["FischDetails.MarkGrpAlcyanblau", "FischDetails.MarkGrpFettflossen", "FischDetails.MarkIndFettflossen"], m_localizationProvider.GetString("StreamValidatorFischDetails_MarkGrpAlcynblauMarkGrpFettfolssenMarkIndFettflossensindPflichtfelder")));
            }

        }
        
        // Missing shares count as 0, so partly filled stomach data can still be summed.
        int bef_Mag1 = entity.MagInhDrift.HasValue == false ? 0 : entity.MagInhDrift.Value;
        int bef_Mag2 = entity.MagInhBodenfauna.HasValue == false ? 0 : entity.MagInhBodenfauna.Value;
        int bef_Mag3 = entity.MagInhZooplankton.HasValue == false ? 0 : entity.MagInhZooplankton.Value;
        int bef_Mag4 = entity.MagInhFisch.HasValue == false ? 0 : entity.MagInhFisch.Value;
        int bef_Mag5 = entity.MagInhAnflug.HasValue == false ? 0 : entity.MagInhAnflug.Value;
        int bef_Mag6 = entity.MagInhPflanzlich.HasValue == false ? 0 : entity.MagInhPflanzlich.Value;
        int bef_Mag7 = entity.MagInhDetritus.HasValue == false ? 0 : entity.MagInhDetritus.Value;
        int bef_Mag8 = entity.MagInhChiropuppen.HasValue == false ? 0 : entity.MagInhChiropuppen.Value;
        // The sum rule applies only if at least one share was entered; a record with all eight
        // shares empty passes.
        bool bef_MagErfasst = entity.MagInhDrift.HasValue || entity.MagInhBodenfauna.HasValue || entity.MagInhZooplankton.HasValue || entity.MagInhFisch.HasValue || entity.MagInhAnflug.HasValue || entity.MagInhPflanzlich.HasValue || entity.MagInhDetritus.HasValue || entity.MagInhChiropuppen.HasValue;
        // Example: Drift 60 and Fisch 40 with the rest empty sum to 100 and pass; Drift 50 alone
        // sums to 50 and adds one error that lists all eight fields.
        if (bef_MagErfasst && bef_Mag1 + bef_Mag2 + bef_Mag3 + bef_Mag4 + bef_Mag5 + bef_Mag6 + bef_Mag7 + bef_Mag8 != 100)
        {
            result.Add(new CheckResult(this, CheckLevel.Error, entity,["FischDetails.MagInhDrift", "FischDetails.MagInhBodenfauna", "FischDetails.MagInhZooplankton", "FischDetails.MagInhFisch", "FischDetails.MagInhAnflug", "FischDetails.MagInhPflanzlich", "FischDetails.MagInhDetritus", "FischDetails.MagInhChiropuppen"], m_localizationProvider.GetString("StreamValidatorFischDetails_Mageninhaltmusszusammen100ergeben")));

        }
        
        return result;
    }

}

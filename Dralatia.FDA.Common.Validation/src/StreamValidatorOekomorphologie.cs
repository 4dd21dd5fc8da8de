/*
 * Checks the ecomorphology entity. The substrate percentages and the surrounding land-use
 * percentages must each total exactly 100 or be left entirely empty, and algae cover, when given,
 * must lie from 0 to 100. Each rule adds at most one Error with a localized message; nothing
 * throws and all three rules always run.
 */
using System.Collections.Generic;
using Dralatia.FDA.Common.ObjectModel;
using Meshmakers.Common.Shared.Localization;

namespace Dralatia.FDA.Common.Validation
{
    public class StreamValidatorOekomorphologie : ValidatorTable<Oekomporphologie>
    {        
        public StreamValidatorOekomorphologie(ILocalizationProvider localizationProvider)
            : base(localizationProvider)
        {            
        }

        public override List<CheckResult> Validate(Oekomporphologie entity, bool bValidateSubTables, CheckModeKind eKind, CheckBefischungType checkBefischungType)
        {
            var errors = new List<CheckResult>();

            // Unset substrate shares count as zero, so a sum of 0 means nothing was entered and is
            // accepted. Example: Sand 60 and Kies 30 with the rest null sum to 90 and add one
            // error; Sand 60 with Kies 40 passes.
            var iSum = 0;
            if (entity.SBSchluff.HasValue)
                iSum += entity.SBSchluff.Value;
            if (entity.SBSand.HasValue)
                iSum += entity.SBSand.Value;
            if (entity.SBKies.HasValue)
                iSum += entity.SBKies.Value;
            if (entity.SBSteine.HasValue)
                iSum += entity.SBSteine.Value;
            if (entity.SBBloecke.HasValue)
                iSum += entity.SBBloecke.Value;
            if (entity.SBAnstehFels.HasValue)
                iSum += entity.SBAnstehFels.Value;

            // One error covers the whole group under the key Oekomorphologie.Substrat rather than
            // a single share, since no one field is at fault.
            if (iSum != 100 && iSum != 0)
                errors.Add(new CheckResult(this, CheckLevel.Error, entity, "Oekomorphologie.Substrat", m_localizationProvider.GetString("StreamValidatorOekomorphologie_Summemuss100ergeben")));


            // The running total must be reset here, or the land-use shares would be added on top
            // of the substrate sum.
            iSum = 0;
            if (entity.UNAcker.HasValue)
                iSum += entity.UNAcker.Value;
            if (entity.UNbebautMitFreifl.HasValue)
                iSum += entity.UNbebautMitFreifl.Value;
            if (entity.UNbebautOhneFreifl.HasValue)
                iSum += entity.UNbebautOhneFreifl.Value;
            if (entity.UNBrache.HasValue)
                iSum += entity.UNBrache.Value;
            if (entity.UNGruenland.HasValue)
                iSum += entity.UNGruenland.Value;
            if (entity.UNPark.HasValue)
                iSum += entity.UNPark.Value;
            if (entity.UNWald.HasValue)
                iSum += entity.UNWald.Value;

            if (iSum != 100 && iSum != 0)
                errors.Add(new CheckResult(this, CheckLevel.Error, entity, "Oekomorphologie.Umlandnutzung", m_localizationProvider.GetString("StreamValidatorOekomorphologie_Summemuss100ergeben")));


            if (entity.GSAlgenBewuchs.HasValue)
            {
                // Both bounds are inclusive, so 0 and 100 are valid; a null value skips the check.
                if (entity.GSAlgenBewuchs.Value < 0 || entity.GSAlgenBewuchs.Value > 100)
                    errors.Add(new CheckResult(this, CheckLevel.Error, entity, new string[] {"Oekomorphologie.Algenbewuchs"}, m_localizationProvider.GetString("StreamValidatorOekomorphologie_Wertmusszwischen0und100liegen")));
            }

            return errors;
        }
    }
}

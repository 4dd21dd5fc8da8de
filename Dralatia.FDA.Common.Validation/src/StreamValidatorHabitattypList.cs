// ReSharper disable StringLiteralTypo

using System.Collections.Generic;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.Validation;

public class StreamValidatorHabitattypList : ValidatorTable<AufnahmeInfo>
{
    public StreamValidatorHabitattypList(ILocalizationProvider localizationProvider) : base(localizationProvider){}

    public override List<CheckResult> Validate( AufnahmeInfo entity, bool bValidateSubTables, CheckModeKind eKind, CheckBefischungType checkBefischungType)
    {
        List<CheckResult> result = [];
        
        float fGewSum = 0;
        // Each habitat is checked by its own StreamValidatorHabitattyp, and its results are
        // appended in set order while its Gewichtung is added to the running total.
        foreach (Habitat record in entity.HabitatSet)
        {
            fGewSum += record.Gewichtung;
            StreamValidatorHabitattyp validatorHabitat = new(m_localizationProvider);
            result.AddRange(validatorHabitat.Validate( record, bValidateSubTables, eKind, checkBefischungType));
        }

        // The total must equal exactly 100 as a float. Weights 60 and 40 pass; 60 and 30 give 90
        // and one error showing 90; an empty HabitatSet gives 0 and also fails.
        if (fGewSum != 100)
        {
            string text = string.Format(m_localizationProvider.GetString("StreamValidatorHabitattypen_SummederGewichtungenistderzeit0Wertemuesseningesamt100ergeben"), fGewSum);
            // The summary error is attached to a new, empty Habitat under a key of its own, not to
            // any of the records.
            result.Add(new CheckResult(this, CheckLevel.Error, new Habitat(), "Habitattypen.GewichtungSumme", text));
        }
        
        return result;
    }
}

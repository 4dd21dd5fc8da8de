/*
 * Checks one Habitat row and returns its findings as CheckResult entries. It adds an information
 * note when a type is set but the row has no Befischung, and errors for a Gewichtung outside
 * 0–100, for a missing type (0) and for a type that an earlier row of the same AufnahmeInfo
 * already uses. When bValidateSubTables is true, it also appends the results of
 * StreamValidatorBefischung for each Befischung.
 */
using System.Collections.Generic;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.Validation;

public class StreamValidatorHabitattyp : ValidatorTable<Habitat>
{
    public StreamValidatorHabitattyp(ILocalizationProvider localizationProvider) : base(localizationProvider){}

    public override List<CheckResult> Validate(Habitat entity, bool bValidateSubTables, CheckModeKind eKind, CheckBefischungType checkBefischungType)
    {
        List<CheckResult> result = [];

        if (entity.BefischungSet.Count == 0 && entity.IdHabitattyp != 0)
        {
            result.Add(new CheckResult(this, CheckLevel.Information, entity,["Habitattypen2"], string.Format(m_localizationProvider.GetString("StreamValidatorHabitattypen_Habitattyp0hatkeineBefischungen"),entity.Habitattyp.Text)));
        }
        // Both bounds are inclusive, so 0 and 100 pass.
        if (entity.Gewichtung < 0 || entity.Gewichtung > 100)
        {
            result.Add(new CheckResult(this, CheckLevel.Error, entity,["Habitattypen.Gewichtung"], m_localizationProvider.GetString("StreamValidatorHabitattypen_Wertmusszwischen0und100sein")));
        }
        if (entity.IdHabitattyp == 0)
        {
            result.Add(new CheckResult(this, CheckLevel.Error, entity,["Habitattypen.Habitattyp"], m_localizationProvider.GetString("StreamValidatorHabitattypen_BitteinjederZeileeinenHabitattypangeben")));
        }
       
        List<byte> uniqueHabitatTypes = [];
        // Only the second and later rows with a type are flagged, and each call reports on its own
        // entity alone. Example: for types 5, 7, 5, only the third row is flagged. Rows with type
        // 0 also count as repeats of each other.
        foreach (Habitat habitat in entity.AufnahmeInfo.HabitatSet)
        {
            if (!uniqueHabitatTypes.Contains(habitat.IdHabitattyp))
            {
                uniqueHabitatTypes.Add(habitat.IdHabitattyp);
            }
            else if (ReferenceEquals(habitat, entity))
            {
                result.Add(new CheckResult(this, CheckLevel.Error, habitat, "Habitattypen.Habitattyp", m_localizationProvider.GetString("StreamValidatorHabitattypen_DerHabitattypwurdedoppeltvergeben")));
            }
        }
        
        if (bValidateSubTables)
        {
            // One validator instance serves every Befischung of this habitat.
            StreamValidatorBefischung validator = new StreamValidatorBefischung(m_localizationProvider);
            foreach (Befischung befischung in entity.BefischungSet)
            {
                List<CheckResult> vr = validator.Validate(befischung, bValidateSubTables, eKind, checkBefischungType);
                result.AddRange(vr);
            }
        }
            
        return result;
    }

    private void ValidateHabitat(Habitat entity, List<CheckResult> result)
    {
    }
}

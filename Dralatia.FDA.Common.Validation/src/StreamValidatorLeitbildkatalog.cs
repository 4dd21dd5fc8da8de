using System.Collections.Generic;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.Validation;

/// <summary>
///     Class to validate the LeitbildKatalog
/// </summary>
public class StreamValidatorLeitbildkatalog : ValidatorTable<LeitbildKatalog>
{
    #region Construction

    /// <summary>
    ///     Create a new instance of this class 
    /// </summary>
    public StreamValidatorLeitbildkatalog(ILocalizationProvider localizationProvider) : base(localizationProvider)
    {
    }

    #endregion
        
    #region Public Functions

    /// <summary>
    ///     Validates a table an delivers a list with erros and warnings
    /// </summary>
    /// <param name="entity"></param>
    /// <param name="bValidateSubTables">Validate subtables</param>
    /// <param name="eKind"></param>
    /// <param name="checkBefischungType"></param>
    /// <returns></returns>
    public override List<CheckResult> Validate(LeitbildKatalog entity, bool bValidateSubTables, CheckModeKind eKind, CheckBefischungType checkBefischungType)
    {
        // This list will hold the result
        List<CheckResult> result = [];

        // Validate pflicht fields
        if (!entity.IdGewaesser.HasValue)
        {
            // Add a new result element to inform about the error
            result.Add(new CheckResult(this, CheckLevel.Error, entity,
                "Leitbildkatalog.IdGewaesser", m_localizationProvider.GetString("StreamValidatorLeitbildkatalog_Gewaessernamemussangegebenwerden")));
        }
        if (!entity.IdFischregion.HasValue)
        {
            result.Add(new CheckResult(this, CheckLevel.Error, entity,
                "Leitbildkatalog.Fischregion", m_localizationProvider.GetString("StreamValidatorLeitbildkatalog_Fischregionmussgewaehltwerden")));
        }
            
        if (string.IsNullOrEmpty(entity.Abschnitt))
        {
            result.Add(new CheckResult(this, CheckLevel.Error, entity,
                "Leitbildkatalog.Abschnitt", m_localizationProvider.GetString("StreamValidatorLeitbildkatalog_AbschnittistPflichtfeld")));
        }
        if (!entity.FlussKmVon.HasValue)
        {
            result.Add(new CheckResult(this, CheckLevel.Error, entity,
                "Leitbildkatalog.FlussKmVon", m_localizationProvider.GetString("StreamValidatorLeitbildkatalog_Pflichtfeld")));
        }
        if (!entity.FlussKmBis.HasValue)
        {
            result.Add(new CheckResult(this, CheckLevel.Error, entity,
                "Leitbildkatalog.FlussKmBis", m_localizationProvider.GetString("StreamValidatorLeitbildkatalog_Pflichtfeld")));
        }

        if (string.IsNullOrEmpty(entity.Beleg))
        {
            result.Add(new CheckResult(this, CheckLevel.Error, entity,
                "Leitbildkatalog.Beleg", m_localizationProvider.GetString("StreamValidatorLeitbildkatalog_QuellenangabeistPflichtfeld")));
        }

        // Check that the lbk fish is not listed twice
        // Seems strange - but we can do it -< see: unique compound key
        HashSet<string> uniqueFish = [];
        foreach (LeitbildArt leitbildArt in entity.LeitbildArtSet)
        {
            if (!uniqueFish.Contains(leitbildArt.ArtCode))
            {
                uniqueFish.Add(leitbildArt.ArtCode);
            }
            else
            {
                result.Add(new CheckResult(this, CheckLevel.Error, entity,
                    "Leitbildkatalog.LeitbildArtSet", m_localizationProvider.GetString("StreamValidatorLeitbildkatalog_JedeFischartdarfnureinmalgewaehltwerden")));
                break;
            }
        }
            
        return result;
    }

    #endregion

}

/*
 * Validates one Fisch record and, on request, its FischDetails, collecting errors and warnings
 * into a list. Basic checks always run: pass assignment, species code, count, catch-probability
 * range and a length warning. Whether a mesh size is required depends on the main category and the
 * method of the pass's Befischung. The Alles check mode adds completeness rules for length and
 * catch probability, plus a condition-factor check built from weight and length. Results from
 * StreamValidatorFischDetails are appended last.
 */
using System.Collections.Generic;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.Validation;

public class StreamValidatorFische : ValidatorTable<Fisch>
{
    public StreamValidatorFische(ILocalizationProvider localizationProvider) : base(localizationProvider){}
    
    public override List<CheckResult> Validate( Fisch entity, bool bValidateSubTables, CheckModeKind eKind, CheckBefischungType checkBefischungType)
    {
        List<CheckResult> result = [];
        
        if (entity.IdDurchgang == -9999)
        {
            result.Add(new CheckResult(this, CheckLevel.Error, entity,["Fische.IdDurchgang"], m_localizationProvider.GetString("StreamValidatorFische_BitteeinengueltigenDurchgangzuweisen")));
        }
        if (string.IsNullOrEmpty(entity.ArtCode))
        {
            result.Add(new CheckResult(this, CheckLevel.Error, entity,["Fische.ArtCode"], m_localizationProvider.GetString("StreamValidatorFische_BitteeineFischarteingeben")));
        }
        if (entity.Anzahl == 0)
        {
            result.Add(new CheckResult(this, CheckLevel.Error, entity,["Fische.Anzahl"], m_localizationProvider.GetString("StreamValidatorFische_BitteeineAnzahleingeben")));
        }
        if (entity.FangW.HasValue)
        {
            // Bounds are inclusive: 0 and 1 pass, while 1.2 or -0.1 add an error; an empty FangW
            // is only checked later, in Alles mode.
            if (entity.FangW.Value < 0 || entity.FangW.Value > 1)
            {
                result.Add(new CheckResult(this, CheckLevel.Error, entity,["Fische.FangW"], m_localizationProvider.GetString("StreamValidatorFische_BitteeinenWertzwischen0und1eingeben")));
            }
        }
        if (entity.Laenge.HasValue )
        {
            // Reaching the threshold exactly already triggers this Warning, not an Error, and the
            // threshold is inserted into the localized text through string.Format.
            if (entity.Laenge.Value >= Constants.Streams_Fish_WarnLength)
            {
                result.Add(new CheckResult(this, CheckLevel.Warning, entity,["Fische.Laenge"], string.Format(m_localizationProvider.GetString("StreamValidatorFische_WarnungDieLaengebetraegtmehrals0cm"), Constants.Streams_Fish_WarnLength)));
            }
        }
        // This error is keyed to the table name rather than a field; the else branch needs a
        // non-null Durchgang because it reads its Befischung.
        if (entity.Durchgang == null)
        {
            result.Add(new CheckResult(this, CheckLevel.Error, entity,["Fische"], m_localizationProvider.GetString("StreamValidatorFische_Durchgangnichtvorhanden")));
        }
        else
        {
            BefischungHauptkategorie befischungHauptkategorie = entity.Durchgang.Befischung.GetMethodMainKat();
            // Mesh size is mandatory for every main category except EBefischung, Schnorcheln and
            // AndereBefischung, and is also not required for the BiologischeBonitierung method.
            if (befischungHauptkategorie != BefischungHauptkategorie.EBefischung &&
                befischungHauptkategorie != BefischungHauptkategorie.Schnorcheln &&
                befischungHauptkategorie != BefischungHauptkategorie.AndereBefischung && 
                entity.Durchgang.Befischung.GetMethode() != Befischungsmethode.BiologischeBonitierung)
            {
                if (!entity.Maschenweite.HasValue)
                {
                    result.Add(new CheckResult(this, CheckLevel.Error, entity,["Fische.Maschenweite"], m_localizationProvider.GetString("StreamValidatorFische_BitteeineMaschenweiteeingeben")));
                }
            }

        }
        if (eKind == CheckModeKind.Alles)
        {
            if (!entity.Laenge.HasValue)
            {
                result.Add(new CheckResult(this, CheckLevel.Error, entity,["Fische.Laenge"], m_localizationProvider.GetString("StreamValidatorFische_BitteeineLaengeeingeben")));
            }
            if (entity.Durchgang != null)
            {
                if (entity.Durchgang.Befischung.GetMethodMainKat() == BefischungHauptkategorie.EBefischung)
                {
                    // For EBefischung a missing FangW is an error only when the fishing has
                    // exactly one pass; with two or more passes it may stay empty.
                    if (!entity.FangW.HasValue && entity.Durchgang.Befischung.Durchgaenge == 1)
                    {
                        result.Add(new CheckResult(this, CheckLevel.Error, entity,["Fische.FangW"], m_localizationProvider.GetString("StreamValidatorFische_BitteeineFangwahrscheinlichkeiteingebenDieseistbeiEBefischungenmiteinemDuchgangPflicht")));
                    }
                }
                if (entity.Durchgang.Befischung.GetMethodMainKat() == BefischungHauptkategorie.Schnorcheln)
                {
                    // Under Schnorcheln a catch probability is required regardless of the number
                    // of passes.
                    if (!entity.FangW.HasValue)
                    {
                        result.Add(new CheckResult(this, CheckLevel.Error, entity,["Fische.FangW"], m_localizationProvider.GetString("StreamValidatorFische_BitteeineFangwahrscheinlichkeiteingebenDieseistbeiMethodeSchnorchelnPflicht")));
                    }
                }
            }
            if (entity.Gewicht.HasValue)
            {
                if (entity.Laenge.HasValue)
                {
                    // check k condition
                    float w = entity.Gewicht!.Value;
                    float l = entity.Laenge!.Value;
                    float x = l*l*l;
                    // Condition factor k = weight * 100 / length³. For example, weight 100 and
                    // length 20 give 10000 / 8000 = 1.25, which passes, while weight 400 and
                    // length 20 give 5 and add an error with k in the message. With length 0 the
                    // float division yields infinity for a positive weight, which is an error, or
                    // NaN for zero weight, which fails both comparisons and adds nothing.
                    float k = w * 100 / x;
                    if (k < 0 || k > 4)
                    {
                        result.Add(new CheckResult(this, CheckLevel.Error, entity,["Fische"], string.Format(m_localizationProvider.GetString("StreamValidatorFische_DerKFbetraegt0diesermusszwischen0und4liegenBitteGewichtbzwLaengekorrigieren"), k)));
                    }
                }
            }
        }
        

        if (bValidateSubTables)
        {
            // A fresh FischDetails validator receives all flags unchanged; a null FischDetails is
            // skipped without error.
            if (entity.FischDetails != null)
            {
                StreamValidatorFischDetails validatorFischDetails = new(m_localizationProvider);
                List<CheckResult> detailsValidationResult = validatorFischDetails.Validate(entity.FischDetails, bValidateSubTables, eKind, checkBefischungType);
            
                result.AddRange(detailsValidationResult);
            }
        }
        
        return result;
    }



}

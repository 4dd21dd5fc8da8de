/*
 * Validates an AufnahmeDetails record. In strict mode SchaetzungZustand must be set, and with
 * sub-validation each BewAltersstruktur of the parent AufnahmeInfo goes through its own validator.
 * Basic mode without sub-validation always returns an empty list.
 */
using System.Collections.Generic;
using System.Text;
using Dralatia.FDA.Common.ObjectModel;
using Meshmakers.Common.Shared.Localization;

namespace Dralatia.FDA.Common.Validation
{
    public class StreamValidatorVorbewertung : ValidatorTable<AufnahmeDetails>
    {
        public StreamValidatorVorbewertung(ILocalizationProvider localizationProvider) : base(localizationProvider)
        {
        }

        public override List<CheckResult> Validate(AufnahmeDetails entity, bool bValidateSubTables, CheckModeKind eKind, CheckBefischungType checkBefischungType)
        {
            List<CheckResult> lstErrors = new();
            // Only strict mode checks this record's own fields.
            if (eKind == CheckModeKind.Alles)
            {
                if (entity.SchaetzungZustand == null)
                {
                    lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Aufnahme.SchaetzungZustand", m_localizationProvider.GetString("StreamValidatorAufnahme_AbschaetzungdesfischoekologischenZustandsisterforderlich")));
                }
            }
            // Subtabellen prüfen
            if (bValidateSubTables)
            {
                // The rows are reached through entity.AufnahmeInfo, which must then be non-null;
                // one validator instance serves every row, and its findings are appended in set
                // order.
                StreamValidatorBewAltersstruktur oValidator = new(m_localizationProvider);
                foreach (BewAltersstruktur oRow in entity.AufnahmeInfo.BewAltersstrukturSet)
                {
                    var lstValidatorErrors = oValidator.Validate(oRow, bValidateSubTables, eKind, checkBefischungType);
                    lstErrors.AddRange(lstValidatorErrors);
                }
            }
            return lstErrors;
        }
    }
}

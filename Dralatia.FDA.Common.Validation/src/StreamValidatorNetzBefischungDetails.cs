/*
 * Checks the net-fishing details of a survey for required fields, choosing the rule set from the
 * fishing method that the entity's Befischung reports. Validate dispatches once on that method to
 * one private helper per method. Each helper builds a fresh list of CheckResult errors, each tied
 * to the entity, one or more field keys and a localized message looked up through
 * m_localizationProvider. Apart from Daubel, which has no rules, the helpers check only when the
 * mode is CheckModeKind.Alles and otherwise return an empty list. Checks do not stop at the first
 * failure, so one call reports every missing field at once.
 */
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using Dralatia.FDA.Common.ObjectModel;
using Meshmakers.Common.Shared.Localization;

namespace Dralatia.FDA.Common.Validation
{
    /// <summary>
    /// The localization provider is handed to the base constructor and read back as
    /// m_localizationProvider for every message built here.
    /// </summary>
    public class StreamValidatorNetzBefischungDetails : ValidatorTable<NetzBefischungDetails>
    {        
        public StreamValidatorNetzBefischungDetails(ILocalizationProvider localizationProvider)
            : base(localizationProvider)
        {            
        }

        /// <summary>
        /// Returns the helper's list unchanged; an empty list means no problems were found or the
        /// mode skipped checking. A method value outside the seven handled cases throws a
        /// ValidationException instead of returning a result, so callers must expect an exception
        /// rather than an error entry.
        /// </summary>
        public override List<CheckResult> Validate(NetzBefischungDetails entity, bool bValidateSubTables, CheckModeKind eKind, CheckBefischungType checkBefischungType)
        {
            switch (entity.Befischung.GetMethode())
            {
                case Befischungsmethode.Stellnetz:
                    return ValidateStellnetz(entity, eKind);
                case Befischungsmethode.Driftnetz:
                    return ValidateDriftnetz (entity, eKind);
                case Befischungsmethode.Uferzugnetz:
                    return ValidateUferzugnetz(entity, eKind);
                case Befischungsmethode.Bodenschleppnetz:
                    return ValidateBodenschleppnetz(entity, eKind);
                case Befischungsmethode.Daubel:
                    return ValidateDaubel();
                case Befischungsmethode.Reuse:
                    return ValidateReuse(entity, eKind);
                case Befischungsmethode.ElektrBodenschleppnetz:
                    return ValidateElektrBodenschleppnetz(entity, eKind);
                default: throw new ValidationException(m_localizationProvider.GetString("StreamValidatorNetzBefischungDetails_Netzbefischungdetailskonntennichtbewertetwerden"));
            }            
        }       

        /// <summary>
        /// Electric bottom trawl requires depth over ground, frame height and width, net length,
        /// output voltage, voltage, current, power, cathode position and cathode length. Each
        /// missing value adds its own Error, so an entity with none of them filled yields ten
        /// results.
        /// </summary>
        private List<CheckResult> ValidateElektrBodenschleppnetz(NetzBefischungDetails entity, CheckModeKind eKind)
        {
            var errors = new List<CheckResult>();
            // Required-field checks belong to the full check only, so a lighter mode gets an empty
            // list here; the same guard opens every other helper except Daubel.
            if (eKind != CheckModeKind.Alles)
                return errors;

            if (!entity.TiefeUeberGrund.HasValue)
                errors.Add(new CheckResult(this, CheckLevel.Error, entity, new string[] { "NetzBefischungDetails.TiefeUeberGrund" }, m_localizationProvider.GetString("StreamValidatorNetzBefischungDetails_BitteeineWassertiefeeingeben")));
            if (!entity.Rahmenhoehe.HasValue)
                errors.Add(new CheckResult(this, CheckLevel.Error, entity, new string[] { "NetzBefischungDetails.Rahmenhoehe" }, m_localizationProvider.GetString("StreamValidatorNetzBefischungDetails_BitteeineRahmenhoeheeingeben")));
            if (!entity.Rahmenbreite.HasValue)
                errors.Add(new CheckResult(this, CheckLevel.Error, entity, new string[] { "NetzBefischungDetails.Rahmenbreite" }, m_localizationProvider.GetString("StreamValidatorNetzBefischungDetails_BitteeineRahmenbreiteeingeben")));
            if (!entity.Laenge.HasValue)
                errors.Add(new CheckResult(this, CheckLevel.Error, entity, new string[] { "NetzBefischungDetails.Laenge" }, m_localizationProvider.GetString("StreamValidatorNetzBefischungDetails_BitteeineNetzlaengeeingeben")));
            if (!entity.Ausgangsspannung.HasValue)
                errors.Add(new CheckResult(this, CheckLevel.Error, entity, new string[] { "NetzBefischungDetails.Ausgangsspannung" }, m_localizationProvider.GetString("StreamValidatorNetzBefischungDetails_BitteeineAusgangsspannungeingeben")));
            if (!entity.Spannung.HasValue)
                errors.Add(new CheckResult(this, CheckLevel.Error, entity, new string[] { "NetzBefischungDetails.Spannung" }, m_localizationProvider.GetString("StreamValidatorNetzBefischungDetails_BitteeineSpannungeingeben")));
            if (!entity.Stromstaerke.HasValue)
                errors.Add(new CheckResult(this, CheckLevel.Error, entity, new string[] { "NetzBefischungDetails.Stromstaerke" }, m_localizationProvider.GetString("StreamValidatorNetzBefischungDetails_BitteeineStromstaerkeeingeben")));
            if (!entity.Leistung.HasValue)
                errors.Add(new CheckResult(this, CheckLevel.Error, entity, new string[] { "NetzBefischungDetails.Leistung" }, m_localizationProvider.GetString("StreamValidatorNetzBefischungDetails_BitteeineLeistungeingeben")));            
            // The field key names KathodePosition, not the IdKathodePosition property that is
            // tested, so consumers matching keys to fields see that name.
            if (!entity.IdKathodePosition.HasValue)
                errors.Add(new CheckResult(this, CheckLevel.Error, entity, new string[] { "NetzBefischungDetails.KathodePosition" }, m_localizationProvider.GetString("StreamValidatorNetzBefischungDetails_BitteeineKathodenpositioneingeben")));
            if (!entity.KathodeLaenge.HasValue)
                errors.Add(new CheckResult(this, CheckLevel.Error, entity, new string[] { "NetzBefischungDetails.KathodeLaenge" }, m_localizationProvider.GetString("StreamValidatorNetzBefischungDetails_BitteeineKathodenlaengeeingeben")));

            return errors;
        }

        /// <summary>
        /// Set net (Stellnetz) needs depth, height, length, a net type, start and end timestamps
        /// and both coordinates, and its times must be in order.
        /// </summary>
        private List<CheckResult> ValidateStellnetz(NetzBefischungDetails entity, CheckModeKind eKind)
        {
            var errors = new List<CheckResult>();
            if (eKind != CheckModeKind.Alles)
                return errors;

            if (!entity.TiefeUeberGrund.HasValue)
                errors.Add(new CheckResult(this, CheckLevel.Error, entity, new string[] { "NetzBefischungDetails.TiefeUeberGrund" }, m_localizationProvider.GetString("StreamValidatorNetzBefischungDetails_BitteeineWassertiefeeingeben")));            
            if (!entity.Hoehe.HasValue)
                errors.Add(new CheckResult(this, CheckLevel.Error, entity, new string[] { "NetzBefischungDetails.Hoehe" }, m_localizationProvider.GetString("StreamValidatorNetzBefischungDetails_BitteeineNetzhoeheeingeben")));
            if (!entity.Laenge.HasValue)
                errors.Add(new CheckResult(this, CheckLevel.Error, entity, new string[] { "NetzBefischungDetails.Laenge" }, m_localizationProvider.GetString("StreamValidatorNetzBefischungDetails_BitteeineNetzlaengeeingeben")));
            // IdNetzTyp is tested against 0 rather than for null, so 0 stands for no type chosen;
            // any nonzero id passes without a lookup.
            if (entity.IdNetzTyp == 0)
                errors.Add(new CheckResult(this, CheckLevel.Error, entity, new string[] { "NetzBefischungDetails.NetzTyp" }, m_localizationProvider.GetString("StreamValidatorNetzBefischungDetails_BitteeinenNetztypauswaehlen")));
            
            // Beginn and Ende share one message key but get separate results, so each missing
            // timestamp is flagged on its own field.
            if (!entity.tmspBeginn.HasValue)
                errors.Add(new CheckResult(this, CheckLevel.Error, entity, new string[] { "NetzBefischungDetails.tmspBeginn" }, m_localizationProvider.GetString("StreamValidatorNetzBefischungDetails_BittedasDatumunddieUhrzeiteingeben")));
            if (!entity.tmspEnde.HasValue)
                errors.Add(new CheckResult(this, CheckLevel.Error, entity, new string[] { "NetzBefischungDetails.tmspEnde" }, m_localizationProvider.GetString("StreamValidatorNetzBefischungDetails_BittedasDatumunddieUhrzeiteingeben")));

            // Ordering is compared only when both timestamps exist, so a missing one yields just
            // its required-field error and never an ordering error as well. The test is strict:
            // Beginn 10:00 with Ende 09:00 adds one result naming both fields, while equal times
            // pass.
            if (entity.tmspBeginn.HasValue && entity.tmspEnde.HasValue)
            {
                if (entity.tmspEnde.Value < entity.tmspBeginn.Value)
                    errors.Add(new CheckResult(this, CheckLevel.Error, entity, new string[] { "NetzBefischungDetails.tmspBeginn", "NetzBefischungDetails.tmspEnde" }, m_localizationProvider.GetString("StreamValidatorNetzBefischungDetails_DasBeginndatumistaktuelleralsdasEnddatumBitteueberpruefen")));
            }

            // Only the presence of each coordinate is tested, each with its own field key and
            // message.
            if (!entity.XKoord.HasValue)
                errors.Add(new CheckResult(this, CheckLevel.Error, entity, new string[] { "NetzBefischungDetails.XKoord" }, m_localizationProvider.GetString("StreamValidatorNetzBefischungDetails_BittedieXKoordinateeingeben")));
            if (!entity.YKoord.HasValue)
                errors.Add(new CheckResult(this, CheckLevel.Error, entity, new string[] { "NetzBefischungDetails.YKoord" }, m_localizationProvider.GetString("StreamValidatorNetzBefischungDetails_BittedieYKoordinateeingeben")));
                      
            return errors;
        }

        /// <summary>
        /// Drift net needs the bottom-contact entry, height, length and a net type; unlike
        /// Stellnetz it requires no depth, times or coordinates.
        /// </summary>
        private List<CheckResult> ValidateDriftnetz(NetzBefischungDetails entity, CheckModeKind eKind)
        {
            var errors = new List<CheckResult>();
            if (eKind != CheckModeKind.Alles)
                return errors;

            // Only null is reported, so any non-null value counts as a selection.
            if (!entity.Grundkontakt.HasValue)
                errors.Add(new CheckResult(this, CheckLevel.Error, entity, new string[] { "NetzBefischungDetails.Grundkontakt" }, m_localizationProvider.GetString("StreamValidatorNetzBefischungDetails_BitteeinenEintragauswaehlen")));
            if (!entity.Hoehe.HasValue)
                errors.Add(new CheckResult(this, CheckLevel.Error, entity, new string[] { "NetzBefischungDetails.Hoehe" }, m_localizationProvider.GetString("StreamValidatorNetzBefischungDetails_BitteeineNetzhoeheeingeben")));
            if (!entity.Laenge.HasValue)
                errors.Add(new CheckResult(this, CheckLevel.Error, entity, new string[] { "NetzBefischungDetails.Laenge" }, m_localizationProvider.GetString("StreamValidatorNetzBefischungDetails_BitteeineNetzlaengeeingeben")));
            if (entity.IdNetzTyp == 0)
                errors.Add(new CheckResult(this, CheckLevel.Error, entity, new string[] { "NetzBefischungDetails.NetzTyp" }, m_localizationProvider.GetString("StreamValidatorNetzBefischungDetails_BitteeinenNetztypauswaehlen")));
            
            return errors;
        }

        /// <summary>
        /// Beach seine (Uferzugnetz) needs only net height and length.
        /// </summary>
        private List<CheckResult> ValidateUferzugnetz(NetzBefischungDetails entity, CheckModeKind eKind)
        {
            var errors = new List<CheckResult>();
            if (eKind != CheckModeKind.Alles)
                return errors;

            if (!entity.Hoehe.HasValue)
                errors.Add(new CheckResult(this, CheckLevel.Error, entity, new string[] { "NetzBefischungDetails.Hoehe" }, m_localizationProvider.GetString("StreamValidatorNetzBefischungDetails_BitteeineNetzhoeheeingeben")));
            if (!entity.Laenge.HasValue)
                errors.Add(new CheckResult(this, CheckLevel.Error, entity, new string[] { "NetzBefischungDetails.Laenge" }, m_localizationProvider.GetString("StreamValidatorNetzBefischungDetails_BitteeineNetzlaengeeingeben")));                        

            return errors;
        }

        /// <summary>
        /// Bottom trawl has the same two required fields as Uferzugnetz.
        /// </summary>
        private List<CheckResult> ValidateBodenschleppnetz(NetzBefischungDetails entity, CheckModeKind eKind)
        {
            var errors = new List<CheckResult>();
            if (eKind != CheckModeKind.Alles)
                return errors;

            if (!entity.Hoehe.HasValue)
                errors.Add(new CheckResult(this, CheckLevel.Error, entity, new string[] { "NetzBefischungDetails.Hoehe" }, m_localizationProvider.GetString("StreamValidatorNetzBefischungDetails_BitteeineNetzhoeheeingeben")));
            if (!entity.Laenge.HasValue)
                errors.Add(new CheckResult(this, CheckLevel.Error, entity, new string[] { "NetzBefischungDetails.Laenge" }, m_localizationProvider.GetString("StreamValidatorNetzBefischungDetails_BitteeineNetzlaengeeingeben")));                     
            
            return errors;
        }

        /// <summary>
        /// Daubel has no required fields, so it returns a new empty list in every mode without
        /// looking at the entity.
        /// </summary>
        private List<CheckResult> ValidateDaubel()
        {
            return new();
        }
        /// <summary>
        /// Reuse needs a trap type, an orientation, a throat width and both timestamps. It repeats
        /// the Stellnetz ordering rule: times are compared only when both are set, and an end
        /// before the start adds one result keyed to both fields.
        /// </summary>
        private List<CheckResult> ValidateReuse(NetzBefischungDetails entity, CheckModeKind eKind)
        {
            var errors = new List<CheckResult>();
            if (eKind != CheckModeKind.Alles)
                return errors;

            // Type and orientation ids are nullable here, so null, not 0, means nothing chosen,
            // unlike IdNetzTyp.
            if (!entity.IdReusenTyp.HasValue)
                errors.Add(new CheckResult(this, CheckLevel.Error, entity, new string[] { "NetzBefischungDetails.ReusenTyp" }, m_localizationProvider.GetString("StreamValidatorNetzBefischungDetails_BitteeinenReusentypauswaehlen")));
            if (!entity.IdReuseAusrichtung.HasValue)
                errors.Add(new CheckResult(this, CheckLevel.Error, entity, new string[] { "NetzBefischungDetails.ReuseAusrichtung" }, m_localizationProvider.GetString("StreamValidatorNetzBefischungDetails_BitteeineReuseAusrichtungauswaehlen")));
            if (!entity.Kehlweite.HasValue)
                errors.Add(new CheckResult(this, CheckLevel.Error, entity, new string[] { "NetzBefischungDetails.Kehlweite" }, m_localizationProvider.GetString("StreamValidatorNetzBefischungDetails_BitteeineKehlweiteeingeben")));
            if (!entity.tmspBeginn.HasValue)
                errors.Add(new CheckResult(this, CheckLevel.Error, entity, new string[] { "NetzBefischungDetails.tmspBeginn" }, m_localizationProvider.GetString("StreamValidatorNetzBefischungDetails_BittedasDatumunddieUhrzeiteingeben")));
            if (!entity.tmspEnde.HasValue)
                errors.Add(new CheckResult(this, CheckLevel.Error, entity, new string[] { "NetzBefischungDetails.tmspEnde" }, m_localizationProvider.GetString("StreamValidatorNetzBefischungDetails_BittedasDatumunddieUhrzeiteingeben")));

            if (entity.tmspBeginn.HasValue && entity.tmspEnde.HasValue)
            {
                if (entity.tmspEnde.Value < entity.tmspBeginn.Value)
                    errors.Add(new CheckResult(this, CheckLevel.Error, entity, new string[] { "NetzBefischungDetails.tmspBeginn", "NetzBefischungDetails.tmspEnde" }, m_localizationProvider.GetString("StreamValidatorNetzBefischungDetails_DasBeginndatumistaktuelleralsdasEnddatumBitteueberpruefen")));
            }
            
            return errors;
        }
    }
}

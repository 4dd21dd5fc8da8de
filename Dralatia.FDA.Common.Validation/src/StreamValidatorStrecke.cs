/*
 * Checks one StreckeInfo, including its detail, position and lake data, and collects every finding
 * in a list rather than stopping at the first. A basic set of checks always runs, and mode Alles
 * adds a strict block of required-field and range checks. If sub-validation is requested, each
 * AufnahmeInfo goes through its own validator with the same flags, as does the Leitbild when one
 * is present, and their findings are appended after the section's own. Message texts come from the
 * localization provider by key, and each result carries the entity and a field path such as
 * Strecken.Laenge.
 */
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Dralatia.FDA.Common.ObjectModel;
using Meshmakers.Common.Shared.Localization;

namespace Dralatia.FDA.Common.Validation
{
    public class StreamValidatorStrecke : ValidatorTable<StreckeInfo>
    {
        public StreamValidatorStrecke(ILocalizationProvider localizationProvider) : base(localizationProvider)
        {
        }

        /// <summary>
        /// eKind chooses basic or strict checks; bValidateSubTables and checkBefischungType are
        /// passed unchanged to the child validators.
        /// </summary>
        public override List<CheckResult> Validate(StreckeInfo entity, bool bValidateSubTables, CheckModeKind eKind, CheckBefischungType checkBefischungType)
        {
            // Findings build up here in check order; an empty list means no check that ran found a
            // problem.
            List<CheckResult> lstErrors = new();
            if (string.IsNullOrEmpty(entity.StreckenName))
            {
                // A null name and an empty name are reported the same way.
                lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecken.StreckenName", m_localizationProvider.GetString("StreamValidatorStrecke_Streckennameisterforderlich")));
            }
            // A length of exactly 0 is reported as missing and skips the range check in the else
            // branch, so it never yields both messages.
            if (entity.Laenge == 0)
            {
                lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecken.Laenge", m_localizationProvider.GetString("StreamValidatorStrecke_Streckenlaengeisterforderlich")));
            }
            else
            {
                // Any other length must lie in 0..99000 inclusive. For example, -5 and 99001 give
                // the range error, while 99000 passes.
                if (entity.Laenge < 0 || entity.Laenge > 99000)
                {
                    lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecken.Laenge", m_localizationProvider.GetString("StreamValidatorStrecke_Streckenlaengemusszwischen0und99000liegen")));
                }
            }
            // Lengths above 200 need FlusskmAnfang and FlusskmEnde. For example, Laenge 250
            // requires both of them, but FlusskmMitte is then not required.
            if (entity.Laenge > 200 && entity.FlusskmAnfang == null)
            {
                lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecken.FlussKmAnfang", m_localizationProvider.GetString("StreamValidatorStrecke_FlusskmAnfangistPflichtwennStreckenlaengegroeßer200m")));
            }
            // Only values above 10000 are reported. A null value makes the lifted comparison
            // false, so a missing FlusskmAnfang never triggers this message.
            if (entity.FlusskmAnfang > 10000)
            {
                lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecken.FlussKmAnfang", m_localizationProvider.GetString("StreamValidatorStrecke_FlusskmAnfangWertaußerhalbdesgueltigenBereichsmusskleiner10000sein")));
            }
            if (entity.Laenge > 200 && entity.FlusskmEnde == null)
            {
                lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecken.FlussKmEnde", m_localizationProvider.GetString("StreamValidatorStrecke_FlusskmEndeistPflichtwennLaengegroeßer200m")));
            }
            if (entity.FlusskmEnde > 10000)
            {
                lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecken.FlussKmEnde", m_localizationProvider.GetString("StreamValidatorStrecke_FlusskmEndeWertaußerhalbdesgueltigenBereichsmusskleiner10000sein")));
            }
            // The <= 200 condition also covers lengths of 0 and negative lengths, so those make
            // FlusskmMitte mandatory. For example, Laenge 150 requires only FlusskmMitte.
            if (entity.Laenge <= 200 && entity.FlusskmMitte == null)
            {
                lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecken.FlussKmMitte", m_localizationProvider.GetString("StreamValidatorStrecke_FlusskmMitteistPflichtbeiStreckenlaengebis200m")));
            }
            if (entity.FlusskmMitte > 10000)
            {
                lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecken.FlussKmMitte", m_localizationProvider.GetString("StreamValidatorStrecke_FlusskmMitteWertaußerhalbdesgueltigenBereichsmusskleiner10000sein")));
            }

            // The middle coordinates are required in every mode; start and end coordinates are
            // range-checked only in strict mode. StreckePosition is dereferenced directly, so it
            // must not be null.
            if (entity.StreckePosition.XMitte == null)
            {
                lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecken.XKoordMitte", m_localizationProvider.GetString("StreamValidatorStrecke_KoordinatenOstderStreckenmittesinderforderlich")));
            }
            if (entity.StreckePosition.YMitte == null)
            {
                lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecken.YKoordMitte", m_localizationProvider.GetString("StreamValidatorStrecke_KoordinatenNordderStreckenmittesinderforderlich")));
            }
            // StreckeDetail is dereferenced directly as well; IdStaat and IdBundesland are
            // required in both modes.
            if (string.IsNullOrEmpty(entity.StreckeDetail.IdStaat))
            {
                lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecken.Staat", m_localizationProvider.GetString("StreamValidatorStrecke_Staatmussausgewaehltwerden")));
            }
            if (string.IsNullOrEmpty(entity.StreckeDetail.IdBundesland))
            {
                lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecken.Bundesland", m_localizationProvider.GetString("StreamValidatorStrecke_Bundeslandmussausgewaehltwerden")));
            }
            // The size-versus-class check runs only when both EZGGroesse and EZGKlasse are set,
            // and the class is then chosen by IdEZGKlasse.
            if (entity.StreckeDetail.EZGGroesse != null && entity.StreckeDetail.EZGKlasse != null)
            {
                // Set when the size falls outside the band of the chosen class; the single warning
                // is added after the switch.
                bool bNok = false;
                // Inclusive bands are: class 1 at least 10000, class 2 4000–10000, class 3
                // 1000–4000, class 4 100–1000, class 5 10–100, class 6 at most 10. A shared
                // boundary fits both neighbouring classes, so 4000 passes class 2 and class 3. For
                // example, size 5000 with class 3 exceeds 4000 and sets bNok.
                switch (entity.StreckeDetail.IdEZGKlasse.Value)
                {
                    case 1:
                        {
                            if (entity.StreckeDetail.EZGGroesse! < 10000)
                            {
                                bNok = true;
                            }
                            break;
                        }
                    case 2:
                        {
                            if (entity.StreckeDetail.EZGGroesse! > 10000 || entity.StreckeDetail.EZGGroesse! < 4000)
                            {
                                bNok = true;
                            }
                            break;
                        }
                    case 3:
                        {
                            if (entity.StreckeDetail.EZGGroesse! > 4000 || entity.StreckeDetail.EZGGroesse! < 1000)
                            {
                                bNok = true;
                            }
                            break;
                        }
                    case 4:
                        {
                            if (entity.StreckeDetail.EZGGroesse! > 1000 || entity.StreckeDetail.EZGGroesse! < 100)
                            {
                                bNok = true;
                            }
                            break;
                        }
                    case 5:
                        {
                            if (entity.StreckeDetail.EZGGroesse! > 100 || entity.StreckeDetail.EZGGroesse! < 10)
                            {
                                bNok = true;
                            }
                            break;
                        }
                    case 6:
                        {
                            if (entity.StreckeDetail.EZGGroesse! > 10)
                            {
                                bNok = true;
                            }
                            break;
                        }
                    // Class ids outside 1 to 6 are never compared with the size.
                    default:
                        break;
                }
                if (true == bNok)
                {
                    // A mismatch is only a Warning, whereas every other finding in this method is
                    // an Error.
                    lstErrors.Add(new CheckResult(this, CheckLevel.Warning, entity, "Strecken.EZGGroesse", m_localizationProvider.GetString("StreamValidatorStrecke_EinzugsgebietsgroeßepasstnichtzurEZGKlasse")));
                }
            }
            // Range checks on optional values run only when a value is present; a missing Gefaelle
            // or Seehoehe is reported only in strict mode.
            if (entity.StreckeDetail.Gefaelle != null && (entity.StreckeDetail.Gefaelle! < 0 || entity.StreckeDetail.Gefaelle! > 300))
            {
                lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecken.Gefaelle", m_localizationProvider.GetString("StreamValidatorStrecke_Gefaellemusszwischen0und300liegen")));
            }
            if (entity.StreckeDetail.Seehoehe != null && (entity.StreckeDetail.Seehoehe! < 0 || entity.StreckeDetail.Seehoehe! > 2500))
            {
                lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecken.Seehoehe", m_localizationProvider.GetString("StreamValidatorStrecke_Seehoehemusszwischen0und2500mliegen")));
            }
            // Strenge Prüfung
            if (eKind == CheckModeKind.Alles)
            {
                // In strict mode a null or negative size counts as missing. A negative size also
                // fails the 0..300000 check further down, so it produces two findings.
                if (entity.StreckeDetail.EZGGroesse == null || entity.StreckeDetail.EZGGroesse! < 0)
                {
                    lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecken.EZGGroesse", m_localizationProvider.GetString("StreamValidatorStrecke_Einzugsgebietssgroeßeerforderlich")));
                }
                // When set, the distance must lie in 0..999 inclusive; a null distance is reported
                // by its own check below.
                if (entity.StreckeDetail.DistQuelle != null && (entity.StreckeDetail.DistQuelle! < 0 || entity.StreckeDetail.DistQuelle! > 999))
                {
                    lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecken.DistanzQuelle", m_localizationProvider.GetString("StreamValidatorStrecke_DistanzzurQuellemusszwischen0und999kmliegen")));
                }
                // Koordinaten - Ost
                if (entity.StreckePosition.XAnfang < 8 || entity.StreckePosition.XAnfang > 18)
                {
                    // Each east value must lie in 8..18 inclusive. A null value makes the
                    // comparison false and adds nothing, so a missing XAnfang or XEnde is not
                    // reported at all.
                    lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecken.XKoordAnfang", m_localizationProvider.GetString("StreamValidatorStrecke_KoordinatenOstWertmusszwischen8und18liegen")));
                }
                if (entity.StreckePosition.XEnde < 8 || entity.StreckePosition.XEnde > 18)
                {
                    lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecken.XKoordEnde", m_localizationProvider.GetString("StreamValidatorStrecke_KoordinatenOstWertmusszwischen8und18liegen")));
                }
                if (entity.StreckePosition.XMitte < 8 || entity.StreckePosition.XMitte > 18)
                {
                    lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecken.XKoordMitte", m_localizationProvider.GetString("StreamValidatorStrecke_KoordinatenOstWertmusszwischen8und18liegen")));
                }
                // Koordinaten - Nord
                if (entity.StreckePosition.YAnfang < 45 || entity.StreckePosition.YAnfang > 50)
                {
                    // North values must lie in 45..50 inclusive. For example, YEnde 44 is
                    // reported, while 50 passes.
                    lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecken.YKoordAnfang", m_localizationProvider.GetString("StreamValidatorStrecke_KoordinatenNordWertmusszwischen45und50liegen")));
                }
                if (entity.StreckePosition.YEnde < 45 || entity.StreckePosition.YEnde > 50)
                {
                    lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecken.YKoordEnde", m_localizationProvider.GetString("StreamValidatorStrecke_KoordinatenNordWertmusszwischen45und50liegen")));
                }
                if (entity.StreckePosition.YMitte < 45 || entity.StreckePosition.YMitte > 50)
                {
                    lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecken.YKoordMitte", m_localizationProvider.GetString("StreamValidatorStrecke_KoordinatenNordWertmusszwischen45und50liegen")));
                }
                // SeeFlussauf has three states: null is reported, true requires DistSee and
                // SeeName, and false needs nothing more.
                if (entity.StreckeSee.SeeFlussauf == null)
                {
                    lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecken.Seeflussauf", m_localizationProvider.GetString("StreamValidatorStrecke_Seeflussaufwaertsisterforderlich")));
                }
                else if (entity.StreckeSee.SeeFlussauf == true)
                {
                    if (entity.StreckeSee.DistSee == null)
                    {
                        lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecken.DistSee", m_localizationProvider.GetString("StreamValidatorStrecke_DistanzzumSeeflussaufwaertsisterforderlich")));
                    }
                    if (string.IsNullOrEmpty(entity.StreckeSee.SeeName))
                    {
                        lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecken.SeeName", m_localizationProvider.GetString("StreamValidatorStrecke_NamedesSeesflussaufwaertsisterforderlich")));
                    }
                }
                // SeeFlussab follows the same three-state pattern, using DistSeeFlussab and
                // SeeFlussabName.
                if (entity.StreckeSee.SeeFlussab == null)
                {
                    lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecken.Seeflussab", m_localizationProvider.GetString("StreamValidatorStrecke_Seeflussabwaertsisterforderlich")));
                }
                else if (entity.StreckeSee.SeeFlussab == true)
                {
                    if (entity.StreckeSee.DistSeeFlussab == null)
                    {
                        lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecken.DistSeeFlussab", m_localizationProvider.GetString("StreamValidatorStrecke_DistanzzumSeeflussabwaertsisterforderlich")));
                    }
                    if (string.IsNullOrEmpty(entity.StreckeSee.SeeFlussabName))
                    {
                        lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecken.SeeFlussabName", m_localizationProvider.GetString("StreamValidatorStrecke_NamedesSeesflussabwaertsisterforderlich")));
                    }
                }
                if (entity.StreckeDetail.EZGKlasse == null)
                {
                    lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecken.EZGKlasse", m_localizationProvider.GetString("StreamValidatorStrecke_Einzugsgebietsklassemussgewaehltwerden")));
                }
                if (entity.StreckeDetail.Seehoehe == null)
                {
                    lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecken.Seehoehe", m_localizationProvider.GetString("StreamValidatorStrecke_Seehoeheisterforderlich")));
                }
                if (entity.StreckeDetail.Gefaelle == null)
                {
                    lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecken.Gefaelle", m_localizationProvider.GetString("StreamValidatorStrecke_Gefaelleisterforderlich")));
                }
                if (entity.Geschiebefuehrung == null)
                {
                    lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecken.Geschiebefuehrung", m_localizationProvider.GetString("StreamValidatorStrecke_Geschiebefuehrungmussgewaehltwerden")));
                }
                if (entity.StreckeDetail.GeolTypologie == null)
                {
                    lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecken.Geologie", m_localizationProvider.GetString("StreamValidatorStrecke_Geologiemussgewaehltwerden")));
                }
                if (entity.StreckeDetail.DistQuelle == null)
                {
                    lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecken.DistanzQuelle", m_localizationProvider.GetString("StreamValidatorStrecke_DistanzzurQuellelautBerichtsgewaessernetzisterforderlich")));
                }
                if (entity.StreckeDetail.FischRegionHuet == null)
                {
                    lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecken.FischRegionHuet", m_localizationProvider.GetString("StreamValidatorStrecke_HuetZonationmussgewaehltwerden")));
                }
                // IdLeitbildStatus is required only when IdFischRegionHuet is 10 or 20; any other
                // value, including null, skips this check.
                if (entity.StreckeDetail.IdFischRegionHuet == 10
                    || entity.StreckeDetail.IdFischRegionHuet == 20)
                {
                    if (entity.StreckeDetail.IdLeitbildStatus == null)
                    {
                        lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecken.KoppeHistorisch", m_localizationProvider.GetString("StreamValidatorStrecke_StatusderKoppemussausgewaehltwerden")));
                    }
                }
                if (string.IsNullOrEmpty(entity.StreckeDetail.Kategorie))
                {
                    lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecken.Kategorie", m_localizationProvider.GetString("StreamValidatorStrecke_Kategorieisterforderlich")));
                }
                else
                {
                    // Kategorie must be 1 to 3 characters, each an uppercase A–D or a digit, and
                    // the match is case-sensitive. For example, "A12" passes, while "a1" and
                    // "AB12" fail.
                    Regex oRegEx = new("^[ABCD01234567890]{1,3}$");
                    var oRsMatch = oRegEx.Match(entity.StreckeDetail.Kategorie);
                    if (oRsMatch.Success == false)
                    {
                        lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecken.Kategorie", m_localizationProvider.GetString("StreamValidatorStrecke_Kategoriedarfmaximal3ZeichenbesitzenunddarfnurausdenZeichenADund0bis9bestehen")));
                    }
                }
                if (entity.StreckeDetail.AktBelastungscharakter == null)
                {
                    lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecken.AktBelastungsCharakter", m_localizationProvider.GetString("StreamValidatorStrecke_AktuellerBelastungscharaktermussgewaehltwerden")));
                }
                if (entity.StreckeDetail.Abflussregime == null)
                {
                    lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Hydrografie.Abflussregime", m_localizationProvider.GetString("StreamValidatorStrecke_Abflussregimemussgewaehltwerden")));
                }
                // The upper bound is 300000 inclusive; negative sizes were already reported as
                // missing above.
                if (entity.StreckeDetail.EZGGroesse != null && (entity.StreckeDetail.EZGGroesse! < 0 || entity.StreckeDetail.EZGGroesse! > 300000))
                {
                    lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecken.EZGGroesse", m_localizationProvider.GetString("StreamValidatorStrecke_Einzugsgebietsgroeßemusszwischen0und300000kmliegen")));
                }
                if (entity.GewCharakter == null)
                {
                    lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecken.GewCharakter", m_localizationProvider.GetString("StreamValidatorStrecke_Gewaessercharaktermussgewaehltwerden")));
                }
                if (string.IsNullOrEmpty(entity.Bemerkung))
                {
                    lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecke.Bemerkung", m_localizationProvider.GetString("StreamValidatorStrecke_Kurzbeschreibungisterforderlich")));
                }
                if (string.IsNullOrEmpty(entity.StreckeDetail.IdAktStreckencharakter))
                {
                    lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecken.AktStreckenCharakter", m_localizationProvider.GetString("StreamValidatorStrecke_Streckencharaktermussgewaehltwerden")));
                }
                if (entity.Detailwasserkoerper == null)
                {
                    lstErrors.Add(new CheckResult(this, CheckLevel.Error, entity, "Strecken.Detailwasserkörper", m_localizationProvider.GetString("StreamValidatorStrecke_Detailwasserkoerperisterforderlich")));
                }
            }
            // Subtabellen prüfen
            if (bValidateSubTables)
            {
                // One Aufnahme validator instance is reused for every entry, and the same mode,
                // flag and befischung type are passed on so it decides its own sub-validation.
                StreamValidatorAufnahme oValidator = new(m_localizationProvider);
                // Validierung der einzelner Aufnahmen
                foreach (AufnahmeInfo oRow in entity.AufnahmeInfoSet)
                {
                    // Child findings are appended after the section's own, in AufnahmeInfoSet
                    // order.
                    var lstValidatorErrors = oValidator.Validate(oRow, bValidateSubTables, eKind, checkBefischungType);
                    lstErrors.AddRange(lstValidatorErrors);
                }
                // Leitbildkatalog prüfen
                if (entity.StreckeDetail.Leitbild != null)
                {
                    // The Leitbild is validated only when present, and its findings come last.
                    StreamValidatorLeitbildkatalog oValidatorLeit = new(m_localizationProvider);
                    var lstValidatorErrors = oValidatorLeit.Validate(entity.StreckeDetail.Leitbild, bValidateSubTables, eKind, checkBefischungType);
                    lstErrors.AddRange(lstValidatorErrors);
                }
            }
            // The returned list is never null and may be empty.
            return lstErrors;
        }
    }
}

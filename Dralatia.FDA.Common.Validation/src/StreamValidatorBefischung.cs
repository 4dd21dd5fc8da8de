/*
 * Checks a Befischung record and, when asked, its detail records and passes, returning every
 * finding as a CheckResult instead of stopping at the first one. Validate first runs
 * ValidateForDataGrid, which holds the checks on catch data, passes and strip dimensions. It then
 * adds the habitat share sum rule and, in CheckModeKind.Alles mode, the mandatory habitat fields.
 * When subtables are requested it passes the same flags to the validators for the three detail
 * kinds, and to StreamValidatorDurchgang for each pass, which in turn validates that pass's fish.
 * Results are appended in that order, so the grid checks always come first in the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dralatia.FDA.Common.ObjectModel;
using Meshmakers.Common.Shared.Localization;

namespace Dralatia.FDA.Common.Validation
{
    /// <summary>
    /// Defines the <see cref="StreamValidatorBefischung" />.
    /// </summary>
    public class StreamValidatorBefischung : ValidatorTable<Befischung>
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="StreamValidatorBefischung"/> class.
        /// </summary>
        /// <param name="localizationProvider">The localizationProvider<see cref="ILocalizationProvider"/>.</param>
        public StreamValidatorBefischung(ILocalizationProvider localizationProvider) : base(localizationProvider)
        {

        }

        /// <summary>
        /// The Validate.
        /// </summary>
        /// <param name="entity">The entity<see cref="Befischung"/>.</param>
        /// <param name="bValidateSubTables">The bValidateSubTables<see cref="bool"/>.</param>
        /// <param name="eKind">The eKind<see cref="CheckModeKind"/>.</param>
        /// <param name="checkBefischungType">The checkBefischungType<see cref="CheckBefischungType"/>.</param>
        /// <returns>The <see cref="List{CheckResult}"/>.</returns>
        public override List<CheckResult> Validate(Befischung entity, bool bValidateSubTables, CheckModeKind eKind, CheckBefischungType checkBefischungType)
        {
            // Collects the findings of every check below. Nothing returns early, so one call can
            // report several errors and warnings for the same record.
            var listResult = new List<CheckResult>();
            // The grid checks run first. ValidateForDataGrid reads entity.Habitat and
            // entity.DurchgangSet without a guard, so both must be non-null for any call to
            // Validate.
            listResult.AddRange(ValidateForDataGrid(entity, bValidateSubTables, eKind));

            // The share rule only applies once at least one of the three habitat shares is set. A
            // record with all three empty skips it here and is caught, if at all, by the mandatory
            // checks in Alles mode below.
            if (entity.HabitatKolk != null ||
                entity.HabitatFurt != null ||
                entity.HabitatRinner != null)
            {
                // Unset shares count as zero. Example: Kolk 40, Furt 35 and Rinner empty give 75,
                // which is not 100, so one error is raised. Kolk 50 and Furt 50 with Rinner empty
                // sum to 100 and pass this rule.
                byte iSum = 0;

                if (entity.HabitatKolk != null)
                    iSum += (byte)entity.HabitatKolk;
                if (entity.HabitatFurt != null)
                    iSum += (byte)entity.HabitatFurt;
                if (entity.HabitatRinner != null)
                    iSum += (byte)entity.HabitatRinner;

                if (iSum != 100)
                {
                    // A single result names all three fields, so the error attaches to each of
                    // them rather than to one field alone.
                    listResult.Add(new CheckResult(this, CheckLevel.Error, entity, new[]
                        {
                            "Befischung.HabitatKolk", "Befischung.HabitatFurt", "Befischung.HabitatRinner"
                        },
                        m_localizationProvider.GetString("StreamValidatorBefischung_HabitatKolkFurtundRinnermuessenzusammen100ergeben")));
                }
            }

            // Mandatory habitat data is only demanded in full check mode, and only for the two
            // habitat types compared below. Other habitat types and other modes skip these four
            // checks.
            if (eKind == CheckModeKind.Alles)
            {
                if (entity.Habitat.IdHabitattyp == (byte)HabitatTypeEnum.Fliessgewaesser ||
                    entity.Habitat.IdHabitattyp == (byte)HabitatTypeEnum.Fischpass)
                {
                    // Each missing share gets its own result. A record with all three shares empty
                    // therefore yields three errors here, even though the sum rule above did not
                    // run for it.
                    if (entity.HabitatKolk == null)
                    {
                        listResult.Add(new CheckResult(this, CheckLevel.Error, entity, new[]
                                {
                                    "Befischung.HabitatKolk"
                                },
                                m_localizationProvider.GetString("StreamValidatorBefischung_HabitatKolkistPflicht")));
                    }

                    if (entity.HabitatFurt == null)
                    {
                        listResult.Add(new CheckResult(this, CheckLevel.Error, entity, new[]
                                {
                                    "Befischung.HabitatFurt"
                                },
                                m_localizationProvider.GetString("StreamValidatorBefischung_HabitatFurtistPflicht")));
                    }

                    if (entity.HabitatRinner == null)
                    {
                        listResult.Add(new CheckResult(this, CheckLevel.Error, entity, new[]
                                {
                                    "Befischung.HabitatRinner"
                                },
                                m_localizationProvider.GetString("StreamValidatorBefischung_HabitatRinneristPflicht")));
                    }

                    // Strukturguete is required together with the shares, for the same two habitat
                    // types.
                    if (entity.Strukturguete == null)
                    {
                        listResult.Add(new CheckResult(this, CheckLevel.Error, entity, new[]
                                {
                                    "Befischung.Strukturguete"
                                },
                                m_localizationProvider.GetString("StreamValidatorBefischung_StrukturgueteistPflicht")));
                    }
                }
            }

            // Child validators only run when subtables are requested. The same mode, check type
            // and subtable flag are passed down, so the Durchgang validator goes on to validate
            // the fish of each pass.
            if (bValidateSubTables)
            {
                // Each child validator is created once per call, even when its detail object is
                // absent. A null detail object is skipped rather than validated.
                var validator1 = new StreamValidatorAndereMethodenDetails(m_localizationProvider);
                if (entity.AndereMethodenDetails != null)
                {
                    var listResult1 = validator1.Validate(entity.AndereMethodenDetails, bValidateSubTables, eKind, checkBefischungType);
                    listResult.AddRange(listResult1);
                }

                var validator2 = new StreamValidatorEBefischungDetails(m_localizationProvider);
                if (entity.EBefischungDetails != null)
                {
                    var listResult1 = validator2.Validate(entity.EBefischungDetails, bValidateSubTables, eKind, checkBefischungType);
                    listResult.AddRange(listResult1);
                }

                var validator3 = new StreamValidatorNetzBefischungDetails(m_localizationProvider);
                if (entity.NetzBefischungDetails != null)
                {
                    var listResult1 = validator3.Validate(entity.NetzBefischungDetails, bValidateSubTables, eKind, checkBefischungType);
                    listResult.AddRange(listResult1);
                }

                var validator4 = new StreamValidatorDurchgang(m_localizationProvider);
                // Every pass in DurchgangSet is checked by one shared validator instance. Its
                // results are appended in the enumeration order of the set.
                foreach (var durchgang in entity.DurchgangSet)
                {
                    var listResult1 = validator4.Validate(durchgang, bValidateSubTables, eKind, checkBefischungType);
                    listResult.AddRange(listResult1);
                }
            }

            return listResult;
        }

        /// <summary>
        /// The ValidateForDataGrid.
        /// </summary>
        /// <param name="entity">The entity<see cref="Befischung"/>.</param>
        /// <param name="validateSubTables">The bValidateSubTables<see cref="bool"/>.</param>
        /// <param name="kind">The eKind<see cref="CheckModeKind"/>.</param>
        /// <returns>The <see cref="List{CheckResult}"/>.</returns>
        public List<CheckResult> ValidateForDataGrid(Befischung entity, bool validateSubTables, CheckModeKind kind)
        {
            // Holds the record-level checks that Validate always runs first. It is public, so a
            // caller can also run these checks on their own.
            var listResult = new List<CheckResult>();

            // An electrofishing record that is not a null catch must report at least one pass
            // through its Durchgaenge count, so zero or a negative count is an error. Null-catch
            // records and other main categories skip this check.
            if (!entity.FangNull && 
                entity.GetMethodMainKat() == BefischungHauptkategorie.EBefischung &&
                entity.Durchgaenge <= 0)
            {
                listResult.Add(new CheckResult(this, CheckLevel.Error, entity, new[]
                    {
                        "Befischung"
                    },
                    m_localizationProvider.GetString("StreamValidatorBefischung_JedeBefischungmussmindestenseinenDurchgangbesitzen")));
            }

            // Only passes that carry at least one fish count as fish data. The query is deferred
            // and evaluated by Count(), but only one of the two branches below runs, so it is
            // enumerated once.
            var durchgaenge = entity.DurchgangSet.Where(x => x.FischSet.Count > 0);
            // FangNull and fish data exclude each other: a normal record needs at least one pass
            // with fish, and a null-catch record must have none. Example: FangNull false with two
            // passes of zero fish gives an error, and FangNull true with one fish in any pass
            // gives an error too.
            if (!entity.FangNull)
            {
                if (durchgaenge.Count() == 0)
                {
                    listResult.Add(new CheckResult(this, CheckLevel.Error, entity, new[]
                        {
                            "Befischung"
                        },
                        m_localizationProvider.GetString("StreamValidatorBefischung_JedeBefischungmussFischdatenbesitzen")));
                }
            }
            else
            {
                if (durchgaenge.Count() != 0)
                {
                    listResult.Add(new CheckResult(this, CheckLevel.Error, entity, new[]
                        {
                            "Befischung"
                        },
                        m_localizationProvider.GetString("StreamValidatorBefischung_NullfangnichtmoeglichwenngleichzeitigFischdatenvorhandensind")));
                }
            }

            // For flowing-water habitats, the strip width is compared with the wetted width
            // recorded in the survey details. The comparison only runs when both values are set.
            if (entity.Habitat.IdHabitattyp == (byte)HabitatTypeEnum.Fliessgewaesser)
            {
                if (entity.StrBreite != null && entity.Habitat.AufnahmeInfo.AufnahmeDetails.BenetzteBreite != null)
                {
                    // A mismatch is raised at Warning level, unlike the errors around it. Any
                    // difference, however small, triggers it.
                    if (entity.StrBreite != entity.Habitat.AufnahmeInfo.AufnahmeDetails.BenetzteBreite)
                    {
                        listResult.Add(new CheckResult(this, CheckLevel.Warning, entity, new[]
                            {
                                "Befischung.StrBreite"
                            },
                            m_localizationProvider.GetString("StreamValidatorBefischung_DieStreifenbreiteistungleichderbenetztenBreitederAufnahme")));
                    }
                }
            }

            // All remaining checks only run in full check mode.
            if (kind == CheckModeKind.Alles)
            {
                // Apart from the two methods excluded here, at least one of the three detail
                // objects must exist. Having more than one of them is not checked.
                if (entity.GetMethode() != Befischungsmethode.Kontrollbefischung &&
                    entity.GetMethode() != Befischungsmethode.Schnorcheln)
                {
                    if (entity.EBefischungDetails == null &&
                        entity.NetzBefischungDetails == null &&
                        entity.AndereMethodenDetails == null)
                    {
                        listResult.Add(new CheckResult(this, CheckLevel.Error, entity, new[]
                            {
                                "Befischung"
                            },
                            m_localizationProvider.GetString("StreamValidatorBefischung_BitteDetailsausfuellen")));
                    }
                }

                // A missing strip length is an error unless the method is exempt. When the length
                // is missing and the method is exempt, control falls to the else branch, which is
                // why that branch tests HasValue again.
                if (!entity.StrLaenge.HasValue && 
                    (entity.GetMethode() != Befischungsmethode.Nullfang &&
                     entity.GetMethode() != Befischungsmethode.Wiederholungsbefischung &&
                     entity.GetMethode() != Befischungsmethode.Nullfang))
                {
                    listResult.Add(new CheckResult(this, CheckLevel.Error, entity, new[]
                        {
                            "Befischung.StrLaenge"
                        },
                        m_localizationProvider.GetString("StreamValidatorBefischung_BitteeineLaengeeingeben")));
                }
                else
                {
                    // A FormatException or InvalidCastException raised in this block, for example
                    // by string.Format with the localized template, becomes an error result
                    // carrying the exception message instead of leaving the method. Other
                    // exceptions still propagate.
                    try
                    {
                        if (entity.StrLaenge.HasValue)
                        {
                            // The strip may not be longer than the recorded track length. Example:
                            // StrLaenge 120 with Laenge 100 yields an error whose message receives
                            // 100 as format argument 0, while StrLaenge 100 passes because equal
                            // values are allowed.
                            var fMaxStreckenLaenge = entity.Habitat.AufnahmeInfo.StreckeInfo.Laenge;
                            if (entity.StrLaenge > fMaxStreckenLaenge)
                            {
                                listResult.Add(new CheckResult(this, CheckLevel.Error, entity, new[]
                                    {
                                        "Befischung.StrLaenge"
                                    },
                                    string.Format(
                                        m_localizationProvider.GetString("StreamValidatorBefischung_DerWertistgroeßeralsdieLaengederStrecke0bitteueberpruefen"),
                                        fMaxStreckenLaenge)));
                            }
                        }
                    }
                    catch (FormatException ex)
                    {
                        listResult.Add(new CheckResult(this, CheckLevel.Error, entity, new[]
                            {
                                "Befischung"
                            },
                            ex.Message));
                    }
                    catch (InvalidCastException ex)
                    {
                        listResult.Add(new CheckResult(this, CheckLevel.Error, entity, new[]
                            {
                                "Befischung"
                            },
                            ex.Message));
                    }
                }

                // Same pattern as for the length: a missing width is an error except for exempt
                // methods, and a width that is present is bounded below.
                if (!entity.StrBreite.HasValue && 
                    (entity.GetMethode() != Befischungsmethode.Nullfang &&
                     entity.GetMethode() != Befischungsmethode.Wiederholungsbefischung &&
                     entity.GetMethode() != Befischungsmethode.Nullfang))
                {
                    listResult.Add(new CheckResult(this, CheckLevel.Error, entity, new[]
                        {
                            "Befischung.StrBreite"
                        },
                        m_localizationProvider.GetString("StreamValidatorBefischung_BitteeineBreiteeingeben")));
                }
                else
                {
                    try
                    {
                        if (entity.StrBreite.HasValue)
                        {
                            // The upper bound is the current width from the survey details. When
                            // that width is not recorded, the strip width is not bounded at all.
                            if (entity.Habitat.AufnahmeInfo.AufnahmeDetails.AktBreite != null)
                            {
                                var fMaxBreite = entity.Habitat.AufnahmeInfo.AufnahmeDetails.AktBreite;
                                // Only a strictly larger strip width is an error, and equal widths
                                // pass. The current width is inserted into the message as format
                                // argument 0.
                                if (entity.StrBreite > fMaxBreite)
                                {
                                    listResult.Add(new CheckResult(this, CheckLevel.Error, entity, new[]
                                        {
                                            "Befischung.StrBreite"
                                        },
                                        string.Format(
                                            m_localizationProvider.GetString("StreamValidatorBefischung_DerWertistgroeßeralsdiemittlereGewaesserbettbreite0bitteueberpruefen"),
                                            fMaxBreite)));
                                }
                            }
                        }
                    }
                    catch (FormatException ex)
                    {
                        listResult.Add(new CheckResult(this, CheckLevel.Error, entity, new[]
                            {
                                "Befischung"
                            },
                            ex.Message));
                    }
                    catch (InvalidCastException ex)
                    {
                        listResult.Add(new CheckResult(this, CheckLevel.Error, entity, new[]
                            {
                                "Befischung"
                            },
                            ex.Message));
                    }
                }
            }

            return listResult;
        }
    }
}

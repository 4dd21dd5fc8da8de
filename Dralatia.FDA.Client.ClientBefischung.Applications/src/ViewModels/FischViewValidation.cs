/*
 * Checks FischeEditViewModel for a missing Maschenweite and reports it as an error bound to the
 * Fische.Maschenweite field. FischeEditViewModel installs an instance as the table of its view's
 * ValidationRuleProvider, which is how Validate is reached.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Dralatia.FDA.Common.ObjectModel;
using Dralatia.FDA.Common.Validation;

namespace Dralatia.FDA.Client.ClientBefischung.Applications.ViewModels
{
    public class FischViewValidation : IValidationTable
    {
        private ILocalizationProvider m_provider;

        public FischViewValidation(ILocalizationProvider provider)
        {
            m_provider = provider;
        }

        public System.Collections.Generic.List<CheckResult> Validate(IValidateableObject validationObject, 
                                                                      bool validateSubStructures, 
                                                                      CheckModeKind checkModeKind, 
                                                                      CheckBefischungType checkBefischungType)
        {
            var retValue = new List<CheckResult>();
            var fischeEditViewModel = validationObject as FischeEditViewModel;

            // An error arises only when all three conditions hold: the single Maschenweite field
            // is shown, the method is not MRS, and the value is 0. A hidden field or an MRS
            // fishing never yields one.
            if (fischeEditViewModel.IsMaschenweiteVisible == System.Windows.Visibility.Visible && 
                fischeEditViewModel.Befischung.GetMethode() != Befischungsmethode.MRS && 
                fischeEditViewModel.Maschenweite == 0)
            {
                retValue.Add(new CheckResult(this,
                                             CheckLevel.Error,
                                             null,
                                             new[] { "Fische.Maschenweite" },
                                             "Bitte eine Maschenweite eingeben."));
            }

            return retValue;
        }

        /// <summary>
        /// Names FischeEditViewModel as the type whose instances this table checks.
        /// </summary>
        public Type ValidationObjectType
        {
            get
            {
                return typeof(FischeEditViewModel);
            }
        }
    }
}

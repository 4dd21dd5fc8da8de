/*
 * Shows the result of a StreamValidatorStrecke run over the document's StreckeInfo as a list of
 * groups, one per kind of entity. The check runs again whenever the document raises DataChanged or
 * reports a new CheckMode or BefischungType. Check validates with the document's current settings,
 * files each CheckResult under a group chosen by the exact runtime type of its entity, then
 * replaces the contents of CheckResultList, adding a single placeholder group when nothing was
 * found. The navigate command is passed in and exposed only for the view to bind.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Services;
using Dralatia.Avalon.ExtensionFramework.ViewModels;
using Dralatia.FDA.Client.ClientBefischung.Applications.Documents;
using Dralatia.FDA.Client.ClientBefischung.Applications.Views;
using Dralatia.FDA.Client.MainClient.Common;
using Dralatia.FDA.Common.ObjectModel;
using Dralatia.FDA.Common.Validation;
using NLog;

namespace Dralatia.FDA.Client.ClientBefischung.Applications.ViewModels
{
    /// <summary>
    /// Check view model.
    /// </summary>
    public class ValidationViewModel : ViewModel<Dralatia.Avalon.ExtensionFramework.Documents.DocumentViewGroup<BefischungDocument>, IValidationView>
    {
        /// <summary>
        /// Check reports any failure only through this logger.
        /// </summary>
        private static readonly Logger s_logger = LogManager.GetCurrentClassLogger();

        private readonly ILocalizationService m_localizationService;
        private readonly IMessageService m_messageService;

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationViewModel"/> class.
        /// </summary>
        /// <param name="viewItem">
        /// The view item.
        /// </param>
        /// <param name="validationErrorNavigateCommand">Navigate to validation error command.</param>
        /// <param name="localizationService">
        /// The localization service.
        /// </param>
        /// <param name="messageService">
        /// The message service.
        /// </param>
        public ValidationViewModel(ViewItem<Dralatia.Avalon.ExtensionFramework.Documents.DocumentViewGroup<BefischungDocument>, IValidationView> viewItem, ICommand validationErrorNavigateCommand, ILocalizationService localizationService, IMessageService messageService)
            : base(viewItem)
        {
            m_localizationService = localizationService;
            m_messageService = messageService;

            ValidationErrorNavigateCommand = validationErrorNavigateCommand;

            // Both handlers call Check, so every data change and every relevant property change
            // validates the whole Strecke again.
            ViewItemCore.ViewGroupCore.DocumentCore.DataChanged += m_data_DataChanged;
            ViewItemCore.ViewGroupCore.DocumentCore.PropertyChanged += m_data_PropertyChanged;

            // Must exist before the first Check, which clears and refills it.
            CheckResultList = [];

            Check();
        }

        private void Check()
        {
            // Filled through ValidationGroupItem.AddResult and copied into CheckResultList in
            // enumeration order once all results are grouped.
            var groupCache = new Dictionary<string, ValidationGroupItem>();

            // A new validator is built for each run, using the current localization service.
            var validation = new StreamValidatorStrecke(new LocalizationProvider(m_localizationService));

            try
            {
                var result = validation.Validate(ViewItemCore.ViewGroupCore.DocumentCore.StreckeInfo, true, ViewItemCore.ViewGroupCore.DocumentCore.CheckMode, ViewItemCore.ViewGroupCore.DocumentCore.BefischungType);

                foreach (Common.Validation.CheckResult cr in result)
                {
                    ValidationGroupItem? groupItem = null;

                    // Matching uses exact GetType equality, so a derived type matches no branch
                    // and throws; AufnahmeInfo and AufnahmeDetails share one group.
                    if (cr.Entity.GetType() == typeof(StreckeInfo))
                        groupItem = ValidationGroupItem.AddResult(m_localizationService.GetString("ValidationViewModel_Strecke"), groupCache);
                    else if (cr.Entity.GetType() == typeof(AufnahmeInfo) || cr.Entity.GetType() == typeof(AufnahmeDetails))
                        groupItem = ValidationGroupItem.AddResult(m_localizationService.GetString("ValidationViewModel_Aufnahme"), groupCache);
                    else if (cr.Entity.GetType() == typeof(Oekomporphologie))
                        groupItem = ValidationGroupItem.AddResult(m_localizationService.GetString("ValidationViewModel_Oekomophologie"), groupCache);
                    else if (cr.Entity.GetType() == typeof(LeitbildKatalog))
                        groupItem = ValidationGroupItem.AddResult(m_localizationService.GetString("ValidationViewModel_Leitbildkatalog"), groupCache);
                    else if (cr.Entity.GetType() == typeof(Habitat))
                        groupItem = ValidationGroupItem.AddResult(m_localizationService.GetString("ValidationViewModel_Habitattypen"), groupCache);
                    else if (cr.Entity.GetType() == typeof(Befischung))
                        groupItem = ValidationGroupItem.AddResult(m_localizationService.GetString("ValidationViewModel_Befischungen"), groupCache);
                    else if (cr.Entity.GetType() == typeof(AndereMethodenDetails))
                        groupItem = ValidationGroupItem.AddResult(m_localizationService.GetString("ValidationViewModel_AndereMethodenDetails"), groupCache);
                    else if (cr.Entity.GetType() == typeof(EBefischungDetails))
                        groupItem = ValidationGroupItem.AddResult(m_localizationService.GetString("ValidationViewModel_EBefischungDetails"), groupCache);
                    else if (cr.Entity.GetType() == typeof(NetzBefischungDetails))
                        groupItem = ValidationGroupItem.AddResult(m_localizationService.GetString("ValidationViewModel_NetzbefischungDetails"), groupCache);
                    else if (cr.Entity.GetType() == typeof(Fisch))
                        groupItem = ValidationGroupItem.AddResult(m_localizationService.GetString("ValidationViewModel_Fische"), groupCache);
                    else if (cr.Entity.GetType() == typeof(FischDetails))
                        groupItem = ValidationGroupItem.AddResult(m_localizationService.GetString("ValidationViewModel_Fischdetails"), groupCache);
                    else if (cr.Entity.GetType() == typeof(BewAltersstruktur))
                        groupItem = ValidationGroupItem.AddResult(m_localizationService.GetString("ValidationViewModel_BewertungAltersstruktur"), groupCache);
                    else
                        throw new NotSupportedException();

                    // Each result keeps a reference to the document alongside the CheckResult.
                    groupItem.Children.Add(new ValidationResultItem(ViewItemCore.ViewGroupCore.Document, cr));
                }

                    // The list is cleared only after every result has been grouped, so if an
                    // unsupported type throws, the catch logs it and the previous list stays
                    // shown.
                    CheckResultList.Clear();

                // With no results, the list holds one empty group whose title reports no errors,
                // instead of being empty.
                if (result.Count == 0)
                {
                    var emptyGroupItem = new ValidationGroupItem(m_localizationService.GetString("ValidationViewModel_NoValidationErrors"));
                    CheckResultList.Add(emptyGroupItem);
                }
                else
                {
                    foreach (var item in groupCache)
                    {
                        CheckResultList.Add(item.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so a failed check leaves the view
                // running.
                s_logger.Error(ex, ex.Message);
            }
        }

        /// <summary>
        /// Gets the validation error navigate command.
        /// </summary>
        /// <value>The validation error navigate command.</value>
        public ICommand ValidationErrorNavigateCommand { get; private set; }

        /// <summary>
        /// Gets check result list.
        /// </summary>
        /// <value>
        /// The check result list.
        /// </value>
        public ObservableCollection<ValidationGroupItem> CheckResultList { get; private set; }

        private void m_data_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Only CheckMode and BefischungType trigger a new check; every other property is
            // ignored.
            switch (e.PropertyName)
            {
                case "CheckMode":
                case "BefischungType":
                    Check();
                    break;
                default:
                    break;
            }
        }

        void m_data_DataChanged(object? sender, ModifiedTracerEventArgs e)
        {
            // Any data change in the document triggers a full check.
            Check();
        }
    }
}

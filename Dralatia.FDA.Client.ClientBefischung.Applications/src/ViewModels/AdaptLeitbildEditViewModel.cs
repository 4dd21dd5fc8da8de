/*
 * Backs the view for editing an adapted Leitbild catalog. It wires a Leitbildkatalog validator and
 * the document's check settings into the view, and mirrors the catalog's LeitbildArt entities into
 * an observable collection that the view edits. Setting Leitbild refills that collection, and
 * edits flow back because added items are attached to the catalog and removed items are deleted.
 * The select command lets the user pick a Fischbioregion and Fischregion, deletes the catalog's
 * current entries, gathers the matching entries from non-adapted catalogs and then refills the
 * collection.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Composition;
using System.Linq;
using System.Windows.Data;
using System.Windows.Input;
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Documents;
using Dralatia.Avalon.ExtensionFramework.Services;
using Dralatia.FDA.Client.ClientBefischung.Applications.Documents;
using Dralatia.FDA.Client.ClientBefischung.Applications.Views;
using Dralatia.FDA.Client.MainClient.Common;
using Dralatia.FDA.Common.ObjectModel;
using Dralatia.FDA.Common.Validation;

namespace Dralatia.FDA.Client.ClientBefischung.Applications.ViewModels
{
    public sealed class AdaptLeitbildEditViewModel : ViewModel<DocumentViewGroup<BefischungDocument>,
        IAdaptLeitbildEditView>, IValidationViewModel
    {
        private readonly ExportFactory<ISelectLeitBildView> m_selectLeitbildViewFactory;
        private readonly IMessageService m_messageService;
        private readonly ILocalizationService m_localizationService;
        private readonly IShellService m_shellService;
        private LeitbildKatalog m_leitbild;

        public AdaptLeitbildEditViewModel(
            ViewItem<DocumentViewGroup<BefischungDocument>, IAdaptLeitbildEditView> viewItem,
            ExportFactory<ISelectLeitBildView> selectLeitbildViewFactory,
            ILocalizationService localizationService,
            IMessageService messageService,
            IShellService shellService,
            LeitbildKatalog leitbildKatalog)
            : base(viewItem)
        {
            this.m_selectLeitbildViewFactory = selectLeitbildViewFactory;
            this.m_messageService = messageService;
            this.m_localizationService = localizationService;
            this.m_shellService = shellService;
            this.Validation = new StreamValidatorLeitbildkatalog(
                new LocalizationProvider(localizationService));

            // Validation rules come from the validator and are filtered by the document's check
            // mode and Befischung type; this class copies these values once here and does not
            // update them later.
            this.ViewCore.ValidationRuleProvider.ValidationTable = this.Validation;
            this.ViewCore.ValidationRuleProvider.CheckMode = viewItem.ViewGroupCore.DocumentCore
                .CheckMode;
            this.ViewCore.ValidationRuleProvider.CheckBefischungType = viewItem.ViewGroupCore
                .DocumentCore.BefischungType;
            (viewItem.ViewCore.Resources["FischregionLookup"] as CollectionViewSource).Source
                = viewItem.ViewGroupCore.DocumentCore.LookupData.Fischregion;
            this.LookupData = viewItem.ViewGroupCore.DocumentCore.LookupData;

            // The collection must exist before Leitbild is assigned, because the setter calls
            // InternalInit, which fills it; the CollectionChanged handler is attached only
            // afterwards, so the initial fill does not run it.
            this.LeitbildArt = new();
            this.Leitbild = leitbildKatalog;
            this.LeitbildArt.CollectionChanged += this.LeitbildArt_CollectionChanged;
            this.SelectLeitbildCommand = new DelegateCommand(() => OnSelectLeitbildCommand());
        }

        public LookupData LookupData { get; private set; }

        /// <summary>
        /// Assigning a different, non-null catalog raises the change notification and reloads
        /// LeitbildArt from its LeitbildArtSet; assigning null only clears the field and leaves the
        /// collection as it was.
        /// </summary>
        public LeitbildKatalog Leitbild
        {
            get => this.m_leitbild;
            set
            {
                if (this.m_leitbild != value)
                {
                    this.m_leitbild = value;
                    this.RaisePropertyChanged("Leitbild");
                    if (this.m_leitbild != null)
                    {
                        this.InternalInit();
                    }
                }
            }
        }

        public ICommand SelectLeitbildCommand { get; private set; }

        public ObservableCollection<LeitbildArt> LeitbildArt { get; private set; }

        #region IValidationViewModel Members

        public StreamValidatorLeitbildkatalog Validation { get; private set; }

        public string Error { get; set; }

        #endregion

        /// <summary>
        /// Reference comparison: true only for the exact catalog instance this view model edits.
        /// </summary>
        public bool IsViewModelForObject(object entity) => this.Leitbild == entity;

        private void OnSelectLeitbildCommand()
        {
            var selectViewModel = new SelectLeitBildViewModel(
                this.m_selectLeitbildViewFactory.CreateExport().Value,
                this.ViewItemCore.ViewGroupCore.DocumentCore);
            if (selectViewModel.ShowDialog(this.m_shellService.ActiveShellView) == true)
            {
                // The current entries are copied into a separate list first, so deleting them does
                // not iterate the catalog's live set.
                var allLeitbildArts = new List<LeitbildArt>();
                allLeitbildArts.AddRange(this.m_leitbild.LeitbildArtSet);
                foreach (var leitbildArt in allLeitbildArts)
                {
                    leitbildArt.Delete();
                }

                allLeitbildArts.Clear();
                // Source catalogs are those whose Adaptiert flag is not true, which includes null,
                // and whose Fischbioregion and Fischregion ids equal the codes chosen in the
                // dialog; every LeitbildArt of each such catalog is collected.
                foreach (var leitbildkatalog in this.ViewItemCore
                             .ViewGroupCore.DocumentCore.Context.LeitbildKatalogSet
                             .Where(x => x.Adaptiert != true))
                {
                    if (leitbildkatalog.IdFischbioregion == selectViewModel.SelectedFischbioregion.Code &&
                        (int?)leitbildkatalog.IdFischregion == selectViewModel.SelectedFischregion.Code)
                    {
                        foreach (var leitbildRef in leitbildkatalog.LeitbildArtSet)
                        {
                            allLeitbildArts.Add(leitbildRef);
                        }
                    }
                }

                foreach (var leitbildArt in allLeitbildArts)
                {
                    var adaptedLeitbildArt = new LeitbildArt
                    {
                        Leitbildkatalog = this.m_leitbild,
                        FischArt = leitbildArt.FischArt,
                        LeitbildStatus = leitbildArt.LeitbildStatus
                    };
                }

                this.InternalInit();
            }
        }

        /// <summary>
        /// Clear raises a Reset notification, which carries no OldItems, so the handler deletes
        /// nothing here; each re-added entity passes through the handler, which sets its
        /// Leitbildkatalog to the current catalog.
        /// </summary>
        private void InternalInit()
        {
            this.LeitbildArt.Clear();
            foreach (var leitbild in this.m_leitbild.LeitbildArtSet)
            {
                this.LeitbildArt.Add(leitbild);
            }
        }

        /// <summary>
        /// Keeps the entity model in step with edits made through the collection: added items are
        /// assigned to the current catalog, and items removed individually are deleted as entities.
        /// </summary>
        private void LeitbildArt_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (LeitbildArt item in e.NewItems)
                {
                    item.Leitbildkatalog = this.m_leitbild;
                }
            }

            if (e.OldItems != null)
            {
                foreach (LeitbildArt item in e.OldItems)
                {
                    item.Delete();
                }
            }
        }
    }
}

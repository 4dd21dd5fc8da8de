/*
 * Edit view model for a per-species pre-assessment of one recording. It groups the recording's
 * fish by species into BewertungItem rows, each wrapping one BewAltersstruktur record and exposing
 * minimum, mean and maximum of weight×100/length³ over its fish. The constructor wires two
 * validators into the view, builds the rows with loadData and then subscribes to document events.
 * loadData runs again whenever a fish's species changes or a fish is deleted, creating records for
 * newly seen species and deleting the records of species that no longer have fish. Changes to
 * check mode or type are copied to both validation providers.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Documents;
using Dralatia.Avalon.ExtensionFramework.Services;
using Dralatia.FDA.Client.ClientBefischung.Applications.Documents;
using Dralatia.FDA.Client.ClientBefischung.Applications.Views;
using Dralatia.FDA.Client.MainClient.Common;
using Dralatia.FDA.Common.ObjectModel;
using Dralatia.FDA.Common.Validation;

namespace Dralatia.FDA.Client.ClientBefischung.Applications.ViewModels;

public class VoreinstufungEditViewModel : ViewModel<DocumentViewGroup<BefischungDocument>, IVoreinstufungEditView>,
                                          IValidationListViewModel, IValidationViewModel
{
    /// <summary>
    /// Adapter that lets the data grid's validation provider check BewertungItem rows by forwarding
    /// to a validator for the wrapped BewAltersstruktur.
    /// </summary>
    public class BewertungItemValidation : IValidationTable
    {
        private readonly StreamValidatorBewAltersstruktur m_oValidator;

        public BewertungItemValidation(ILocalizationProvider localizationProvider)
        {
            m_oValidator = new StreamValidatorBewAltersstruktur(localizationProvider);
        }

        public Type ValidationObjectType => typeof(BewertungItem);

        public System.Collections.Generic.List<CheckResult> Validate(IValidateableObject value,
                                                                     bool                        validateSubStructures,
                                                                     CheckModeKind               checkModeKind,
                                                                     CheckBefischungType         checkBefischungType)
        {
            // The cast throws if the value is not a BewertungItem; ValidationObjectType tells the
            // provider which objects to pass.
            return m_oValidator.Validate(((BewertungItem) value).BewAltersstruktur, validateSubStructures, checkModeKind,
                                         checkBefischungType);
        }
    }

    /// <summary>
    /// One grid row per species: the stored record plus the fish of that species currently in the
    /// recording, which loadData refills.
    /// </summary>
    public class BewertungItem : DataModel, IValidateableObject, IValidationViewModel
    {
        public BewertungItem(BewAltersstruktur oRow)
        {
            BewAltersstruktur = oRow;
            FischList         = new ObservableCollection<Fisch>();
            // The weak listener lets adding or removing fish refresh the three aggregate
            // properties without the list keeping this row alive.
            AddWeakEventListener(FischList, NotifyCollectionChangedEventHandler);
        }

        public BewAltersstruktur BewAltersstruktur { get; private set; }

        public ObservableCollection<Fisch> FischList { get; private set; }

        public string ArtCode => BewAltersstruktur.ArtCode;

        public string WissName => BewAltersstruktur.FischArt.WissName;

        /// <summary>
        /// Each fish with both weight and length gives weight×100/length³; for 500 and 20 that is
        /// 500×100/8000 = 6.25. If no fish has both values the MaxValue sentinel is untouched and
        /// NaN is returned. A zero length gives an infinite or NaN value rather than an exception.
        /// </summary>
        public double MinKF
        {
            get
            {
                double minVolBW = double.MaxValue;

                foreach (Fisch fisch in FischList)
                {
                    if (fisch.Gewicht.HasValue && fisch.Laenge.HasValue)
                    {
                        double fischVolBW = fisch.Gewicht.Value * 100 / Math.Pow(fisch.Laenge.Value, 3);

                        if (fischVolBW < minVolBW)
                        {
                            minVolBW = fischVolBW;
                        }
                    }
                }

                if (minVolBW == double.MaxValue)
                {
                    minVolBW = double.NaN;
                }

                return minVolBW;
            }
        }

        /// <summary>
        /// Average of the same per-fish value; for 6.25 and 8.0 it is 7.125. With no qualifying
        /// fish the result is 0.0/0, which is NaN, matching MinKF and MaxKF.
        /// </summary>
        public double MeanKF
        {
            get
            {
                var currVolBW = 0.0;
                var currCount = 0;

                foreach (Fisch fisch in FischList)
                {
                    if (fisch.Gewicht.HasValue && fisch.Laenge.HasValue)
                    {
                        currCount++;

                        currVolBW += fisch.Gewicht.Value * 100 / Math.Pow(fisch.Laenge.Value, 3);
                    }
                }

                return currVolBW / currCount;
            }
        }

        /// <summary>
        /// Mirror of MinKF using a MinValue sentinel, so an empty or incomplete list again yields
        /// NaN.
        /// </summary>
        public double MaxKF
        {
            get
            {
                double maxVolBW = double.MinValue;

                foreach (Fisch fisch in FischList)
                {
                    if (fisch.Gewicht.HasValue && fisch.Laenge.HasValue)
                    {
                        double fischVolBW = fisch.Gewicht.Value * 100 / Math.Pow(fisch.Laenge.Value, 3);

                        if (fischVolBW > maxVolBW)
                        {
                            maxVolBW = fischVolBW;
                        }
                    }
                }

                if (maxVolBW == double.MinValue)
                {
                    maxVolBW = double.NaN;
                }

                return maxVolBW;
            }
        }

        public short? Vorbewertung
        {
            // Passes straight through to the record; no change notification is raised from here.
            get => BewAltersstruktur.Vorbewertung;
            set => BewAltersstruktur.Vorbewertung = value;
        }

        /// <summary>
        /// Handles only Add and Remove: added fish get a property listener so edits to weight or
        /// length also refresh the aggregates, and removed fish lose it.
        /// </summary>
        private void NotifyCollectionChangedEventHandler(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (EntityBase item in e.NewItems)
                {
                    AddWeakEventListener(item, PropertyChangedEventHandler);
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (EntityBase item in e.OldItems)
                {
                    RemoveWeakEventListener(item, PropertyChangedEventHandler);
                }
            }

            RaisePropertyChanged("MinKF");
            RaisePropertyChanged("MeanKF");
            RaisePropertyChanged("MaxKF");
        }

        /// <summary>
        /// Reacts to any property of any fish in the list, without filtering by name, and refreshes
        /// all three aggregates.
        /// </summary>
        private void PropertyChangedEventHandler(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChanged("MinKF");
            RaisePropertyChanged("MeanKF");
            RaisePropertyChanged("MaxKF");
        }

        /// <summary>
        /// Lets validation results reported for a BewAltersstruktur be matched to this row.
        /// </summary>
        public bool IsViewModelForObject(object entity)
        {
            return ReferenceEquals(BewAltersstruktur, entity);
        }
    }

    private readonly ILocalizationService m_localizationService;

    public VoreinstufungEditViewModel(
        ViewItem<DocumentViewGroup<BefischungDocument>, IVoreinstufungEditView> viewItem,
        ILocalizationService                                                    localizationService,
        AufnahmeInfo                                                            aufnahmeInfo)
        : base(viewItem)
    {
        m_localizationService = localizationService;

        // Validation checks the view's single-record fields, while ValidationList checks the grid
        // rows.
        Validation        = new StreamValidatorVorbewertung(new LocalizationProvider(m_localizationService));
        ValidationList    = new BewertungItemValidation(new LocalizationProvider(m_localizationService));
        AufnahmeInfo      = aufnahmeInfo;

        ((CollectionViewSource) ViewCore.Resources["UsedFischArten"]).Source =
            viewItem.ViewGroupCore.DocumentCore.LookupData.Fischarten;

        BewertungItems = new ObservableCollection<BewertungItem>();

        // Both providers take check mode and type from the document; DocumentChanged copies them
        // again when the document changes them.
        ViewCore.ValidationRuleProvider.ValidationTable     = Validation;
        ViewCore.ValidationRuleProvider.CheckMode           = ViewItemCore.ViewGroupCore.DocumentCore.CheckMode;
        ViewCore.ValidationRuleProvider.CheckBefischungType = ViewItemCore.ViewGroupCore.DocumentCore.BefischungType;
        ViewCore.ValidationRuleProviderDataGrid.ValidationTable     = ValidationList;
        ViewCore.ValidationRuleProviderDataGrid.CheckMode           = ViewItemCore.ViewGroupCore.DocumentCore.CheckMode;
        ViewCore.ValidationRuleProviderDataGrid.CheckBefischungType = ViewItemCore.ViewGroupCore.DocumentCore.BefischungType;

        // Runs after BewertungItems exists and the providers are set, since it fills that
        // collection and refreshes the view.
        loadData();

        AddWeakEventListener(ViewItemCore.ViewGroupCore.Document, DocumentChanged);
        // Subscribed directly rather than through a weak listener, so the document keeps this view
        // model reachable while subscribed.
        ViewItemCore.ViewGroupCore.DocumentCore.DataChanged += DocumentCore_DataChanged;
        this.AddWeakEventListener(ViewItemCore.ViewGroupCore.DocumentCore.Context, Context_ObjectStateChanged);
    }

    public AufnahmeInfo AufnahmeInfo { get; }

    public ObservableCollection<BewertungItem> BewertungItems { get; private set; }

    public StreamValidatorVorbewertung Validation { get; private set; }

    public BewertungItemValidation ValidationList { get; private set; }

    /// <summary>
    /// Rebuilds the rows from the recording's fish: empties existing rows, assigns every fish with
    /// a species to the row for its ArtCode, creating a row and, if needed, a record, then drops
    /// rows and records of species no fish has any more. Rows are reused across runs, so their
    /// records are not recreated.
    /// </summary>
    private void loadData()
    {
        var                                   fische = ViewItemCore.ViewGroupCore.DocumentCore.GetFischeFromAufnahme();
        var                                   fischArten = new System.Collections.Generic.Dictionary<string, FischArt>();
        System.Collections.Generic.List<BewAltersstruktur> bewAltersstrukturToDelete = new System.Collections.Generic.List<BewAltersstruktur>();

        foreach (BewertungItem dr in BewertungItems)
        {
            // Removed one at a time rather than cleared, so each removal raises a Remove event and
            // the row unsubscribes from that fish.
            while (dr.FischList.Count > 0)
            {
                dr.FischList.RemoveAt(dr.FischList.Count - 1);
            }
        }

        TrackableCollection<BewAltersstruktur> aBewAltersstrukturSet = AufnahmeInfo.BewAltersstrukturSet;

        bewAltersstrukturToDelete.AddRange(aBewAltersstrukturSet);

        foreach (Fisch rowFisch in fische)
        {
            if (rowFisch.FischArt != null)
            {
                // Collects every species code seen in this pass; the later cleanup keeps only rows
                // whose code is present here.
                if (!fischArten.ContainsKey(rowFisch.FischArt.ArtCode))
                {
                    fischArten.Add(rowFisch.FischArt.ArtCode, rowFisch.FischArt);
                }

                // At most one row exists per code, because a row is only added when this lookup
                // finds none.
                BewertungItem rowAddBefischungBewertung = BewertungItems
                                                          .Where(x => x.ArtCode == rowFisch.FischArt.ArtCode)
                                                          .FirstOrDefault();
                if (rowAddBefischungBewertung == null)
                {
                    BewAltersstruktur rowBewertung = AufnahmeInfo.BewAltersstrukturSet
                                                                 .Where(x => x.ArtCode == rowFisch.FischArt.ArtCode)
                                                                 .FirstOrDefault();
                    if (rowBewertung == null)
                    {
                        // A new record is made only when the recording has none for this species;
                        // it is linked to the recording and the species.
                        rowBewertung         = new BewAltersstruktur();
                        rowBewertung.FischArt    = rowFisch.FischArt;
                        rowBewertung.AufnahmeInfo = AufnahmeInfo;
                    }

                    rowAddBefischungBewertung = new BewertungItem(rowBewertung);
                    bewAltersstrukturToDelete.Remove(rowBewertung);
                    BewertungItems.Add(rowAddBefischungBewertung);
                }

                rowAddBefischungBewertung.FischList.Add(rowFisch);
            }
        }

        //remove fischarten
        for (var i = 0; i < BewertungItems.Count; i++)
        {
            // After a removal the next row shifts into index i, so i-- keeps it from being
            // skipped; with rows A, B, C and A removed at 0, i becomes -1 and the loop re-checks
            // index 0, now B.
            BewertungItem row = BewertungItems[i];
            if (!fischArten.ContainsKey(row.BewAltersstruktur.FischArt.ArtCode))
            {
                BewertungItems.Remove(row);
                i--;

                // Only a record found in the recording's set is deleted; a record that is not in
                // that set is just dropped with its row.
                BewAltersstruktur bewertung = aBewAltersstrukturSet
                                              .Where(x => x.FischArt.ArtCode == row.ArtCode)
                                              .FirstOrDefault();
                bewertung?.Delete();
            }
        }

        // Refreshes the view's bindings after rows were added or removed.
        ViewCore.UpdateSources();
    }

    /// <summary>
    /// Only a change of a fish's species triggers a full rebuild; weight and length changes are
    /// already handled by the row listeners.
    /// </summary>
    private void DocumentCore_DataChanged(object sender, ModifiedTracerEventArgs modifiedEventArgs)
    {
        if (modifiedEventArgs.EntityBase is Fisch && modifiedEventArgs is ValueChangedEventArgs e)
        {
            if (e.PropertyChangedEventArgs.PropertyName == "FischArt" ||
                e.PropertyChangedEventArgs.PropertyName == "ArtCode")
            {
                loadData();
            }
        }
    }

    /// <summary>
    /// A deleted fish must leave its row, which a rebuild from the current fish achieves.
    /// </summary>
    private void Context_ObjectStateChanged(object sender, ObjectStateChangedEventArgs e)
    {
        if (e.Entity is Fisch && e.ObjectState == ObjectState.Deleted)
        {
            loadData();
        }
    }

    private void DocumentChanged(object sender, PropertyChangedEventArgs e)
    {
        // Keeps both validation providers in step with the document and re-evaluates the view.
        if (e.PropertyName == nameof(BefischungDocument.CheckMode) || e.PropertyName == nameof(BefischungDocument.BefischungType))
        {
            if (Validation != null)
            {
                ViewCore.ValidationRuleProvider.CheckMode           = ViewItemCore.ViewGroupCore.DocumentCore.CheckMode;
                ViewCore.ValidationRuleProvider.CheckBefischungType = ViewItemCore.ViewGroupCore.DocumentCore.BefischungType;
                ViewCore.ValidationRuleProviderDataGrid.CheckMode           = ViewItemCore.ViewGroupCore.DocumentCore.CheckMode;
                ViewCore.ValidationRuleProviderDataGrid.CheckBefischungType = ViewItemCore.ViewGroupCore.DocumentCore.BefischungType;
                ViewCore.UpdateSources();
            }
        }
    }

    #region Implementation of IValidationViewModel

    /// <summary>
    /// Validation results for the recording itself or for its details, persons and chemistry
    /// objects belong to this view model.
    /// </summary>
    public bool IsViewModelForObject(object entity)
    {
        return  ReferenceEquals(AufnahmeInfo, entity) ||
               ReferenceEquals(AufnahmeInfo.AufnahmeDetails, entity) ||
               ReferenceEquals(AufnahmeInfo.AufnahmePersonen, entity) ||
               ReferenceEquals(AufnahmeInfo.AufnahmeChemie, entity);
    }

    /// <summary>
    /// Maps a BewAltersstruktur to the row that wraps it, or null when no row does.
    /// </summary>
    public object GetViewModelItemForEntity(object entity)
    {
        return BewertungItems.Where(x => ReferenceEquals(x.BewAltersstruktur, entity)).FirstOrDefault();
    }
    #endregion
}

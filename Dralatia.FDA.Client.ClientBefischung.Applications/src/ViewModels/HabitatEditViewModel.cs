/*
 * Keeps an editable list of habitats in step with the HabitatSet of one AufnahmeInfo, and keeps a
 * running total of their Gewichtung values. Changes flow both ways. Items added to or removed from
 * the AufnahmeInfo's collection are copied into the local HabitatSet. Items added to or removed
 * from HabitatSet are attached to or detached from the AufnahmeInfo and get or lose a Gewichtung
 * listener. A flag stops a change from echoing back. Two validation rule providers and the habitat
 * type lookup follow the document's CheckMode and BefischungType, and are refreshed when either
 * changes.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Documents;
using Dralatia.Avalon.ExtensionFramework.Services;
using Dralatia.FDA.Client.ClientBefischung.Applications.Documents;
using Dralatia.FDA.Client.ClientBefischung.Applications.Views;
using Dralatia.FDA.Common.ObjectModel;
using Dralatia.FDA.Common.Validation;
using Dralatia.FDA.Client.MainClient.Common;

namespace Dralatia.FDA.Client.ClientBefischung.Applications.ViewModels;

public sealed class HabitatEditViewModel : ViewModel<DocumentViewGroup<BefischungDocument>, IHabitatEditView>
{
    private readonly ILocalizationService? m_localizationService;
    private readonly AufnahmeInfo? m_aufnahmeInfo;
    private IEnumerable<HabitattypLookup>? m_habitattypSet;
    private StreamValidatorHabitattypList? m_streamValidatorHabitattypList;
    private StreamValidatorHabitattyp? m_streamValidatorHabitattyp;
    /// <summary>
    /// Cached total of Gewichtung over HabitatSet. It is recomputed in full after each collection
    /// change and each Gewichtung change, never adjusted step by step.
    /// </summary>
    private float m_sumGewichtung;

    public HabitatEditViewModel(ViewItem<DocumentViewGroup<BefischungDocument>, IHabitatEditView> viewItem, ILocalizationService localizationService,
        AufnahmeInfo aufnahmeInfo)
        : base(viewItem)
    {
        m_localizationService = localizationService;
        m_streamValidatorHabitattyp =
            new StreamValidatorHabitattyp(new LocalizationProvider(m_localizationService));
        m_streamValidatorHabitattypList =
            new StreamValidatorHabitattypList(new LocalizationProvider(m_localizationService));

        m_aufnahmeInfo = aufnahmeInfo;
        // LookupData must be set before LoadHabitattypSet runs, because that method dereferences
        // it.
        LookupData = viewItem.ViewGroupCore.DocumentCore.LookupData;
        HabitatSet = new ObservableCollection<Habitat>();

        LoadHabitattypSet();

        // This subscription comes before the copy loop below, so each Add in that loop runs
        // HabitatSet_CollectionChanged. That handler attaches the habitat to m_aufnahmeInfo and
        // hooks its PropertyChanged.
        HabitatSet.CollectionChanged += HabitatSet_CollectionChanged;
        m_aufnahmeInfo.HabitatSet.CollectionChanged += AufnahmeInfo_HabitatSet_CollectionChanged;

        // The outer provider validates the AufnahmeInfo as a whole against the list validator. The
        // DataGrid provider gets only the per-habitat validator and no entity here.
        ViewCore.ValidationRuleProvider.ValidationEntity = m_aufnahmeInfo;
        ViewCore.ValidationRuleProvider.ValidationTable = m_streamValidatorHabitattypList;
        ViewCore.ValidationRuleProvider.CheckMode = ViewItemCore.ViewGroupCore.DocumentCore.CheckMode;
        ViewCore.ValidationRuleProvider.CheckBefischungType = ViewItemCore.ViewGroupCore.DocumentCore.BefischungType;

        ViewCore.ValidationRuleProviderDataGrid.ValidationTable = m_streamValidatorHabitattyp;
        ViewCore.ValidationRuleProviderDataGrid.CheckMode = ViewItemCore.ViewGroupCore.DocumentCore.CheckMode;
        ViewCore.ValidationRuleProviderDataGrid.CheckBefischungType = ViewItemCore.ViewGroupCore.DocumentCore.BefischungType;

        // Example: two habitats weighted 0.4 and 0.6 give a SumGewichtung of 1.0. The handler has
        // already set the same total during the Adds, so this assignment only confirms it.
        var sumGewichtung = 0f;

        foreach (var entity in m_aufnahmeInfo.HabitatSet)
        {
            HabitatSet.Add(entity);
            sumGewichtung += entity.Gewichtung;
        }

        SumGewichtung = sumGewichtung;

        // The listener is weak, so the document's PropertyChanged does not keep this view model
        // alive.
        AddWeakEventListener(ViewItemCore.ViewGroupCore.Document, DocumentChanged);
    }

    #region binding fields

    public ObservableCollection<Habitat> HabitatSet { get; }

    public IEnumerable<HabitattypLookup>? HabitattypSet
    {
        get => m_habitattypSet;
        set
        {
            // When BefischungType is Streifen, LoadHabitattypSet builds a new LINQ query on every
            // call. That query never equals the previous one, so in that case PropertyChanged is
            // raised each time.
            if (Equals(m_habitattypSet, value))
            {
                return;
            }

            m_habitattypSet = value;
            RaisePropertyChanged();
        }
    }

    public LookupData? LookupData { get; }

    public StreamValidatorHabitattypList ValidationList => m_streamValidatorHabitattypList!;

    public StreamValidatorHabitattyp Validation => m_streamValidatorHabitattyp!;

    public float SumGewichtung
    {
        get => m_sumGewichtung;
        set
        {
            // Exact float comparison; PropertyChanged is raised only when the total actually
            // differs.
            if (m_sumGewichtung == value)
            {
                return;
            }

            m_sumGewichtung = value;
            RaisePropertyChanged();
        }
    }

    #endregion

    #region event handler

    /// <summary>
    /// True only while HabitatSet_CollectionChanged is running. Any change the AufnahmeInfo's
    /// collection reports during that time is ignored, so it is not mirrored back into HabitatSet.
    /// </summary>
    private bool m_habitatSetCollectionChangedEventRunning;

    /// <summary>
    /// Mirrors additions and removals from the AufnahmeInfo's collection into HabitatSet. A Reset
    /// reports no NewItems or OldItems, so it changes nothing here.
    /// </summary>
    private void AufnahmeInfo_HabitatSet_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        if (m_habitatSetCollectionChangedEventRunning)
        {
            return;
        }

        if (e.NewItems != null)
        {
            foreach (Habitat entity in e.NewItems)
            {
                HabitatSet.Add(entity);
            }
        }

        if (e.OldItems != null)
        {
            foreach (Habitat entity in e.OldItems)
            {
                HabitatSet.Remove(entity);
            }
        }
    }

    private void HabitatSet_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        try
        {
            // The flag is raised before the habitats' AufnahmeInfo is touched, so collection
            // events caused by this handler are not copied back.
            m_habitatSetCollectionChangedEventRunning = true;
            if (e.NewItems != null)
            {
                foreach (Habitat entity in e.NewItems)
                {
                    entity.AufnahmeInfo = m_aufnahmeInfo;
                    entity.PropertyChanged += item_PropertyChanged;
                }
            }

            if (e.OldItems != null)
            {
                foreach (Habitat entity in e.OldItems)
                {
                    // Removed habitats are detached and unhooked, so their later Gewichtung
                    // changes no longer alter the total.
                    entity.AufnahmeInfo = null;
                    entity.PropertyChanged -= item_PropertyChanged;
                }

            }

            // Recomputed from the whole collection, which also covers replace and reset actions.
            SumGewichtung = HabitatSet.Sum(entity => entity.Gewichtung);
        }
        finally
        {
            // Cleared in finally, so an exception in a setter or handler cannot leave mirroring
            // switched off.
            m_habitatSetCollectionChangedEventRunning = false;
        }
    }

    private void item_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only Gewichtung changes affect the total; other property changes on a habitat are
        // ignored.
        if (e.PropertyName == "Gewichtung")
        {
            var sumGewichtung = 0f;

            foreach (var entity in HabitatSet)
            {
                sumGewichtung += entity.Gewichtung;
            }

            SumGewichtung = sumGewichtung;
        }
    }

    private void DocumentChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName is "CheckMode" or "BefischungType")
        {
            if (m_streamValidatorHabitattyp != null)
            {
                ViewCore.ValidationRuleProvider.CheckMode = ViewItemCore.ViewGroupCore.DocumentCore.CheckMode;
                ViewCore.ValidationRuleProvider.CheckBefischungType = ViewItemCore.ViewGroupCore.DocumentCore.BefischungType;
                ViewCore.ValidationRuleProviderDataGrid.CheckMode = ViewItemCore.ViewGroupCore.DocumentCore.CheckMode;
                ViewCore.ValidationRuleProviderDataGrid.CheckBefischungType = ViewItemCore.ViewGroupCore.DocumentCore.BefischungType;
                // UpdateSources runs after both providers have the new CheckMode and
                // BefischungType, so bindings are revalidated under the new rules.
                ViewCore.UpdateSources();
            }

            // The habitat type list depends on BefischungType, so it is rebuilt on the same
            // events.
            LoadHabitattypSet();
        }
    }

    private void LoadHabitattypSet()
    {
        if (ViewItemCore.ViewGroupCore.DocumentCore.BefischungType == BefischungType.Streifen)
        {
            // For Streifen, the habitat types with codes 230 and 240 are left out. Where is lazy,
            // so the filter is applied each time the list is enumerated, against the current
            // contents of LookupData.Habitattyp.
            HabitattypSet = LookupData!.Habitattyp.Where(x => x.Code != 230 &&
                                                              x.Code != 240);
        }
        else
        {
            HabitattypSet = LookupData!.Habitattyp;
        }
    }
    #endregion

}

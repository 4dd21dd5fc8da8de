/*
 * Edits the Befischung rows of one Aufnahme, one habitat at a time. Choosing a habitat rebuilds
 * BefischungList from that habitat's BefischungSet, and a flag marks the rebuild so that the
 * collection and row handlers neither create nor delete entities meanwhile. Outside a rebuild,
 * added rows marked new receive a Befischung with the next Streifen number, removed rows delete
 * theirs, and changing a row's method swaps its detail entities for ones matching the new method.
 * Two commands move the selected row to another habitat through a dialog or sort the rows by
 * Streifen. Document changes to check mode or type are pushed into the view's validation
 * providers.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Composition;
using System.Linq;
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Documents;
using Dralatia.Avalon.ExtensionFramework.Services;
using Dralatia.FDA.Client.ClientBefischung.Applications.Documents;
using Dralatia.FDA.Client.ClientBefischung.Applications.Views;
using Dralatia.FDA.Client.MainClient.Common;
using Dralatia.FDA.Common.Localization;
using Dralatia.FDA.Common.ObjectModel;
using Dralatia.FDA.Common.Validation;

namespace Dralatia.FDA.Client.ClientBefischung.Applications.ViewModels;

internal sealed class BefischungEditViewModel : ViewModel<DocumentViewGroup<BefischungDocument>, IBefischungEditView>, IValidationViewModel

{
    public BefischungEditViewModel(ViewItem<DocumentViewGroup<BefischungDocument>, IBefischungEditView> viewItem,
        ExportFactory<ISelectHabitatView> selectHabitatViewFactory,
        IBefischungCommands befischungCommands,
        IBefischungTypeHandler befischungTypeHandler,
        ILocalizationService localizationService,
        IMessageService messageService, 
        IShellService shellService,
        IViewService viewService,
        AufnahmeInfo aufnahmeInfo)
        : base(viewItem)
    {
        BefischungTypeHandler = befischungTypeHandler;
        BefischungCommands = befischungCommands;
        m_selectHabitatViewFactory = selectHabitatViewFactory;
        m_messageService = messageService;
        m_localizationService = localizationService;
        m_shellService = shellService;
        m_viewService = viewService;
        AufnahmeInfo = aufnahmeInfo;
       
        // Must be set before the method list is built, because the conditional entries below count
        // LookupData.Methode.
        LookupData = viewItem.ViewGroupCore.DocumentCore.LookupData;
        ValidationList = new StreamValidatorBefischung(new LocalizationProvider(localizationService));

        // The list provider gets the Befischung validator and the document's current mode and
        // type; DocumentChanged later refreshes this provider and ValidationRuleProvider together.
        base.ViewCore.ValidationRuleProviderList.ValidationTable = ValidationList;
        base.ViewCore.ValidationRuleProviderList.CheckMode = ViewItemCore.ViewGroupCore.DocumentCore.CheckMode;
        base.ViewCore.ValidationRuleProviderList.CheckBefischungType = ViewItemCore.ViewGroupCore.DocumentCore.BefischungType;

        BefischungList = new ObservableCollection<BefischungItem>();
        // Subscribed before any row is added, so every row, including those loaded when
        // SelectedHabitat is set below, passes through BefischungList_CollectionChanged.
        BefischungList.CollectionChanged += BefischungList_CollectionChanged;

        m_methodeList = new ObservableCollection<MethodItem>();
        MethodList = new ReadOnlyObservableCollection<MethodItem>(m_methodeList);

        m_geschlechtLookupList = new ObservableCollection<GeschlechtLookup>();
        GeschlechtLookupList = new ReadOnlyObservableCollection<GeschlechtLookup>(m_geschlechtLookupList);

        // Initial value only; BefischungTypeHandler_PropertyChanged recomputes it whenever one of
        // the type flags changes.
        IsGesamtOrTeilStreckenBefischung = BefischungTypeHandler.IsBefischungGesamt || BefischungTypeHandler.IsBefischungTeilstrecken;

        base.AddWeakEventListener(BefischungTypeHandler, BefischungTypeHandler_PropertyChanged);

        // The ten fixed methods come first, in this order; BefischungList_CollectionChanged maps
        // each row's stored method to one of the MethodList entries.
        m_methodeList.Add(new MethodItem(m_localizationService.GetString("BefischungEditViewModel_Methode_EBefischung"), Befischungsmethode.EBefischung));
        m_methodeList.Add(new MethodItem(m_localizationService.GetString("BefischungEditViewModel_Methode_FangWiederfang"), Befischungsmethode.FangWiederfang));
        m_methodeList.Add(new MethodItem(m_localizationService.GetString("BefischungEditViewModel_Methode_Uferzugnetz"), Befischungsmethode.Uferzugnetz));
        m_methodeList.Add(new MethodItem(m_localizationService.GetString("BefischungEditViewModel_Methode_Daubel"), Befischungsmethode.Daubel));
        m_methodeList.Add(new MethodItem(m_localizationService.GetString("BefischungEditViewModel_Methode_Bodenschleppnetz"), Befischungsmethode.Bodenschleppnetz));
        m_methodeList.Add(new MethodItem(m_localizationService.GetString("BefischungEditViewModel_Methode_Stellnetz"), Befischungsmethode.Stellnetz));
        m_methodeList.Add(new MethodItem(m_localizationService.GetString("BefischungEditViewModel_Methode_Driftnetz"), Befischungsmethode.Driftnetz));
        m_methodeList.Add(new MethodItem(m_localizationService.GetString("BefischungEditViewModel_Methode_Reuse"), Befischungsmethode.Reuse));
        m_methodeList.Add(new MethodItem(m_localizationService.GetString("BefischungEditViewModel_Methode_Legleine"), Befischungsmethode.Legleinen));
        m_methodeList.Add(new MethodItem(m_localizationService.GetString("BefischungEditViewModel_Methode_Schnorcheln"), Befischungsmethode.Schnorcheln));
        // The two extra entries depend on the number of LookupData.Methode rows. With 14 or fewer,
        // neither is added; with 15, only ElektrBodenschleppnetz is added; with 16 or more,
        // Hydroakustik is added as well. A row using a method not listed then fails the Single
        // lookup in BefischungList_CollectionChanged.
        if (LookupData.Methode.Count() > 14)
            m_methodeList.Add(new MethodItem(m_localizationService.GetString("BefischungEditViewModel_Methode_ElektrBodenschleppnetz"), Befischungsmethode.ElektrBodenschleppnetz));
        if (LookupData.Methode.Count() > 15)
            m_methodeList.Add(new MethodItem("Hydroakustik (Didson)", Befischungsmethode.Hydroakustik));

        // A default-constructed GeschlechtLookup sits at index 0, ahead of every entry from
        // LookupData.Geschlecht.
        m_geschlechtLookupList.Add(new GeschlechtLookup());
        foreach (var geschlechtLookup in LookupData.Geschlecht)
        {
            m_geschlechtLookupList.Add(geschlechtLookup);
        }

        // The setter runs InitBefischung, which loads the first habitat's rows, so MethodList must
        // already be filled. The commands are created only afterwards. That works because
        // InitBefischung's SelectedBefischung = null is a no-op while the field is still null, so
        // RaiseCanExecuteChanged is never reached on the unset commands.
        SelectedHabitat = AufnahmeInfo.HabitatSet.FirstOrDefault();
        
        MoveBefischungToHabitatCommand = new DelegateCommand(OnMoveBefischungToHabitatCommand, OnCanMoveBefischungToHabitatCommand);
        SortBefischungCommand = new DelegateCommand(OnSortBefischungCommand, OnCanSortBefischungCommand);

        base.AddWeakEventListener(base.ViewItemCore.ViewGroupCore.Document, DocumentChanged);
    }

    void BefischungTypeHandler_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Any of the three type flags recomputes IsGesamtOrTeilStreckenBefischung, so a switch to
        // Streifen can clear it. The handler also reselects the first habitat, which reloads the
        // rows only when that habitat differs from the current one.
        if (e.PropertyName == nameof(BefischungTypeHandler.IsBefischungGesamt) ||
            e.PropertyName == nameof(BefischungTypeHandler.IsBefischungTeilstrecken) ||
            e.PropertyName == nameof(BefischungTypeHandler.IsBefischungStreifen))
        {
            IsGesamtOrTeilStreckenBefischung = BefischungTypeHandler.IsBefischungGesamt || BefischungTypeHandler.IsBefischungTeilstrecken;
            SelectedHabitat = AufnahmeInfo.HabitatSet.FirstOrDefault();
        }
    }
    
    public AufnahmeInfo AufnahmeInfo { get; }

    public IBefischungTypeHandler BefischungTypeHandler { get; private set; }

    public IBefischungCommands BefischungCommands { get; private set; }

    public LookupData LookupData { get; private set; }

    public ObservableCollection<BefischungItem> BefischungList { get; private set; }

    public ReadOnlyObservableCollection<MethodItem> MethodList { get; private set; }

    public ReadOnlyObservableCollection<GeschlechtLookup> GeschlechtLookupList { get; private set; }
    
    public StreamValidatorVorbewertung Validation { get; private set; }

    public StreamValidatorBefischung ValidationList { get; private set; }

    public DelegateCommand MoveBefischungToHabitatCommand { get; private set; }

    public DelegateCommand SortBefischungCommand { get; private set; }
    
    void OnMoveBefischungToHabitatCommand()
    {
        // Opens the habitat picker modally over the active shell view. A false or null dialog
        // result aborts, as does an empty choice. On confirmation the selected row's Befischung is
        // reassigned to the chosen habitat and the view switches to that habitat, which reloads
        // the list through InitBefischung when it changed.
        if (SelectedBefischung == null)
            return;

        var selectHabitatViewModel = new SelectHabitatViewModel(m_selectHabitatViewFactory.CreateExport().Value, AufnahmeInfo);
        var dialogResult = selectHabitatViewModel.ShowDialog(m_shellService.ActiveShellView);
        if (dialogResult != true)
            return;
        var selectedHabitat = selectHabitatViewModel.SelectedHabitat;
        if (selectedHabitat != null)
        {
            SelectedBefischung.Befischung.Habitat = selectedHabitat;
            SelectedHabitat = selectedHabitat;
        }                    
    }
   
    bool OnCanMoveBefischungToHabitatCommand()
    {
        // Moving needs both a selected row and a selected habitat. It is refused for
        // Fliessgewaesser, the same habitat type for which InitBefischung disables adding and
        // removing rows.
        if (SelectedBefischung == null)
            return false;

        if (SelectedHabitat == null)
            return false;

        return SelectedHabitat.Habitattyp.Code != (byte)HabitatTypeEnum.Fliessgewaesser;
    }

    void OnSortBefischungCommand()
    {
        // Rebuilds the list ordered by Streifen. OrderBy is stable, so rows with equal Streifen
        // keep their relative order, and null values sort first. Clear raises a Reset whose
        // OldItems is null, so the delete branch of BefischungList_CollectionChanged does not run
        // for these rows, while each Add goes through the new-item branch again.
        if (SelectedHabitat != null)
        {
            var sortedBefischungen = BefischungList.OrderBy(x => x.Befischung.Streifen).ToList();
            BefischungList.Clear();
            foreach (var befischungItem in sortedBefischungen)
            {
                BefischungList.Add(befischungItem);
            }
        }
    }

    bool OnCanSortBefischungCommand()
    {
        // Enabled only while a habitat is selected that is Fischpass or of any type other than
        // Fliessgewaesser.
        if (SelectedHabitat == null)
            return false;

        if (SelectedHabitat.Habitattyp.Code == (byte)HabitatTypeEnum.Fischpass)
            return true;

        return SelectedHabitat.Habitattyp.Code != (byte)HabitatTypeEnum.Fliessgewaesser;
    }

    public Habitat SelectedHabitat
    {
        get => m_selectedHabitat;
        set
        {
            // Any real change, including to null, clears and reloads the rows through
            // InitBefischung; assigning the current habitat again leaves the list untouched.
            if (m_selectedHabitat != value)
            {
                m_selectedHabitat = value;
                RaisePropertyChanged(nameof(SelectedHabitat));
                InitBefischung();
            }
        }
    }

    public BefischungItem SelectedBefischung
    {
        get => m_selectedBefischung;
        set
        {
            // Besides notifying, a change makes both commands re-query their state. This is also
            // how a habitat change reaches them: InitBefischung nulls the selection, which
            // triggers the re-query when a row had been selected.
            if (m_selectedBefischung != value)
            {
                m_selectedBefischung = value;
                RaisePropertyChanged(nameof(SelectedBefischung));
                SortBefischungCommand.RaiseCanExecuteChanged();
                MoveBefischungToHabitatCommand.RaiseCanExecuteChanged();
            }
        }
    }

    public bool IsGesamtOrTeilStreckenBefischung
    {
        get => m_isGesamtOrTeilStreckenBefischung;
        set
        {
            if (m_isGesamtOrTeilStreckenBefischung != value)
            {
                m_isGesamtOrTeilStreckenBefischung = value;
                RaisePropertyChanged(nameof(IsGesamtOrTeilStreckenBefischung));
            }
        }
    }

    public bool CanAddOrRemoveRows
    {
        get => m_canAddOrRemoveRows;
        // Set only by InitBefischung: false for Fliessgewaesser or when no habitat is selected,
        // true for every other habitat type.
        set
        {
            if (m_canAddOrRemoveRows != value)
            {
                m_canAddOrRemoveRows = value;
                RaisePropertyChanged(nameof(CanAddOrRemoveRows));
            }
        }
    }

    void InitBefischung()
    {
        // m_isInInit tells the handlers that rows being removed and added are loaded data: removed
        // rows must not delete their Befischung, and added rows must not receive a new one. The
        // finally block resets the flag even if loading throws.
        try
        {
            m_isInInit = true;

            // Clearing the selection first keeps it from pointing at a row that is about to leave
            // the list.
            SelectedBefischung = null;
            // Removing one row at a time raises Remove events rather than a Reset, but with
            // m_isInInit set the handler returns before deleting those Befischung entities.
            while (BefischungList.Count > 0)
            {
                BefischungList.RemoveAt(0);
            }

            if (SelectedHabitat != null)
            {
                if (SelectedHabitat.Habitattyp.Code == (byte)HabitatTypeEnum.Fliessgewaesser)
                {
                    CanAddOrRemoveRows = false;
                    if (SelectedHabitat.BefischungSet.Count == 0)
                    {
                        var befischung = new Befischung {Habitat = SelectedHabitat, Durchgaenge = 1, Streifen = 1}; 
                    }
                    
                }
                else
                {
                    CanAddOrRemoveRows = true;
                }

                // Rows are wrapped in BefischungSet order; in init mode each Add only subscribes
                // the row and maps its method.
                foreach (var befischung in SelectedHabitat.BefischungSet)
                {
                    BefischungList.Add(new BefischungItem(befischung));
                }
                                             
                // Returning here keeps the no-habitat default below from overwriting the value
                // just set.
                return;
            }

            CanAddOrRemoveRows = false;
        }
        finally
        {
            m_isInInit = false;
        }
    }

    /// <summary>
    /// Returns one more than the largest Streifen in the selected habitat, ignoring nulls. Streifen
    /// 1, 3 and null give 4, and an empty set gives 1; a maximum of 255 wraps to 0 under unchecked
    /// byte arithmetic. SelectedHabitat must not be null.
    /// </summary>
    byte GetNextStreifenNr()
    {
        byte result = 0;               
        foreach (var befischung in SelectedHabitat.BefischungSet)
        {
            if (befischung.Streifen.HasValue)
            {
                if (befischung.Streifen.Value > result)
                    result = befischung.Streifen.Value;
            }
        }
        result++;
        return result;
    }

    public bool IsViewModelForObject(object entity)
    {
        // Delegates to the selected row; with no selection, no entity belongs to this view model.
        if (SelectedBefischung == null)
            return false;

        return SelectedBefischung.IsViewModelForObject(entity);         
    }
   
    void BefischungList_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        if (e.NewItems != null)
        {
            foreach (BefischungItem item in e.NewItems)
            {
                // Every added row is subscribed, in init mode too, so method changes on loaded
                // rows are handled once init ends.
                item.PropertyChanged += befischungItem_PropertyChanged;

                if (!m_isInInit)
                {
                    // Only outside init does a row marked IsNewBefischung get a fresh Befischung
                    // in the selected habitat, with one Durchgaenge and the next free Streifen,
                    // e.g. 4 after rows with Streifen 1 and 3.
                    if (item.IsNewBefischung)
                    {
                        item.Befischung = new Befischung();
                        item.Befischung.Habitat = SelectedHabitat;
                        item.Befischung.Durchgaenge = 1;
                        item.Befischung.Streifen = GetNextStreifenNr();
                    }

                    // For Fliessgewaesser the row's StrBreite takes the Aufnahme's BenetzteBreite
                    // when that is set; otherwise the existing StrBreite stays.
                    if (SelectedHabitat.Habitattyp.Code == (byte)HabitatTypeEnum.Fliessgewaesser)
                    {
                        if (AufnahmeInfo.AufnahmeDetails.BenetzteBreite != null)
                        {
                            item.Befischung.StrBreite = AufnahmeInfo.AufnahmeDetails.BenetzteBreite;
                        }
                    }
                }

                // Maps the stored method to its MethodList entry; Single throws when MethodList
                // holds no entry for it, or more than one. While m_isInInit is set, the row
                // handler returns early, so this assignment cannot reset the row's detail
                // entities.
                if (item.Befischung.Methode != null)
                {
                    var methodItem = item.Befischung.GetMethode();
                    item.MethodItem = MethodList.Where(x => x.Methode == methodItem).Single();
                }                                    
            }
        }

        // Do not react to a collection changes in init mode
        if (m_isInInit)
            return;

        // Removed rows delete their Befischung only outside init, and only for events that carry
        // OldItems. Remove events do; the Reset raised by Clear does not.
        if (e.OldItems != null)
        {
            foreach (BefischungItem item in e.OldItems)
            {
                item.Befischung.Delete();
            }
        }
    }

    void befischungItem_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Loaded rows are ignored during init. Afterwards, a MethodItem change first deletes every
        // existing detail entity, then stores the method through SetMethode against
        // LookupData.Methode, and then attaches one detail entity matching the new method.
        if (m_isInInit)
            return;

        if (e.PropertyName == nameof(BefischungItem.MethodItem))
        {
            var changedBefischungItem = sender as BefischungItem;
            // Delete child entities if necessary
            if (changedBefischungItem.Befischung.AndereMethodenDetails != null)
            {
                changedBefischungItem.Befischung.AndereMethodenDetails.Delete();
                changedBefischungItem.Befischung.AndereMethodenDetails = null;
            }
                        
            if (changedBefischungItem.Befischung.NetzBefischungDetails != null)
            {
                changedBefischungItem.Befischung.NetzBefischungDetails.Delete();
                changedBefischungItem.Befischung.NetzBefischungDetails = null;
            }

            if (changedBefischungItem.Befischung.EBefischungDetails != null)
            {
                changedBefischungItem.Befischung.EBefischungDetails.Delete();
                changedBefischungItem.Befischung.EBefischungDetails = null;
            }

            changedBefischungItem.Befischung.SetMethode(changedBefischungItem.MethodItem.Methode, LookupData.Methode);
            
            // Schnorcheln matches no case, so after the reset above its row has no detail entity.
            switch (changedBefischungItem.MethodItem.Methode)
            {
                case Befischungsmethode.EBefischung:
                case Befischungsmethode.FangWiederfang:
                case Befischungsmethode.Hydroakustik:
                {
                    // Any row other than the first copies the first row's EBefischungDetails
                    // through Clone when the first row has any. Otherwise defaults are created
                    // with KeineAbsperrung true, and Anodenrechen and Anodenring false.
                    var firstBefischung = BefischungList.FirstOrDefault();
                    if (firstBefischung != null && changedBefischungItem != firstBefischung)
                        if (changedBefischungItem.Befischung.EBefischungDetails == null)
                            firstBefischung.Befischung.EBefischungDetails?.Clone(changedBefischungItem.Befischung);
                    
                    if (changedBefischungItem.Befischung.EBefischungDetails == null)
                    {
                        new EBefischungDetails
                        {
                            Befischung = changedBefischungItem.Befischung,
                            KeineAbsperrung = true,
                            Anodenrechen = false,
                            Anodenring = false
                        };
                    }
                    break;
                }
                case Befischungsmethode.Reuse:
                case Befischungsmethode.Stellnetz:
                case Befischungsmethode.Driftnetz:
                case Befischungsmethode.Uferzugnetz:
                case Befischungsmethode.Daubel:
                case Befischungsmethode.Bodenschleppnetz:
                case Befischungsmethode.ElektrBodenschleppnetz:

                {
                    // Every net-type method gets an empty NetzBefischungDetails bound to the row's
                    // Befischung.
                    if (changedBefischungItem.Befischung.NetzBefischungDetails == null)
                    {
                        new NetzBefischungDetails {Befischung = changedBefischungItem.Befischung};
                    }
                    break;
                }
                case Befischungsmethode.Legleinen:
                {
                    if (changedBefischungItem.Befischung.AndereMethodenDetails == null)
                    {
                    
                        // Legleinen starts with LeineLaenge 50, Hakenzahl 50, Hakengroesse 4 and
                        // IdKoeder 1, plus a twelve-hour window from now; for example, Beginn
                        // 08:00 gives Ende 20:00.
                        var andereMethodenDetails = new AndereMethodenDetails
                        {
                            Befischung = changedBefischungItem.Befischung,
                            LeineLaenge = 50,
                            Hakenzahl = 50,
                            Hakengroesse = 4,
                            IdKoeder = 1,
                            Beginn = DateTime.Now
                        };
                        andereMethodenDetails.Ende = andereMethodenDetails.Beginn.Value.AddHours(12);
                    }
                    break;
                }                
            }
        }
    }

    void DocumentChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Pushes the document's new CheckMode and BefischungType into both rule providers before
        // asking the view to update its sources.
        if (e.PropertyName == nameof(BefischungDocument.CheckMode) || e.PropertyName == nameof(BefischungDocument.BefischungType))
        {
            if (ValidationList != null)
            {
                base.ViewCore.ValidationRuleProvider.CheckMode = ViewItemCore.ViewGroupCore.DocumentCore.CheckMode;
                base.ViewCore.ValidationRuleProvider.CheckBefischungType = ViewItemCore.ViewGroupCore.DocumentCore.BefischungType;
                
                base.ViewCore.ValidationRuleProviderList.CheckMode = ViewItemCore.ViewGroupCore.DocumentCore.CheckMode;
                base.ViewCore.ValidationRuleProviderList.CheckBefischungType = ViewItemCore.ViewGroupCore.DocumentCore.BefischungType;


                base.ViewCore.UpdateSources();
            }
        }
    }

    /// <summary>
    /// True only while InitBefischung runs; both handlers consult it to tell loaded rows from
    /// edits.
    /// </summary>
    private bool m_isInInit = false;
    private Habitat m_selectedHabitat;
    BefischungItem m_selectedBefischung;
    private bool m_isGesamtOrTeilStreckenBefischung;
    bool m_canAddOrRemoveRows;

    readonly ObservableCollection<MethodItem> m_methodeList;
    readonly ObservableCollection<GeschlechtLookup> m_geschlechtLookupList;

    readonly ExportFactory<ISelectHabitatView> m_selectHabitatViewFactory;
    readonly IMessageService m_messageService;
    readonly ILocalizationService m_localizationService;
    readonly IShellService m_shellService;
    readonly IViewService m_viewService;
}

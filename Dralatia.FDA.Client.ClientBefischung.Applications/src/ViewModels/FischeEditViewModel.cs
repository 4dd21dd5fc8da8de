/*
 * Edits the fish caught in one Befischung. It flattens the fish of every Durchgang into one
 * FischItem collection and picks which fields the view shows from the fishing's main category and
 * method. It also keeps the pass count and the shared Maschenweite in step with the entity. A row
 * added to the collection gets a new Fisch, prefilled from the row above, and a removed row
 * deletes its Fisch. A change to a row's DurchgangNr moves its Fisch to the matching Durchgang.
 * Two validation tables feed the view's rule providers, whose check mode and type follow the
 * document, and Commit asks the user to confirm each empty pass in EBefischung.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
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
    public sealed class FischeEditViewModel : ViewModel<DocumentViewGroup<BefischungDocument>, IFischeEditView>, IValidateableObject, IDialogView, IValidationListViewModel, IValidationViewModel
    {
        private readonly IMessageService m_messageService;
        private readonly ILocalizationService m_localizationService;
        private readonly IShellService m_shellService;

        private Visibility m_isDurchgangVisible;
        private Visibility m_isMaschenweiteVisible;
        private Visibility m_isBerechnetVisible;
        private Visibility m_isMaschenweiteInGridVisible;
        private Visibility m_isFangWVisible;
        private float m_maschenweite;
        private int m_durchgaenge;
        /// <summary>
        /// Holds the Durchgang objects of DurchgangSet as InitData found them; InitData refills it
        /// on each run.
        /// </summary>
        private readonly List<Durchgang> m_orgDurchgaenge;
        private FischItem m_selectedFisch;

        public FischeEditViewModel(ViewItem<DocumentViewGroup<BefischungDocument>, IFischeEditView> viewItem, 
                                   ILocalizationService localizationService, IMessageService messageService, 
                                   IShellService shellService, Befischung befischung)
            : base(viewItem)
        {
            m_orgDurchgaenge = new List<Durchgang>();
            m_messageService = messageService;
            m_localizationService = localizationService;
            m_shellService = shellService;

            // Validation checks this view model's own fields and ValidationList checks the fish
            // rows. Each is handed to one of the view's rule providers below, together with the
            // document's check mode and fishing type.
            Validation = new FischViewValidation(new LocalizationProvider(localizationService));
            ValidationList = new StreamValidatorFische(new LocalizationProvider(localizationService));

            Befischung = befischung;

            LookupData = viewItem.ViewGroupCore.DocumentCore.LookupData;

            FischSet = new ObservableCollection<FischItem>();
            FischSet.CollectionChanged += FischSet_CollectionChanged;

            ViewCore.ValidationRuleProvider.ValidationTable = Validation;
            ViewCore.ValidationRuleProvider.CheckMode = ViewItemCore.ViewGroupCore.DocumentCore.CheckMode;
            ViewCore.ValidationRuleProvider.CheckBefischungType = ViewItemCore.ViewGroupCore.DocumentCore.BefischungType;

            ViewCore.ValidationRuleProviderList.ValidationTable = ValidationList;
            ViewCore.ValidationRuleProviderList.CheckMode = ViewItemCore.ViewGroupCore.DocumentCore.CheckMode;
            ViewCore.ValidationRuleProviderList.CheckBefischungType = ViewItemCore.ViewGroupCore.DocumentCore.BefischungType;

            Befischung = befischung;

            // Guarantees at least one Durchgang, with DGNr 1. New rows start at pass 1, and the
            // position lookup in item_PropertyChanged needs that pass to exist.
            if (Befischung.DurchgangSet.Count == 0)
            {
                var dg = new Durchgang();
                dg.DGNr = 1;
                Befischung.DurchgangSet.Add(dg);
            }

            // m_durchgaenge is still 0 here, so the setter runs. Because the value equals
            // DurchgangSet.Count, SetDurchgaenge neither adds nor deletes a pass, and it succeeds.
            Durchgaenge = Befischung.DurchgangSet.Count;
            Befischung.Durchgaenge = (byte)Durchgaenge;

            GeschlechtLookup = new Collection<GeschlechtLookup>();
            // A blank first entry lets a row have no Geschlecht chosen.
            GeschlechtLookup.Add(new GeschlechtLookup { Code = "", Text = "" });
            foreach (var geschlechtLookup in LookupData.Geschlecht)
            {
                GeschlechtLookup.Add(geschlechtLookup);
            }

            // InitData runs after the collection handler is attached, so the rows it loads get
            // subscribed to item_PropertyChanged.
            InitData();

            // weak event listener to document changes
            AddWeakEventListener(ViewItemCore.ViewGroupCore.Document, DocumentChanged);
        }

        public Collection<GeschlechtLookup> GeschlechtLookup { get; private set; }

        public LookupData LookupData { get; private set; }

        public FischViewValidation Validation { get; private set; }

        public StreamValidatorFische ValidationList { get; private set; }

        public Visibility IsDurchgangVisible
        {
            get
            {
                return m_isDurchgangVisible;
            }
            set
            {
                if (m_isDurchgangVisible != value)
                {
                    m_isDurchgangVisible = value;
                    RaisePropertyChanged(() => IsDurchgangVisible);
                }
            }
        }

        public Visibility IsMaschenweiteVisible
        {
            get
            {
                return m_isMaschenweiteVisible;
            }
            set
            {
                if (m_isMaschenweiteVisible != value)
                {
                    m_isMaschenweiteVisible = value;
                    // On each change, the Maschenweite of the first fish of the first Durchgang,
                    // if there is one, becomes the shared value. The Maschenweite setter then
                    // writes it to every row's Fisch. While the constructor runs InitData,
                    // FischSet is still empty at this point, so no row is written.
                    if (Befischung.DurchgangSet.Count > 0 && Befischung.DurchgangSet.First().FischSet.Count > 0)
                    {
                        if (Befischung.DurchgangSet.First().FischSet.First().Maschenweite != null)
                        {
                            Maschenweite = Befischung.DurchgangSet.First().FischSet.First().Maschenweite.Value;
                        }
                    }
                    RaisePropertyChanged(() => IsMaschenweiteVisible);
                }
            }
        }

        public Visibility IsBerechnetVisible
        {
            get
            {
                return m_isBerechnetVisible;
            }
            set
            {
                if (m_isBerechnetVisible != value)
                {
                    m_isBerechnetVisible = value;
                    RaisePropertyChanged(() => IsBerechnetVisible);
                }
            }
        }

        public Visibility IsMaschenweiteInGridVisible
        {
            get
            {
                return m_isMaschenweiteInGridVisible;
            }
            set
            {
                if (m_isMaschenweiteInGridVisible != value)
                {
                    m_isMaschenweiteInGridVisible = value;
                    RaisePropertyChanged(() => IsMaschenweiteInGridVisible);
                }
            }
        }

        public Visibility IsFangWVisible
        {
            get
            {
                return m_isFangWVisible;
            }
            set
            {
                if (m_isFangWVisible != value)
                {
                    m_isFangWVisible = value;
                    RaisePropertyChanged(() => IsFangWVisible);
                }
            }
        }

        public ObservableCollection<FischItem> FischSet { get; private set; }

        public float Maschenweite
        {
            get
            {
                return m_maschenweite;
            }
            set
            {
                if (m_maschenweite != value)
                {
                    m_maschenweite = value;
                    // Every row's Fisch takes the new value, so all fish in the list share one
                    // Maschenweite.
                    foreach (var s in FischSet)
                    {
                        s.Fisch.Maschenweite = m_maschenweite;
                    }
                    RaisePropertyChanged(() => Maschenweite);
                }
            }
        }

        public int Durchgaenge
        {
            get
            {
                return m_durchgaenge;
            }
            set
            {
                if (m_durchgaenge != value)
                {
                    int orgVal = m_durchgaenge;
                    m_durchgaenge = value;
                    // SetDurchgaenge reads the new count from m_durchgaenge, so the count is
                    // stored first. If the change is refused, the old count is restored and the
                    // notification still fires, so the bound view shows it again. Example: going
                    // from 3 to 1 with fish in pass 3 leaves the count at 3.
                    if (SetDurchgaenge())
                    {
                        Befischung.Durchgaenge = (byte)m_durchgaenge;
                    }
                    else
                    {
                        m_durchgaenge = orgVal;
                    }
                    RaisePropertyChanged(() => Durchgaenge);
                }
            }
        }

        public Befischung Befischung { get; }

        public FischItem SelectedFisch
        {
            get
            {
                return m_selectedFisch;
            }
            set
            {
                if (!ReferenceEquals(m_selectedFisch, value))
                {
                    m_selectedFisch = value;
                    RaisePropertyChanged(() => SelectedFisch);
                }
            }
        }
        
        /// <summary>
        /// Only the selected row is matched; with no selection the answer is false.
        /// </summary>
        public bool IsViewModelForObject(object entity)
        {
            if (SelectedFisch == null) return false;
            return SelectedFisch.IsViewModelForObject(entity);
        }

        public object GetViewModelItemForEntity(object entity)
        {
            // Reference match on the row's Fisch; returns null when no row holds the entity.
            return FischSet.Where(x=>x.Fisch == entity).FirstOrDefault();
        }

        public bool CanCommit()
        {
            return true;
        }

        /// <summary>
        /// Commit succeeds exactly when Validate does, and CanCommit never blocks it.
        /// </summary>
        public bool Commit()
        {
            if (Validate())
            {
                return true;
            }

            return false;
        }

        public bool Validate()
        {
            // Pushes pending view edits into their bindings before the checks read the model.
            ViewCore.UpdateSources();
            if (Befischung.GetMethodMainKat() == BefischungHauptkategorie.EBefischung)
            {
                // Maps each DGNr to whether any row uses it. DGNr values must be unique, because
                // Dictionary.Add throws on a duplicate. FangNull is reset first, so only the
                // passes confirmed below end up with it set.
                Dictionary<int, bool> dict = new Dictionary<int, bool>();
                foreach (var bfsDGData in Befischung.DurchgangSet)
                {
                    dict.Add(bfsDGData.DGNr, false);
                    bfsDGData.FangNull = false;                    
                }

                foreach (var f in FischSet)
                {
                    // The indexer adds a DGNr that is absent from DurchgangSet instead of
                    // throwing.
                    dict[f.Fisch.Durchgang.DGNr] = true;
                }

                foreach(var dg in dict)
                {
                    if (!dg.Value)
                    {
                        // Each empty pass triggers a question. Declining stops at once and returns
                        // false; confirming marks that Durchgang FangNull. Example: passes 1, 2
                        // and 3 with fish in 1 and 3 ask once, for pass 2.
                        if (m_messageService.ShowQuestion(m_shellService.ActiveShellView, string.Format(m_localizationService.GetString("FischeEditViewModel_Msg_FischLeererDurchgang"), dg.Key)) != true)
                        {
                            return false;
                        }
                        else
                        {
                            var d = Befischung.DurchgangSet.Where(x=>x.DGNr == dg.Key).SingleOrDefault();
                            if (d != null)
                            {
                                d.FangNull = true;
                            }
                        }
                    }
                }
            }
            return true;
        }
        
        private void InitData()
        {
            // Visibility.Visible is the enum's zero value, so these first assignments always
            // change the fields and raise notifications. This includes the Maschenweite load
            // inside IsMaschenweiteVisible.
            IsDurchgangVisible = Visibility.Collapsed;
            IsMaschenweiteVisible = Visibility.Collapsed;
            IsBerechnetVisible = Visibility.Collapsed;
            IsMaschenweiteInGridVisible = Visibility.Collapsed;
            IsFangWVisible = Visibility.Collapsed;

            var methodMainKat = Befischung.GetMethodMainKat();
            if (methodMainKat == BefischungHauptkategorie.AndereBefischung)
            {
                IsBerechnetVisible = Visibility.Visible;
                IsFangWVisible = Visibility.Visible;
            }
            else if (methodMainKat == BefischungHauptkategorie.Netzbefischung)
            {
                var detail = Befischung.NetzBefischungDetails;
                // Stays -1 when there is no net detail or no net type, which falls to the default
                // case below.
                int netzTyp = -1;
                if (detail != null && detail.NetzTyp != null)
                {
                    netzTyp = Convert.ToInt32(detail.NetzTyp.Code);
                }

                // These IdMethode values show the single Maschenweite field whatever the net type.
                if (Befischung.IdMethode == 8 ||
                    Befischung.IdMethode == 9 || 
                    Befischung.IdMethode == 10 ||
                    Befischung.IdMethode == 12)
                {
                    IsMaschenweiteVisible = Visibility.Visible;
                }
                else
                {
                    // Net types 1, 4 and 5, or the MRS method, use the single Maschenweite field.
                    // Any other net fishing shows Maschenweite per row in the grid instead.
                    switch (netzTyp)
                    {
                        case 1:
                        case 4:
                        case 5:
                            IsMaschenweiteVisible = Visibility.Visible;
                            break;
                        default:
                            if (Befischung.GetMethode() == Befischungsmethode.MRS)
                            {
                                IsMaschenweiteVisible = Visibility.Visible;
                                break;
                            }
                            IsMaschenweiteInGridVisible = Visibility.Visible;
                            break;
                    }
                }
            }
            else if (methodMainKat == BefischungHauptkategorie.EBefischung)
            {
                IsDurchgangVisible = Visibility.Visible;
                IsBerechnetVisible = Visibility.Visible;
                IsFangWVisible = Visibility.Visible;
            }
            else if (methodMainKat == BefischungHauptkategorie.Schnorcheln)
            {
                IsFangWVisible = Visibility.Visible;
            }

            // Clear raises a Reset event whose OldItems is null, so the collection handler deletes
            // no Fisch here.
            FischSet.Clear();
            m_orgDurchgaenge.Clear();
            foreach (var fsh in Befischung.DurchgangSet)
            {
                m_orgDurchgaenge.Add(fsh);
                foreach (var f in fsh.FischSet)
                {
                    // Each loaded Fisch enters edit mode before it is wrapped. These rows are not
                    // new, so the collection handler only subscribes to them.
                    f.BeginEdit();
                    FischSet.Add(new FischItem(f));
                }
            }
        }

        private bool SetDurchgaenge()
        {
            bool retVal = true;
            if (Befischung.DurchgangSet.Count < m_durchgaenge)
            {
                for (int i = (Befischung.DurchgangSet.Count + 1); i <= m_durchgaenge; ++i)
                {
                    var dg = new Durchgang();
                    dg.Befischung = Befischung;
                    dg.DGNr = (byte)i;
                }
            }
            else if (Befischung.DurchgangSet.Count > m_durchgaenge)
            {
                // Copies the passes into an array before any Delete, so both loops index a fixed
                // snapshot by position.
                Durchgang[] oldDgs = Befischung.DurchgangSet.ToArray<Durchgang>();
                bool canDelete = true;
                // Passes from position m_durchgaenge onward would be removed. The first of them
                // that holds fish stops the check with an error naming its DGNr, and then none is
                // deleted. Example: cutting 3 passes to 1 with fish in pass 2 deletes nothing.
                for (int i=m_durchgaenge; i<Befischung.DurchgangSet.Count; ++i)
                {
                    var d = oldDgs[i];
                    if (d.FischSet.Count > 0)
                    {
                        m_messageService.ShowError(m_shellService.ActiveShellView, string.Format(m_localizationService.GetString("FischeEditViewModel_Msg_DurchgangNichtLöschbar"), d.DGNr));
                        canDelete = false;
                        retVal = false;
                        break;
                    }
                }
                if (canDelete)
                {
                    for (int i = m_durchgaenge; i < Befischung.DurchgangSet.Count; ++i)
                    {
                        oldDgs[i].Delete();
                    }
                }
            }
            return retVal;
        }

        private void DocumentChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only changes to the check mode or fishing type matter here. Both rule providers take
            // the document's new values, and UpdateSources re-runs the bindings with them.
            if (e.PropertyName == "CheckMode" || e.PropertyName == "BefischungType")
            {
                if (Validation != null)
                {
                    ViewCore.ValidationRuleProvider.CheckMode = ViewItemCore.ViewGroupCore.DocumentCore.CheckMode;
                    ViewCore.ValidationRuleProvider.CheckBefischungType = ViewItemCore.ViewGroupCore.DocumentCore.BefischungType;

                    ViewCore.ValidationRuleProviderList.CheckMode = ViewItemCore.ViewGroupCore.DocumentCore.CheckMode;
                    ViewCore.ValidationRuleProviderList.CheckBefischungType = ViewItemCore.ViewGroupCore.DocumentCore.BefischungType;

                    ViewCore.UpdateSources();
                }
            }
        }

        private void FischSet_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (FischItem f in e.NewItems)
                {
                    // Rows made by the parameterless FischItem constructor get a new Fisch of this
                    // Befischung; loaded rows are only subscribed.
                    if (f.IsNew)
                    {
                        // Subscribing before DurchgangNr is set below means that assignment
                        // reaches item_PropertyChanged. That handler attaches the Fisch to the
                        // Durchgang at the matching position.
                        f.PropertyChanged += item_PropertyChanged;
                        Fisch fsh = new Fisch();
                        fsh.Befischung = Befischung;
                        f.Fisch = fsh;
                        // Outside EBefischung the first Durchgang is used directly; in EBefischung
                        // the DurchgangNr assignment below decides the pass.
                        if (Befischung.GetMethodMainKat() != BefischungHauptkategorie.EBefischung &&
                            Befischung.DurchgangSet.Count > 0)
                        {
                            fsh.Durchgang = Befischung.DurchgangSet.First();
                        }
                        if (IsMaschenweiteVisible == Visibility.Visible)
                        {
                            fsh.Maschenweite = Maschenweite;
                        }
                        // A row inserted after another copies that row's FischArt, Anzahl and pass
                        // number, and also FangW in EBefischung and AndereBefischung. A row at
                        // index 0 gets pass 1. Example: a new row at index 0 moves DurchgangNr
                        // from 0 to 1, so the handler attaches DurchgangSet[0].
                        if (e.NewStartingIndex > 0)
                        {
                            FischItem prev = FischSet[e.NewStartingIndex - 1];
                            fsh.FischArt = prev.Fisch.FischArt;
                            fsh.Anzahl = prev.Fisch.Anzahl;
                            f.DurchgangNr = prev.DurchgangNr;
                            if (Befischung.GetMethodMainKat() == BefischungHauptkategorie.EBefischung || Befischung.GetMethodMainKat() == BefischungHauptkategorie.AndereBefischung)
                            {
                                fsh.FangW = prev.Fisch.FangW;
                            }
                         }
                        else
                        {
                            f.DurchgangNr = 1;
                        }
                    }
                    else
                    {
                        f.PropertyChanged += item_PropertyChanged;
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (FischItem f in e.OldItems)
                {
                    f.PropertyChanged -= item_PropertyChanged;
                    // Removing a row deletes its Fisch from the model.
                    f.Fisch.Delete();
                }
            }

        }
        void item_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "DurchgangNr")
            {
                FischItem f = sender as FischItem;
                if (f != null)
                {
                    // Numbers outside 1..Durchgaenge are refused, and the row is set to the last
                    // pass. That assignment raises this handler again with a valid number, which
                    // attaches that Durchgang. Example: with 3 passes, entering 5 shows an error
                    // and moves the row to pass 3.
                    if (Durchgaenge < f.DurchgangNr || f.DurchgangNr < 1)
                    {
                        m_messageService.ShowError(m_shellService.ActiveShellView, m_localizationService.GetString("FischeEditViewModel_Msg_DurchgangNichtGefunden"));
                        f.DurchgangNr = Durchgaenge;
                        return;
                    }
                    // Pass number n maps to position n-1 in DurchgangSet.
                    int dgnr = f.DurchgangNr-1;
                    var dg = Befischung.DurchgangSet[dgnr];
                    f.Fisch.Durchgang = dg;
                }
            }
        }

        /// <summary>
        /// Explicit IDialogView member that exposes the base ViewItem.
        /// </summary>
        ViewItem IDialogView.ViewItem
        {
            get { return ViewItem; }
        }
    }
}

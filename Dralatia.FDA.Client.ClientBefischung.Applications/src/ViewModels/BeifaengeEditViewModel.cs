/*
 * Backs a dialog for editing the Beifang entries of one Befischung. The constructor copies that
 * Befischung's entries into an observable collection. The collection's change handler keeps each
 * entry's Befischung back-reference in step with its membership. The constructor also builds a
 * Geschlecht lookup list from the document's lookup data. Commit pushes the view's pending values
 * into their sources and always reports success.
 */
using System.Collections.Specialized;
using Dralatia.FDA.Client.ClientBefischung.Applications.Documents;
using Dralatia.FDA.Client.ClientBefischung.Applications.Views;
using Dralatia.FDA.Common.ObjectModel;
using System.Collections.ObjectModel;
using Dralatia.FDA.Common.Validation;
using Dralatia.Avalon.ExtensionFramework.Services;
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Documents;

namespace Dralatia.FDA.Client.ClientBefischung.Applications.ViewModels
{
    public class BeifaengeEditViewModel : ViewModel<DocumentViewGroup<BefischungDocument>, IBeifaengeEditView>, IDialogView
    {

        #region Constructor

        public BeifaengeEditViewModel(ViewItem<DocumentViewGroup<BefischungDocument>, IBeifaengeEditView> viewItem,
                                      ILocalizationService localizationService,
                                      IMessageService messageService,
                                      IShellService shellService,
                                      Befischung befischung)
            : base(viewItem)
        {
            this.m_messageService = messageService;
            this.m_localizationService = localizationService;
            this.m_shellService = shellService;
            this.m_befischung = befischung;

            // LookupData comes from the document that owns the view group, and it must be assigned
            // before the loop below reads LookupData.Geschlecht.
            this.LookupData = viewItem.ViewGroupCore.DocumentCore.LookupData;

            BeifangSet = new ObservableCollection<Beifang>();

            // The list starts with a default-constructed GeschlechtLookup placed ahead of the
            // document's entries, so two Geschlecht entries in LookupData give a list of three
            // items.
            this.GeschlechtLookup = new Collection<GeschlechtLookup>();
            this.GeschlechtLookup.Add(new GeschlechtLookup());

            foreach (var lookup in LookupData.Geschlecht)
            {
                this.GeschlechtLookup.Add(lookup);
            }

            // Subscribing before the fill below makes the handler run for each copied entry, so
            // every Beifang taken from m_befischung gets its Befischung set to m_befischung.
            BeifangSet.CollectionChanged += BeifaengeSet_CollectionChanged;
            
            BeifangSet.Clear();
            // BeifangSet is a new collection holding the same Beifang objects. Adding to it or
            // removing from it changes only their Befischung reference here, not
            // m_befischung.BeifaengSet.
            foreach (var fang in m_befischung.BeifaengSet)
            {
                BeifangSet.Add(fang);
            }
            
        }

        /// <summary>
        /// Added items point to this dialog's Befischung and removed items get null. A Reset event
        /// carries neither NewItems nor OldItems, so it changes no entry.
        /// </summary>
        void BeifaengeSet_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            
            if (e.NewItems != null)
            {
                foreach (Beifang fang in e.NewItems)
                {
                    fang.Befischung = m_befischung;
                }
            }

            if (e.OldItems != null)
            {
                foreach (Beifang fang in e.OldItems)
                {
                    fang.Befischung = null;
                }
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Explicit implementation exposes the base ViewItem only to callers that hold the object
        /// as IDialogView.
        /// </summary>
        ViewItem IDialogView.ViewItem
        {
            get
            {
                return ViewItem;
            }
        }

        public ObservableCollection<Beifang> BeifangSet
        {
            get;
            private set;
        }

        public Collection<GeschlechtLookup> GeschlechtLookup
        {
            get;
            private set;
        }

        public LookupData LookupData
        {
            get;
            private set;
        }

        #endregion

        #region Methods

        public bool CanCommit()
        {
            return true;
        }

        /// <summary>
        /// Commit calls UpdateSources on the view so values still held in its controls reach the
        /// bound objects, then returns true; CanCommit never blocks it.
        /// </summary>
        public bool Commit()
        {
            ViewCore.UpdateSources();

            return true;
        }
        #endregion

        #region Private variables
        private readonly IMessageService m_messageService;
        private readonly ILocalizationService m_localizationService;
        private readonly IShellService m_shellService;
        private readonly Befischung m_befischung;
        #endregion
    }
}

/*
 * Edits one Strecke together with its first Aufnahme and current Hydrografie, wiring up the view's
 * lookup lists, its validation rules and a few values derived while the user types. The
 * constructor fills the view's CollectionViewSource resources from the document's LookupData and
 * hands a StreamValidatorStrecke to the view's ValidationRuleProvider. It then subscribes to
 * change events on the document, the Strecke, its StreckeDetail and the Aufnahme's
 * AufnahmeDetails. Those handlers keep IsFlussKmMitteEnabled in step with Laenge, derive EZGKlasse
 * from EZGGroesse, pick the Gefaelle caption from EZGKlasse, fill FischRegionHuet from Gefaelle
 * and AktBreite, and re-sync the check settings when CheckMode or BefischungType changes.
 */
using System.Linq;
using System.ComponentModel;
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Services;
using Dralatia.Avalon.ExtensionFramework.ViewModels;
using Dralatia.FDA.Client.ClientBefischung.Applications.Documents;
using Dralatia.FDA.Client.ClientBefischung.Applications.Views;
using Dralatia.FDA.Client.MainClient.Common;
using Dralatia.FDA.Common.ObjectModel;
using Dralatia.FDA.Common.Validation;
using Dralatia.Avalon.ExtensionFramework.Documents;

namespace Dralatia.FDA.Client.ClientBefischung.Applications.ViewModels
{
    /// <summary>
    /// StreckeEdit view model.
    /// </summary>
    public sealed class StreckeEditViewModel : ViewModel<DocumentViewGroup<BefischungDocument>, IStreckeEditView>, IValidationViewModel
    {
        /// <summary>
        /// Supplies the Gefaelle caption texts and the LocalizationProvider given to the validator.
        /// </summary>
        private readonly ILocalizationService m_localizationService;
        private bool m_isFlussKmMitteEnabled;
        /// <summary>
        /// Holds a localized caption chosen by EZGKlasse, not a number; it stays null until an
        /// EZGKlasse change is handled.
        /// </summary>
        private string m_gefaelle;

        /// <summary>
        /// Initializes a new instance of the <see cref="StreckeEditViewModel"/> class.
        /// </summary>
        /// <param name="viewItem">
        /// The view item.
        /// </param>
        /// <param name="localizationService">
        /// The localization service.
        /// </param>
        /// <param name="streckeInfo">
        /// The strecke to edit.
        /// </param>
        public StreckeEditViewModel(ViewItem<DocumentViewGroup<BefischungDocument>, IStreckeEditView> viewItem, ILocalizationService localizationService, StreckeInfo streckeInfo)
            : base(viewItem)
        {
            m_localizationService = localizationService;

            Strecke = streckeInfo;
            // First() throws InvalidOperationException when AufnahmeInfoSet is empty, so the
            // Strecke must carry at least one Aufnahme; only that first one is edited and watched.
            Aufnahme = streckeInfo.AufnahmeInfoSet.First();
            Hydrografie = streckeInfo.HydrografieAktuell;
            // Evaluated here once and again on each Laenge change; for example Laenge 200 enables
            // the field and 201 disables it.
            IsFlussKmMitteEnabled = Strecke.Laenge <= 200;

            // The same validator instance is exposed as Validation and used as the view's
            // validation table below.
            Validation = new StreamValidatorStrecke(new LocalizationProvider(localizationService));

            // Set the validation table
            ViewCore.ValidationRuleProvider.ValidationTable = Validation;
            // CheckMode and BefischungType are copied from the document only here and in
            // DocumentChanged, so the rule provider follows later changes only through that
            // handler.
            ViewCore.ValidationRuleProvider.CheckMode = ViewItemCore.ViewGroupCore.DocumentCore.CheckMode;
            ViewCore.ValidationRuleProvider.CheckBefischungType = ViewItemCore.ViewGroupCore.DocumentCore.BefischungType;

            (viewItem.ViewCore.Resources["GeologieLookup"] as System.Windows.Data.CollectionViewSource)!.Source = viewItem.ViewGroupCore.DocumentCore.LookupData.GeolTypology;
            (viewItem.ViewCore.Resources["FlussordnungszahlLookup"] as System.Windows.Data.CollectionViewSource)!.Source = viewItem.ViewGroupCore.DocumentCore.LookupData.FlussOrdnungsZahl;
            (viewItem.ViewCore.Resources["EinzugsgebietsklasseLookup"] as System.Windows.Data.CollectionViewSource)!.Source = viewItem.ViewGroupCore.DocumentCore.LookupData.EZGKlasse;
            (viewItem.ViewCore.Resources["GewaessercharakterLookup"] as System.Windows.Data.CollectionViewSource)!.Source = viewItem.ViewGroupCore.DocumentCore.LookupData.GewCharakter;
            (viewItem.ViewCore.Resources["HuetZonationLookup"] as System.Windows.Data.CollectionViewSource)!.Source = viewItem.ViewGroupCore.DocumentCore.LookupData.FischregionHuet;
            (viewItem.ViewCore.Resources["GeschiebefuehrungLookup"] as System.Windows.Data.CollectionViewSource)!.Source = viewItem.ViewGroupCore.DocumentCore.LookupData.Geschiebefuehrung;
            (viewItem.ViewCore.Resources["AktBelastungscharakterLookup"] as System.Windows.Data.CollectionViewSource)!.Source = viewItem.ViewGroupCore.DocumentCore.LookupData.AktBelastungscharakter;
            (viewItem.ViewCore.Resources["AbflussregimeLookup"] as System.Windows.Data.CollectionViewSource)!.Source = viewItem.ViewGroupCore.DocumentCore.LookupData.Abflussregime;
            (viewItem.ViewCore.Resources["AktStreckencharakterLookup"] as System.Windows.Data.CollectionViewSource)!.Source = viewItem.ViewGroupCore.DocumentCore.LookupData.AktStreckencharakter;
            (viewItem.ViewCore.Resources["KoppenvorkommenLookup"] as System.Windows.Data.CollectionViewSource)!.Source = viewItem.ViewGroupCore.DocumentCore.LookupData.KoppeHistorisch;
            (viewItem.ViewCore.Resources["StaatLookup"] as System.Windows.Data.CollectionViewSource)!.Source = viewItem.ViewGroupCore.DocumentCore.LookupData.Staat;
            (viewItem.ViewCore.Resources["BundeslandLookup"] as System.Windows.Data.CollectionViewSource)!.Source = viewItem.ViewGroupCore.DocumentCore.LookupData.Bundesland;

            // The listeners are attached after every assignment above, so none of those
            // assignments runs a handler; EZGKlasse, the Gefaelle caption and FischRegionHuet are
            // therefore filled only when a watched property changes after construction.
            AddWeakEventListener(ViewItemCore.ViewGroupCore.Document, DocumentChanged);

            AddWeakEventListener(Strecke, StreckeInfoPropertyChanged);
            AddWeakEventListener(Strecke.StreckeDetail, StreckeDetailPropertyChanged);
            AddWeakEventListener(Aufnahme.AufnahmeDetails, AufnahmeDetailsPropertyChanged);
        }

        /// <summary>
        /// Gets the validation implementation.
        /// </summary>
        /// <value>
        /// The validation implementation.
        /// </value>
        public StreamValidatorStrecke Validation { get; private set; }

        /// <summary>
        /// Gets the strecke to edit.
        /// </summary>
        /// <value>
        /// The strecke to edit.
        /// </value>
        public StreckeInfo Strecke { get; private set; }

        /// <summary>
        /// Fixed at construction to the first entry of Strecke.AufnahmeInfoSet; its AufnahmeDetails
        /// supplies AktBreite to selectHuet.
        /// </summary>
        public AufnahmeInfo Aufnahme { get; private set; }

        public Hydrografie Hydrografie { get; private set; }

        /// <summary>
        /// Derives FischRegionHuet from Gefaelle and AktBreite, but only while no region is set and
        /// both values are present, so a region that is already set is never replaced here.
        /// </summary>
        void selectHuet()
        {
            if (Strecke.StreckeDetail.FischRegionHuet == null)
            {
                if (Strecke.StreckeDetail.Gefaelle != null)
                {
                    if (Aufnahme.AufnahmeDetails.AktBreite != null)
                    {
                        double gef, breite;
                        // Any exception while reading the two values abandons the lookup and
                        // leaves FischRegionHuet as it is.
                        try
                        {
                            gef = Strecke.StreckeDetail.Gefaelle.Value;
                            breite = Aufnahme.AufnahmeDetails.AktBreite.Value;
                        }
                        catch (System.Exception)
                        {
                            return;
                        }

                        // A width band is chosen first, then Gefaelle thresholds inside that band,
                        // and the first matching test wins; a Gefaelle of exactly 16.5 in this
                        // band therefore gets code 10.
                        if (breite < 1.0)
                        {
                            if (gef <= 100 && gef >= 16.5)
                                selectHuet(10);
                            else if (gef <= 16.5 && gef >= 12.5)
                                selectHuet(20);
                            else
                                Strecke.StreckeDetail.FischRegionHuet = null;
                        }
                        else if (breite >= 1.0 && breite <= 5.0)
                        {
                            // Thresholds are written as x / 1000, so this one is 1.0. For example,
                            // breite 3.0 with gef 2.0 fails the first test, passes the test
                            // against 3.0 and selects code 40; a Gefaelle above 50.0 leaves the
                            // region null.
                            if (gef <= 1000.0 / 1000.0)
                                selectHuet(50);
                            else if (gef <= 3000.0 / 1000.0)
                                selectHuet(40);
                            else if (gef <= 7500.0 / 1000.0)
                                selectHuet(30);
                            else if (gef <= 15000.0 / 1000.0)
                                selectHuet(20);
                            else if (gef <= 50000.0 / 1000.0)
                                selectHuet(10);
                            else Strecke.StreckeDetail.FischRegionHuet = null;
                        }
                        else if (breite > 5.0 && breite <= 25.0)
                        {
                            // For example, breite 10.0 with gef 5.0 passes the test against 6.0
                            // and selects code 30.
                            if (gef <= 500.0 / 1000.0)
                                selectHuet(50);
                            else if (gef <= 2000.0 / 1000.0)
                                selectHuet(40);
                            else if (gef <= 6000.0 / 1000.0)
                                selectHuet(30);
                            else if (gef <= 14500.0 / 1000.0)
                                selectHuet(20);
                            else if (gef <= 20000.0 / 1000.0)
                                selectHuet(10);
                            else Strecke.StreckeDetail.FischRegionHuet = null;
                        }
                        else if (breite > 25.0 && breite <= 100.0)
                        {
                            // This band has no step for code 10: any Gefaelle above 12.5 leaves
                            // the region null.
                            if (gef <= 330.0 / 1000.0)
                                selectHuet(50);
                            else if (gef <= 1250.0 / 1000.0)
                                selectHuet(40);
                            else if (gef <= 4500.0 / 1000.0)
                                selectHuet(30);
                            else if (gef <= 12500.0 / 1000.0)
                                selectHuet(20);
                            else Strecke.StreckeDetail.FischRegionHuet = null;
                        }
                        else // breite > 100.0
                        {
                            // The widest band has no null outcome: any Gefaelle above 0.75,
                            // however large, selects code 30.
                            if (gef <= 250.0 / 1000.0)
                                selectHuet(50);
                            else if (gef <= 750.0 / 1000.0)
                                selectHuet(40);
                            else
                                selectHuet(30);
                        }
                    }
                }
            }
        }

        void selectHuet(byte code)
        {
            // FirstOrDefault yields null when no lookup entry has the code, so FischRegionHuet
            // then stays null.
            Strecke.StreckeDetail.FischRegionHuet = ViewItemCore.ViewGroupCore.DocumentCore.LookupData.FischregionHuet.Where(x => x.Code == code).FirstOrDefault();
        }

        /// <summary>
        /// Gets or sets a value indicating whether Flusskm Mitte is enabled.
        /// </summary>
        /// <value>
        /// <c>true</c> if Flusskm Mitte is enabled; otherwise, <c>false</c>.
        /// </value>
        public bool IsFlussKmMitteEnabled
        {
            get
            {
                return m_isFlussKmMitteEnabled;
            }
            set
            {
                // The guard means re-assigning the same value raises no PropertyChanged.
                if (m_isFlussKmMitteEnabled != value)
                {
                    m_isFlussKmMitteEnabled = value;
                    RaisePropertyChanged(nameof(IsFlussKmMitteEnabled));
                }
            }
        }

        /// <summary>
        /// Bound caption for the Gefaelle field; only the EZGKlasse case in
        /// StreckeDetailPropertyChanged assigns it.
        /// </summary>
        public string Gefaelle
        {
            get 
            { 
                return m_gefaelle;
            }
            set
            {
                if (m_gefaelle != value)
                {
                    m_gefaelle = value;
                    RaisePropertyChanged(nameof(Gefaelle));
                }
            }
        }

        private void AufnahmeDetailsPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Only AktBreite matters here; it re-runs selectHuet, which still does nothing while
            // FischRegionHuet is already set.
            switch (e.PropertyName)
            {
                case "AktBreite":
                    selectHuet();
                    break;
            }
        }

        private void StreckeInfoPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "Laenge":
                    // Re-applies the same 200 limit used in the constructor.
                    IsFlussKmMitteEnabled = Strecke.Laenge <= 200;
                    break;
            }
        }

        private void StreckeDetailPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "EZGGroesse":
                    // A null EZGGroesse leaves EZGKlasse unchanged.
                    if (Strecke.StreckeDetail.EZGGroesse != null)
                    {
                        byte ezgKlasse = 0;

                        // Classes run from 1 for the largest sizes down to 6. For example, 10000
                        // is not above 10000 but is at least 4000, so it gets class 2; 50 gets
                        // class 5; anything below 10, including zero or negative values, gets
                        // class 6.
                        if (Strecke.StreckeDetail.EZGGroesse.Value > 10000)
                            ezgKlasse = 1;
                        else if (Strecke.StreckeDetail.EZGGroesse.Value >= 4000)
                            ezgKlasse = 2;
                        else if (Strecke.StreckeDetail.EZGGroesse.Value >= 1000)
                            ezgKlasse = 3;
                        else if (Strecke.StreckeDetail.EZGGroesse.Value >= 100)
                            ezgKlasse = 4;
                        else if (Strecke.StreckeDetail.EZGGroesse.Value >= 10)
                            ezgKlasse = 5;
                        else
                            ezgKlasse = 6;

                        // Single() needs exactly one lookup entry with that code and throws if
                        // there is none or more than one.
                        Strecke.StreckeDetail.EZGKlasse = ViewItemCore.ViewGroupCore.DocumentCore.LookupData.EZGKlasse.Where(x => x.Code == ezgKlasse).Single();
                    }
                    break;
                case "Gefaelle":
                    // A Gefaelle change reruns the same derivation that an AktBreite change
                    // triggers.
                    selectHuet();
                    break;
                case "EZGKlasse":
                    if (Strecke.StreckeDetail.EZGKlasse != null)
                    {
                        // Codes below 4 pick the _auf10km text, code 4 picks _auf5km, and 5 or
                        // above picks _auf1km; a null EZGKlasse clears the caption.
                        byte cl = Strecke.StreckeDetail.EZGKlasse.Code;

                        if (cl < 4)
                            Gefaelle = m_localizationService.GetString("StreckeEditViewModel_Gefaelle_auf10km");
                        else if (cl < 5)
                            Gefaelle = m_localizationService.GetString("StreckeEditViewModel_Gefaelle_auf5km");
                        else
                            Gefaelle = m_localizationService.GetString("StreckeEditViewModel_Gefaelle_auf1km");
                    }
                    else
                        Gefaelle = null;
                    break;
            }
        }

        private void DocumentChanged(object? sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // Both settings copy the document's current CheckMode and BefischungType into the
                // rule provider, then call ViewCore.UpdateSources.
                case "CheckMode":
                case "BefischungType":
                    if (Validation != null)
                    {
                        ViewCore.ValidationRuleProvider.CheckMode = ViewItemCore.ViewGroupCore.DocumentCore.CheckMode;
                        ViewCore.ValidationRuleProvider.CheckBefischungType = ViewItemCore.ViewGroupCore.DocumentCore.BefischungType;
                        ViewCore.UpdateSources();
                    }
                    break;
            }
        }

        public bool IsViewModelForObject(object entity)
        {
            // Lets callers find the editor for a given entity by comparing it with the edited
            // Strecke.
            return Strecke == entity;
        }
    }
}

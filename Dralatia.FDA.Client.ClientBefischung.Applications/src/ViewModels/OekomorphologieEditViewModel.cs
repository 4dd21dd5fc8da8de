/*
 * Edit view model for one Oekomporphologie record. The constructor attaches a matching validator
 * to the view's rule provider, using the document's CheckMode and BefischungType. It then points
 * named CollectionViewSource resources in the view at lists from the document's LookupData, and
 * some lists feed several resources. A weak document listener refreshes the provider settings and
 * revalidates when CheckMode or BefischungType changes. IsViewModelForObject matches only the
 * exact record instance.
 */
using System.ComponentModel;
using System.Windows.Data;
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Documents;
using Dralatia.Avalon.ExtensionFramework.Services;
using Dralatia.FDA.Client.ClientBefischung.Applications.Documents;
using Dralatia.FDA.Client.ClientBefischung.Applications.Views;
using Dralatia.FDA.Common.ObjectModel;
using Dralatia.FDA.Common.Validation;
using Dralatia.FDA.Client.MainClient.Common;

namespace Dralatia.FDA.Client.ClientBefischung.Applications.ViewModels;

public sealed class OekomorphologieEditViewModel : ViewModel<DocumentViewGroup<BefischungDocument>, IOekomorphologieEditView>, IValidationViewModel
{
    private Oekomporphologie? m_oekomporphologie;

    public OekomorphologieEditViewModel(ViewItem<DocumentViewGroup<BefischungDocument>, IOekomorphologieEditView> viewItem,
        ILocalizationService localizationService, Oekomporphologie oekomporphologie) : base(viewItem)
    {
        // Goes through the property setter, so PropertyChanged is raised for the first value.
        Oekomorphologie = oekomporphologie;
        Validation = new StreamValidatorOekomorphologie(new LocalizationProvider(localizationService));

        // The cast throws here if the validator does not implement IValidationTable.
        ViewCore.ValidationRuleProvider.ValidationTable = (IValidationTable)Validation;
        ViewCore.ValidationRuleProvider.CheckMode =
            ViewItemCore.ViewGroupCore.DocumentCore.CheckMode;
        ViewCore.ValidationRuleProvider.CheckBefischungType =
            ViewItemCore.ViewGroupCore.DocumentCore.BefischungType;


        (viewItem.ViewCore.Resources["BreitenvarianzLookup"] as CollectionViewSource)!.Source = viewItem.ViewGroupCore.DocumentCore.LookupData!.DivVarianz;
        (viewItem.ViewCore.Resources["TiefenvarianzLookup"] as CollectionViewSource)!.Source = viewItem.ViewGroupCore.DocumentCore.LookupData!.DivVarianz;
        (viewItem.ViewCore.Resources["StroemungsdiversitaetLookup"] as CollectionViewSource)!.Source = viewItem.ViewGroupCore.DocumentCore.LookupData!.DivVarianz;
        (viewItem.ViewCore.Resources["SubstratdiversitaetLookup"] as CollectionViewSource)!.Source = viewItem.ViewGroupCore.DocumentCore.LookupData!.DivVarianz;
        (viewItem.ViewCore.Resources["ErscheinungsbildLookup"] as CollectionViewSource)!.Source = viewItem.ViewGroupCore.DocumentCore.LookupData!.Erscheinungsbild;
        (viewItem.ViewCore.Resources["LinienLookup"] as CollectionViewSource)!.Source =  viewItem.ViewGroupCore.DocumentCore.LookupData!.Linienfuehrung;
        (viewItem.ViewCore.Resources["LaengsbaenkeLookup"] as CollectionViewSource)!.Source =  viewItem.ViewGroupCore.DocumentCore.LookupData!.MengeVorhanden;
        (viewItem.ViewCore.Resources["FischunterstaendeLookup"] as CollectionViewSource)!.Source = viewItem.ViewGroupCore.DocumentCore.LookupData!.MengeVorhanden;
        (viewItem.ViewCore.Resources["SohlenstrukturenLookup"] as CollectionViewSource)!.Source = viewItem.ViewGroupCore.DocumentCore.LookupData!.MengeVorhanden;
        (viewItem.ViewCore.Resources["KruemmungserosionLookup"] as CollectionViewSource)!.Source = viewItem.ViewGroupCore.DocumentCore.LookupData!.Kruemmungserosion;
        (viewItem.ViewCore.Resources["StroemungsgeschwLookup"] as CollectionViewSource)!.Source = viewItem.ViewGroupCore.DocumentCore.LookupData!.Stroemungsgeschwindigkeit;
        (viewItem.ViewCore.Resources["SohlenverbauLookup"] as CollectionViewSource)!.Source = viewItem.ViewGroupCore.DocumentCore.LookupData!.Sohlenverbau;
        (viewItem.ViewCore.Resources["UferVerbLateralLookup"] as CollectionViewSource)!.Source = viewItem.ViewGroupCore.DocumentCore.LookupData!.UferverbauLateral;
        (viewItem.ViewCore.Resources["BeschattungLookup"] as CollectionViewSource)!.Source = viewItem.ViewGroupCore.DocumentCore.LookupData!.Beschattung;
        (viewItem.ViewCore.Resources["UferbestockungLinksLookup"] as CollectionViewSource)!.Source = viewItem.ViewGroupCore.DocumentCore.LookupData!.Uferbestockung;
        (viewItem.ViewCore.Resources["UferbestockungRechtsLookup"] as CollectionViewSource)!.Source = viewItem.ViewGroupCore.DocumentCore.LookupData!.Uferbestockung;

        // The listener is weak, so the document does not keep this view model alive.
        AddWeakEventListener(ViewItemCore.ViewGroupCore.Document, DocumentChanged);
    }

    public StreamValidatorOekomorphologie Validation { get; private set; }
    public Oekomporphologie? Oekomorphologie
    {
        get => m_oekomporphologie;
        set
        {
            // Compares by reference, so reassigning the same instance raises no notification.
            if (ReferenceEquals(m_oekomporphologie, value))
            {
                return;
            }

            m_oekomporphologie = value;
            RaisePropertyChanged();
        }
    }

    private void DocumentChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName is "CheckMode" or "BefischungType")
        {
            // UpdateSources revalidates the bound fields once the new CheckMode and BefischungType
            // are in the provider.
            if (Validation != null)
            {
                ViewCore.ValidationRuleProvider.CheckMode =
                    ViewItemCore.ViewGroupCore.DocumentCore.CheckMode;
                ViewCore.ValidationRuleProvider.CheckBefischungType =
                    ViewItemCore.ViewGroupCore.DocumentCore.BefischungType;
                ViewCore.UpdateSources();
            }
        }
    }

    public bool IsViewModelForObject(object entity)
    {
        // Oekomorphologie is compared with an object, so == is a reference comparison and only the
        // same instance matches.
        return Oekomorphologie == entity;
    }
}

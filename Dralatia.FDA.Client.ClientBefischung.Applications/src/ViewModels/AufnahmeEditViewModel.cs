/*
 * Edits one Aufnahme inside a BefischungDocument view. The constructor gives the view's validation
 * rule provider an Aufnahme validator along with the document's check mode and Befischung type. It
 * also points the view's lookup CollectionViewSources at the document's lookup data, then
 * subscribes to both the document and the Aufnahme details. Later changes to the document's check
 * mode or type are copied into the provider again, and a change of ErhebungsGrund can switch two
 * details flags on.
 */
using System.ComponentModel;
using System.Windows.Data;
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

public class AufnahmeEditViewModel : ViewModel<DocumentViewGroup<BefischungDocument>, IAufnahmeEditView>, IValidationViewModel
{
    public StreamValidatorAufnahme Validation { get; }

    public AufnahmeEditViewModel(ViewItem<DocumentViewGroup<BefischungDocument>, IAufnahmeEditView> viewItem, 
        ILocalizationService localizationService, AufnahmeInfo aufnahme)
        :base(viewItem)
    {
        // Assigned first because the listener attached at the end of the constructor reads
        // Aufnahme.AufnahmeDetails.
        Aufnahme = aufnahme;
        Validation = new StreamValidatorAufnahme(new LocalizationProvider(localizationService));

        // The provider receives copies of the document's current CheckMode and BefischungType;
        // they would go stale if DocumentChanged did not copy them again.
        base.ViewCore.ValidationRuleProvider.ValidationTable = Validation;
        base.ViewCore.ValidationRuleProvider.CheckMode = ViewItemCore.ViewGroupCore.DocumentCore.CheckMode;
        base.ViewCore.ValidationRuleProvider.CheckBefischungType = ViewItemCore.ViewGroupCore.DocumentCore.BefischungType;

        ((CollectionViewSource)base.ViewItemCore.ViewCore.Resources["WasserfuehrungLookup"]).Source = viewItem.ViewGroupCore.DocumentCore.LookupData.Wasserfuehrung;
        ((CollectionViewSource)base.ViewItemCore.ViewCore.Resources["TypErhebungLookup"]).Source = viewItem.ViewGroupCore.DocumentCore.LookupData.Erhebungstyp;
        ((CollectionViewSource)base.ViewItemCore.ViewCore.Resources["GrundErhebungLookup"]).Source = viewItem.ViewGroupCore.DocumentCore.LookupData.Erhebungsgrund;
        ((CollectionViewSource)base.ViewItemCore.ViewCore.Resources["AuftragnehmerLookup"]).Source = viewItem.ViewGroupCore.DocumentCore.LookupData.Kontakte;
        ((CollectionViewSource)base.ViewItemCore.ViewCore.Resources["ProjektbearbeiterLookup"]).Source = viewItem.ViewGroupCore.DocumentCore.LookupData.Kontakte;
        ((CollectionViewSource)base.ViewItemCore.ViewCore.Resources["AuftrageberLookup"]).Source = viewItem.ViewGroupCore.DocumentCore.LookupData.Kontakte;
        ((CollectionViewSource)base.ViewItemCore.ViewCore.Resources["BefischbarkeitLookup"]).Source = viewItem.ViewGroupCore.DocumentCore.LookupData.Befischbarkeit;
        ((CollectionViewSource)base.ViewItemCore.ViewCore.Resources["WassergueteLookup"]).Source = viewItem.ViewGroupCore.DocumentCore.LookupData.Wasserguete;
        ((CollectionViewSource)base.ViewItemCore.ViewCore.Resources["MittlWassertiefeLookup"]).Source = viewItem.ViewGroupCore.DocumentCore.LookupData.Wassertiefe;
        ((CollectionViewSource)base.ViewItemCore.ViewCore.Resources["MaxWassertiefeLookup"]).Source = viewItem.ViewGroupCore.DocumentCore.LookupData.Wassertiefe;

        base.AddWeakEventListener(base.ViewItemCore.ViewGroupCore.Document, DocumentChanged);
        base.AddWeakEventListener(Aufnahme.AufnahmeDetails, AufnahmeDetailsPropertyChanged);        
    }

    public AufnahmeInfo Aufnahme { get; }

    void AufnahmeDetailsPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only a change announced for ErhebungsGrund is handled, but the decision reads
        // IdErhebungsGrund. With id 15 both GZUEV and WeitergabeFDB become true; any other id
        // leaves both flags as they are rather than clearing them.
        if (e.PropertyName == nameof(Aufnahme.AufnahmeDetails.ErhebungsGrund))
        {
            if (Aufnahme.AufnahmeDetails.IdErhebungsGrund == 15)
            {
                Aufnahme.AufnahmeDetails.GZUEV = true;
                Aufnahme.AufnahmeDetails.WeitergabeFDB = true;
            }
        }
    }

    void DocumentChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only CheckMode and BefischungType changes matter. They are copied into the rule
        // provider, and then the view is asked to update its sources under the new settings.
        if (e.PropertyName == nameof(BefischungDocument.CheckMode) || e.PropertyName == nameof(BefischungDocument.BefischungType))
        {
            if (Validation != null)
            {
                base.ViewCore.ValidationRuleProvider.CheckMode = ViewItemCore.ViewGroupCore.DocumentCore.CheckMode;
                base.ViewCore.ValidationRuleProvider.CheckBefischungType = ViewItemCore.ViewGroupCore.DocumentCore.BefischungType;
                base.ViewCore.UpdateSources();
            }
        }
    }

    public bool IsViewModelForObject(object entity)
    {
        // True when entity is the Aufnahme itself or its AufnahmeDetails, AufnahmePersonen or
        // AufnahmeChemie object, so any of these four resolves to this view model.
        return Aufnahme == entity || Aufnahme.AufnahmeDetails == entity || Aufnahme.AufnahmePersonen == entity || Aufnahme.AufnahmeChemie == entity;
    }
}

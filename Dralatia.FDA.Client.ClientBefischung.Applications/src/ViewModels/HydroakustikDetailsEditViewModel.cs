/*
 * Dialog view model for editing one EBefischungDetails entity. The constructor creates a validator
 * for it and attaches it to the view's rule provider, using the document's current CheckMode and
 * BefischungType. A weak listener on the document pushes new values of those two settings into the
 * provider and revalidates the bound fields. CanCommit and Commit always return true, so this view
 * model never blocks closing the dialog. IsViewModelForObject lets callers find the dialog that
 * belongs to a given entity.
 */
using System.ComponentModel;
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Documents;
using Dralatia.Avalon.ExtensionFramework.Services;
using Dralatia.FDA.Client.ClientBefischung.Applications.Documents;
using Dralatia.FDA.Client.ClientBefischung.Applications.Views;
using Dralatia.FDA.Common.ObjectModel;
using Dralatia.FDA.Common.Validation;
using Dralatia.FDA.Client.MainClient.Common;

namespace Dralatia.FDA.Client.ClientBefischung.Applications.ViewModels;

public class HydroakustikDetailsEditViewModel : ViewModel<DocumentViewGroup<BefischungDocument>, IHydroakustikDetailsEditView>, IDialogView, IValidationViewModel
{
    public HydroakustikDetailsEditViewModel(ViewItem<DocumentViewGroup<BefischungDocument>, IHydroakustikDetailsEditView> viewItem,
        ILocalizationService localizationService,
        EBefischungDetails eBefischungDetail) : base(viewItem)
    {
        EBefischungDetails = eBefischungDetail;
        Validation = new StreamValidatorEBefischungDetails(new LocalizationProvider(localizationService));

        // The cast assumes the validator implements IValidationTable; if it does not, construction
        // throws.
        ViewCore.ValidationRuleProvider.ValidationTable = (IValidationTable)Validation;
        ViewCore.ValidationRuleProvider.CheckMode =
            ViewItemCore.ViewGroupCore.DocumentCore.CheckMode;
        ViewCore.ValidationRuleProvider.CheckBefischungType =
            ViewItemCore.ViewGroupCore.DocumentCore.BefischungType;

        LookupData = viewItem.ViewGroupCore.DocumentCore.LookupData;
        // The listener is weak, so the document does not keep this dialog alive.
        AddWeakEventListener(ViewItemCore.ViewGroupCore.Document, DocumentChanged);
    }

    public EBefischungDetails EBefischungDetails { get; private set; }

    public LookupData LookupData { get; private set; }

    public StreamValidatorEBefischungDetails Validation { get; private set; }

    public bool CanCommit()
    {
        return true;
    }

    public bool Commit()
    {
        return true;
    }

    public bool IsViewModelForObject(object entity)
    {
        // Uses Equals, so the match follows whatever equality EBefischungDetails defines.
        return EBefischungDetails.Equals(entity);
    }

    private void DocumentChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName is "CheckMode" or "BefischungType")
        {
            // After the provider settings change, UpdateSources forces the bound fields to be
            // validated again under the new CheckMode and BefischungType.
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

    /// <summary>
    /// Explicit implementation that hands the base class's ViewItem to IDialogView callers.
    /// </summary>
    ViewItem IDialogView.ViewItem => ViewItem;
}

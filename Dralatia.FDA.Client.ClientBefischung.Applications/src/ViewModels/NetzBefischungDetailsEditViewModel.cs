/*
 * Dialog view model for editing one NetzBefischungDetails entity. The constructor attaches a
 * matching validator to the view's rule provider, using the document's current CheckMode and
 * BefischungType, and exposes the document's LookupData for binding. A weak document listener
 * pushes new values of those two settings into the provider and revalidates the bound fields.
 * Commit and CanCommit always succeed.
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

public class NetzBefischungDetailsEditViewModel : ViewModel<DocumentViewGroup<BefischungDocument>, INetzBefischungDetailsBase>, IDialogView, IValidationViewModel
{
    public NetzBefischungDetailsEditViewModel(ViewItem<DocumentViewGroup<BefischungDocument>, INetzBefischungDetailsBase> viewItem,
        ILocalizationService localizationService,
        NetzBefischungDetails netzBefischungDetails) : base(viewItem)
    {
        NetzBefischungDetails = netzBefischungDetails;
        Validation = new StreamValidatorNetzBefischungDetails(new LocalizationProvider(localizationService));

        // This cast fails at construction if the validator type does not implement
        // IValidationTable.
        ViewCore.ValidationRuleProvider.ValidationTable = (IValidationTable)Validation;
        ViewCore.ValidationRuleProvider.CheckMode =
            ViewItemCore.ViewGroupCore.DocumentCore.CheckMode;
        ViewCore.ValidationRuleProvider.CheckBefischungType =
            ViewItemCore.ViewGroupCore.DocumentCore.BefischungType;

        LookupData = viewItem.ViewGroupCore.DocumentCore.LookupData;
        // The listener is weak, so the document does not keep this dialog alive.
        AddWeakEventListener(ViewItemCore.ViewGroupCore.Document, DocumentChanged);
    }

    public bool CanCommit()
    {
        return true;
    }

    public bool Commit()
    {
        return true;
    }

    public NetzBefischungDetails NetzBefischungDetails { get; private set; }
    public LookupData LookupData { get; private set; } 
    public StreamValidatorNetzBefischungDetails Validation { get; private set; }

    private void DocumentChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName is "CheckMode" or "BefischungType")
        {
            // After both settings are updated, UpdateSources revalidates the bound fields under
            // the new rules.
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
        // The entity is typed as object, so this is a reference comparison: only the very instance
        // passed to the constructor matches.
        return NetzBefischungDetails == entity;
    }

    /// <summary>
    /// Gives IDialogView callers the ViewItem from the base class.
    /// </summary>
    ViewItem IDialogView.ViewItem => ViewItem;
}

/*
 * Backs a dialog view that edits an AndereMethodenDetails entity. It attaches a matching validator
 * to the view, seeds it with the document's check mode and Befischung type, and listens to the
 * document so that later changes to either value are pushed to the view. Committing is not gated,
 * so the dialog can always be confirmed.
 */
using System.ComponentModel;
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
    public class AndereMethodeDetailsEditViewModel : ViewModel<DocumentViewGroup<BefischungDocument>, 
        IAndereMethodeDetailsEditView>, IDialogView, IValidationViewModel
    {
        public AndereMethodeDetailsEditViewModel(ViewItem<DocumentViewGroup<BefischungDocument>,
            IAndereMethodeDetailsEditView> viewItem, 
            ILocalizationService localizationService,
            AndereMethodenDetails andereMethodenDetails) : base(viewItem)
        {
            this.AndereMethodenDetails = andereMethodenDetails;
            this.Validation = 
                new StreamValidatorAndereMethodenDetails(
                    new LocalizationProvider(localizationService));
            this.ViewCore.ValidationRuleProvider.ValidationTable = this.Validation;
            this.ViewCore.ValidationRuleProvider.CheckMode = viewItem.ViewGroupCore.DocumentCore
                .CheckMode;
            this.ViewCore.ValidationRuleProvider.CheckBefischungType = viewItem.ViewGroupCore
                .DocumentCore.BefischungType;
            this.LookupData = viewItem.ViewGroupCore.DocumentCore.LookupData;
            // The listener is registered weakly, so the document's subscription does not by itself
            // keep this view model alive.
            this.AddWeakEventListener(this.ViewItemCore.ViewGroupCore.Document, DocumentChanged);

        }


        #region IDialogView Members

        /// <summary>
        /// Both dialog checks return true unconditionally, so validation errors do not block
        /// confirming the dialog.
        /// </summary>
        public bool CanCommit() => true;


        public bool Commit()
        {
            return true;
        }

        #endregion


        public AndereMethodenDetails AndereMethodenDetails { get; private set; }

        public LookupData LookupData { get; private set; }

        #region IValidationViewModel Members

        public StreamValidatorAndereMethodenDetails Validation { get; private set; }

        #endregion

        /// <summary>
        /// Only changes to CheckMode or BefischungType matter: the rule provider gets the
        /// document's new values, and then the view's UpdateSources is called to apply them.
        /// </summary>
        private void DocumentChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "CheckMode" || e.PropertyName == "BefischungType")
            {
                if (this.Validation != null)
                {
                    this.ViewCore.ValidationRuleProvider.CheckMode = this.ViewItemCore.ViewGroupCore.DocumentCore
                        .CheckMode;
                    this.ViewCore.ValidationRuleProvider.CheckBefischungType = this.ViewItemCore.ViewGroupCore
                        .DocumentCore.BefischungType;
                    this.ViewCore.UpdateSources();
                }
            }
        }

        /// <summary>
        /// Reference comparison against the edited entity instance.
        /// </summary>
        public bool IsViewModelForObject(object entity) => this.AndereMethodenDetails == entity;

        /// <summary>
        /// The explicit implementation exposes the base ViewItem through the dialog interface.
        /// </summary>
        ViewItem IDialogView.ViewItem => this.ViewItem;
    }
}

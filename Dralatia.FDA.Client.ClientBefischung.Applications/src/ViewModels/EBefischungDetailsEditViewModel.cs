/*
 * Backs a dialog that edits one EBefischungDetails object under validation settings taken from the
 * owning document. The constructor installs a details validator as the view's validation table and
 * copies the document's CheckMode and BefischungType into the rule provider. When either of those
 * document properties changes, DocumentChanged repeats that copy and then refreshes the view's
 * bindings, so the provider tracks the document's current values. Commit and CanCommit always
 * return true.
 */
using Dralatia.FDA.Client.ClientBefischung.Applications.Documents;
using Dralatia.FDA.Client.ClientBefischung.Applications.Views;
using Dralatia.FDA.Common.ObjectModel;
using Dralatia.Avalon.ExtensionFramework.Services;
using Dralatia.FDA.Common.Validation;
using Dralatia.FDA.Client.MainClient.Common;
using Dralatia.Avalon.ExtensionFramework;
using System.Composition;
using Dralatia.Avalon.ExtensionFramework.Documents;

namespace Dralatia.FDA.Client.ClientBefischung.Applications.ViewModels
{
    public class EBefischungDetailsEditViewModel : ViewModel<DocumentViewGroup<BefischungDocument>, IEBefischungDetailsEditView>, IDialogView, IValidationViewModel
    {
        #region Construction

        public EBefischungDetailsEditViewModel(ViewItem<DocumentViewGroup<BefischungDocument>, IEBefischungDetailsEditView> viewItem,
                                               ILocalizationService localizationService,
                                               EBefischungDetails eBefischungDetails)
            : base(viewItem)
        {
            EBefischungDetails = eBefischungDetails;

            this.Validation = new StreamValidatorEBefischungDetails(new LocalizationProvider(localizationService));
            // The validation table is set first, and the provider then receives the document's
            // CheckMode and BefischungType as they stand at construction time.
            this.ViewCore.ValidationRuleProvider.ValidationTable = this.Validation;
            this.ViewCore.ValidationRuleProvider.CheckMode = this.ViewItemCore.ViewGroupCore.DocumentCore.CheckMode;
            this.ViewCore.ValidationRuleProvider.CheckBefischungType = this.ViewItemCore.ViewGroupCore.DocumentCore.BefischungType;
            LookupData = viewItem.ViewGroupCore.DocumentCore.LookupData;

            // The listener is registered last, after the rule provider is fully set up, so any
            // later document change finds Validation already assigned.
            base.AddWeakEventListener(ViewItemCore.ViewGroupCore.Document, DocumentChanged);
        }

        #endregion

        #region Properties

        public bool CanCommit()
        {
            return true;
        }

        /// <summary>
        /// Commit returns true without calling UpdateSources on the view.
        /// </summary>
        public bool Commit()
        {
            return true;
        }

        public EBefischungDetails EBefischungDetails
        {
            get;
            private set;
        }

        public LookupData LookupData
        {
            get;
            private set;
        }

        public StreamValidatorEBefischungDetails Validation
        {
            get;
            private set;
        }

        #endregion

        #region Event handling

        private void DocumentChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Events on model changed that affect validation
            if (e.PropertyName == "CheckMode" || e.PropertyName == "BefischungType")
            {
                if (Validation != null)
                {
                    // Both values are re-read from the document rather than from the event
                    // arguments. UpdateSources then runs so the bound values pass through the
                    // provider under the new settings. Any other property name is ignored.
                    this.ViewCore.ValidationRuleProvider.CheckMode = this.ViewItemCore.ViewGroupCore.DocumentCore.CheckMode;
                    this.ViewCore.ValidationRuleProvider.CheckBefischungType = this.ViewItemCore.ViewGroupCore.DocumentCore.BefischungType;
                    this.ViewCore.UpdateSources();
                }
            }
        }

        #endregion

        #region IValidationViewModel Members

        public bool IsViewModelForObject(object entity)
        {
            // Because entity is typed object, == compares references here, so only the exact
            // EBefischungDetails instance passed to the constructor matches.
            return EBefischungDetails == entity;
        }

        #endregion

        #region IDialogView Members

        /// <summary>
        /// Explicit implementation exposes the base ViewItem only to callers that hold the object
        /// as IDialogView.
        /// </summary>
        Dralatia.Avalon.ExtensionFramework.ViewItem IDialogView.ViewItem
        {
            get 
            {
                return ViewItem;
            }
        }

        #endregion
    }
}

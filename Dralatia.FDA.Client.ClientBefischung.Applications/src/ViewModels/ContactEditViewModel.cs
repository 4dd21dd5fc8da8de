/*
 * Holds the state for editing one Kontakt: the contact service, the selected contact and a
 * validity flag. The constructor builds a Kontakte validator from the localization service and
 * installs it as the view's validation table, so the view's field checks use those rules.
 */
using Dralatia.FDA.Client.ClientBefischung.Applications.Services;
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Services;
using Dralatia.FDA.Client.ClientBefischung.Applications.Views;
using Dralatia.FDA.Common.ObjectModel;
using System.Composition;
using Dralatia.FDA.Common.Validation;

namespace Dralatia.FDA.Client.ClientBefischung.Applications.ViewModels
{
    [Export]
    public sealed class ContactEditViewModel : ViewModel<ContactViewGroup, IContactEditView>
    {
        #region Construction

        public ContactEditViewModel(ViewItem<ContactViewGroup, IContactEditView> viewItem,
                                    IContactService contactService,
                                    ILocalizationService localizationService,
                                    Kontakt kontakt)
            : base(viewItem)
        {
            ContactService = contactService;
            SelectedKontakt = kontakt;

            // The same validator instance drives the view's rule provider and is also exposed
            // through the read-only Validation property.
            Validation = new StreamValidatorKontakte(new LocalizationProvider(localizationService));
            viewItem.ViewCore.ValidationRuleProvider.ValidationTable = Validation;
        }

        #endregion

        #region Properties

        public StreamValidatorKontakte Validation { get; }

        public IContactService ContactService
        {
            get;
            private set;
        }

        private bool m_isValid;

        /// <summary>
        /// Set by the view after it has validated its fields; ContactController enables OK with it.
        /// </summary>
        public bool IsValid
        {
            get => m_isValid;
            set
            {
                // PropertyChanged is raised only on a real change, so assigning IsValid its
                // current value notifies nobody again.
                if (m_isValid != value)
                {
                    m_isValid = value;
                    RaisePropertyChanged(nameof(IsValid));
                }
            }
        }

        private Kontakt m_selectedKontakt;

        public Kontakt SelectedKontakt
        {
            get
            {
                return m_selectedKontakt;
            }
            set
            {
                // Identity, not equality, decides here. Assigning a different Kontakt instance
                // with the same contents still raises PropertyChanged, while reassigning the same
                // instance does not.
                if (!ReferenceEquals(m_selectedKontakt, value))
                {
                    m_selectedKontakt = value;
                    RaisePropertyChanged("SelectedKontakt");
                }
            }
        }
        #endregion
    }
}

/*
 * Holds the contact service and the currently selected Kontakt for a contact list view, and raises
 * PropertyChanged when the selection changes.
 */
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.FDA.Client.ClientBefischung.Applications.Services;
using Dralatia.FDA.Client.ClientBefischung.Applications.Views;
using System.Composition;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Client.ClientBefischung.Applications.ViewModels
{
    [Export]
    public class ContactListViewModel : ViewModel<ContactViewGroup, IContactListView>
    {
        public ContactListViewModel(ViewItem<ContactViewGroup, IContactListView> viewItem, IContactService contactService)
            : base(viewItem)
        {
            ContactService = contactService;
        }

        public IContactService ContactService { get; private set; }

        private Kontakt m_selectedKontakt;

        public Kontakt SelectedKontakt
        {
            get
            {
                return m_selectedKontakt;
            }
            set
            {
                // Comparison is by reference, so only a different Kontakt instance counts as a new
                // selection; reselecting the same object raises nothing.
                if (!ReferenceEquals(m_selectedKontakt, value))
                {
                    m_selectedKontakt = value;
                    RaisePropertyChanged("SelectedKontakt");
                }
            }
        }
    }

}

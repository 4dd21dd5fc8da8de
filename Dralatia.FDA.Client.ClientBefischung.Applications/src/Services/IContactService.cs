/*
 * Contact data as consumers see it: a read-only observable Kontakte collection, a read-only
 * StaatLookup set, and the four contact commands. The commands are exposed as plain ICommand
 * getters, so they cannot be replaced through this interface.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Client.ClientBefischung.Applications.Services;

public interface IContactService : INotifyPropertyChanged
{
    ReadOnlyObservableCollection<Kontakt> Kontakte { get; }
    ReadOnlyCollection<StaatLookup> StaatLookupSet { get;}
    ICommand ShowContactListCommand { get; }
    ICommand AddContactCommand { get; }
    ICommand EditContactCommand { get; }
    ICommand DeleteContactCommand { get; }
}

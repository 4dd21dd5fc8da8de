/*
 * Code-behind of the contact list control; it only loads its XAML and is exported under
 * IContactListView so composition can supply it wherever that contract is imported.
 */
using Dralatia.FDA.Client.ClientBefischung.Applications.Views;
using System.Composition;
using System.Windows.Controls;

namespace Dralatia.FDA.Client.ClientBefischung.Presentation.Views;

/// <summary>
/// Interaction logic for ContactListView.xaml
/// </summary>
[Export(typeof(IContactListView))]
public sealed partial class ContactListView : UserControl, IContactListView
{
    public ContactListView()
    {
        InitializeComponent();
    }
}

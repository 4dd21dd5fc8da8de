/*
 * Adds a Contacts tab to the shell menu and runs the contact list and contact edit views. The
 * constructor builds six DelegateCommands and hands four of them to ContactService, so other code
 * reaches them through that service. Showing the list creates a ContactListViewModel and a
 * contextual menu whose buttons pass that view model as the command parameter. The edit, delete
 * and close commands take their target only from that parameter. Add and edit open an edit view on
 * a Kontakt after BeginEdit. OK calls EndEdit and then adds or modifies the contact in the
 * service, Cancel calls CancelEdit, and both then remove the edit view.
 */
using System;
using System.ComponentModel;
using System.Composition;
using System.Windows.Media;
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Controller;
using Dralatia.Avalon.ExtensionFramework.Documents;
using Dralatia.Avalon.ExtensionFramework.Presentation;
using Dralatia.Avalon.ExtensionFramework.Services;
using Resources = Dralatia.FDA.Common.Localization.Resources;
using ShellResources = Dralatia.Avalon.Localization.Resources;
using Dralatia.FDA.Client.ClientBefischung.Applications.Services;
using Dralatia.FDA.Client.ClientBefischung.Applications.ViewModels;
using Dralatia.FDA.Client.ClientBefischung.Applications.Views;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Client.ClientBefischung.Applications.Controller;

/// <summary>
/// Exported as DocumentControllerBase and marked Shared, so the composition container hands out one
/// instance, and every view and menu button uses that instance's command objects.
/// </summary>
[Export(typeof(DocumentControllerBase))]
[Shared]
internal class ContactController : DocumentControllerBase
{
	#region Fields

	/// <summary>
	/// Each factory call creates a new view instance, so several list views and edit views can be
	/// open at the same time.
	/// </summary>
	private readonly ExportFactory<IContactListView> m_contactListViewFactory;
	private readonly ExportFactory<IContactEditView> m_contactEditViewFactory;
	private readonly IPresentationService m_presentationService;
	private readonly ILocalizationService m_localizationService;

	private readonly IMessageService m_messageService;
	private readonly IViewService m_viewService;

	/// <summary>
	/// Each command is created once and bound to many menu buttons. The list or edit view a command
	/// acts on comes only from the clicked button's CommandParameter, never from a field.
	/// </summary>
	private readonly DelegateCommand m_showContactListCommand;
	private readonly DelegateCommand m_addContactCommand;
	private readonly DelegateCommand m_editContactCommand;
	private readonly DelegateCommand m_deleteContactCommand;
    
    /// <summary>
    /// Close has a CanExecute delegate that reads the edit view model's IsValid. Cancel is built
    /// without a CanExecute delegate.
    /// </summary>
    private readonly DelegateCommand m_closeEditViewCommand;
    private readonly DelegateCommand m_cancelEditViewCommand;

    private readonly ContactService m_contactService;

	#endregion

	#region Construction

	/// <summary>
	/// Only stores services and builds commands here; no menu entries exist until Initialize runs.
	/// </summary>
	[ImportingConstructor]
	public ContactController(IDocumentService documentService, IPresentationService presentationService,
		IShellService shellService,
		IViewService viewService, IMessageService messageService, ILocalizationService localizationService,
        ContactService contactService,
        ExportFactory<IContactListView> contactListViewFactory, ExportFactory<IContactEditView> contactEditViewFactory)
		: base(documentService)
	{
	    m_messageService = messageService;

	    m_contactService = contactService;
		m_contactListViewFactory = contactListViewFactory;
		m_contactEditViewFactory = contactEditViewFactory;

		m_viewService = viewService;
		m_presentationService = presentationService;
		m_localizationService = localizationService;

        m_showContactListCommand = new DelegateCommand(OnShowContactListCommand);
        m_addContactCommand = new DelegateCommand(OnShowAddContactCommand);
		m_editContactCommand = new DelegateCommand(OnEditContactCommand, OnCanEditContactCommand);
		m_deleteContactCommand = new DelegateCommand(OnDeleteContactCommand, OnCanDeleteContactCommand);
		m_closeEditViewCommand = new DelegateCommand(OnCloseEditViewContactCommand, OnCanCloseEditViewContactCommand);
		m_cancelEditViewCommand = new DelegateCommand(OnCancelEditViewContactCommand);

        // Publishes four of the commands on the service so other code can use them. Close and
        // cancel are not published and are reached only through the edit menus built in
        // CreateContextualEditMenu.
        contactService.ShowContactListCommand = m_showContactListCommand;
        contactService.AddContactCommand = m_addContactCommand;
		contactService.EditContactCommand = m_editContactCommand;
		contactService.DeleteContactCommand = m_deleteContactCommand;
	}

	#endregion

	#region Overrides of ControllerBase

	/// <summary>
	/// Adds a permanent Contacts tab with one group holding the show-list and new-contact buttons.
	/// Neither button sets a CommandParameter, so a contact started from here gets a fresh
	/// ContactViewGroup instead of a list's group.
	/// </summary>
	public override void Initialize()
	{
		IMenuTab kontakteTab = new MenuTab
		{
			Header = m_localizationService.GetString(nameof(Resources.ContactsController_Tab_Contacts)),
		};
		m_presentationService.AddShellMenuTab(kontakteTab);

		IMenuGroup kontakteGroup = new MenuGroup
		{
			Header = m_localizationService.GetString(nameof(Resources.ContactsController_Group_Contacts)),
		};
		kontakteTab.AddMenuGroup(kontakteGroup);

		IMenuButton kontakteActionButton = new MenuButton
		{
			Header = m_localizationService.GetString(nameof(Resources.ContactsController_ShowContactList_Header)),
			ToolTipTitle = m_localizationService.GetString(nameof(Resources.ContactsController_ShowContactList_Header)),
			ToolTipDescription = m_localizationService.GetString(nameof(Resources.ContactsController_ShowContactList_ToolTipDescription)),
            Icon = m_localizationService.GetObject("KontaktZeigen.ico"),
            Command = m_showContactListCommand,
		};
		kontakteGroup.AddMenuItem(kontakteActionButton);

		IMenuButton neuerKontaktActionButton = new MenuButton
		{
			Header = m_localizationService.GetString(nameof(Resources.ContactsController_NewContact_Header)),
			ToolTipTitle = m_localizationService.GetString(nameof(Resources.ContactsController_NewContact_Header)),
			ToolTipDescription = m_localizationService.GetString(nameof(Resources.ContactsController_NewContact_ToolTipDescription)),
            Icon = m_localizationService.GetObject("kontaktneu.ico"),
            Command = m_addContactCommand,
		};
		kontakteGroup.AddMenuItem(neuerKontaktActionButton);
	}

	public override void Shutdown()
	{
	}

	#endregion

	#region Methoden

    /// <summary>
    /// Every call opens a new list view with its own ContactViewGroup and view model, even if a
    /// list view is already open. It then attaches a contextual menu to that view item.
    /// </summary>
    private void OnShowContactListCommand()
    {
        ContactViewGroup contactViewGroup = new ContactViewGroup();
        contactViewGroup.Title = m_localizationService.GetString(nameof(Resources.ContactsController_Contacts));
        IContactListView contactListView = m_contactListViewFactory.CreateExport().Value;
        ViewItem<ContactViewGroup, IContactListView> contactListViewItem = new ViewItem<ContactViewGroup, IContactListView>(contactViewGroup, contactListView,  m_localizationService.GetString(nameof(Resources.ContactsController_ShowContactList_Header)));

        ContactListViewModel contactListViewModel = new ContactListViewModel(contactListViewItem, m_contactService);
        // The subscription lets selection changes refresh whether the edit and delete buttons are
        // enabled.
        contactListViewModel.PropertyChanged += ContactListViewModelPropertyChanged;

        m_viewService.AddView(contactListViewItem);
        m_viewService.SetActiveMainView(contactListViewItem);

        // Contextual group for this one list view item; its new, edit and delete buttons all pass
        // this list's view model as parameter.
        IMenuContextualGroup contextualGroup = new MenuContextualGroup
        {
            Header = m_localizationService.GetString(nameof(Resources.ContactsController_Tab_Edit)),
            Background = Brushes.Green,
            BorderBrush = Brushes.Green,
            IsSelectedWhenBecomesVisible = true,
        };

        IMenuTab kontakteTab = new MenuTab
        {
            Header = m_localizationService.GetString(nameof(Resources.ContactsController_Tab_Contacts)),
        };
        contextualGroup.AddMenuTab(kontakteTab);
        contextualGroup.FirstSelectedTab = kontakteTab;

        IMenuGroup kontakteGroup = new MenuGroup
        {
            Header = m_localizationService.GetString(nameof(Resources.ContactsController_Group_Contacts)),
        };
        kontakteTab.AddMenuGroup(kontakteGroup);

        IMenuButton neuerKontaktActionButton = new MenuButton
        {
            Header = m_localizationService.GetString(nameof(Resources.ContactsController_NewContact_Header)),
            ToolTipTitle = m_localizationService.GetString(nameof(Resources.ContactsController_NewContact_Header)),
            ToolTipDescription = m_localizationService.GetString(nameof(Resources.ContactsController_NewContact_ToolTipDescription)),
            Icon = m_localizationService.GetObject("kontaktneu.ico"),
            Command = m_addContactCommand,
            CommandParameter = contactListViewModel,
        };
        kontakteGroup.AddMenuItem(neuerKontaktActionButton);

        IMenuButton kontaktEditActionButton = new MenuButton
        {
            Header = m_localizationService.GetString(nameof(Resources.ContactsController_EditContact_Header)),
            ToolTipTitle = m_localizationService.GetString(nameof(Resources.ContactsController_EditContact_Header)),
            ToolTipDescription = m_localizationService.GetString(nameof(Resources.ContactsController_EditContact_ToolTipDescription)),
            Icon = m_localizationService.GetObject("kontaktEdit.ico"),
            Command = m_editContactCommand,
            CommandParameter = contactListViewModel,
        };
        kontakteGroup.AddMenuItem(kontaktEditActionButton);

        IMenuButton kontaktDeleteActionButton = new MenuButton
        {
            Header = m_localizationService.GetString(nameof(Resources.ContactsController_DeleteContact_Header)),
            ToolTipTitle = m_localizationService.GetString(nameof(Resources.ContactsController_DeleteContact_Header)),
            ToolTipDescription = m_localizationService.GetString(nameof(Resources.ContactsController_DeleteContact_ToolTipDescription)),
            Icon = m_localizationService.GetObject("kontaktDelete.ico"),
            Command = m_deleteContactCommand,
            CommandParameter = contactListViewModel,
        };
        kontakteGroup.AddMenuItem(kontaktDeleteActionButton);

        // Close uses the view service's own CloseCommand and passes no parameter, unlike the other
        // buttons in this group.
        IMenuButton schliessenActionButton = new MenuButton
        {
            Header = m_localizationService.GetString(nameof(ShellResources.MainView_Close_Header)),
            ToolTipTitle = m_localizationService.GetString(nameof(ShellResources.MainView_Close_Header)),
            ToolTipDescription = m_localizationService.GetString(nameof(ShellResources.MainView_Close_ToolTipDescription)),
            Icon = m_localizationService.GetObject("Close.ico"),
            Command = m_viewService.CloseCommand,
        };
        kontakteGroup.AddMenuItem(schliessenActionButton);

        // Attached only after all buttons are in place.
        m_presentationService.AddViewContextualMenuGroup(contactListViewItem, contextualGroup);
    }

    /// <summary>
    /// Handler shared by all open list view models. Edit and delete decide CanExecute from
    /// SelectedKontakt, so a change to it re-queries both commands; each button then checks its own
    /// list's selection. Other property changes are ignored.
    /// </summary>
    private void ContactListViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(ContactListViewModel.SelectedKontakt))
        {
            m_editContactCommand.RaiseCanExecuteChanged();
            m_deleteContactCommand.RaiseCanExecuteChanged();
        }
    }

    /// <summary>
    /// The parameter is the list view model when clicked from a list's contextual menu, and null
    /// when clicked from the shell tab. The "as" cast also turns any other type into null, and null
    /// leads to a new ContactViewGroup.
    /// </summary>
    private void OnShowAddContactCommand(object? commandParameter)
	{
		ContactListViewModel? oldContactListViewModel = commandParameter as ContactListViewModel;

        IContactEditView contactEditView = m_contactEditViewFactory.CreateExport().Value;
        ViewItem<ContactViewGroup, IContactEditView> contactEditViewItem = oldContactListViewModel != null ? 
            new ViewItem<ContactViewGroup, IContactEditView>(oldContactListViewModel.ViewItem, contactEditView, m_localizationService.GetString(nameof(Resources.ContactsController_NewContact_Header))) 
            : new ViewItem<ContactViewGroup, IContactEditView>(new ContactViewGroup(), contactEditView, m_localizationService.GetString(nameof(Resources.ContactsController_NewContact_Header)));

        // The new contact gets a fresh Guid but is not put into the service yet.
        // OnCloseEditViewContactCommand adds it later because Kontakte does not contain it.
        Kontakt newKontakt = new Kontakt()
        {
            UniqueID = Guid.NewGuid()
        };
        // BeginEdit is called before the view model gets the contact, so CancelEdit can later roll
        // back every change made in the view.
        newKontakt.BeginEdit();

        ContactEditViewModel contactViewModel = new ContactEditViewModel(contactEditViewItem, m_contactService, m_localizationService, newKontakt);
        // IsValid changes re-query the close command, so OK is enabled only while the contact is
        // valid.
        contactViewModel.PropertyChanged += ContactEditViewModelPropertyChanged;

        m_viewService.AddView(contactEditViewItem);
        m_viewService.SetActiveMainView(contactEditViewItem);

        CreateContextualEditMenu(contactEditViewItem, contactViewModel);
    }

	/// <summary>
	/// One handler serves every open edit view model. Raising CanExecuteChanged makes each OK
	/// button re-check the IsValid of its own view model.
	/// </summary>
	private void ContactEditViewModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
	{
		if (e.PropertyName == nameof(ContactEditViewModel.IsValid))
		{
			m_closeEditViewCommand.RaiseCanExecuteChanged();
		}
	}

	/// <summary>
	/// The hard cast requires the parameter to be a ContactListViewModel. This command is only
	/// bound on list contextual menus, where that parameter is set.
	/// </summary>
	private bool OnCanEditContactCommand(object? commandParameter)
	{
		ContactListViewModel contactListViewModel = (ContactListViewModel)commandParameter!;
		return contactListViewModel.SelectedKontakt != null;
	}

    /// <summary>
    /// Edits the selected Kontakt object itself rather than a copy. The edit view joins the list's
    /// ContactViewGroup, and the object's BeginEdit lets Cancel restore its earlier values.
    /// </summary>
    private void OnEditContactCommand(object? commandParameter)
    {
        ContactListViewModel contactListViewModel = (ContactListViewModel)commandParameter!;

        IContactEditView contactEditView = m_contactEditViewFactory.CreateExport().Value;
        ViewItem<ContactViewGroup, IContactEditView> contactEditViewItem =
            new ViewItem<ContactViewGroup, IContactEditView>(contactListViewModel.ViewItem, contactEditView, m_localizationService.GetString(nameof(Resources.ContactsController_EditContact_Header)));

        // Non-null only because CanExecute requires a selection before this can run.
        Kontakt kontakt = contactListViewModel.SelectedKontakt!;
        kontakt.BeginEdit();

        ContactEditViewModel contactViewModel = new ContactEditViewModel(contactEditViewItem, m_contactService, m_localizationService, kontakt);
        contactViewModel.PropertyChanged += ContactEditViewModelPropertyChanged;

        m_viewService.AddView(contactEditViewItem);
        m_viewService.SetActiveMainView(contactEditViewItem);

        CreateContextualEditMenu(contactEditViewItem, contactViewModel);
    }


    private bool OnCanDeleteContactCommand(object? commandParameter)
	{
		ContactListViewModel contactListViewModel = (ContactListViewModel)commandParameter!;
		return contactListViewModel.SelectedKontakt != null;
	}

    /// <summary>
    /// Nothing changes if the user answers No. After removal the selection is cleared, so
    /// SelectedKontakt is null again and CanExecute for edit and delete returns false.
    /// </summary>
    private void OnDeleteContactCommand(object? commandParameter)
	{
		ContactListViewModel contactListViewModel = (ContactListViewModel)commandParameter!;
		if (m_messageService.ShowYesNoQuestion(m_localizationService.GetString(nameof(Resources.ContactsController_Msg_Delete))))
        {
            m_contactService.RemoveKontakt(contactListViewModel.SelectedKontakt!);
            contactListViewModel.SelectedKontakt = null;
        }
	}

	/// <summary>
	/// OK is enabled only while the edit view model reports IsValid. This is re-checked whenever
	/// ContactEditViewModelPropertyChanged sees IsValid change.
	/// </summary>
	private bool OnCanCloseEditViewContactCommand(object? commandParameter)
	{
		ContactEditViewModel contactViewModel = (ContactEditViewModel)commandParameter!;
		return contactViewModel.IsValid;
	}

    /// <summary>
    /// Commits with EndEdit and then picks add or modify by membership. Example: a contact created
    /// in OnShowAddContactCommand is not in Kontakte and is added, while a Kontakt already in
    /// Kontakte is modified. The view is removed last.
    /// </summary>
    private void OnCloseEditViewContactCommand(object? commandParameter)
    {
        ContactEditViewModel contactViewModel = (ContactEditViewModel)commandParameter!;

        Kontakt kontakt = contactViewModel.SelectedKontakt!;
        kontakt.EndEdit();

        if (!m_contactService.Kontakte.Contains(kontakt))
        {
            m_contactService.AddKontakt(kontakt);
        }
        else
        {
            m_contactService.ModifyKontakt(kontakt);
        }

        m_viewService.RemoveView(contactViewModel.ViewItem);
    }

    /// <summary>
    /// CancelEdit reverts changes made since BeginEdit. A new contact was never added to the
    /// service, so after cancel nothing refers to it except the removed view.
    /// </summary>
    private void OnCancelEditViewContactCommand(object? commandParameter)
    {
        ContactEditViewModel contactViewModel = (ContactEditViewModel)commandParameter!;
        contactViewModel.SelectedKontakt!.CancelEdit();
        m_viewService.RemoveView(contactViewModel.ViewItem);
    }

    /// <summary>
    /// Builds the OK and Cancel menu for one edit view. Both buttons carry that view's
    /// ContactEditViewModel, which is how the shared close and cancel commands know which contact
    /// to commit or revert.
    /// </summary>
    private void CreateContextualEditMenu(ViewItem viewItem, ContactEditViewModel viewModel)
    {
        IMenuContextualGroup contextualGroup = new MenuContextualGroup
        {
            Header = m_localizationService.GetString(nameof(Resources.ContactsController_Tab_Edit)),
            Background = Brushes.Red,
            BorderBrush = Brushes.Green,
            IsSelectedWhenBecomesVisible = true,
        };

        IMenuTab kontakteTab = new MenuTab
        {
            Header = m_localizationService.GetString(nameof(Resources.ContactsController_Tab_Contacts)),
        };
        contextualGroup.AddMenuTab(kontakteTab);
        contextualGroup.FirstSelectedTab = kontakteTab;

        IMenuGroup kontakteGroup = new MenuGroup
        {
            Header = m_localizationService.GetString(nameof(Resources.ContactsController_Group_Contacts)),
        };
        kontakteTab.AddMenuGroup(kontakteGroup);

        IMenuButton okActionButton = new MenuButton
        {
            Header = m_localizationService.GetString(nameof(Resources.General_OK_Header)),
            ToolTipTitle = m_localizationService.GetString(nameof(Resources.General_OK_Header)),
            ToolTipDescription = m_localizationService.GetString(nameof(Resources.General_OK_ToolTipDescription)),
            Icon = m_localizationService.GetObject("OK.ico"),
            Command = m_closeEditViewCommand,
            CommandParameter = viewModel,
        };
        kontakteGroup.AddMenuItem(okActionButton);

        IMenuButton cancelActionButton = new MenuButton
        {
            Header = m_localizationService.GetString(nameof(Resources.General_Cancel_Header)),
            ToolTipTitle = m_localizationService.GetString(nameof(Resources.General_Cancel_Header)),
            ToolTipDescription = m_localizationService.GetString(nameof(Resources.General_Cancel_ToolTipDescription)),
            Icon = m_localizationService.GetObject("Cancel.ico"),
            Command = m_cancelEditViewCommand,
            CommandParameter = viewModel,
        };
        kontakteGroup.AddMenuItem(cancelActionButton);

        m_presentationService.AddViewContextualMenuGroup(viewItem, contextualGroup);
    }


	/// <summary>
	/// The document notifications from the base class are not used; these overrides are empty.
	/// </summary>
	protected override void OnDocumentAdded(IDocument document)
	{
	}

	protected override void OnDocumentRemoved(IDocument document)
	{
	}

	protected override void OnActiveDocumentChanged(IDocument activeDocument)
	{
	}

	#endregion
}

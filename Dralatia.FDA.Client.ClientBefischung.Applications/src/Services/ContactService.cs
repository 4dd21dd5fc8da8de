/*
 * Keeps the user's contact list in memory and stores it as a file under the roaming
 * application-data folder. The constructor loads that file into an XmlContext, or starts a new
 * context filled by the data-pool service when no file exists, and copies its contacts and state
 * lookups into collections exposed read-only. Adding, modifying and removing a contact update the
 * in-memory list and the context, then rewrite the whole file each time. The four command
 * properties are settable slots that raise change notifications; the service never runs them
 * itself.
 */
using System;
using System.Collections.ObjectModel;
using System.Composition;
using System.IO;
using System.Linq;
using System.Windows.Input;
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Services;
using Dralatia.FDA.Client.MainClient.Applications.Services;
using Dralatia.FDA.Common.ObjectModel;
using Dralatia.FDA.Common.XmlAPI;
using Environment = System.Environment;

namespace Dralatia.FDA.Client.ClientBefischung.Applications.Services;

/// <summary>
/// Exported both under IContactService and under its own type; with [Shared], the container hands
/// out one instance for both.
/// </summary>
[Export(typeof(IContactService))]
[Export]
[Shared]
internal class ContactService : DataModel, IContactService
{
    #region fields

    /// <summary>
    /// Backing list behind Kontakte; callers only get the read-only wrapper, so changes must go
    /// through the Add/Remove methods that also update the context.
    /// </summary>
    private readonly ObservableCollection<Kontakt> m_kontakte;
    /// <summary>
    /// The context that is written to disk; assigned only in ReadContacts, so every save relies on
    /// the constructor having run it.
    /// </summary>
    private XmlContext                     m_contactContext;
    private ILocalizationService           m_localizationService;
    private IMessageService                m_messageService;
    private IShellService                   m_shellService;

    private readonly IDataPoolService m_datapoolService;
    private ICommand                  m_showContactListCommand;
    private ICommand                  m_addContactCommand;
    private ICommand                  m_editContactCommand;
    private ICommand                  m_deleteContactCommand;

    #endregion

    #region ctor

    [ImportingConstructor]
    public ContactService(IDataPoolService datapoolService, ILocalizationService localizationService, IMessageService messageService, IShellService shellService)
    {
        m_localizationService = localizationService;
        m_messageService      = messageService;
        m_shellService        = shellService;
        m_datapoolService     = datapoolService;

        m_kontakte = [];
        Kontakte   = new ReadOnlyObservableCollection<Kontakt>(m_kontakte);

        // Must come after the list and its wrapper exist, because ReadContacts fills m_kontakte.
        ReadContacts();
    }

    #endregion

    public ReadOnlyObservableCollection<Kontakt> Kontakte { get; private set; }

    public ReadOnlyCollection<StaatLookup> StaatLookupSet { get; private set; }

    #region public methods

    public void AddKontakt(Kontakt kontakt)
    {
        m_kontakte.Add(kontakt);

        // Only the context is saved, so a contact added to the list alone would not reach the
        // file.
        m_contactContext.Add(kontakt);

        SaveContactDocument();
    }

    public void ModifyKontakt(Kontakt kontakt)
    {
        // Changes neither the list nor the context; it only rewrites the file, so the edits must
        // already sit on the instance the context holds.
        SaveContactDocument();
    }

    public void RemoveKontakt(Kontakt kontakt)
    {
        m_kontakte.Remove(kontakt);
        // Taken out of the visible list but marked via Delete rather than removed from the
        // context; the save then writes the context's current state.
        kontakt.Delete();

        SaveContactDocument();
    }
    #endregion

    #region private methods
    private void ReadContacts()
    {
        // The same path is built again in SaveContactDocument; both must stay identical or
        // contacts would be saved where they are never read.
        string oPath     = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Statics.FOLDER_APPLICATION, Statics.FOLDER_VERSION), Statics.FILE_USERCONTACTS);
        if (File.Exists(oPath))
        {
            var oImportContext = new XmlContext();
            // Filled from the data pool before the file is read, as in the no-file branch, so both
            // paths start from the same base.
            m_datapoolService.FillContext(oImportContext);
            using (Stream fs = new FileStream(oPath, FileMode.Open, FileAccess.Read))
            {
                oImportContext.ReadDataPool(fs);
            }

            // Assigned only after reading succeeds; if reading throws, the exception leaves the
            // constructor and the field stays unset.
            m_contactContext = oImportContext;
        }
        else
        {
            m_contactContext = new XmlContext();
            m_datapoolService.FillContext(m_contactContext);
        }

        // A snapshot copy: later changes to the context's lookup set do not show up here.
        StaatLookupSet = new ReadOnlyCollection<StaatLookup>(m_contactContext.StaatLookupSet.ToList());
            
        foreach (Kontakt oKontakt in m_contactContext.KontaktSet)
        {
            m_kontakte.Add(oKontakt);
        }
    }

    private void SaveContactDocument()
    {
        // Needed on the first save when the folder does not yet exist; does nothing if it does.
        Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Statics.FOLDER_APPLICATION, Statics.FOLDER_VERSION));
        // FileMode.Create truncates any existing file, so each save rewrites the complete contact
        // document.
        using (Stream fs = new FileStream(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Statics.FOLDER_APPLICATION, Statics.FOLDER_VERSION), Statics.FILE_USERCONTACTS), FileMode.Create, FileAccess.Write))
        {
            m_contactContext.WriteContactDataPool(fs);
        }
    }
    #endregion

    #region commands

    public ICommand ShowContactListCommand
    {
        get => m_showContactListCommand;
        set
        {
            // The reference check skips the notification when the same command instance is
            // assigned again.
            if (!ReferenceEquals(m_showContactListCommand, value))
            {
                m_showContactListCommand = value;
                RaisePropertyChanged(nameof(ShowContactListCommand));
            }
        }
    }

    public ICommand AddContactCommand
    {
        get => m_addContactCommand;
        set
        {
            if (!ReferenceEquals(m_addContactCommand, value))
            {
                m_addContactCommand = value;
                RaisePropertyChanged(nameof(AddContactCommand));
            }
        }
    }

    public ICommand EditContactCommand
    {
        get => m_editContactCommand;
        set
        {
            if (!ReferenceEquals(m_editContactCommand, value))
            {
                m_editContactCommand = value;
                RaisePropertyChanged(nameof(EditContactCommand));
            }
        }
    }

    public ICommand DeleteContactCommand
    {
        get => m_deleteContactCommand;
        set
        {
            if (!ReferenceEquals(m_deleteContactCommand, value))
            {
                m_deleteContactCommand = value;
                RaisePropertyChanged(nameof(DeleteContactCommand));
            }
        }
    }
    #endregion
}

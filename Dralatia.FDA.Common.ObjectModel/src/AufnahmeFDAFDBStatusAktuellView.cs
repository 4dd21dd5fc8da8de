/*
 * Maps one row of a recording status view. The constructor registers each column as a PropertyItem
 * in m_properties under its column name, puts five of them into m_keys as the composite key, and
 * links two navigation items to their id columns. Every public property reads and writes through
 * that name-keyed table, so a setter goes through the item's change events rather than a field.
 * Assigning AufnahmeInfo or StatusFDAFDB lets the fixup callbacks copy the related record's id
 * into the matching key column. The navigation wiring looks the id columns up by name, so those
 * columns must be registered first.
 */
using System;
using System.Diagnostics;

namespace Dralatia.FDA.Common.ObjectModel
{
    [DebuggerDisplay("[AufnahmeFDAFDBStatusAktuellView] IdAufnahme={IdAufnahme}, IdStatusFDAFBD={IdStatusFDAFBD}, StreckeUebertragen={StreckeUebertragen}, AufnahmeUebertragen={AufnahmeUebertragen}, ZusatzdateienUebertragen={ZusatzdateienUebertragen}, State={State}")]
    public class AufnahmeFDAFDBStatusAktuellView : EntityBase
    {
        /// <summary>
        /// Builds the column table once per instance and gives every item the same changing and
        /// changed handlers, so edits to any column reach the entity's shared handlers. The first
        /// flag passed to PropertyItem is true for exactly the columns also added to m_keys. m_keys
        /// keeps them in registration order: IdAufnahme, IdStatusFDAFBD, StreckeUebertragen,
        /// AufnahmeUebertragen, ZusatzdateienUebertragen.
        /// </summary>
        public AufnahmeFDAFDBStatusAktuellView()
        {
            PropertyItem pi;
            // The name string registered here must match the indexer lookups in the IdAufnahme
            // property and in the navigation wiring below; if one is renamed without the others,
            // the lookup fails at run time.
            pi = new PropertyItem(this, "IdAufnahme", typeof(Int32), true, true, true);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_keys.Add(pi);
            m_properties.Add("IdAufnahme", pi);
            pi = new PropertyItem(this, "Name", typeof(String), false, true, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Name", pi);
            pi = new PropertyItem(this, "StreckenName", typeof(String), false, true, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("StreckenName", pi);
            // Nullable columns are registered with their Nullable<T> type, and the getter casts to
            // the same type, so a null Value reads back as null instead of throwing.
            pi = new PropertyItem(this, "Detailwasserkoerper", typeof(Nullable<Int32>), false, false, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Detailwasserkoerper", pi);
            pi = new PropertyItem(this, "Datum", typeof(DateTime), false, true, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Datum", pi);
            pi = new PropertyItem(this, "Status", typeof(Byte), false, true, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Status", pi);
            pi = new PropertyItem(this, "Statustext", typeof(String), false, false, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Statustext", pi);
            pi = new PropertyItem(this, "FDAFDBAuftraggeberID", typeof(Nullable<Int16>), false, false, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("FDAFDBAuftraggeberID", pi);
            pi = new PropertyItem(this, "FDAFDBAuftraggeber_Text", typeof(String), false, true, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("FDAFDBAuftraggeber_Text", pi);
            pi = new PropertyItem(this, "Auftraggeber", typeof(Nullable<Int32>), false, false, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Auftraggeber", pi);
            // Second key column. A row is identified by the recording id and this status id
            // together with the three transfer flags below, so two rows for the same recording
            // differ in status id or in flag values.
            pi = new PropertyItem(this, "IdStatusFDAFBD", typeof(Int32), true, true, true);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_keys.Add(pi);
            m_properties.Add("IdStatusFDAFBD", pi);
            pi = new PropertyItem(this, "Kommentar", typeof(String), false, false, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Kommentar", pi);
            // Timestamp gets true for the third flag like the key columns, but it is not added to
            // m_keys, so it plays no part in the row's identity.
            pi = new PropertyItem(this, "Timestamp", typeof(DateTime), false, true, true);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Timestamp", pi);
            // The three transfer flags are key columns too, so changing any of them changes the
            // identity held in m_keys.
            pi = new PropertyItem(this, "StreckeUebertragen", typeof(Boolean), true, true, true);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_keys.Add(pi);
            m_properties.Add("StreckeUebertragen", pi);
            pi = new PropertyItem(this, "AufnahmeUebertragen", typeof(Boolean), true, true, true);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_keys.Add(pi);
            m_properties.Add("AufnahmeUebertragen", pi);
            pi = new PropertyItem(this, "ZusatzdateienUebertragen", typeof(Boolean), true, true, true);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_keys.Add(pi);
            m_properties.Add("ZusatzdateienUebertragen", pi);

            // This wiring must follow the column registrations because it looks up m_properties by
            // name; a name that is not yet registered would fail here in the constructor.
            NavigationPropertyItemBase npi = null;
            // The navigation item gets FixupAufnahmeInfo as its callback. The id column and the
            // navigation item then reference each other: the column knows which navigation depends
            // on it, and the navigation knows its foreign-key column.
            npi = new NavigationPropertyItemEntity<AufnahmeInfo>(this, "AufnahmeInfo", new FixupMethod<AufnahmeInfo>(FixupAufnahmeInfo), false);
            m_properties["IdAufnahme"].AddNavigationPropertyReference(npi);
            npi.AddForeignKeyReference(m_properties["IdAufnahme"]);
            npi.PropertyChanging += OnNavigationPropertyChanging;
            npi.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("AufnahmeInfo", npi);
            // The same two-way wiring for the status record, tied to the IdStatusFDAFBD key
            // column.
            npi = new NavigationPropertyItemEntity<StatusFDAFDB>(this, "StatusFDAFDB", new FixupMethod<StatusFDAFDB>(FixupStatusFDAFDB), false);
            m_properties["IdStatusFDAFBD"].AddNavigationPropertyReference(npi);
            npi.AddForeignKeyReference(m_properties["IdStatusFDAFBD"]);
            npi.PropertyChanging += OnNavigationPropertyChanging;
            npi.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("StatusFDAFDB", npi);
        }

        #region Public Member
        /// <summary>
        /// The getter unboxes the item's Value as Int32, so a null or a differently boxed value,
        /// such as a boxed Int16, throws instead of converting.
        /// </summary>
        public Int32 IdAufnahme
        {
            get { return (Int32)m_properties["IdAufnahme"].Value; }
            set { m_properties["IdAufnahme"].Value = value; }
        }

        public String Name
        {
            get { return (String)m_properties["Name"].Value; }
            set { m_properties["Name"].Value = value; }
        }

        public String StreckenName
        {
            get { return (String)m_properties["StreckenName"].Value; }
            set { m_properties["StreckenName"].Value = value; }
        }

        public Nullable<Int32> Detailwasserkoerper
        {
            get { return (Nullable<Int32>)m_properties["Detailwasserkoerper"].Value; }
            set { m_properties["Detailwasserkoerper"].Value = value; }
        }

        public DateTime Datum
        {
            get { return (DateTime)m_properties["Datum"].Value; }
            set { m_properties["Datum"].Value = value; }
        }

        /// <summary>
        /// Unboxing to Byte needs a boxed Byte exactly; a boxed Int32 holding 3 throws
        /// InvalidCastException rather than yielding 3.
        /// </summary>
        public Byte Status
        {
            get { return (Byte)m_properties["Status"].Value; }
            set { m_properties["Status"].Value = value; }
        }

        public String Statustext
        {
            get { return (String)m_properties["Statustext"].Value; }
            set { m_properties["Statustext"].Value = value; }
        }

        public Nullable<Int16> FDAFDBAuftraggeberID
        {
            get { return (Nullable<Int16>)m_properties["FDAFDBAuftraggeberID"].Value; }
            set { m_properties["FDAFDBAuftraggeberID"].Value = value; }
        }

        public String FDAFDBAuftraggeber_Text
        {
            get { return (String)m_properties["FDAFDBAuftraggeber_Text"].Value; }
            set { m_properties["FDAFDBAuftraggeber_Text"].Value = value; }
        }

        public Nullable<Int32> Auftraggeber
        {
            get { return (Nullable<Int32>)m_properties["Auftraggeber"].Value; }
            set { m_properties["Auftraggeber"].Value = value; }
        }

        public Int32 IdStatusFDAFBD
        {
            get { return (Int32)m_properties["IdStatusFDAFBD"].Value; }
            set { m_properties["IdStatusFDAFBD"].Value = value; }
        }

        public String Kommentar
        {
            get { return (String)m_properties["Kommentar"].Value; }
            set { m_properties["Kommentar"].Value = value; }
        }

        public DateTime Timestamp
        {
            get { return (DateTime)m_properties["Timestamp"].Value; }
            set { m_properties["Timestamp"].Value = value; }
        }

        public Boolean StreckeUebertragen
        {
            get { return (Boolean)m_properties["StreckeUebertragen"].Value; }
            set { m_properties["StreckeUebertragen"].Value = value; }
        }

        public Boolean AufnahmeUebertragen
        {
            get { return (Boolean)m_properties["AufnahmeUebertragen"].Value; }
            set { m_properties["AufnahmeUebertragen"].Value = value; }
        }

        public Boolean ZusatzdateienUebertragen
        {
            get { return (Boolean)m_properties["ZusatzdateienUebertragen"].Value; }
            set { m_properties["ZusatzdateienUebertragen"].Value = value; }
        }

        /// <summary>
        /// Hidden from debugger variable windows, and the DebuggerDisplay text on the class leaves
        /// the navigation properties out as well.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public AufnahmeInfo AufnahmeInfo
        {
            // The as cast yields null if the registered item is not a
            // NavigationPropertyItemEntity<AufnahmeInfo>, and reading ValueTyped then throws
            // NullReferenceException. The name and the type argument must match the constructor's
            // registration.
            get { return (((m_navProperties["AufnahmeInfo"] as NavigationPropertyItemEntity<AufnahmeInfo>)).ValueTyped); }
            set
            {
                ((m_navProperties["AufnahmeInfo"] as NavigationPropertyItemEntity<AufnahmeInfo>)).ValueTyped = value;
            }
        }

        /// <summary>
        /// Fixup callback handed to the navigation item. When a record is attached, its IdAufnahme
        /// is copied into this view's key column: attaching a record with IdAufnahme 42 sets
        /// IdAufnahme to 42. When the navigation is null, the key keeps its last value.
        /// </summary>
        private void FixupAufnahmeInfo(AufnahmeInfo previousValue)
        {
            if ((this.AufnahmeInfo != null))
            {
                IdAufnahme = this.AufnahmeInfo.IdAufnahme;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public StatusFDAFDB StatusFDAFDB
        {
            get { return (((m_navProperties["StatusFDAFDB"] as NavigationPropertyItemEntity<StatusFDAFDB>)).ValueTyped); }
            set
            {
                ((m_navProperties["StatusFDAFDB"] as NavigationPropertyItemEntity<StatusFDAFDB>)).ValueTyped = value;
            }
        }

        /// <summary>
        /// The same copy for the status record: its IdStatusFDAFBD becomes this view's
        /// IdStatusFDAFBD, and a null status leaves the id unchanged.
        /// </summary>
        private void FixupStatusFDAFDB(StatusFDAFDB previousValue)
        {
            if ((this.StatusFDAFDB != null))
            {
                IdStatusFDAFBD = this.StatusFDAFDB.IdStatusFDAFBD;
            }
        }
        #endregion
    }
}

/*
 * Records, for one recording, its transfer and completion state against the external database: a
 * key, a status code, an optional FDB_Id, a timestamp, a comment and four bool flags. Scalar
 * values live in PropertyItems in m_properties, and three navigation items in m_navProperties link
 * the row to a StatusLookup, its parent AufnahmeInfo and an UnplausibelUrsacheLookup. The Fixup
 * methods passed to those items copy the related key into IdStatus or IdAufnahme and, for
 * Aufnahme, move this row between parents' StatusFDAFDBSet lists. Delete detaches the row from its
 * parent and then from the data provider, guarded against re-entry by m_deleting.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.ComponentModel.DataAnnotations;

namespace Dralatia.FDA.Common.ObjectModel
{
    [System.Diagnostics.DebuggerDisplay("[StatusFDAFDB] IdStatusFDAFBD={IdStatusFDAFBD}, State={State}")]
    #region Class StatusFDAFDB
    public class StatusFDAFDB : EditableEntityBase, IValidateableObject
    {
        #region Constructors

        public StatusFDAFDB()
        {
            // IdStatusFDAFBD is the only item in m_keys and so alone identifies the row;
            // IdAufnahme and IdStatus are ordinary items that the navigation items below tie to as
            // foreign keys.
            PropertyItem valueIdStatusFDAFBD = new PropertyItem(this, "IdStatusFDAFBD", typeof(int), true, true, true);
            valueIdStatusFDAFBD.PropertyChanging += OnPropertyItemValueChanging;
            valueIdStatusFDAFBD.PropertyChanged += OnPropertyItemValueChanged;
            m_keys.Add(valueIdStatusFDAFBD);
            m_properties.Add("IdStatusFDAFBD", valueIdStatusFDAFBD);

            PropertyItem valueIdAufnahme = new PropertyItem(this, "IdAufnahme", typeof(int), false, true, true);
            valueIdAufnahme.PropertyChanging += OnPropertyItemValueChanging;
            valueIdAufnahme.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("IdAufnahme", valueIdAufnahme);

            // FDB_Id is registered as int?, so it may stay null, and its getter unboxes to int? to
            // match.
            PropertyItem valueFDB_Id = new PropertyItem(this, "FDB_Id", typeof(int?), false, false, false);
            valueFDB_Id.PropertyChanging += OnPropertyItemValueChanging;
            valueFDB_Id.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("FDB_Id", valueFDB_Id);

            PropertyItem valueIdStatus = new PropertyItem(this, "IdStatus", typeof(byte), false, true, true);
            valueIdStatus.PropertyChanging += OnPropertyItemValueChanging;
            valueIdStatus.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("IdStatus", valueIdStatus);

            PropertyItem valueTimestamp = new PropertyItem(this, "Timestamp", typeof(DateTime), false, true, true);
            valueTimestamp.PropertyChanging += OnPropertyItemValueChanging;
            valueTimestamp.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Timestamp", valueTimestamp);

            PropertyItem valueKommentar = new PropertyItem(this, "Kommentar", typeof(string), false, false, false);
            valueKommentar.PropertyChanging += OnPropertyItemValueChanging;
            valueKommentar.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Kommentar", valueKommentar);

            // Abgeschlossen and the three Uebertragen flags are bool items; their getters unbox to
            // bool, so each must hold a boxed bool before it is read.
            PropertyItem valueAbgeschlossen = new PropertyItem(this, "Abgeschlossen", typeof(bool), false, true, false);
            valueAbgeschlossen.PropertyChanging += OnPropertyItemValueChanging;
            valueAbgeschlossen.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Abgeschlossen", valueAbgeschlossen);

            PropertyItem valueStreckeUebertragen = new PropertyItem(this, "StreckeUebertragen", typeof(bool), false, true, false);
            valueStreckeUebertragen.PropertyChanging += OnPropertyItemValueChanging;
            valueStreckeUebertragen.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("StreckeUebertragen", valueStreckeUebertragen);

            PropertyItem valueAufnahmeUebertragen = new PropertyItem(this, "AufnahmeUebertragen", typeof(bool), false, true, false);
            valueAufnahmeUebertragen.PropertyChanging += OnPropertyItemValueChanging;
            valueAufnahmeUebertragen.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("AufnahmeUebertragen", valueAufnahmeUebertragen);

            PropertyItem valueZusatzdateienUebertragen = new PropertyItem(this, "ZusatzdateienUebertragen", typeof(bool), false, true, false);
            valueZusatzdateienUebertragen.PropertyChanging += OnPropertyItemValueChanging;
            valueZusatzdateienUebertragen.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("ZusatzdateienUebertragen", valueZusatzdateienUebertragen);

            // The two calls link in both directions: IdStatus learns its navigation item and the
            // item learns IdStatus as its foreign key; FixupStatus is the callback handed over.
            NavigationPropertyItemBase navStatus = new NavigationPropertyItemEntity<StatusLookup>(this, "Status", FixupStatus, true);
            m_properties["IdStatus"].AddNavigationPropertyReference(navStatus);
            navStatus.AddForeignKeyReference(m_properties["IdStatus"]);
            navStatus.PropertyChanging += OnNavigationPropertyChanging;
            navStatus.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("Status", navStatus);

            // Aufnahme is wired the same way against IdAufnahme, with FixupAufnahme as its
            // callback, and is the only navigation item created with false as its last argument.
            NavigationPropertyItemBase navAufnahme = new NavigationPropertyItemEntity<AufnahmeInfo>(this, "Aufnahme", FixupAufnahme, false);
            m_properties["IdAufnahme"].AddNavigationPropertyReference(navAufnahme);
            navAufnahme.AddForeignKeyReference(m_properties["IdAufnahme"]);
            navAufnahme.PropertyChanging += OnNavigationPropertyChanging;
            navAufnahme.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("Aufnahme", navAufnahme);

            // UnplausibelUrsache gets no foreign-key link to any scalar item and an empty fixup,
            // so setting it changes no other value of this row.
            NavigationPropertyItemBase navUnplausibelUrsache = new NavigationPropertyItemEntity<UnplausibelUrsacheLookup>(this, "UnplausibelUrsache", FixupUnplausibelUrsache, true);
            navUnplausibelUrsache.PropertyChanging += OnNavigationPropertyChanging;
            navUnplausibelUrsache.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("UnplausibelUrsache", navUnplausibelUrsache);

		
        }

        #endregion

        #region Private Fields



        /// <summary>
        /// Re-entry guard for Delete; true only while a Delete call is running.
        /// </summary>
        private bool  m_deleting = false;


        #endregion


        #region Public Properties

        #region Property IdStatusFDAFBD


        public int IdStatusFDAFBD
        {
            get
            {
                return (int)(m_properties["IdStatusFDAFBD"].Value);
            }
            set
            {
                m_properties["IdStatusFDAFBD"].Value = value;
            }
        }

    
        #endregion

        #region Property IdAufnahme


        public int IdAufnahme
        {
            get
            {
                return (int)(m_properties["IdAufnahme"].Value);
            }
            set
            {
                m_properties["IdAufnahme"].Value = value;
            }
        }

    
        #endregion

        #region Property FDB_Id


        public int? FDB_Id
        {
            get
            {
                return (int?)(m_properties["FDB_Id"].Value);
            }
            set
            {
                m_properties["FDB_Id"].Value = value;
            }
        }

    
        #endregion

        #region Property IdStatus


        public byte IdStatus
        {
            get
            {
                // Unboxes to byte, the same type as StatusLookup.Code, which FixupStatus copies
                // in.
                return (byte)(m_properties["IdStatus"].Value);
            }
            set
            {
                m_properties["IdStatus"].Value = value;
            }
        }

    
        #endregion

        #region Property Timestamp


        public DateTime Timestamp
        {
            get
            {
                return (DateTime)(m_properties["Timestamp"].Value);
            }
            set
            {
                m_properties["Timestamp"].Value = value;
            }
        }

    
        #endregion

        #region Property Kommentar


        public string Kommentar
        {
            get
            {
                return (string)(m_properties["Kommentar"].Value);
            }
            set
            {
                m_properties["Kommentar"].Value = value;
            }
        }

    
        #endregion

        #region Property Abgeschlossen


        public bool Abgeschlossen
        {
            get
            {
                return (bool)(m_properties["Abgeschlossen"].Value);
            }
            set
            {
                m_properties["Abgeschlossen"].Value = value;
            }
        }

    
        #endregion

        #region Property StreckeUebertragen


        public bool StreckeUebertragen
        {
            get
            {
                return (bool)(m_properties["StreckeUebertragen"].Value);
            }
            set
            {
                m_properties["StreckeUebertragen"].Value = value;
            }
        }

    
        #endregion

        #region Property AufnahmeUebertragen


        public bool AufnahmeUebertragen
        {
            get
            {
                return (bool)(m_properties["AufnahmeUebertragen"].Value);
            }
            set
            {
                m_properties["AufnahmeUebertragen"].Value = value;
            }
        }

    
        #endregion

        #region Property ZusatzdateienUebertragen


        public bool ZusatzdateienUebertragen
        {
            get
            {
                return (bool)(m_properties["ZusatzdateienUebertragen"].Value);
            }
            set
            {
                m_properties["ZusatzdateienUebertragen"].Value = value;
            }
        }

    
        #endregion

        #endregion


        #region Navigation Properties

        #region StatusLookup

        /// <summary>
        /// Hidden from the debugger's variable views; reads and writes go to the navigation item
        /// registered as Status in the constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public @StatusLookup Status
        {
            get
            {
                return (m_navProperties["Status"] as NavigationPropertyItemEntity<StatusLookup>).ValueTyped;
            }
            set
            {
                (m_navProperties["Status"] as NavigationPropertyItemEntity<StatusLookup>).ValueTyped = value;
            }
        }

        /// <summary>
        /// Keeps IdStatus in step with the linked lookup, e.g. a Status whose Code is 3 sets
        /// IdStatus to 3; setting Status to null leaves the last IdStatus in place, and
        /// previousValue is not used.
        /// </summary>
        private void FixupStatus(@StatusLookup previousValue)
        {
            if (Status != null)
            {
                IdStatus = Status.Code;
            }
        }

        #endregion

        #region AufnahmeInfo

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public @AufnahmeInfo Aufnahme
        {
            get
            {
                return (m_navProperties["Aufnahme"] as NavigationPropertyItemEntity<AufnahmeInfo>).ValueTyped;
            }
            set
            {
                (m_navProperties["Aufnahme"] as NavigationPropertyItemEntity<AufnahmeInfo>).ValueTyped = value;
            }
        }

        /// <summary>
        /// Moves this row from the old parent's StatusFDAFDBSet to the new parent's and copies the
        /// new parent's key into IdAufnahme.
        /// </summary>
        private void FixupAufnahme(@AufnahmeInfo previousValue)
        {
            // The Contains test means a row not listed under the previous parent is simply
            // skipped.
            if (previousValue != null && previousValue.StatusFDAFDBSet.Contains(this))
            {
                previousValue.StatusFDAFDBSet.RemoveInternal(this);
            }

            // A null new parent, or one whose set is null, leaves IdAufnahme unchanged; the
            // Contains test keeps the row from being listed twice when the same parent is assigned
            // again.
            if (Aufnahme != null && Aufnahme.StatusFDAFDBSet != null)
            {
                if (!Aufnahme.StatusFDAFDBSet.Contains(this))
                {
                    Aufnahme.StatusFDAFDBSet.AddInternal(this);
                }
                IdAufnahme = Aufnahme.IdAufnahme;
            }
        }

        #endregion

        #region UnplausibelUrsacheLookup

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public @UnplausibelUrsacheLookup UnplausibelUrsache
        {
            get
            {
                return (m_navProperties["UnplausibelUrsache"] as NavigationPropertyItemEntity<UnplausibelUrsacheLookup>).ValueTyped;
            }
            set
            {
                (m_navProperties["UnplausibelUrsache"] as NavigationPropertyItemEntity<UnplausibelUrsacheLookup>).ValueTyped = value;
            }
        }

        /// <summary>
        /// Empty: no key or collection is kept in step for this link.
        /// </summary>
        private void FixupUnplausibelUrsache(@UnplausibelUrsacheLookup previousValue)
        {
        }

        #endregion

        #endregion

        #region Public Methods

        /// <summary>
        /// Removes the row from its parent's StatusFDAFDBSet and then, only if a data provider is
        /// attached, from that provider.
        /// </summary>
        public override void Delete()
        {
            // A nested Delete on the same row while the steps below run returns at once instead of
            // repeating them.
            if (m_deleting)
            {
                return;
            }
            try
            {
                m_deleting = true;
                if (Aufnahme != null)
                {
                    Aufnahme.StatusFDAFDBSet.Remove(this);
                }
                if (m_dataProvider != null)
                {
                    m_dataProvider.RemoveEntity(this);
                }
            }
            finally
            {
                // Reset in finally so an exception from Remove or RemoveEntity does not leave
                // every later Delete call returning early.
                m_deleting = false;
            }
        }





        #endregion
    }
    #endregion
}

/*
 * Holds one measurement at a survey point: distance from the left bank, depth, and optional flow
 * speed, temperature and conductivity, plus a byte-array Timestamp and a link to a Profil. The
 * constructor registers each value as a named property item wired to the base entity's change
 * handlers, with IdTiefenMessung as the key. It also builds a Profil navigation item linked to the
 * IdProfil foreign key, with FixupProfil as its callback. FixupProfil keeps the profiles'
 * TiefenMessungSet collections and IdProfil in step. Delete hands removal to the data provider,
 * guarded against re-entry.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Diagnostics;


namespace Dralatia.FDA.Common.ObjectModel
{
    /// <summary>
    /// Messungen von Wassertiefe, Strömungsgeschwindigkeit u. a. an einem Transektpunkt.
    /// </summary>
    [DebuggerDisplay("[TiefenMessung] IdTiefenMessung={IdTiefenMessung}, State={State}")]
    public class TiefenMessung : EditableEntityBase, IValidateableObject
    {
        /// <summary>
        /// Re-entry guard for Delete. It is true only while RemoveEntity runs, so a nested Delete
        /// on this object during that call returns at once.
        /// </summary>
        private bool m_deleting = false;


        /// <summary>
        /// Initializes a new instance of the <see cref="TiefenMessung" /> class.
        /// </summary>
        public TiefenMessung()
        {
            PropertyItem pi_IdTiefenMessung;
            pi_IdTiefenMessung = new PropertyItem(this, "IdTiefenMessung", typeof(Int32), true, true, true);
            pi_IdTiefenMessung.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi_IdTiefenMessung.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            // Only IdTiefenMessung goes into m_keys, so it alone identifies the measurement.
            m_keys.Add(pi_IdTiefenMessung);
            this.m_properties.Add("IdTiefenMessung", pi_IdTiefenMessung);

            PropertyItem pi_IdProfil;
            pi_IdProfil = new PropertyItem(this, "IdProfil", typeof(Int32), false, true, true);
            pi_IdProfil.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi_IdProfil.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("IdProfil", pi_IdProfil);

            PropertyItem pi_AbstandUferLinks;
            pi_AbstandUferLinks = new PropertyItem(this, "AbstandUferLinks", typeof(Double), false, true, false);
            pi_AbstandUferLinks.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi_AbstandUferLinks.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("AbstandUferLinks", pi_AbstandUferLinks);

            PropertyItem pi_Tiefe;
            pi_Tiefe = new PropertyItem(this, "Tiefe", typeof(Double), false, true, false);
            pi_Tiefe.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi_Tiefe.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("Tiefe", pi_Tiefe);

            PropertyItem pi_StroemungGeschw;
            // StroemungGeschw, Temperatur and Leitfaehigkeit are Double? and may hold null.
            // AbstandUferLinks and Tiefe are plain Double.
            pi_StroemungGeschw = new PropertyItem(this, "StroemungGeschw", typeof(Double?), false, false, false);
            pi_StroemungGeschw.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi_StroemungGeschw.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("StroemungGeschw", pi_StroemungGeschw);

            PropertyItem pi_Temperatur;
            pi_Temperatur = new PropertyItem(this, "Temperatur", typeof(Double?), false, false, false);
            pi_Temperatur.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi_Temperatur.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("Temperatur", pi_Temperatur);

            PropertyItem pi_Leitfaehigkeit;
            pi_Leitfaehigkeit = new PropertyItem(this, "Leitfaehigkeit", typeof(Double?), false, false, false);
            pi_Leitfaehigkeit.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi_Leitfaehigkeit.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("Leitfaehigkeit", pi_Leitfaehigkeit);

            PropertyItem pi_Timestamp;
            pi_Timestamp = new PropertyItem(this, "Timestamp", typeof(Byte[]), false, true, true);
            pi_Timestamp.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi_Timestamp.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("Timestamp", pi_Timestamp);

            NavigationPropertyItemBase np_Profil;
            // The navigation item receives FixupProfil as its callback. The callback is handed the
            // profile the item held before.
            np_Profil = new NavigationPropertyItemEntity<Profil>(this, "Profil", this.FixupProfil, false);
            // Foreign key and navigation item are linked both ways: IdProfil knows its navigation
            // item, and the navigation item knows IdProfil.
            this.m_properties["IdProfil"].AddNavigationPropertyReference(np_Profil);
            np_Profil.AddForeignKeyReference(this.m_properties["IdProfil"]);
            // Navigation changes go to their own base handlers, separate from the value-item
            // handlers used above.
            np_Profil.PropertyChanging += new PropertyChangingEventHandler(OnNavigationPropertyChanging);
            np_Profil.PropertyChanged += new PropertyChangedEventHandler(OnNavigationPropertyChanged);
            this.m_navProperties.Add("Profil", np_Profil);

        }


        public Int32 IdTiefenMessung
        {
            get { return (Int32)this.m_properties["IdTiefenMessung"].Value; }
            set { this.m_properties["IdTiefenMessung"].Value = value; }
        }

        public Int32 IdProfil
        {
            get { return (Int32)this.m_properties["IdProfil"].Value; }
            set { this.m_properties["IdProfil"].Value = value; }
        }

        public Double AbstandUferLinks
        {
            // Unboxing to a plain Double throws NullReferenceException when the item holds null,
            // so AbstandUferLinks and Tiefe must be set before they are read. The Double? getters
            // return null instead.
            get { return (Double)this.m_properties["AbstandUferLinks"].Value; }
            set { this.m_properties["AbstandUferLinks"].Value = value; }
        }

        public Double Tiefe
        {
            get { return (Double)this.m_properties["Tiefe"].Value; }
            set { this.m_properties["Tiefe"].Value = value; }
        }

        public Double? StroemungGeschw
        {
            get { return (Double?)this.m_properties["StroemungGeschw"].Value; }
            set { this.m_properties["StroemungGeschw"].Value = value; }
        }

        public Double? Temperatur
        {
            get { return (Double?)this.m_properties["Temperatur"].Value; }
            set { this.m_properties["Temperatur"].Value = value; }
        }

        public Double? Leitfaehigkeit
        {
            get { return (Double?)this.m_properties["Leitfaehigkeit"].Value; }
            set { this.m_properties["Leitfaehigkeit"].Value = value; }
        }

        public Byte[] Timestamp
        {
            get { return (Byte[])this.m_properties["Timestamp"].Value; }
            set { this.m_properties["Timestamp"].Value = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Profil Profil
        {
            // The as cast yields null for any other item type, and ValueTyped would then throw.
            // The constructor always stores a NavigationPropertyItemEntity<Profil> under "Profil".
            get { return (this.m_navProperties["Profil"] as NavigationPropertyItemEntity<Profil>).ValueTyped; }
            set { (this.m_navProperties["Profil"] as NavigationPropertyItemEntity<Profil>).ValueTyped = value; }
        }
        /// <summary>
        /// FixupProfil
        /// </summary>
        private void FixupProfil(Profil previousValue)
        {
            // Detach from the old profile first. The Contains check ensures RemoveInternal runs
            // only when this measurement is really in that set.
            if (previousValue != null && previousValue.TiefenMessungSet.Contains(this))
            {
                previousValue.TiefenMessungSet.RemoveInternal(this);
            }

            // Attach to the new profile. This step is skipped when the new Profil or its set is
            // null, and IdProfil then keeps its earlier value.
            if (this.Profil != null && this.Profil.TiefenMessungSet != null)
            {
                // Contains prevents the same measurement from being added twice to the profile's
                // set.
                if (!this.Profil.TiefenMessungSet.Contains(this))
                {
                    this.Profil.TiefenMessungSet.AddInternal(this);
                }

                // The foreign key follows the navigation. Assigning a profile whose IdProfil is 7
                // sets this IdProfil to 7.
                this.IdProfil = this.Profil.IdProfil;
            }
        }


        public override void Delete()
        {
            // A Delete that arrives while another Delete on this object is still running returns
            // here without doing anything.
            if (m_deleting == true)
            {
                return;
            }
            try
            {
                m_deleting = true;
                // Without a data provider Delete has no effect, and the object stays where it is.
                if (this.m_dataProvider != null)
                {
                    this.m_dataProvider.RemoveEntity(this);
                }
            }
            finally
            {
                // Resetting in finally means an exception from RemoveEntity does not leave the
                // guard set, so a later Delete still runs.
                m_deleting = false;
            }
        }

      }

}

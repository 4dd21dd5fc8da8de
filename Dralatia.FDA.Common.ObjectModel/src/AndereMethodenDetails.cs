/*
 * Holds one record of details linked to a Befischung, with every column value kept in a
 * PropertyItem in m_properties so that each typed property is only a cast over that shared item's
 * Value. The constructor registers the scalar items first and marks IdBefischung as the single
 * entry in m_keys. It then builds three navigation items whose Fixup callbacks copy the related
 * object's identifier back into the matching foreign-key item. Every item's changing and changed
 * events are routed to the inherited handlers. Delete passes the entity to its data provider's
 * RemoveEntity and is guarded against re-entry.
 */
#pragma warning disable CS1591
#region AndereMethodenDetails

using System;
using System.Diagnostics;
using System.ComponentModel;

namespace Dralatia.FDA.Common.ObjectModel
{
    [DebuggerDisplay("[AndereMethodenDetails] IdBefischung={IdBefischung}, State={State}")]
    public class AndereMethodenDetails : EditableEntityBase, IValidateableObject
    {
		/// <summary>
		/// Set only while Delete is running, so a nested Delete on the same instance returns at
		/// once; the finally block in Delete clears it again.
		/// </summary>
		private bool m_deleting;

        #region ctor

        public AndereMethodenDetails()
            : base()
        {
            // One local is reused for every item: each block creates a new PropertyItem, hooks
            // both events to the inherited handlers and then registers it. A block that skipped
            // the hooks would leave those handlers deaf to that column's changes.
            PropertyItem p = default(PropertyItem);
            
            // IdBefischung is the only item here that passes true as the first flag, and the only
            // one also added to m_keys.
            p = new PropertyItem(this, "IdBefischung", typeof(int), true, true, true);
            p.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            p.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_keys.Add(p);
            m_properties.Add("IdBefischung", p);

            p = new PropertyItem(this, "FlussKm", typeof(float?), false, false, false);
            p.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            p.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("FlussKm", p);

            p = new PropertyItem(this, "XKoord", typeof(double?), false, false, false);
            p.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            p.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("XKoord", p);

            p = new PropertyItem(this, "YKoord", typeof(double?), false, false, false);
            p.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            p.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("YKoord", p);

            p = new PropertyItem(this, "LeineNr", typeof(string), false, false, false);
            p.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            p.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("LeineNr", p);

            p = new PropertyItem(this, "LeineLaenge", typeof(byte?), false, false, false);
            p.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            p.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("LeineLaenge", p);

            p = new PropertyItem(this, "Hakenzahl", typeof(byte?), false, false, false);
            p.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            p.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("Hakenzahl", p);

            p = new PropertyItem(this, "Hakengroesse", typeof(byte?), false, false, false);
            p.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            p.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("Hakengroesse", p);

            // IdKoeder and IdUferseite pass true as their last flag and are the two items later
            // linked to the Koeder and Uferseite navigation items, so their types, byte? and
            // string, must match what FixupKoeder and FixupUferseite assign.
            p = new PropertyItem(this, "IdKoeder", typeof(byte?), false, false, true);
            p.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            p.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("IdKoeder", p);

            p = new PropertyItem(this, "Vorfachstaerke", typeof(float?), false, false, false);
            p.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            p.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("Vorfachstaerke", p);

            p = new PropertyItem(this, "Faengigkeit", typeof(bool?), false, false, false);
            p.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            p.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("Faengigkeit", p);

            p = new PropertyItem(this, "VorfAbgerissen", typeof(byte?), false, false, false);
            p.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            p.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("VorfAbgerissen", p);

            p = new PropertyItem(this, "Beginn", typeof(DateTime?), false, false, false);
            p.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            p.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("Beginn", p);

            p = new PropertyItem(this, "Ende", typeof(DateTime?), false, false, false);
            p.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            p.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("Ende", p);

            p = new PropertyItem(this, "Expositionstiefe", typeof(float?), false, false, false);
            p.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            p.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("Expositionstiefe", p);

            p = new PropertyItem(this, "IdUferseite", typeof(string), false, false, true);
            p.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            p.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("IdUferseite", p);

            p = new PropertyItem(this, "MinAbstandUfer", typeof(float?), false, false, false);
            p.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            p.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("MinAbstandUfer", p);

            p = new PropertyItem(this, "MaxAbstandUfer", typeof(float?), false, false, false);
            p.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            p.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("MaxAbstandUfer", p);

            // Timestamp is the only other item with true as both its second and last flag; the
            // getter returns whatever array the item holds, and no copy is made here.
            p = new PropertyItem(this, "Timestamp", typeof(byte[]), false, true, true);
            p.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            p.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("Timestamp", p);

            p = new PropertyItem(this, "Bemerkung", typeof(string), false, false, false);
            p.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            p.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("Bemerkung", p);



            // Navigation items come after all scalar items because each one looks up its
            // foreign-key item in m_properties by name; without that order these lookups would
            // fail. Each link is set both ways: the scalar item references the navigation item and
            // the navigation item references the scalar item.
            NavigationPropertyItemBase np = default(NavigationPropertyItemBase);

            // FixupBefischung is handed to the item as its callback and receives the previous
            // value; this is the only navigation item created with false as the last argument.
            np = new NavigationPropertyItemEntity<Befischung>(this, "Befischung", FixupBefischung, false);
            this.m_properties["IdBefischung"].AddNavigationPropertyReference(np);
            np.AddForeignKeyReference(m_properties["IdBefischung"]);
            np.PropertyChanging += new PropertyChangingEventHandler(OnNavigationPropertyChanging);
            np.PropertyChanged += new PropertyChangedEventHandler(OnNavigationPropertyChanged);
            m_navProperties.Add("Befischung", np);

            // Koeder and Uferseite use the same wiring, and their Fixup callbacks rewrite the
            // foreign key whenever they run.
            np = new NavigationPropertyItemEntity<KoederLookup>(this, "Koeder", FixupKoeder, true);
            this.m_properties["IdKoeder"].AddNavigationPropertyReference(np);
            np.AddForeignKeyReference(m_properties["IdKoeder"]);
            np.PropertyChanging += new PropertyChangingEventHandler(OnNavigationPropertyChanging);
            np.PropertyChanged += new PropertyChangedEventHandler(OnNavigationPropertyChanged);
            m_navProperties.Add("Koeder", np);

            np = new NavigationPropertyItemEntity<SeiteLookup>(this, "Uferseite", FixupUferseite, true);
            this.m_properties["IdUferseite"].AddNavigationPropertyReference(np);
            np.AddForeignKeyReference(m_properties["IdUferseite"]);
            np.PropertyChanging += new PropertyChangingEventHandler(OnNavigationPropertyChanging);
            np.PropertyChanged += new PropertyChangedEventHandler(OnNavigationPropertyChanged);
            m_navProperties.Add("Uferseite", np);
        }

        #endregion


        #region Properties

        /// <summary>
        /// Each typed property reads and writes through its named item, so a set raises that item's
        /// changing and changed events. This getter unboxes Value to int, so a null Value throws
        /// NullReferenceException and any other boxed type throws InvalidCastException.
        /// </summary>
        public int IdBefischung
        {
            get
            {
                return (int)m_properties["IdBefischung"].Value;
            }
            set
            {
                m_properties["IdBefischung"].Value = value;
            }
        }
        /// <summary>
        /// Nullable getters unbox with the exact type: the item must hold a boxed float or null, so
        /// a stored double such as 1.5d throws InvalidCastException rather than converting.
        /// </summary>
        public float? FlussKm
        {
            get
            {
                return (float?)m_properties["FlussKm"].Value;
            }
            set
            {
                m_properties["FlussKm"].Value = value;
            }
        }
        public double? XKoord
        {
            get
            {
                return (double?)m_properties["XKoord"].Value;
            }
            set
            {
                m_properties["XKoord"].Value = value;
            }
        }
        public double? YKoord
        {
            get
            {
                return (double?)m_properties["YKoord"].Value;
            }
            set
            {
                m_properties["YKoord"].Value = value;
            }
        }
        public string LeineNr
        {
            get
            {
                return (string)m_properties["LeineNr"].Value;
            }
            set
            {
                m_properties["LeineNr"].Value = value;
            }
        }
        public byte? LeineLaenge
        {
            get
            {
                return (byte?)m_properties["LeineLaenge"].Value;
            }
            set
            {
                m_properties["LeineLaenge"].Value = value;
            }
        }
        public byte? Hakenzahl
        {
            get
            {
                return (byte?)m_properties["Hakenzahl"].Value;
            }
            set
            {
                m_properties["Hakenzahl"].Value = value;
            }
        }
        public byte? Hakengroesse
        {
            get
            {
                return (byte?)m_properties["Hakengroesse"].Value;
            }
            set
            {
                m_properties["Hakengroesse"].Value = value;
            }
        }
        /// <summary>
        /// FixupKoeder also writes this value, so assigning Koeder overwrites anything set here
        /// directly.
        /// </summary>
        public byte? IdKoeder
        {
            get
            {
                return (byte?)m_properties["IdKoeder"].Value;
            }
            set
            {
                m_properties["IdKoeder"].Value = value;
            }
        }
        public float? Vorfachstaerke
        {
            get
            {
                return (float?)m_properties["Vorfachstaerke"].Value;
            }
            set
            {
                m_properties["Vorfachstaerke"].Value = value;
            }
        }
        public bool? Faengigkeit
        {
            get
            {
                return (bool?)m_properties["Faengigkeit"].Value;
            }
            set
            {
                m_properties["Faengigkeit"].Value = value;
            }
        }
        public byte? VorfAbgerissen
        {
            get
            {
                return (byte?)m_properties["VorfAbgerissen"].Value;
            }
            set
            {
                m_properties["VorfAbgerissen"].Value = value;
            }
        }
        public DateTime? Beginn
        {
            get
            {
                return (DateTime?)m_properties["Beginn"].Value;
            }
            set
            {
                m_properties["Beginn"].Value = value;
            }
        }
        public DateTime? Ende
        {
            get
            {
                return (DateTime?)m_properties["Ende"].Value;
            }
            set
            {
                m_properties["Ende"].Value = value;
            }
        }
        public float? Expositionstiefe
        {
            get
            {
                return (float?)m_properties["Expositionstiefe"].Value;
            }
            set
            {
                m_properties["Expositionstiefe"].Value = value;
            }
        }
        /// <summary>
        /// FixupUferseite also writes this value, and a null Uferseite resets it to null.
        /// </summary>
        public string IdUferseite
        {
            get
            {
                return (string)m_properties["IdUferseite"].Value;
            }
            set
            {
                m_properties["IdUferseite"].Value = value;
            }
        }
        public float? MinAbstandUfer
        {
            get
            {
                return (float?)m_properties["MinAbstandUfer"].Value;
            }
            set
            {
                m_properties["MinAbstandUfer"].Value = value;
            }
        }
        public float? MaxAbstandUfer
        {
            get
            {
                return (float?)m_properties["MaxAbstandUfer"].Value;
            }
            set
            {
                m_properties["MaxAbstandUfer"].Value = value;
            }
        }
        public byte[] Timestamp
        {
            get
            {
                return (byte[])m_properties["Timestamp"].Value;
            }
            set
            {
                m_properties["Timestamp"].Value = value;
            }
        }
        public string Bemerkung
        {
            get
            {
                return (string)m_properties["Bemerkung"].Value;
            }
            set
            {
                m_properties["Bemerkung"].Value = value;
            }
        }
        #endregion


        #region Navigation Properties

        /// <summary>
        /// Reads and writes the stored Befischung through the typed navigation item; the
        /// back-reference and the key are reconciled in FixupBefischung.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Befischung Befischung
		{
			get
			{
                return (m_navProperties["Befischung"] as NavigationPropertyItemEntity<Befischung>).ValueTyped;
			}
			set
			{
                (m_navProperties["Befischung"] as NavigationPropertyItemEntity<Befischung>).ValueTyped = value;
            }
		}
        /// <summary>
        /// Keeps the one-to-one link consistent on both sides. Example: moving from B1 to B2, whose
        /// IdBefischung is 42 and whose DataProvider is set, clears B1.AndereMethodenDetails, sets
        /// B2.AndereMethodenDetails to this instance and sets IdBefischung to 42. If B2 has no
        /// DataProvider, the key is not copied. When the new value is null, IdBefischung keeps its
        /// current value.
        /// </summary>
        private void FixupBefischung(Befischung previousValue)
        {
                // The identity check keeps this from clearing a link that B1 has already given to
                // another details object.
                if (previousValue != null && previousValue.AndereMethodenDetails == this)
                {
                        previousValue.AndereMethodenDetails = null;
                }

                if (Befischung != null)
                {
                        Befischung.AndereMethodenDetails = this;
                    if (Befischung.DataProvider != null)
                    {
                        IdBefischung = Befischung.IdBefischung;
                    }

                }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public KoederLookup Koeder
		{
			get
			{
                return (m_navProperties["Koeder"] as NavigationPropertyItemEntity<KoederLookup>).ValueTyped;
			}
			set
			{
                (m_navProperties["Koeder"] as NavigationPropertyItemEntity<KoederLookup>).ValueTyped = value;
            }
		}
        /// <summary>
        /// Mirrors the lookup's Code into IdKoeder and ignores previousValue. Example: a
        /// KoederLookup with Code 5 sets IdKoeder to 5, and clearing Koeder sets IdKoeder to null.
        /// </summary>
        private void FixupKoeder(KoederLookup previousValue)
        {
                        if (Koeder != null)
                        {
                            IdKoeder = Koeder.Code;
                        }
                        else
                        {
                            IdKoeder = default(byte?);
                        }
                
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public SeiteLookup Uferseite
		{
			get
			{
                return (m_navProperties["Uferseite"] as NavigationPropertyItemEntity<SeiteLookup>).ValueTyped;
			}
			set
			{
                (m_navProperties["Uferseite"] as NavigationPropertyItemEntity<SeiteLookup>).ValueTyped = value;
            }
		}
        /// <summary>
        /// Uses the same pattern for the side lookup: a SeiteLookup whose Code is "A" sets
        /// IdUferseite to "A", and a null Uferseite clears it.
        /// </summary>
        private void FixupUferseite(SeiteLookup previousValue)
        {
                        if (Uferseite != null)
                        {
                            IdUferseite = Uferseite.Code;
                        }
                        else
                        {
                            IdUferseite = null;
                        }
                
        }

        #endregion



        #region Custom Code
        /// <summary>
        /// Removes this entity through its data provider and does nothing when no provider is
        /// attached. The flag turns a repeated call made while RemoveEntity is still running into
        /// an immediate return. The finally block resets the flag even if RemoveEntity throws, so a
        /// later Delete is not blocked.
        /// </summary>
        public override void Delete()
        {
      		if (this.m_deleting)
            {
                return;
            }
 
            try
            {
                this.m_deleting = true;

                if (m_dataProvider != null)
                {
                    m_dataProvider.RemoveEntity(this);
                }
            }
            finally
            {
                this.m_deleting = false;
            }
        }


        #endregion
    }
}

#endregion
#pragma warning restore CS1591

/*
 * An editable entity that keeps all of its scalar values in a table of PropertyItem objects keyed
 * by property name, and keeps its three navigation references in a second table. Every public
 * property only reads from or writes to one of these items, so change notifications come from the
 * items and the events subscribed in the constructor. Each navigation item is linked both ways to
 * the foreign-key item that mirrors it, and a fixup method copies the referenced object's
 * identifier into that foreign key. On top of the stored values sit a derived barrier flag, a
 * Delete guarded against re-entry, and two Clone overloads that build a fresh instance from the
 * current values.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations;

namespace Dralatia.FDA.Common.ObjectModel
{
    /// <summary>
    /// The debugger shows only the key and State. The public properties below hold no fields of
    /// their own; they go through the m_properties and m_navProperties tables, which the
    /// constructor fills.
    /// </summary>
    [DebuggerDisplay("[EBefischungDetails] IdBefischung={IdBefischung}, State={State}")]
    public class EBefischungDetails : EditableEntityBase, IValidateableObject
    {
        public EBefischungDetails()
            : base()
        {
        
			// One PropertyItem is created per scalar property. Each gets the same two handlers, so
			// every value change passes through OnPropertyItemValueChanging and
			// OnPropertyItemValueChanged. The string name passed here must match the key the
			// accessor below uses, and the Type argument must match the cast in that accessor's
			// getter.
			PropertyItem propertyItem;

			// IdBefischung is the only item whose first flag is true, and the only one added to
			// m_keys, so it alone forms the entity key.
			propertyItem = new PropertyItem(this, "IdBefischung", typeof(int), true, true, true);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_keys.Add(propertyItem);
			m_properties.Add("IdBefischung", propertyItem);

			// IdBeprobungsart is stored as a string, and IdStromart further down is stored as a
			// byte?. The lookup fixups assign the lookup's Code to these, so Code must convert to
			// the matching type.
			propertyItem = new PropertyItem(this, "IdBeprobungsart", typeof(string), false, false, true);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("IdBeprobungsart", propertyItem);

			propertyItem = new PropertyItem(this, "Anodenrechen", typeof(bool?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Anodenrechen", propertyItem);

			propertyItem = new PropertyItem(this, "Anodenring", typeof(bool?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Anodenring", propertyItem);

			// AnzahlPole and IdStromart are byte?. A boxed int put into Value would fail the
			// (byte?) cast in the getter, so values must be stored with the declared type.
			propertyItem = new PropertyItem(this, "AnzahlPole", typeof(byte?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("AnzahlPole", propertyItem);

			propertyItem = new PropertyItem(this, "IdStromart", typeof(byte?), false, false, true);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("IdStromart", propertyItem);

			propertyItem = new PropertyItem(this, "Zeitpunkt", typeof(DateTime?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Zeitpunkt", propertyItem);

			propertyItem = new PropertyItem(this, "XAnfang", typeof(double?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("XAnfang", propertyItem);

			propertyItem = new PropertyItem(this, "YAnfang", typeof(double?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("YAnfang", propertyItem);

			propertyItem = new PropertyItem(this, "XEnde", typeof(double?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("XEnde", propertyItem);

			propertyItem = new PropertyItem(this, "YEnde", typeof(double?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("YEnde", propertyItem);

			propertyItem = new PropertyItem(this, "Leistung", typeof(float?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Leistung", propertyItem);

			propertyItem = new PropertyItem(this, "Stromstaerke", typeof(float?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Stromstaerke", propertyItem);

			propertyItem = new PropertyItem(this, "Spannung", typeof(float?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Spannung", propertyItem);

			propertyItem = new PropertyItem(this, "Ausgangsspannung", typeof(float?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Ausgangsspannung", propertyItem);

			propertyItem = new PropertyItem(this, "Leistung_2", typeof(float?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Leistung_2", propertyItem);

			propertyItem = new PropertyItem(this, "Stromstaerke_2", typeof(float?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Stromstaerke_2", propertyItem);

			propertyItem = new PropertyItem(this, "Spannung_2", typeof(float?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Spannung_2", propertyItem);

			propertyItem = new PropertyItem(this, "Ausgangsspannung_2", typeof(float?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Ausgangsspannung_2", propertyItem);

			propertyItem = new PropertyItem(this, "Leistung_3", typeof(float?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Leistung_3", propertyItem);

			propertyItem = new PropertyItem(this, "Stromstaerke_3", typeof(float?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Stromstaerke_3", propertyItem);

			propertyItem = new PropertyItem(this, "Spannung_3", typeof(float?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Spannung_3", propertyItem);

			propertyItem = new PropertyItem(this, "Ausgangsspannung_3", typeof(float?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Ausgangsspannung_3", propertyItem);

			propertyItem = new PropertyItem(this, "Leistung_4", typeof(float?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Leistung_4", propertyItem);

			propertyItem = new PropertyItem(this, "Stromstaerke_4", typeof(float?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Stromstaerke_4", propertyItem);

			propertyItem = new PropertyItem(this, "Spannung_4", typeof(float?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Spannung_4", propertyItem);

			propertyItem = new PropertyItem(this, "Ausgangsspannung_4", typeof(float?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Ausgangsspannung_4", propertyItem);

			propertyItem = new PropertyItem(this, "NatuerlAbsperrung", typeof(bool?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("NatuerlAbsperrung", propertyItem);

			propertyItem = new PropertyItem(this, "AbgesperrtNetz", typeof(bool?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("AbgesperrtNetz", propertyItem);

			propertyItem = new PropertyItem(this, "Maschenweite", typeof(float?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Maschenweite", propertyItem);

			propertyItem = new PropertyItem(this, "AbgesperrtElektr", typeof(bool?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("AbgesperrtElektr", propertyItem);

			// Timestamp is the only byte[] item, and its last two flags are true. Its getter
			// returns whatever array reference the item holds.
			propertyItem = new PropertyItem(this, "Timestamp", typeof(byte[]), false, true, true);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Timestamp", propertyItem);



			// The navigation items are built only after every scalar item exists, because each one
			// looks up its foreign-key item in m_properties by name. Moving this block above the
			// scalar registrations would make those lookups fail.
			NavigationPropertyItemBase navPropertyItem;
            // FixupBefischung is handed to the navigation item here. The trailing false sets this
            // item apart from the two lookup items below, which pass true.
            navPropertyItem = new NavigationPropertyItemEntity<Befischung>(this, "Befischung", FixupBefischung, false);
            // The link is registered in both directions: the foreign-key item learns its
            // navigation item, and the navigation item learns its foreign-key item. Both calls are
            // needed for the pair to be connected.
            m_properties["IdBefischung"].AddNavigationPropertyReference(navPropertyItem);            
            if (navPropertyItem != null) navPropertyItem.AddForeignKeyReference(m_properties["IdBefischung"]);
			navPropertyItem.PropertyChanging += OnNavigationPropertyChanging;
			navPropertyItem.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("Befischung", navPropertyItem);
            // BeprobungsartLookup is linked to IdBeprobungsart the same way. Its fixup copies Code
            // into the foreign key.
            navPropertyItem = new NavigationPropertyItemEntity<BeprobungsartLookup>(this, "Beprobungsart", FixupBeprobungsart, true);
            m_properties["IdBeprobungsart"].AddNavigationPropertyReference(navPropertyItem);            
            if (navPropertyItem != null) navPropertyItem.AddForeignKeyReference(m_properties["IdBeprobungsart"]);
			navPropertyItem.PropertyChanging += OnNavigationPropertyChanging;
			navPropertyItem.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("Beprobungsart", navPropertyItem);
            // StromartLookup is paired with IdStromart in the same pattern, and m_navProperties
            // gets its third and last entry.
            navPropertyItem = new NavigationPropertyItemEntity<StromartLookup>(this, "Stromart", FixupStromart, true);
            m_properties["IdStromart"].AddNavigationPropertyReference(navPropertyItem);            
            if (navPropertyItem != null) navPropertyItem.AddForeignKeyReference(m_properties["IdStromart"]);
			navPropertyItem.PropertyChanging += OnNavigationPropertyChanging;
			navPropertyItem.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("Stromart", navPropertyItem);
        }
        
		/// <summary>
		/// This is a key property. The getter unboxes to a non-nullable int, so reading it while
		/// the item's Value is null throws.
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
		/// A string foreign key, normally written by FixupBeprobungsart. It can also be set
		/// directly without touching the Beprobungsart reference.
		/// </summary>
		public string IdBeprobungsart
        {
            get
            {
                return (string)m_properties["IdBeprobungsart"].Value;
            }
            set
            {
                m_properties["IdBeprobungsart"].Value = value;
            }
		}

        
		public bool? Anodenrechen
        {
            get
            {
                return (bool?)m_properties["Anodenrechen"].Value;
            }
            set
            {
                m_properties["Anodenrechen"].Value = value;
            }
		}

        
		public bool? Anodenring
        {
            get
            {
                return (bool?)m_properties["Anodenring"].Value;
            }
            set
            {
                m_properties["Anodenring"].Value = value;
            }
		}

        
		public byte? AnzahlPole
        {
            get
            {
                // A nullable cast turns a null Value into null instead of throwing, but a boxed
                // value of any other type than byte raises InvalidCastException.
                return (byte?)m_properties["AnzahlPole"].Value;
            }
            set
            {
                m_properties["AnzahlPole"].Value = value;
            }
		}

        
		/// <summary>
		/// Foreign key to StromartLookup. It is kept in step with the Stromart reference by
		/// FixupStromart.
		/// </summary>
		public byte? IdStromart
        {
            get
            {
                return (byte?)m_properties["IdStromart"].Value;
            }
            set
            {
                m_properties["IdStromart"].Value = value;
            }
		}

        
		/// <summary>
		/// Zeitpunkt and the four coordinate properties that follow are plain nullable values. No
		/// foreign keys or derived logic use them.
		/// </summary>
		public DateTime? Zeitpunkt
        {
            get
            {
                return (DateTime?)m_properties["Zeitpunkt"].Value;
            }
            set
            {
                m_properties["Zeitpunkt"].Value = value;
            }
		}

        
		public double? XAnfang
        {
            get
            {
                return (double?)m_properties["XAnfang"].Value;
            }
            set
            {
                m_properties["XAnfang"].Value = value;
            }
		}

        
		public double? YAnfang
        {
            get
            {
                return (double?)m_properties["YAnfang"].Value;
            }
            set
            {
                m_properties["YAnfang"].Value = value;
            }
		}

        
		public double? XEnde
        {
            get
            {
                return (double?)m_properties["XEnde"].Value;
            }
            set
            {
                m_properties["XEnde"].Value = value;
            }
		}

        
		public double? YEnde
        {
            get
            {
                return (double?)m_properties["YEnde"].Value;
            }
            set
            {
                m_properties["YEnde"].Value = value;
            }
		}

        
		/// <summary>
		/// Leistung, Stromstaerke, Spannung and Ausgangsspannung form one group of four readings.
		/// The _2, _3 and _4 sets below repeat the same four names, each one a separate item in the
		/// table.
		/// </summary>
		public float? Leistung
        {
            get
            {
                return (float?)m_properties["Leistung"].Value;
            }
            set
            {
                m_properties["Leistung"].Value = value;
            }
		}

        
		public float? Stromstaerke
        {
            get
            {
                return (float?)m_properties["Stromstaerke"].Value;
            }
            set
            {
                m_properties["Stromstaerke"].Value = value;
            }
		}

        
		public float? Spannung
        {
            get
            {
                return (float?)m_properties["Spannung"].Value;
            }
            set
            {
                m_properties["Spannung"].Value = value;
            }
		}

        
		public float? Ausgangsspannung
        {
            get
            {
                return (float?)m_properties["Ausgangsspannung"].Value;
            }
            set
            {
                m_properties["Ausgangsspannung"].Value = value;
            }
		}

        
		public float? Leistung_2
        {
            get
            {
                return (float?)m_properties["Leistung_2"].Value;
            }
            set
            {
                m_properties["Leistung_2"].Value = value;
            }
		}

        
		public float? Stromstaerke_2
        {
            get
            {
                return (float?)m_properties["Stromstaerke_2"].Value;
            }
            set
            {
                m_properties["Stromstaerke_2"].Value = value;
            }
		}

        
		public float? Spannung_2
        {
            get
            {
                return (float?)m_properties["Spannung_2"].Value;
            }
            set
            {
                m_properties["Spannung_2"].Value = value;
            }
		}

        
		public float? Ausgangsspannung_2
        {
            get
            {
                return (float?)m_properties["Ausgangsspannung_2"].Value;
            }
            set
            {
                m_properties["Ausgangsspannung_2"].Value = value;
            }
		}

        
		public float? Leistung_3
        {
            get
            {
                return (float?)m_properties["Leistung_3"].Value;
            }
            set
            {
                m_properties["Leistung_3"].Value = value;
            }
		}

        
		public float? Stromstaerke_3
        {
            get
            {
                return (float?)m_properties["Stromstaerke_3"].Value;
            }
            set
            {
                m_properties["Stromstaerke_3"].Value = value;
            }
		}

        
		public float? Spannung_3
        {
            get
            {
                return (float?)m_properties["Spannung_3"].Value;
            }
            set
            {
                m_properties["Spannung_3"].Value = value;
            }
		}

        
		public float? Ausgangsspannung_3
        {
            get
            {
                return (float?)m_properties["Ausgangsspannung_3"].Value;
            }
            set
            {
                m_properties["Ausgangsspannung_3"].Value = value;
            }
		}

        
		public float? Leistung_4
        {
            get
            {
                return (float?)m_properties["Leistung_4"].Value;
            }
            set
            {
                m_properties["Leistung_4"].Value = value;
            }
		}

        
		public float? Stromstaerke_4
        {
            get
            {
                return (float?)m_properties["Stromstaerke_4"].Value;
            }
            set
            {
                m_properties["Stromstaerke_4"].Value = value;
            }
		}

        
		public float? Spannung_4
        {
            get
            {
                return (float?)m_properties["Spannung_4"].Value;
            }
            set
            {
                m_properties["Spannung_4"].Value = value;
            }
		}

        
		public float? Ausgangsspannung_4
        {
            get
            {
                return (float?)m_properties["Ausgangsspannung_4"].Value;
            }
            set
            {
                m_properties["Ausgangsspannung_4"].Value = value;
            }
		}

        
		/// <summary>
		/// NatuerlAbsperrung, AbgesperrtNetz and AbgesperrtElektr are the three stored flags that
		/// KeineAbsperrung reads and writes.
		/// </summary>
		public bool? NatuerlAbsperrung
        {
            get
            {
                return (bool?)m_properties["NatuerlAbsperrung"].Value;
            }
            set
            {
                m_properties["NatuerlAbsperrung"].Value = value;
            }
		}

        
		public bool? AbgesperrtNetz
        {
            get
            {
                return (bool?)m_properties["AbgesperrtNetz"].Value;
            }
            set
            {
                m_properties["AbgesperrtNetz"].Value = value;
            }
		}

        
		public float? Maschenweite
        {
            get
            {
                return (float?)m_properties["Maschenweite"].Value;
            }
            set
            {
                m_properties["Maschenweite"].Value = value;
            }
		}

        
		public bool? AbgesperrtElektr
        {
            get
            {
                return (bool?)m_properties["AbgesperrtElektr"].Value;
            }
            set
            {
                m_properties["AbgesperrtElektr"].Value = value;
            }
		}

        
		/// <summary>
		/// The byte array is returned by reference. Changing its contents in place does not go
		/// through the Value setter, so the item raises no change notification.
		/// </summary>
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
            
		/// <summary>
		/// Hidden from the debugger's variable view. The getter uses an as-cast, so the item stored
		/// under "Befischung" must be a NavigationPropertyItemEntity&lt;Befischung&gt;; any other
		/// type gives null, and reading ValueTyped then throws NullReferenceException.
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
        /// Keeps the one-to-one link consistent on both sides, receiving the reference that was
        /// replaced as previousValue. For example, when this details object moves from parent A to
        /// parent B, A.EBefischungDetails is cleared, B.EBefischungDetails is set to this, and
        /// IdBefischung takes B's id if B has a data provider.
        /// </summary>
        private void FixupBefischung(Befischung previousValue)
        {
            // The back-reference is cleared only if it still points at this instance. If A has
            // already been linked to a different details object, that link is left alone.
            if (previousValue != null && previousValue.EBefischungDetails == this)
            {
                previousValue.EBefischungDetails = null;
            }

            // When the reference was set to null, only the clearing step above runs, and
            // IdBefischung keeps its last value.
            if (this.Befischung != null)
            {
                this.Befischung.EBefischungDetails = this;
                // The key is copied only when the parent has a DataProvider. A detached parent
                // leaves IdBefischung unchanged.
                if (this.Befischung.DataProvider != null) IdBefischung = this.Befischung.IdBefischung;
            }
        }
            
		/// <summary>
		/// Hidden from the debugger's variable view like Befischung, and it depends in the same way
		/// on the stored item type matching the cast.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public BeprobungsartLookup Beprobungsart
        {
            get
            {
                return (m_navProperties["Beprobungsart"] as NavigationPropertyItemEntity<BeprobungsartLookup>).ValueTyped;
            }
            set
            {
                (m_navProperties["Beprobungsart"] as NavigationPropertyItemEntity<BeprobungsartLookup>).ValueTyped = value;
            }
        }
        /// <summary>
        /// Derives IdBeprobungsart from the current reference, not from previousValue, which is not
        /// used. Setting the reference to null also clears the foreign key to null.
        /// </summary>
        private void FixupBeprobungsart(BeprobungsartLookup previousValue)
        {
            if (Beprobungsart != null) IdBeprobungsart = Beprobungsart.Code;
            else IdBeprobungsart = null;
        }
            
		/// <summary>
		/// Hidden from the debugger's variable view. It is backed by the "Stromart" navigation item
		/// registered in the constructor.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public StromartLookup Stromart
        {
            get
            {
                return (m_navProperties["Stromart"] as NavigationPropertyItemEntity<StromartLookup>).ValueTyped;
            }
            set
            {
                (m_navProperties["Stromart"] as NavigationPropertyItemEntity<StromartLookup>).ValueTyped = value;
            }
        }
        /// <summary>
        /// Works the same way as FixupBeprobungsart: IdStromart takes Stromart.Code, or null when
        /// no lookup is set.
        /// </summary>
        private void FixupStromart(StromartLookup previousValue)
        {
            if (Stromart != null) IdStromart = Stromart.Code;
            else IdStromart = null;
        }

        /// <summary>
        /// A re-entry guard for Delete, set only while RemoveEntity is running.
        /// </summary>
        private bool m_deleting;
        /// <summary>
        /// Deletion is handed off to the data provider. Without a provider the call does nothing:
        /// the entity is not changed and no exception is thrown.
        /// </summary>
        public override void Delete()
        {
            // If RemoveEntity calls back into Delete on this same instance, the nested call
            // returns here at once instead of recursing.
            if (m_deleting) return;
            try
            {
                m_deleting = true;
                if (m_dataProvider != null)
                {
                    m_dataProvider.RemoveEntity(this);
                }
            }
            finally
            {
                // Reset in finally, so an exception thrown by RemoveEntity does not leave the
                // entity unable to be deleted again.
                m_deleting = false;
            }
        }




        /// <summary>
        /// A derived property with no backing item of its own: it reads and writes only the three
        /// stored barrier flags.
        /// </summary>
        [DoNotSerialize]
        public bool KeineAbsperrung
        {
            get
            {
                // Each flag counts only when it has a value and that value is true, so null and
                // false are treated the same. For example, AbgesperrtNetz = true gives false even
                // when the other two are null.
                if (AbgesperrtElektr.HasValue && AbgesperrtElektr.Value)
                {
                    return false;
                }

                if (AbgesperrtNetz.HasValue && AbgesperrtNetz.Value)
                {
                    return false;
                }

                if (NatuerlAbsperrung.HasValue && NatuerlAbsperrung.Value)
                {
                    return false;
                }

                // Reached when none of the three flags is true, including when all three are null.
                return true;
            }
            set
            {
                // Setting true writes false, not null, to all three flags, so the getter then
                // returns true. Setting false is ignored and leaves the flags as they were.
                if (value)
                {
                    AbgesperrtElektr = false;
                    AbgesperrtNetz = false;
                    NatuerlAbsperrung = false;
                }
            }
        }
        
        #region Clone-Methoden für V3-Import ----------------------------------------------

        /// <summary>
        /// Builds a new instance carrying the barrier flags, pole and electrode settings, the four
        /// sets of electrical readings, Maschenweite, and both lookup references. The given
        /// idBefischung replaces this instance's key. The original Befischung reference is not
        /// carried over.
        /// </summary>
        public EBefischungDetails Clone(int idBefischung)
        {
            // Object-initializer assignments run top to bottom through the normal setters.
            // Assigning Beprobungsart and Stromart therefore goes through their navigation items,
            // and so through the fixups that derive the foreign keys from Code.
            return new EBefischungDetails()
            {
                IdBefischung = idBefischung,
                AbgesperrtElektr = AbgesperrtElektr,
                AbgesperrtNetz = AbgesperrtNetz,
                Anodenrechen = Anodenrechen,
                Anodenring = Anodenring,
                AnzahlPole = AnzahlPole,
                Beprobungsart = Beprobungsart,
                Leistung = Leistung,
                Leistung_2 = Leistung_2,
                Leistung_3 = Leistung_3,
                Leistung_4 = Leistung_4,
                Maschenweite = Maschenweite,
                NatuerlAbsperrung = NatuerlAbsperrung,
                Spannung = Spannung,
                Spannung_2 = Spannung_2,
                Spannung_3 = Spannung_3,
                Spannung_4 = Spannung_4,
                Stromart = Stromart,
                Stromstaerke = Stromstaerke,
                Stromstaerke_2 = Stromstaerke_2,
                Stromstaerke_3 = Stromstaerke_3,
                Stromstaerke_4 = Stromstaerke_4,
                Ausgangsspannung = Ausgangsspannung,
                Ausgangsspannung_2 = Ausgangsspannung_2,
                Ausgangsspannung_3 = Ausgangsspannung_3,
                Ausgangsspannung_4 = Ausgangsspannung_4,
            };
        }

        /// <summary>
        /// Same copy as Clone(int), but the parent is assigned as an object. The new key comes from
        /// FixupBefischung, which copies it only when befischung has a DataProvider.
        /// </summary>
        public EBefischungDetails Clone(Befischung befischung)
        {
            // Assigning Befischung first lets its fixup run before the other values are set. If
            // the fixup runs, befischung.EBefischungDetails then points at the new clone rather
            // than at this instance.
            return new EBefischungDetails()
            {
                Befischung = befischung,
                AbgesperrtElektr = AbgesperrtElektr,
                AbgesperrtNetz = AbgesperrtNetz,
                Anodenrechen = Anodenrechen,
                Anodenring = Anodenring,
                AnzahlPole = AnzahlPole,
                Beprobungsart = Beprobungsart,
                Leistung = Leistung,
                Leistung_2 = Leistung_2,
                Leistung_3 = Leistung_3,
                Leistung_4 = Leistung_4,
                Maschenweite = Maschenweite,
                NatuerlAbsperrung = NatuerlAbsperrung,
                Spannung = Spannung,
                Spannung_2 = Spannung_2,
                Spannung_3 = Spannung_3,
                Spannung_4 = Spannung_4,
                Stromart = Stromart,
                Stromstaerke = Stromstaerke,
                Stromstaerke_2 = Stromstaerke_2,
                Stromstaerke_3 = Stromstaerke_3,
                Stromstaerke_4 = Stromstaerke_4,
                Ausgangsspannung = Ausgangsspannung,
                Ausgangsspannung_2 = Ausgangsspannung_2,
                Ausgangsspannung_3 = Ausgangsspannung_3,
                Ausgangsspannung_4 = Ausgangsspannung_4,
            };
        }

        #endregion --------------------------------------------------------------
    }
}

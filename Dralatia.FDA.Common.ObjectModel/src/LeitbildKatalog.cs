/*
 * Holds one reference catalogue entry whose column values live in PropertyItem objects stored by
 * name in the base class's m_properties dictionary. Every accessor reads and writes through that
 * dictionary, so the string keys in the constructor and the accessors must match exactly. Each
 * navigation item is tied to its foreign-key item. When a navigation value changes, its fixup
 * callback rewrites the matching id column; for child collections, the fixup sets or clears each
 * child's back reference instead. Delete cascades to the species and assessment children first,
 * then removes the entity from the data provider, with a flag that blocks re-entry.
 */
namespace Dralatia.FDA.Common.ObjectModel
{
    using System;
    using System.Collections.Specialized;
    using System.Diagnostics;
    using System.Linq;

    /// <summary>
    /// Entity base class for entity 'LeitbildKatalog'.
    /// </summary>
    [DebuggerDisplay("[LeitbildKatalog] IdLeitbildkatalog={IdLeitbildkatalog}, State={State}")]
    public class LeitbildKatalog : EditableEntityBase, IValidateableObject
    {
        //************************
        // Constructor

		/// <summary>
		/// Creates a new <see cref="LeitbildKatalog" /> instance.
		/// </summary>
        public LeitbildKatalog()
            : base()
        {
            // Primitive properties

            PropertyItem propIdLeitbildkatalog = new PropertyItem(this, @"IdLeitbildkatalog", typeof(int), true, true, true);
            // Every property item routes its changing and changed events into the base class
            // handlers. An item added without these two subscriptions would change its value
            // without those handlers ever running.
            propIdLeitbildkatalog.PropertyChanging += this.OnPropertyItemValueChanging;
            propIdLeitbildkatalog.PropertyChanged += this.OnPropertyItemValueChanged;
            // This is the only item added to m_keys, so IdLeitbildkatalog alone forms the entity
            // key. It is also put in m_properties so the accessor can find it by name like any
            // other column.
            m_keys.Add(propIdLeitbildkatalog);
            m_properties.Add(@"IdLeitbildkatalog", propIdLeitbildkatalog);

            // The type passed here must agree with the cast in the matching accessor: byte? here
            // and (byte?) in IdFischregion. If the item held a value of another boxed type, such
            // as an int, the getter's unboxing cast would throw InvalidCastException.
            PropertyItem propIdFischregion = new PropertyItem(this, @"IdFischregion", typeof(byte?), false, false, true);
            propIdFischregion.PropertyChanging += this.OnPropertyItemValueChanging;
            propIdFischregion.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add(@"IdFischregion", propIdFischregion);

            PropertyItem propIdFischbioregion = new PropertyItem(this, @"IdFischbioregion", typeof(string), false, false, true);
            propIdFischbioregion.PropertyChanging += this.OnPropertyItemValueChanging;
            propIdFischbioregion.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add(@"IdFischbioregion", propIdFischbioregion);

            // IdGewaesser is nullable here because FixupFliessGewaesser writes null into it
            // whenever no river is assigned.
            PropertyItem propIdGewaesser = new PropertyItem(this, @"IdGewaesser", typeof(int?), false, false, true);
            propIdGewaesser.PropertyChanging += this.OnPropertyItemValueChanging;
            propIdGewaesser.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add(@"IdGewaesser", propIdGewaesser);

            PropertyItem propAbschnitt = new PropertyItem(this, @"Abschnitt", typeof(string), false, false, false);
            propAbschnitt.PropertyChanging += this.OnPropertyItemValueChanging;
            propAbschnitt.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add(@"Abschnitt", propAbschnitt);

            PropertyItem propFlussKmVon = new PropertyItem(this, @"FlussKmVon", typeof(float?), false, false, false);
            propFlussKmVon.PropertyChanging += this.OnPropertyItemValueChanging;
            propFlussKmVon.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add(@"FlussKmVon", propFlussKmVon);

            PropertyItem propFlussKmBis = new PropertyItem(this, @"FlussKmBis", typeof(float?), false, false, false);
            propFlussKmBis.PropertyChanging += this.OnPropertyItemValueChanging;
            propFlussKmBis.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add(@"FlussKmBis", propFlussKmBis);

            PropertyItem propBeleg = new PropertyItem(this, @"Beleg", typeof(string), false, false, false);
            propBeleg.PropertyChanging += this.OnPropertyItemValueChanging;
            propBeleg.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add(@"Beleg", propBeleg);

            PropertyItem propDatum = new PropertyItem(this, @"Datum", typeof(DateTime?), false, false, false);
            propDatum.PropertyChanging += this.OnPropertyItemValueChanging;
            propDatum.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add(@"Datum", propDatum);

            PropertyItem propAdaptiert = new PropertyItem(this, @"Adaptiert", typeof(bool?), false, false, false);
            propAdaptiert.PropertyChanging += this.OnPropertyItemValueChanging;
            propAdaptiert.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add(@"Adaptiert", propAdaptiert);

            PropertyItem propDatumAenderung = new PropertyItem(this, @"DatumAenderung", typeof(DateTime?), false, false, false);
            propDatumAenderung.PropertyChanging += this.OnPropertyItemValueChanging;
            propDatumAenderung.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add(@"DatumAenderung", propDatumAenderung);

            PropertyItem propTimestamp = new PropertyItem(this, @"Timestamp", typeof(byte[]), false, true, true);
            propTimestamp.PropertyChanging += this.OnPropertyItemValueChanging;
            propTimestamp.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add(@"Timestamp", propTimestamp);


            // Navigation properties

            NavigationPropertyItemBase navFischBioregion = new NavigationPropertyItemEntity<FischBioregionLookup>(this, @"FischBioregion", FixupFischBioregion, true);
            // The id item and the navigation item are linked in both directions. This has to run
            // after all primitive items are registered, because the m_properties indexer throws
            // KeyNotFoundException for a name that has not been added yet.
            m_properties[@"IdFischbioregion"].AddNavigationPropertyReference(navFischBioregion);
            navFischBioregion.AddForeignKeyReference(m_properties[@"IdFischbioregion"]);
            navFischBioregion.PropertyChanging += this.OnNavigationPropertyChanging;
            navFischBioregion.PropertyChanged += this.OnNavigationPropertyChanged;
            m_navProperties.Add(@"FischBioregion", navFischBioregion);

            // Same two-way link as above, pairing the FischRegion lookup with the IdFischregion
            // column.
            NavigationPropertyItemBase navFischRegion = new NavigationPropertyItemEntity<FischRegionLookup>(this, @"FischRegion", FixupFischRegion, true);
            m_properties[@"IdFischregion"].AddNavigationPropertyReference(navFischRegion);
            navFischRegion.AddForeignKeyReference(m_properties[@"IdFischregion"]);
            navFischRegion.PropertyChanging += this.OnNavigationPropertyChanging;
            navFischRegion.PropertyChanged += this.OnNavigationPropertyChanged;
            m_navProperties.Add(@"FischRegion", navFischRegion);

            // Unlike the two lookups, this fixup also maintains the river's own
            // LeitbildkatalogSet, so the relation is kept on both sides.
            NavigationPropertyItemBase navFliessGewaesser = new NavigationPropertyItemEntity<FliessGewaesser>(this, @"FliessGewaesser", FixupFliessGewaesser, false);
            m_properties[@"IdGewaesser"].AddNavigationPropertyReference(navFliessGewaesser);
            navFliessGewaesser.AddForeignKeyReference(m_properties[@"IdGewaesser"]);
            navFliessGewaesser.PropertyChanging += this.OnNavigationPropertyChanging;
            navFliessGewaesser.PropertyChanged += this.OnNavigationPropertyChanged;
            m_navProperties.Add(@"FliessGewaesser", navFliessGewaesser);

            // Collection navigation items get no foreign-key link on this side. Their fixups
            // receive collection-changed events and point each child at this entity instead.
            NavigationPropertyItemBase navStreckeDetailSet = new NavigationPropertyItemCollection<StreckeDetail>(this, @"StreckeDetailSet", FixupStreckeDetailSet, true);
            navStreckeDetailSet.PropertyChanging += this.OnNavigationPropertyChanging;
            navStreckeDetailSet.PropertyChanged += this.OnNavigationPropertyChanged;
            m_navProperties.Add(@"StreckeDetailSet", navStreckeDetailSet);

            NavigationPropertyItemBase navLeitbildArtSet = new NavigationPropertyItemCollection<LeitbildArt>(this, @"LeitbildArtSet", FixupLeitbildArtSet, true);
            navLeitbildArtSet.PropertyChanging += this.OnNavigationPropertyChanging;
            navLeitbildArtSet.PropertyChanged += this.OnNavigationPropertyChanged;
            m_navProperties.Add(@"LeitbildArtSet", navLeitbildArtSet);

            // BewertungFIA children are tied to this entity both through this fixup and through
            // the cascade in Delete.
            NavigationPropertyItemBase navBewertungFIA = new NavigationPropertyItemCollection<BewertungFIA>(this, @"BewertungFIA", FixupBewertungFIA, false);
            navBewertungFIA.PropertyChanging += this.OnNavigationPropertyChanging;
            navBewertungFIA.PropertyChanged += this.OnNavigationPropertyChanged;
            m_navProperties.Add(@"BewertungFIA", navBewertungFIA);
        }

        //************************
        // Property Get Methods

		/// <summary>
		/// No summary available.
		/// </summary>
		public int IdLeitbildkatalog
        {
            [DebuggerStepThrough()]
            get
            {
                // The cast unboxes to a non-nullable int. If the item's value is null, it throws
                // NullReferenceException rather than returning a default. The nullable properties
                // below return null in that case.
                return (int)m_properties[@"IdLeitbildkatalog"].Value;
            }

            [DebuggerStepThrough()]
            set
            {
                // Writes go to the same PropertyItem the getter reads, so the value and the event
                // wiring set up in the constructor stay on a single object.
                m_properties[@"IdLeitbildkatalog"].Value = value;
            }
        }

		/// <summary>
		/// No summary available.
		/// </summary>
		public byte? IdFischregion
        {
            [DebuggerStepThrough()]
            get
            {
                return (byte?)m_properties[@"IdFischregion"].Value;
            }

            [DebuggerStepThrough()]
            set
            {
                m_properties[@"IdFischregion"].Value = value;
            }
        }

		/// <summary>
		/// No summary available.
		/// </summary>
		public string IdFischbioregion
        {
            [DebuggerStepThrough()]
            get
            {
                return (string)m_properties[@"IdFischbioregion"].Value;
            }

            [DebuggerStepThrough()]
            set
            {
                m_properties[@"IdFischbioregion"].Value = value;
            }
        }

		/// <summary>
		/// No summary available.
		/// </summary>
		public int? IdGewaesser
        {
            [DebuggerStepThrough()]
            get
            {
                return (int?)m_properties[@"IdGewaesser"].Value;
            }

            [DebuggerStepThrough()]
            set
            {
                m_properties[@"IdGewaesser"].Value = value;
            }
        }

		/// <summary>
		/// No summary available.
		/// </summary>
		public string Abschnitt
        {
            [DebuggerStepThrough()]
            get
            {
                return (string)m_properties[@"Abschnitt"].Value;
            }

            [DebuggerStepThrough()]
            set
            {
                m_properties[@"Abschnitt"].Value = value;
            }
        }

		/// <summary>
		/// No summary available.
		/// </summary>
		public float? FlussKmVon
        {
            [DebuggerStepThrough()]
            get
            {
                return (float?)m_properties[@"FlussKmVon"].Value;
            }

            [DebuggerStepThrough()]
            set
            {
                m_properties[@"FlussKmVon"].Value = value;
            }
        }

		/// <summary>
		/// No summary available.
		/// </summary>
		public float? FlussKmBis
        {
            [DebuggerStepThrough()]
            get
            {
                return (float?)m_properties[@"FlussKmBis"].Value;
            }

            [DebuggerStepThrough()]
            set
            {
                m_properties[@"FlussKmBis"].Value = value;
            }
        }

		/// <summary>
		/// No summary available.
		/// </summary>
		public string Beleg
        {
            [DebuggerStepThrough()]
            get
            {
                return (string)m_properties[@"Beleg"].Value;
            }

            [DebuggerStepThrough()]
            set
            {
                m_properties[@"Beleg"].Value = value;
            }
        }

		/// <summary>
		/// No summary available.
		/// </summary>
		public DateTime? Datum
        {
            [DebuggerStepThrough()]
            get
            {
                return (DateTime?)m_properties[@"Datum"].Value;
            }

            [DebuggerStepThrough()]
            set
            {
                m_properties[@"Datum"].Value = value;
            }
        }

		/// <summary>
		/// No summary available.
		/// </summary>
		public bool? Adaptiert
        {
            [DebuggerStepThrough()]
            get
            {
                return (bool?)m_properties[@"Adaptiert"].Value;
            }

            [DebuggerStepThrough()]
            set
            {
                m_properties[@"Adaptiert"].Value = value;
            }
        }

		/// <summary>
		/// No summary available.
		/// </summary>
		public DateTime? DatumAenderung
        {
            [DebuggerStepThrough()]
            get
            {
                return (DateTime?)m_properties[@"DatumAenderung"].Value;
            }

            [DebuggerStepThrough()]
            set
            {
                m_properties[@"DatumAenderung"].Value = value;
            }
        }

		/// <summary>
		/// No summary available.
		/// </summary>
		public byte[] Timestamp
        {
            [DebuggerStepThrough()]
            get
            {
                return (byte[])m_properties[@"Timestamp"].Value;
            }

            [DebuggerStepThrough()]
            set
            {
                m_properties[@"Timestamp"].Value = value;
            }
        }

		/// <summary>
		/// No summary available.
		/// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public FischBioregionLookup FischBioregion
        {
            [DebuggerStepThrough()]
            get
            {
                // The stored base item is cast to the exact generic type built in the constructor.
                // Changing the type in only one place makes this cast throw InvalidCastException.
                return ((NavigationPropertyItemEntity<FischBioregionLookup>)m_navProperties[@"FischBioregion"]).ValueTyped;
            }

            [DebuggerStepThrough()]
            set
            {
                ((NavigationPropertyItemEntity<FischBioregionLookup>)m_navProperties[@"FischBioregion"]).ValueTyped = value;
            }
        }

		/// <summary>
		/// No summary available.
		/// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public FischRegionLookup FischRegion
        {
            [DebuggerStepThrough()]
            get
            {
                return ((NavigationPropertyItemEntity<FischRegionLookup>)m_navProperties[@"FischRegion"]).ValueTyped;
            }

            [DebuggerStepThrough()]
            set
            {
                ((NavigationPropertyItemEntity<FischRegionLookup>)m_navProperties[@"FischRegion"]).ValueTyped = value;
            }
        }

		/// <summary>
		/// No summary available.
		/// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public FliessGewaesser FliessGewaesser
        {
            [DebuggerStepThrough()]
            get
            {
                return ((NavigationPropertyItemEntity<FliessGewaesser>)m_navProperties[@"FliessGewaesser"]).ValueTyped;
            }

            [DebuggerStepThrough()]
            set
            {
                ((NavigationPropertyItemEntity<FliessGewaesser>)m_navProperties[@"FliessGewaesser"]).ValueTyped = value;
            }
        }

		/// <summary>
		/// No summary available.
		/// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public TrackableCollection<StreckeDetail> StreckeDetailSet
        {
            [DebuggerStepThrough()]
            get
            {
                // The setter is internal, so outside code can add or remove members but cannot
                // swap in a different collection.
                return ((NavigationPropertyItemCollection<StreckeDetail>)m_navProperties[@"StreckeDetailSet"]).ValueCollection;
            }

            [DebuggerStepThrough()]
            internal set
            {
                ((NavigationPropertyItemCollection<StreckeDetail>)m_navProperties[@"StreckeDetailSet"]).ValueCollection = value;
            }
        }

		/// <summary>
		/// No summary available.
		/// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public TrackableCollection<LeitbildArt> LeitbildArtSet
        {
            [DebuggerStepThrough()]
            get
            {
                return ((NavigationPropertyItemCollection<LeitbildArt>)m_navProperties[@"LeitbildArtSet"]).ValueCollection;
            }

            [DebuggerStepThrough()]
            internal set
            {
                ((NavigationPropertyItemCollection<LeitbildArt>)m_navProperties[@"LeitbildArtSet"]).ValueCollection = value;
            }
        }

		/// <summary>
		/// No summary available.
		/// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public TrackableCollection<BewertungFIA> BewertungFIA
        {
            [DebuggerStepThrough()]
            get
            {
                return ((NavigationPropertyItemCollection<BewertungFIA>)m_navProperties[@"BewertungFIA"]).ValueCollection;
            }

            [DebuggerStepThrough()]
            internal set
            {
                ((NavigationPropertyItemCollection<BewertungFIA>)m_navProperties[@"BewertungFIA"]).ValueCollection = value;
            }
        }

        //************************
        // Fixups

		/// <summary>
		/// No summary available.
		/// </summary>
        /// <param name="previousValue">No summary available.</param>
        private void FixupFischBioregion(FischBioregionLookup previousValue)
        {
            // The fixup reads the current navigation value and ignores previousValue. Assigning a
            // lookup copies its Code into IdFischbioregion, and assigning null clears the id, so
            // the column always follows the navigation.
            if (this.FischBioregion != null)
            {
                this.IdFischbioregion = this.FischBioregion.Code;
            }
            else
            {
                this.IdFischbioregion = null;
            }
        }

		/// <summary>
		/// No summary available.
		/// </summary>
        /// <param name="previousValue">No summary available.</param>
        private void FixupFischRegion(FischRegionLookup previousValue)
        {
            if (this.FischRegion != null)
            {
                // Code is stored into the byte? column IdFischregion, so FischRegionLookup.Code
                // must convert to byte?. Clearing the navigation sets the id to null.
                this.IdFischregion = this.FischRegion.Code;
            }
            else
            {
                this.IdFischregion = null;
            }
        }

		/// <summary>
		/// No summary available.
		/// </summary>
        /// <param name="previousValue">No summary available.</param>
        private void FixupFliessGewaesser(FliessGewaesser previousValue)
        {
            // The entity is first taken out of the previous river's collection, so it never
            // appears under two rivers at once. RemoveInternal is used rather than Remove, going
            // straight to the underlying list.
            if ((previousValue != null) && previousValue.LeitbildkatalogSet.Contains(this))
            {
                previousValue.LeitbildkatalogSet.RemoveInternal(this);
            }

            // If a river is assigned but its LeitbildkatalogSet is null, the else branch runs. In
            // that case IdGewaesser is set to null even though FliessGewaesser is not null.
            if ((this.FliessGewaesser != null) && (this.FliessGewaesser.LeitbildkatalogSet != null))
            {

                // The Contains check keeps the back collection free of duplicates when the same
                // river is assigned again. AddInternal also skips items already present.
                if (!this.FliessGewaesser.LeitbildkatalogSet.Contains(this))
                {
                    this.FliessGewaesser.LeitbildkatalogSet.AddInternal(this);
                }
                // The id is copied from the river. For example, a river with IdGewaesser 42 leaves
                // this entity with IdGewaesser 42.
                this.IdGewaesser = this.FliessGewaesser.IdGewaesser;
            }
            else
            {
                this.IdGewaesser = null;
            }
        }

		/// <summary>
		/// No summary available.
		/// </summary>
        private void FixupStreckeDetailSet(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Added children are pointed at this entity. For a Replace event, which carries both
            // lists, new items are attached before old items are examined.
            if (e.NewItems != null)
            {
                foreach (StreckeDetail item in e.NewItems)
                {
                    item.Leitbild = this;
                }
            }

            if (e.OldItems != null)
            {
                foreach (StreckeDetail item in e.OldItems)
                {
                    // An old child's reference is cleared only if it still points here. A child
                    // already moved to another catalogue entry keeps its new owner. An event
                    // without OldItems, such as a Reset, leaves the existing children's references
                    // unchanged.
                    if (ReferenceEquals(item.Leitbild, this))
                    {
                        item.Leitbild = null;
                    }
                }
            }
        }

		/// <summary>
		/// No summary available.
		/// </summary>
        private void FixupLeitbildArtSet(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Same pattern as FixupStreckeDetailSet, applied to LeitbildArt and its
            // Leitbildkatalog reference.
            if (e.NewItems != null)
            {
                foreach (LeitbildArt item in e.NewItems)
                {
                    item.Leitbildkatalog = this;
                }
            }

            if (e.OldItems != null)
            {
                foreach (LeitbildArt item in e.OldItems)
                {
                    if (ReferenceEquals(item.Leitbildkatalog, this))
                    {
                        item.Leitbildkatalog = null;
                    }
                }
            }
        }

		/// <summary>
		/// No summary available.
		/// </summary>
        private void FixupBewertungFIA(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Same pattern again, applied to BewertungFIA and its Leitbildkatalog reference.
            if (e.NewItems != null)
            {
                foreach (BewertungFIA item in e.NewItems)
                {
                    item.Leitbildkatalog = this;
                }
            }

            if (e.OldItems != null)
            {
                foreach (BewertungFIA item in e.OldItems)
                {
                    if (ReferenceEquals(item.Leitbildkatalog, this))
                    {
                        item.Leitbildkatalog = null;
                    }
                }
            }
        }

        #region Deletion

        /// <summary>
        /// Marks the entity for deletion.
        /// </summary>
        public override void Delete()
        {
            // If Delete is entered again on this same instance while the cascade is running, it
            // returns at once, so the children and the provider removal are not handled twice.
            if (this.m_deleting)
            {
                return;
            }

            try
            {
                this.m_deleting = true;

                if (this.LeitbildArtSet != null)
                {
                    // ToArray takes a snapshot first. Deleting a child may change LeitbildArtSet,
                    // and changing a collection while it is being enumerated would break the loop.
                    foreach (var childEntity in this.LeitbildArtSet.ToArray())
                    {
                        childEntity.Delete();
                    }
                }
                // Only LeitbildArtSet and BewertungFIA children are deleted here. StreckeDetailSet
                // children are left as they are.
                if (this.BewertungFIA != null)
                {
                    foreach (var childEntity in this.BewertungFIA.ToArray())
                    {
                        childEntity.Delete();
                    }
                }

                // Without a data provider, the children are still deleted, but this entity itself
                // is not removed anywhere.
                if (this.m_dataProvider != null)
                {
                    this.m_dataProvider.RemoveEntity(this);
                }
            }
            finally
            {
                // The finally block resets the flag even if a child's Delete throws, so a later
                // Delete call can run again. Children deleted before the exception stay deleted.
                this.m_deleting = false;
            }
        }

        /// <summary>
        /// The flag belongs to each instance, so it only stops re-entry on the same object, not on
        /// other catalogue entries.
        /// </summary>
        private bool m_deleting;

        #endregion
    }
}

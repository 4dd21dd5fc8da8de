/*
 * Builds the stretch entity's property table and keeps its relationships consistent in both
 * directions. The constructor registers one PropertyItem per column in m_properties, and also puts
 * IdStrecke in m_keys. It registers one navigation item per related entity or collection in
 * m_navProperties, and each of these is wired to the shared change handlers and to a fixup method.
 * The public properties only read and write those items by their string name, so the names in the
 * constructor and in the accessors must match exactly. When a navigation value or collection
 * changes, its fixup updates the other side: a parent's collection, a one-to-one back-reference, a
 * lookup key or a picture's stretch set.
 */
using System;
using System.Linq;
using System.Diagnostics;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.ObjectModel
{
    partial class StreckeInfo
    {
        /// <summary>
        /// Registration order matters. The lookup and picture navigations further down look up
        /// their key item in m_properties by name, so every key property item must be added before
        /// its navigation.
        /// </summary>
        public StreckeInfo()
        {
            // IdStrecke
            PropertyItem propertyItem = new PropertyItem(this, "IdStrecke", typeof(Int32), 
                isKey : true,
                isMandatoryField : true,
                isReadonly : true);
            // Every item, whether key or not, reports its changing and changed values through the
            // same two handlers on this entity.
            propertyItem.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propertyItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);

            // IdStrecke is the only property put in m_keys. It is flagged as key, required and
            // foreign key at once.
            m_keys.Add(propertyItem);
            m_properties.Add("IdStrecke", propertyItem);



            // Detailwasserkoerper
            propertyItem = new PropertyItem(this, "Detailwasserkoerper", typeof(Int32?), 
                isKey : false,
                isMandatoryField : false,
                isReadonly : false);
            // Detailwasserkoerper is an optional Int32 and is not flagged as a foreign key, so no
            // navigation is tied to it.
            propertyItem.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propertyItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("Detailwasserkoerper", propertyItem);



            // StreckenName
            propertyItem = new PropertyItem(this, "StreckenName", typeof(String), 
                isKey : false,
                isMandatoryField : true,
                isReadonly : false);
            propertyItem.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propertyItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            // StreckenName is required and is the part of DisplayName that is always shown.
            m_properties.Add("StreckenName", propertyItem);



            // FlusskmAnfang
            propertyItem = new PropertyItem(this, "FlusskmAnfang", typeof(Single?), 
                isKey : false,
                isMandatoryField : false,
                isReadonly : false);
            propertyItem.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propertyItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            // The river-kilometre values FlusskmAnfang, FlusskmEnde and FlusskmMitte are all
            // nullable Single and optional.
            m_properties.Add("FlusskmAnfang", propertyItem);



            // FlusskmEnde
            propertyItem = new PropertyItem(this, "FlusskmEnde", typeof(Single?), 
                isKey : false,
                isMandatoryField : false,
                isReadonly : false);
            propertyItem.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propertyItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("FlusskmEnde", propertyItem);



            // Laenge
            propertyItem = new PropertyItem(this, "Laenge", typeof(Single), 
                isKey : false,
                isMandatoryField : true,
                isReadonly : false);
            // Laenge and Breite are required and use a non-nullable Single, unlike the
            // river-kilometre values, so their getters unbox straight to Single.
            propertyItem.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propertyItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("Laenge", propertyItem);



            // Breite
            propertyItem = new PropertyItem(this, "Breite", typeof(Single), 
                isKey : false,
                isMandatoryField : true,
                isReadonly : false);
            propertyItem.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propertyItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("Breite", propertyItem);



            // IdGewCharakter
            propertyItem = new PropertyItem(this, "IdGewCharakter", typeof(Byte?), 
                isKey : false,
                isMandatoryField : false,
                isReadonly : true);
            // The three Byte? code columns and IdAnzeigebild are flagged as foreign keys. Further
            // down, each one is tied to its lookup or picture navigation.
            propertyItem.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propertyItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("IdGewCharakter", propertyItem);



            // IdGeschiebefuehrung
            propertyItem = new PropertyItem(this, "IdGeschiebefuehrung", typeof(Byte?), 
                isKey : false,
                isMandatoryField : false,
                isReadonly : true);
            propertyItem.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propertyItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("IdGeschiebefuehrung", propertyItem);



            // IdFischRegion
            propertyItem = new PropertyItem(this, "IdFischRegion", typeof(Byte?), 
                isKey : false,
                isMandatoryField : false,
                isReadonly : true);
            propertyItem.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propertyItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("IdFischRegion", propertyItem);



            // IdAnzeigebild
            propertyItem = new PropertyItem(this, "IdAnzeigebild", typeof(Int32?), 
                isKey : false,
                isMandatoryField : false,
                isReadonly : true);
            propertyItem.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propertyItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("IdAnzeigebild", propertyItem);



            // Timestamp
            propertyItem = new PropertyItem(this, "Timestamp", typeof(Byte []), 
                isKey : false,
                isMandatoryField : true,
                isReadonly : true);
            // Timestamp is held as a byte array and is flagged both required and foreign key.
            propertyItem.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propertyItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("Timestamp", propertyItem);



            // FlusskmMitte
            propertyItem = new PropertyItem(this, "FlusskmMitte", typeof(Single?), 
                isKey : false,
                isMandatoryField : false,
                isReadonly : false);
            propertyItem.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propertyItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            // FlusskmMitte is stored as its own column. Nothing here derives it from FlusskmAnfang
            // and FlusskmEnde.
            m_properties.Add("FlusskmMitte", propertyItem);



            // Bemerkung
            propertyItem = new PropertyItem(this, "Bemerkung", typeof(String), 
                isKey : false,
                isMandatoryField : false,
                isReadonly : false);
            propertyItem.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propertyItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("Bemerkung", propertyItem);





            // FliessGewaesser
            NavigationPropertyItemBase navProperty = new NavigationPropertyItemEntity<FliessGewaesser>(this, "FliessGewaesser", 
                fixupMethod : FixupFliessGewaesser, 
                isForeignKeyOrIdentifyingRelationship : false);
            // FliessGewaesser is the parent river, and its fixup keeps this stretch in the river's
            // StreckeInfoSet. It is registered with isHashRelevant false, as are AnzeigeBild and
            // BildSet; all other navigations pass true.
            navProperty.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnNavigationPropertyChanging);
            navProperty.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnNavigationPropertyChanged);
            m_navProperties.Add("FliessGewaesser", navProperty);



            // StreckePosition
            navProperty = new NavigationPropertyItemEntity<StreckePosition>(this, "StreckePosition", 
                fixupMethod : FixupStreckePosition, 
                isForeignKeyOrIdentifyingRelationship : true);
            // StreckePosition, StreckeSee and StreckeDetail are one-to-one links. Each fixup sets
            // the related record's StreckeInfo back to this entity.
            navProperty.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnNavigationPropertyChanging);
            navProperty.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnNavigationPropertyChanged);
            m_navProperties.Add("StreckePosition", navProperty);



            // StreckeSee
            navProperty = new NavigationPropertyItemEntity<StreckeSee>(this, "StreckeSee", 
                fixupMethod : FixupStreckeSee, 
                isForeignKeyOrIdentifyingRelationship : true);
            navProperty.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnNavigationPropertyChanging);
            navProperty.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnNavigationPropertyChanged);
            m_navProperties.Add("StreckeSee", navProperty);



            // StreckeDetail
            navProperty = new NavigationPropertyItemEntity<StreckeDetail>(this, "StreckeDetail", 
                fixupMethod : FixupStreckeDetail, 
                isForeignKeyOrIdentifyingRelationship : true);
            navProperty.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnNavigationPropertyChanging);
            navProperty.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnNavigationPropertyChanged);
            m_navProperties.Add("StreckeDetail", navProperty);



            // AufnahmeInfoSet
            navProperty = new NavigationPropertyItemCollection<AufnahmeInfo>(this, "AufnahmeInfoSet", 
                fixupMethod : FixupAufnahmeInfoSet, 
                isForeignKeyOrIdentifyingRelationship : true);
            // Collection navigations take a collection-changed fixup instead of a previous-value
            // fixup. It receives the items added and removed by each change.
            navProperty.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnNavigationPropertyChanging);
            navProperty.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnNavigationPropertyChanged);
            m_navProperties.Add("AufnahmeInfoSet", navProperty);



            // HydrografieSet
            navProperty = new NavigationPropertyItemCollection<Hydrografie>(this, "HydrografieSet", 
                fixupMethod : FixupHydrografieSet, 
                isForeignKeyOrIdentifyingRelationship : true);
            navProperty.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnNavigationPropertyChanging);
            navProperty.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnNavigationPropertyChanged);
            m_navProperties.Add("HydrografieSet", navProperty);




            // FischRegion
            navProperty = new NavigationPropertyItemEntity<FischRegionLookup>(this, "FischRegion", 
                fixupMethod : FixupFischRegion, 
                isForeignKeyOrIdentifyingRelationship : true);
            // Lookup navigations are linked both ways with their key item: the key item gets a
            // reference to the navigation, and the navigation gets a reference to the key item.
            // Their fixups then copy the lookup's Code into that key.
            m_properties["IdFischRegion"].AddNavigationPropertyReference(navProperty);
            navProperty.AddForeignKeyReference(m_properties["IdFischRegion"]);
            navProperty.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnNavigationPropertyChanging);
            navProperty.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnNavigationPropertyChanged);
            m_navProperties.Add("FischRegion", navProperty);



            // Geschiebefuehrung
            navProperty = new NavigationPropertyItemEntity<GeschiebefuehrungLookup>(this, "Geschiebefuehrung", 
                fixupMethod : FixupGeschiebefuehrung, 
                isForeignKeyOrIdentifyingRelationship : true);
            // Same two-way key wiring for the sediment-transport lookup and IdGeschiebefuehrung.
            m_properties["IdGeschiebefuehrung"].AddNavigationPropertyReference(navProperty);
            navProperty.AddForeignKeyReference(m_properties["IdGeschiebefuehrung"]);
            navProperty.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnNavigationPropertyChanging);
            navProperty.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnNavigationPropertyChanged);
            m_navProperties.Add("Geschiebefuehrung", navProperty);



            // GewCharakter
            navProperty = new NavigationPropertyItemEntity<GewCharakterLookup>(this, "GewCharakter", 
                fixupMethod : FixupGewCharakter, 
                isForeignKeyOrIdentifyingRelationship : true);
            m_properties["IdGewCharakter"].AddNavigationPropertyReference(navProperty);
            navProperty.AddForeignKeyReference(m_properties["IdGewCharakter"]);
            navProperty.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnNavigationPropertyChanging);
            navProperty.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnNavigationPropertyChanged);
            m_navProperties.Add("GewCharakter", navProperty);



            // EhemMessstelleSet
            navProperty = new NavigationPropertyItemCollection<EhemMessstelle>(this, "EhemMessstelleSet", 
                fixupMethod : FixupEhemMessstelleSet, 
                isForeignKeyOrIdentifyingRelationship : true);
            // Former measuring points and predators are collections whose items refer back through
            // a property named Strecke, not StreckeInfo.
            navProperty.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnNavigationPropertyChanging);
            navProperty.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnNavigationPropertyChanged);
            m_navProperties.Add("EhemMessstelleSet", navProperty);



            // FischpraedatorSet
            navProperty = new NavigationPropertyItemCollection<Fischpraedator>(this, "FischpraedatorSet", 
                fixupMethod : FixupFischpraedatorSet, 
                isForeignKeyOrIdentifyingRelationship : true);
            navProperty.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnNavigationPropertyChanging);
            navProperty.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnNavigationPropertyChanged);
            m_navProperties.Add("FischpraedatorSet", navProperty);



            // HydrografieAktuell
            navProperty = new NavigationPropertyItemEntity<Hydrografie>(this, "HydrografieAktuell", 
                fixupMethod : FixupHydrografieAktuell, 
                isForeignKeyOrIdentifyingRelationship : true);
            // HydrografieAktuell points at a single Hydrografie, separate from HydrografieSet. Its
            // fixup keeps this stretch in that record's tfStrecken1 collection.
            navProperty.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnNavigationPropertyChanging);
            navProperty.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnNavigationPropertyChanged);
            m_navProperties.Add("HydrografieAktuell", navProperty);



            // AnzeigeBild
            navProperty = new NavigationPropertyItemEntity<Bild>(this, "AnzeigeBild", 
                fixupMethod : FixupAnzeigeBild, 
                isForeignKeyOrIdentifyingRelationship : false);
            // AnzeigeBild uses the same two-way key wiring as the lookups, but its fixup copies
            // the picture's IdBild into IdAnzeigebild.
            m_properties["IdAnzeigebild"].AddNavigationPropertyReference(navProperty);
            navProperty.AddForeignKeyReference(m_properties["IdAnzeigebild"]);
            navProperty.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnNavigationPropertyChanging);
            navProperty.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnNavigationPropertyChanged);
            m_navProperties.Add("AnzeigeBild", navProperty);



            // BildSet
            navProperty = new NavigationPropertyItemCollection<Bild>(this, "BildSet", 
                fixupMethod : FixupBildSet, 
                isForeignKeyOrIdentifyingRelationship : false);
            // BildSet is a many-to-many link. Its fixup mirrors each change into each Bild's own
            // StreckeInfoSet.
            navProperty.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnNavigationPropertyChanging);
            navProperty.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnNavigationPropertyChanged);
            m_navProperties.Add("BildSet", navProperty);
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public int IdStrecke
        {
            // Unboxing to a non-nullable Int32 assumes the item holds a value; a null Value would
            // make this cast throw.
            get { return (Int32)m_properties["IdStrecke"].Value; }
            set { m_properties["IdStrecke"].Value = value; }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public Int32? Detailwasserkoerper
        {
            get { return (Int32?)m_properties["Detailwasserkoerper"].Value; }
            set { m_properties["Detailwasserkoerper"].Value = value; }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public String StreckenName
        {
            // The accessors all follow one pattern: they read or write the named item's Value with
            // a cast to the declared type. Assignments therefore pass through the item that the
            // change handlers are attached to.
            get { return (String)m_properties["StreckenName"].Value; }
            set { m_properties["StreckenName"].Value = value; }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public Single? FlusskmAnfang
        {
            get { return (Single?)m_properties["FlusskmAnfang"].Value; }
            set { m_properties["FlusskmAnfang"].Value = value; }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public Single? FlusskmEnde
        {
            get { return (Single?)m_properties["FlusskmEnde"].Value; }
            set { m_properties["FlusskmEnde"].Value = value; }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public Single Laenge
        {
            // Same unboxing rule as IdStrecke: a null Value would throw here, while the nullable
            // properties simply return null.
            get { return (Single)m_properties["Laenge"].Value; }
            set { m_properties["Laenge"].Value = value; }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public Single Breite
        {
            get { return (Single)m_properties["Breite"].Value; }
            set { m_properties["Breite"].Value = value; }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public Byte? IdGewCharakter
        {
            get { return (Byte?)m_properties["IdGewCharakter"].Value; }
            set { m_properties["IdGewCharakter"].Value = value; }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public Byte? IdGeschiebefuehrung
        {
            get { return (Byte?)m_properties["IdGeschiebefuehrung"].Value; }
            set { m_properties["IdGeschiebefuehrung"].Value = value; }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public Byte? IdFischRegion
        {
            // FixupFischRegion writes this key whenever the FischRegion navigation changes.
            // Assigning the navigation therefore overrides any value set here directly before.
            get { return (Byte?)m_properties["IdFischRegion"].Value; }
            set { m_properties["IdFischRegion"].Value = value; }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public Int32? IdAnzeigebild
        {
            // FixupAnzeigeBild writes this from the picture's IdBild, or null when the picture is
            // cleared.
            get { return (Int32?)m_properties["IdAnzeigebild"].Value; }
            set { m_properties["IdAnzeigebild"].Value = value; }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public Byte [] Timestamp
        {
            get { return (Byte [])m_properties["Timestamp"].Value; }
            set { m_properties["Timestamp"].Value = value; }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public Single? FlusskmMitte
        {
            get { return (Single?)m_properties["FlusskmMitte"].Value; }
            set { m_properties["FlusskmMitte"].Value = value; }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public String Bemerkung
        {
            get { return (String)m_properties["Bemerkung"].Value; }
            set { m_properties["Bemerkung"].Value = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FliessGewaesser FliessGewaesser
        {
            // The as-cast yields the typed navigation item registered in the constructor. If the
            // name or type there did not match, the cast would give null and this line would
            // throw.
            get { return (this.m_navProperties["FliessGewaesser"] as NavigationPropertyItemEntity<FliessGewaesser>).ValueTyped; }
            set { (this.m_navProperties["FliessGewaesser"] as NavigationPropertyItemEntity<FliessGewaesser>).ValueTyped = value; }
        }

        /// <summary>
        /// Runs after FliessGewaesser changes and receives the river it had before. It drops this
        /// stretch from the old river's StreckeInfoSet, then adds it to the new river's set; the
        /// Contains checks keep it from being removed when absent or added twice. Example: moving
        /// from river A to river B leaves A's set without this stretch and B's set with it exactly
        /// once. A null new river only removes, and a new river whose StreckeInfoSet is null gets
        /// no back-link.
        /// </summary>
        private void FixupFliessGewaesser(FliessGewaesser previousValue)
        {
            // remove "this" from the StreckeInfoSet collection of the associated FliessGewaesser
            if ((previousValue != null) && (previousValue.StreckeInfoSet.Contains(this)))
            {
                previousValue.StreckeInfoSet.RemoveInternal(this);
            }
            // add "this" to the StreckeInfoSet collection of the associated FliessGewaesser
            if (this.FliessGewaesser != null)
            {
                if (this.FliessGewaesser.StreckeInfoSet != null)
                {
                    if (!this.FliessGewaesser.StreckeInfoSet.Contains(this))
                    {
                        this.FliessGewaesser.StreckeInfoSet.AddInternal(this);
                    }
                }
            }
        }

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public StreckePosition StreckePosition
        {
            get { return (this.m_navProperties["StreckePosition"] as NavigationPropertyItemEntity<StreckePosition>).ValueTyped; }
            set { (this.m_navProperties["StreckePosition"] as NavigationPropertyItemEntity<StreckePosition>).ValueTyped = value; }
        }

        /// <summary>
        /// The new value is read from the property itself; the old one is only available through
        /// previousValue. The old position's StreckeInfo is cleared only if it still points here,
        /// so a position already taken over by another stretch keeps its new owner. Setting null
        /// only detaches the old position.
        /// </summary>
        private void FixupStreckePosition(StreckePosition previousValue)
        {
            if (previousValue != null 
                && previousValue.StreckeInfo == this)
            {
                previousValue.StreckeInfo = null;
            }

            if (this.StreckePosition != null)
            {
                this.StreckePosition.StreckeInfo = this;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public StreckeSee StreckeSee
        {
            get { return (this.m_navProperties["StreckeSee"] as NavigationPropertyItemEntity<StreckeSee>).ValueTyped; }
            set { (this.m_navProperties["StreckeSee"] as NavigationPropertyItemEntity<StreckeSee>).ValueTyped = value; }
        }

        /// <summary>
        /// Same one-to-one rule as FixupStreckePosition, applied to the lake record.
        /// </summary>
        private void FixupStreckeSee(StreckeSee previousValue)
        {
            if (previousValue != null 
                && previousValue.StreckeInfo == this)
            {
                previousValue.StreckeInfo = null;
            }

            if (this.StreckeSee != null)
            {
                this.StreckeSee.StreckeInfo = this;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public StreckeDetail StreckeDetail
        {
            get { return (this.m_navProperties["StreckeDetail"] as NavigationPropertyItemEntity<StreckeDetail>).ValueTyped; }
            set { (this.m_navProperties["StreckeDetail"] as NavigationPropertyItemEntity<StreckeDetail>).ValueTyped = value; }
        }

        /// <summary>
        /// Same rule for the detail record, which also supplies MessStelleNummer for DisplayName.
        /// </summary>
        private void FixupStreckeDetail(StreckeDetail previousValue)
        {
            if (previousValue != null 
                && previousValue.StreckeInfo == this)
            {
                previousValue.StreckeInfo = null;
            }

            if (this.StreckeDetail != null)
            {
                this.StreckeDetail.StreckeInfo = this;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public TrackableCollection<AufnahmeInfo> AufnahmeInfoSet
        {
            // The setter is internal, so outside this assembly the collection is changed by adding
            // and removing items, which is what the collection fixup reacts to, rather than by
            // replacing it.
            get { return (this.m_navProperties["AufnahmeInfoSet"] as NavigationPropertyItemCollection<AufnahmeInfo>).ValueCollection; }
            internal set { (this.m_navProperties["AufnahmeInfoSet"] as NavigationPropertyItemCollection<AufnahmeInfo>).ValueCollection = value; }
        }

        /// <summary>
        /// Called with the items that a change to AufnahmeInfoSet added or removed. Added surveys
        /// are pointed at this stretch. Removed ones are set to null only if they still point here,
        /// so a survey already moved to stretch B is not pulled off B when A's collection drops it.
        /// A reset event carries neither NewItems nor OldItems, so it does nothing here.
        /// </summary>
        private void FixupAufnahmeInfoSet(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (AufnahmeInfo item in e.NewItems)
                {
                    item.StreckeInfo = this;
                }
            }

            if (e.OldItems != null)
            {
                foreach (AufnahmeInfo item in e.OldItems)
                {
                    if (item.StreckeInfo == this)
                    {
                        item.StreckeInfo = null;
                    }
                }
            }
        }

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public TrackableCollection<Hydrografie> HydrografieSet
        {
            get { return (this.m_navProperties["HydrografieSet"] as NavigationPropertyItemCollection<Hydrografie>).ValueCollection; }
            internal set { (this.m_navProperties["HydrografieSet"] as NavigationPropertyItemCollection<Hydrografie>).ValueCollection = value; }
        }

        /// <summary>
        /// Same add and remove rule for hydrography records. HydrografieAktuell is not touched
        /// here, so a record removed from the set can still be the current one.
        /// </summary>
        private void FixupHydrografieSet(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (Hydrografie item in e.NewItems)
                {
                    item.StreckeInfo = this;
                }
            }

            if (e.OldItems != null)
            {
                foreach (Hydrografie item in e.OldItems)
                {
                    if (item.StreckeInfo == this)
                    {
                        item.StreckeInfo = null;
                    }
                }
            }
        }

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FischRegionLookup FischRegion
        {
            get { return (this.m_navProperties["FischRegion"] as NavigationPropertyItemEntity<FischRegionLookup>).ValueTyped; }
            set { (this.m_navProperties["FischRegion"] as NavigationPropertyItemEntity<FischRegionLookup>).ValueTyped = value; }
        }

        /// <summary>
        /// Copies the selected lookup's Code into IdFischRegion, or clears the key when the lookup
        /// is null; previousValue is not used. Example: a lookup with Code 4 sets IdFischRegion to
        /// 4, and setting FischRegion to null then sets it to null.
        /// </summary>
        private void FixupFischRegion(FischRegionLookup previousValue)
        {
            if (this.FischRegion != null)
            {
                IdFischRegion = FischRegion.Code;
            }
            else
            {
                IdFischRegion = null;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public GeschiebefuehrungLookup Geschiebefuehrung
        {
            get { return (this.m_navProperties["Geschiebefuehrung"] as NavigationPropertyItemEntity<GeschiebefuehrungLookup>).ValueTyped; }
            set { (this.m_navProperties["Geschiebefuehrung"] as NavigationPropertyItemEntity<GeschiebefuehrungLookup>).ValueTyped = value; }
        }

        /// <summary>
        /// Same key copy for IdGeschiebefuehrung, taken from the sediment-transport lookup's Code.
        /// </summary>
        private void FixupGeschiebefuehrung(GeschiebefuehrungLookup previousValue)
        {
            if (this.Geschiebefuehrung != null)
            {
                IdGeschiebefuehrung = Geschiebefuehrung.Code;
            }
            else
            {
                IdGeschiebefuehrung = null;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public GewCharakterLookup GewCharakter
        {
            get { return (this.m_navProperties["GewCharakter"] as NavigationPropertyItemEntity<GewCharakterLookup>).ValueTyped; }
            set { (this.m_navProperties["GewCharakter"] as NavigationPropertyItemEntity<GewCharakterLookup>).ValueTyped = value; }
        }

        /// <summary>
        /// Same key copy for IdGewCharakter. Assigning the key inside the fixup goes through the
        /// key's property item and its change handlers, like any other assignment.
        /// </summary>
        private void FixupGewCharakter(GewCharakterLookup previousValue)
        {
            if (this.GewCharakter != null)
            {
                IdGewCharakter = GewCharakter.Code;
            }
            else
            {
                IdGewCharakter = null;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public TrackableCollection<EhemMessstelle> EhemMessstelleSet
        {
            get { return (this.m_navProperties["EhemMessstelleSet"] as NavigationPropertyItemCollection<EhemMessstelle>).ValueCollection; }
            internal set { (this.m_navProperties["EhemMessstelleSet"] as NavigationPropertyItemCollection<EhemMessstelle>).ValueCollection = value; }
        }

        /// <summary>
        /// Same rule as the survey fixup, but the back-reference on EhemMessstelle is named
        /// Strecke. A removed item that already points at another stretch is left alone.
        /// </summary>
        private void FixupEhemMessstelleSet(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (EhemMessstelle item in e.NewItems)
                {
                    item.Strecke = this;
                }
            }

            if (e.OldItems != null)
            {
                foreach (EhemMessstelle item in e.OldItems)
                {
                    if (item.Strecke == this)
                    {
                        item.Strecke = null;
                    }
                }
            }
        }

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public TrackableCollection<Fischpraedator> FischpraedatorSet
        {
            get { return (this.m_navProperties["FischpraedatorSet"] as NavigationPropertyItemCollection<Fischpraedator>).ValueCollection; }
            internal set { (this.m_navProperties["FischpraedatorSet"] as NavigationPropertyItemCollection<Fischpraedator>).ValueCollection = value; }
        }

        /// <summary>
        /// Same Strecke back-reference rule for predator records.
        /// </summary>
        private void FixupFischpraedatorSet(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (Fischpraedator item in e.NewItems)
                {
                    item.Strecke = this;
                }
            }

            if (e.OldItems != null)
            {
                foreach (Fischpraedator item in e.OldItems)
                {
                    if (item.Strecke == this)
                    {
                        item.Strecke = null;
                    }
                }
            }
        }

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Hydrografie HydrografieAktuell
        {
            get { return (this.m_navProperties["HydrografieAktuell"] as NavigationPropertyItemEntity<Hydrografie>).ValueTyped; }
            set { (this.m_navProperties["HydrografieAktuell"] as NavigationPropertyItemEntity<Hydrografie>).ValueTyped = value; }
        }

        /// <summary>
        /// Keeps this stretch in the tfStrecken1 collection of whichever Hydrografie is current. It
        /// is removed from the previous record if present there and added once to the new record if
        /// that record has a collection. A null new value only removes.
        /// </summary>
        private void FixupHydrografieAktuell(Hydrografie previousValue)
        {
            // remove "this" from the tfStrecken1 collection of the associated Hydrografie
            if ((previousValue != null) && (previousValue.tfStrecken1.Contains(this)))
            {
                previousValue.tfStrecken1.RemoveInternal(this);
            }
            // add "this" to the tfStrecken1 collection of the associated Hydrografie
            if (this.HydrografieAktuell != null)
            {
                if (this.HydrografieAktuell.tfStrecken1 != null)
                {
                    if (!this.HydrografieAktuell.tfStrecken1.Contains(this))
                    {
                        this.HydrografieAktuell.tfStrecken1.AddInternal(this);
                    }
                }
            }
        }

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Bild AnzeigeBild
        {
            get { return (this.m_navProperties["AnzeigeBild"] as NavigationPropertyItemEntity<Bild>).ValueTyped; }
            set { (this.m_navProperties["AnzeigeBild"] as NavigationPropertyItemEntity<Bild>).ValueTyped = value; }
        }

        /// <summary>
        /// Copies the picture's IdBild into IdAnzeigebild, or null when cleared. Nothing here
        /// requires the picture to be in BildSet as well.
        /// </summary>
        private void FixupAnzeigeBild(Bild previousValue)
        {
            if (AnzeigeBild != null)
            {
                IdAnzeigebild = AnzeigeBild.IdBild;
            }
            else
            {
                IdAnzeigebild = null;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public TrackableCollection<Bild> BildSet
        {
            get { return (this.m_navProperties["BildSet"] as NavigationPropertyItemCollection<Bild>).ValueCollection; }
            internal set { (this.m_navProperties["BildSet"] as NavigationPropertyItemCollection<Bild>).ValueCollection = value; }
        }

        /// <summary>
        /// BildSet and each Bild's StreckeInfoSet mirror each other. An added picture gets this
        /// stretch in its set and a removed one loses it; Contains checks make repeats change
        /// nothing. When Delete removes each picture from BildSet, this is the step that takes the
        /// stretch out of that picture's set.
        /// </summary>
        private void FixupBildSet(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (Bild item in e.NewItems)
                {
                    if (!item.StreckeInfoSet.Contains(this))
                    {
                        item.StreckeInfoSet.AddInternal(this);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Bild item in e.OldItems)
                {
                    // remove "this" from the StreckeInfoSet collection of the old related Bild
                    if (item.StreckeInfoSet.Contains(this))
                    {
                        item.StreckeInfoSet.RemoveInternal(this);
                    }
                }
            }
        }
    }
}

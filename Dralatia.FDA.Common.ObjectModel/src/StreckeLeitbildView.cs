/*
 * Maps one row that pairs a survey stretch with a reference fish-community catalogue onto an
 * entity whose column values live in named property items rather than fields. The constructor
 * registers every column and every navigation link, so it must run in full before any accessor is
 * used. Each accessor reads or writes the shared m_properties and m_navProperties dictionaries by
 * name and casts the boxed value back to its declared type. Item events are forwarded to handlers
 * inherited from EntityBase. When a linked entity is assigned, the fixup method for that link
 * copies the entity's key or code into the matching foreign-key column.
 */
namespace Dralatia.FDA.Common.ObjectModel
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;

    /// <summary>
    /// The debugger summary shows both key columns and the entity State, matching the two items
    /// that the constructor adds to m_keys.
    /// </summary>
    [DebuggerDisplay("[StreckeLeitbildView] IdLeitbildkatalog={IdLeitbildkatalog}, IdStrecke={IdStrecke}, State={State}")]
    public class StreckeLeitbildView : Dralatia.FDA.Common.ObjectModel.EntityBase, System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Constructor. Provides initialization of the class StreckeLeitbildView
        /// </summary>
        public StreckeLeitbildView()
        {
            // One local is reused for every column. Each new item is fully wired and stored before
            // the next one overwrites the reference.
            Dralatia.FDA.Common.ObjectModel.PropertyItem item;
            
            // IdLeitbildkatalog is one of the two items whose first flag is true, and it goes into
            // m_keys before IdStrecke. The key list therefore always holds IdLeitbildkatalog first
            // and IdStrecke second.
            item = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "IdLeitbildkatalog", typeof(int), true, true, true);
            // Every item routes its changing and changed events to the entity-level handlers from
            // EntityBase. A column added later needs the same four steps: create the item, hook
            // both events, optionally add it to m_keys, then store it under its name.
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            this.m_keys.Add(item);
            this.m_properties.Add("IdLeitbildkatalog", item);

            // The registered type is Nullable<byte> because the getter unboxes with that cast.
            // Storing a boxed value of another type, such as an int, would make the getter throw
            // InvalidCastException.
            item = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "IdFischregion", typeof(Nullable<byte>), false, false, true);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            this.m_properties.Add("IdFischregion", item);

            // This string column is the foreign key that the FischBioregion navigation item is
            // bound to further down.
            item = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "IdFischbioregion", typeof(System.String), false, false, true);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            this.m_properties.Add("IdFischbioregion", item);

            // Unlike the two lookup keys above, this nullable int has all three flags false and no
            // navigation item, so only direct assignment changes it.
            item = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "IdGewaesser", typeof(Nullable<int>), false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            this.m_properties.Add("IdGewaesser", item);

            item = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "Abschnitt", typeof(System.String), false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            this.m_properties.Add("Abschnitt", item);

            // FlussKmVon and FlussKmBis are separate nullable floats. Either one can be null on
            // its own, and nothing in this class relates the two values.
            item = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "FlussKmVon", typeof(Nullable<float>), false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            this.m_properties.Add("FlussKmVon", item);

            item = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "FlussKmBis", typeof(Nullable<float>), false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            this.m_properties.Add("FlussKmBis", item);

            item = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "Beleg", typeof(System.String), false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            this.m_properties.Add("Beleg", item);

            // Datum and DatumAenderung are independent nullable DateTime columns, so the getter
            // returns null when no value is stored.
            item = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "Datum", typeof(Nullable<System.DateTime>), false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            this.m_properties.Add("Datum", item);

            item = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "DatumAenderung", typeof(Nullable<System.DateTime>), false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            this.m_properties.Add("DatumAenderung", item);

            item = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "Adaptiert", typeof(Nullable<bool>), false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            this.m_properties.Add("Adaptiert", item);

            // Timestamp is a reference-type column with the second and third flags true. A null
            // stored value comes back as null without any cast error.
            item = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "Timestamp", typeof(Byte[]), false, true, true);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            this.m_properties.Add("Timestamp", item);

            // IdStrecke is registered last among the columns but is still the second key, so
            // m_keys order follows registration order, not the order of the properties below.
            item = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "IdStrecke", typeof(int), true, true, true);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            this.m_keys.Add(item);
            this.m_properties.Add("IdStrecke", item);

            // Navigation items are created only after all columns exist, because each one looks up
            // its foreign-key item in m_properties by name, and that lookup would fail if the
            // column were not yet registered.
            Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemBase navProperty;

            // The FischRegion link is registered in both directions: the IdFischregion item gets a
            // reference to the navigation item, and the navigation item gets the IdFischregion
            // item as its foreign key. FixupFischRegion is the callback this item receives.
            navProperty = new Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<FischRegionLookup>(this, "FischRegion", FixupFischRegion, true);
            this.m_properties["IdFischregion"].AddNavigationPropertyReference(navProperty);
            navProperty.AddForeignKeyReference(this.m_properties["IdFischregion"]);
            navProperty.PropertyChanging += OnNavigationPropertyChanging;
            navProperty.PropertyChanged += OnNavigationPropertyChanged;
            this.m_navProperties.Add("FischRegion", navProperty);

            // Same two-way registration for the bioregion lookup, with the string IdFischbioregion
            // column as its foreign key.
            navProperty = new Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<FischBioregionLookup>(this, "FischBioregion", FixupFischBioregion, true);
            this.m_properties["IdFischbioregion"].AddNavigationPropertyReference(navProperty);
            navProperty.AddForeignKeyReference(this.m_properties["IdFischbioregion"]);
            navProperty.PropertyChanging += OnNavigationPropertyChanging;
            navProperty.PropertyChanged += OnNavigationPropertyChanged;
            this.m_navProperties.Add("FischBioregion", navProperty);

            // The last argument is false here and for LeitbildKatalog, but true for the two
            // lookups. The false links sit on non-nullable int keys, and their fixups never clear
            // the key.
            navProperty = new Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<StreckeInfo>(this, "StreckeInfo", FixupStreckeInfo, false);
            this.m_properties["IdStrecke"].AddNavigationPropertyReference(navProperty);
            navProperty.AddForeignKeyReference(this.m_properties["IdStrecke"]);
            navProperty.PropertyChanging += OnNavigationPropertyChanging;
            navProperty.PropertyChanged += OnNavigationPropertyChanged;
            this.m_navProperties.Add("StreckeInfo", navProperty);

            // LeitbildKatalog is bound to the IdLeitbildkatalog key column, which gives both key
            // columns a navigation item of their own.
            navProperty = new Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<LeitbildKatalog>(this, "LeitbildKatalog", FixupLeitbildKatalog, false);
            this.m_properties["IdLeitbildkatalog"].AddNavigationPropertyReference(navProperty);
            navProperty.AddForeignKeyReference(this.m_properties["IdLeitbildkatalog"]);
            navProperty.PropertyChanging += OnNavigationPropertyChanging;
            navProperty.PropertyChanged += OnNavigationPropertyChanged;
            this.m_navProperties.Add("LeitbildKatalog", navProperty);

        }

        /// <summary>
        /// The getter unboxes straight to int, so it throws if the item's Value is null, for
        /// example if the key has never been assigned.
        /// </summary>
        public int IdLeitbildkatalog
        {
            get
            {
                return (int)(this.m_properties["IdLeitbildkatalog"].Value);
            }
            set
            {
                this.m_properties["IdLeitbildkatalog"].Value = value;
            }
        }

        /// <summary>
        /// Casting a boxed null to Nullable&lt;byte&gt; yields null rather than throwing, so this
        /// getter is fine on an unset column.
        /// </summary>
        public Nullable<byte> IdFischregion
        {
            get
            {
                return (Nullable<byte>)(this.m_properties["IdFischregion"].Value);
            }
            set
            {
                this.m_properties["IdFischregion"].Value = value;
            }
        }
        /// <summary>
        /// The setter writes through the property item, so it raises that item's changing and
        /// changed events like every other column setter.
        /// </summary>
        public System.String IdFischbioregion
        {
            get
            {
                return (System.String)(this.m_properties["IdFischbioregion"].Value);
            }
            set
            {
                this.m_properties["IdFischbioregion"].Value = value;
            }
        }
        public Nullable<int> IdGewaesser
        {
            get
            {
                return (Nullable<int>)(this.m_properties["IdGewaesser"].Value);
            }
            set
            {
                this.m_properties["IdGewaesser"].Value = value;
            }
        }
        public System.String Abschnitt
        {
            get
            {
                return (System.String)(this.m_properties["Abschnitt"].Value);
            }
            set
            {
                this.m_properties["Abschnitt"].Value = value;
            }
        }
        public Nullable<float> FlussKmVon
        {
            get
            {
                return (Nullable<float>)(this.m_properties["FlussKmVon"].Value);
            }
            set
            {
                this.m_properties["FlussKmVon"].Value = value;
            }
        }
        public Nullable<float> FlussKmBis
        {
            get
            {
                return (Nullable<float>)(this.m_properties["FlussKmBis"].Value);
            }
            set
            {
                this.m_properties["FlussKmBis"].Value = value;
            }
        }
        public System.String Beleg
        {
            get
            {
                return (System.String)(this.m_properties["Beleg"].Value);
            }
            set
            {
                this.m_properties["Beleg"].Value = value;
            }
        }
        public Nullable<System.DateTime> Datum
        {
            get
            {
                return (Nullable<System.DateTime>)(this.m_properties["Datum"].Value);
            }
            set
            {
                this.m_properties["Datum"].Value = value;
            }
        }
        public Nullable<System.DateTime> DatumAenderung
        {
            get
            {
                return (Nullable<System.DateTime>)(this.m_properties["DatumAenderung"].Value);
            }
            set
            {
                this.m_properties["DatumAenderung"].Value = value;
            }
        }
        public Nullable<bool> Adaptiert
        {
            get
            {
                return (Nullable<bool>)(this.m_properties["Adaptiert"].Value);
            }
            set
            {
                this.m_properties["Adaptiert"].Value = value;
            }
        }
        public Byte[] Timestamp
        {
            get
            {
                return (Byte[])(this.m_properties["Timestamp"].Value);
            }
            set
            {
                this.m_properties["Timestamp"].Value = value;
            }
        }

        public int IdStrecke
        {
            get
            {
                return (int)(this.m_properties["IdStrecke"].Value);
            }
            set
            {
                this.m_properties["IdStrecke"].Value = value;
            }
        }

        /// <summary>
        /// Navigation properties are hidden from the debugger's variable windows, so inspecting the
        /// entity does not evaluate these getters.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FischRegionLookup FischRegion
        {
            get
            {
                // The stored item is the base navigation type. It is cast to the typed entity item
                // that the constructor registered under this name to reach ValueTyped.
                return ((Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<FischRegionLookup>)this.m_navProperties["FischRegion"]).ValueTyped;
            }
            set
            {
                ((Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<FischRegionLookup>)this.m_navProperties["FischRegion"]).ValueTyped = value;
            }
        }

        /// <summary>
        /// Copies the region code from the linked lookup into the foreign key. For example, a
        /// linked FischRegionLookup with Code 3 sets IdFischregion to 3, and clearing the link sets
        /// IdFischregion to null. The assignment goes through the property setter, so it raises the
        /// column's item events.
        /// </summary>
        private void FixupFischRegion(FischRegionLookup previousValue)
        {
            if (this.FischRegion != null)
            {
                IdFischregion = FischRegion.Code;
            }
            else
            {
                IdFischregion = null;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FischBioregionLookup FischBioregion
        {
            get
            {
                return ((Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<FischBioregionLookup>)this.m_navProperties["FischBioregion"]).ValueTyped;
            }
            set
            {
                ((Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<FischBioregionLookup>)this.m_navProperties["FischBioregion"]).ValueTyped = value;
            }
        }

        /// <summary>
        /// Works like the region fixup but on the string code. A linked bioregion writes its Code
        /// into IdFischbioregion, and no link writes null.
        /// </summary>
        private void FixupFischBioregion(FischBioregionLookup previousValue)
        {
            if (this.FischBioregion != null)
            {
                IdFischbioregion = FischBioregion.Code;
            }
            else
            {
                IdFischbioregion = null;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public StreckeInfo StreckeInfo
        {
            get
            {
                return ((Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<StreckeInfo>)this.m_navProperties["StreckeInfo"]).ValueTyped;
            }
            set
            {
                ((Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<StreckeInfo>)this.m_navProperties["StreckeInfo"]).ValueTyped = value;
            }
        }

        /// <summary>
        /// Only a non-null StreckeInfo updates the key. Clearing the link leaves IdStrecke at its
        /// last value, for example 42 stays 42, because the int key cannot hold null.
        /// </summary>
        private void FixupStreckeInfo(StreckeInfo previousValue)
        {
            if (this.StreckeInfo != null)
            {
                IdStrecke = StreckeInfo.IdStrecke;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public LeitbildKatalog LeitbildKatalog
        {
            get
            {
                return ((Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<LeitbildKatalog>)this.m_navProperties["LeitbildKatalog"]).ValueTyped;
            }
            set
            {
                ((Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<LeitbildKatalog>)this.m_navProperties["LeitbildKatalog"]).ValueTyped = value;
            }
        }

        /// <summary>
        /// Mirrors the StreckeInfo fixup. A linked catalogue copies its IdLeitbildkatalog into the
        /// key column, and a null link leaves the key unchanged.
        /// </summary>
        private void FixupLeitbildKatalog(LeitbildKatalog previousValue)
        {
            if (this.LeitbildKatalog != null)
            {
                IdLeitbildkatalog = LeitbildKatalog.IdLeitbildkatalog;
            }
        }
    }    
}

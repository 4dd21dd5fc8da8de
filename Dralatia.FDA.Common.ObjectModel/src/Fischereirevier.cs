/*
 * Holds a fishing district with its river id IdGewaesser, the float fields FlussKmVon and
 * FlussKmBis, the flags einufrigLi and einufrigRe, a remark and a row timestamp. Fields are held
 * as PropertyItem objects in m_properties and reached through accessors that cast and forward. The
 * district owns three child collections: stocking, catch and permit records. Their change handlers
 * point each added or removed child back at this district. The district refers to its river
 * through FliessGewaesser, whose fixup keeps the river's FischereirevierSet and IdGewaesser in
 * step. Delete cascades to every child before removing the district itself.
 */
namespace Dralatia.FDA.Common.ObjectModel
{
    using System;
    using System.Collections.Specialized;
    using System.Diagnostics;
    using System.Linq;
    
    [DebuggerDisplay("[Fischereirevier] IdRevier={IdRevier}, State={State}")]
    public partial class Fischereirevier : EditableEntityBase, IValidateableObject
    {
        /// <summary>
        /// Set while Delete runs, so a nested Delete on this district returns at once instead of
        /// cascading again.
        /// </summary>
        private bool m_deleting = false;
        
        public Fischereirevier()
        {
            PropertyItem propItem;
            // IdRevier is the only key item. IdGewaesser stays a plain field until the
            // FliessGewaesser navigation item below is tied to it.
            propItem = new PropertyItem(this, "IdRevier", typeof (int), true, true, true);
            propItem.PropertyChanging += OnPropertyItemValueChanging;
            propItem.PropertyChanged += OnPropertyItemValueChanged;
            m_keys.Add(propItem);
            m_properties.Add("IdRevier", propItem);
            propItem = new PropertyItem(this, "IdGewaesser", typeof (int), false, true,
                true);
            propItem.PropertyChanging += OnPropertyItemValueChanging;
            propItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("IdGewaesser", propItem);
            propItem = new PropertyItem(this, "FlussKmVon", typeof (float), false, true, false);
            propItem.PropertyChanging += OnPropertyItemValueChanging;
            propItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("FlussKmVon", propItem);
            propItem = new PropertyItem(this, "FlussKmBis", typeof (float), false, true, false);
            propItem.PropertyChanging += OnPropertyItemValueChanging;
            propItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("FlussKmBis", propItem);
            propItem = new PropertyItem(this, "einufrigLi", typeof (bool), false, true, false);
            propItem.PropertyChanging += OnPropertyItemValueChanging;
            propItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("einufrigLi", propItem);
            propItem = new PropertyItem(this, "einufrigRe", typeof (bool), false, true, false);
            propItem.PropertyChanging += OnPropertyItemValueChanging;
            propItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("einufrigRe", propItem);
            propItem = new PropertyItem(this, "Bemerkung", typeof (string), false, false, false);
            propItem.PropertyChanging += OnPropertyItemValueChanging;
            propItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Bemerkung", propItem);
            propItem = new PropertyItem(this, "Timestamp", typeof (byte[]), false, true, true);
            propItem.PropertyChanging += OnPropertyItemValueChanging;
            propItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Timestamp", propItem);
            NavigationPropertyItemBase navPropItem;
            // The three child collections have no foreign key on this side. The key lives in each
            // child, which takes it from IdRevier in its own fixup, as
            // Fischereierlaubnis.FixupFischereirevier does.
            navPropItem = new NavigationPropertyItemCollection<Besatzdaten>(this, "BesatzdatenSet", FixupBesatzdatenSet, true);
            navPropItem.PropertyChanging += OnNavigationPropertyChanging;
            navPropItem.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("BesatzdatenSet", navPropItem);
            navPropItem = new NavigationPropertyItemCollection<Ertrag>(this, "ErtragSet", FixupErtragSet, true);
            navPropItem.PropertyChanging += OnNavigationPropertyChanging;
            navPropItem.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("ErtragSet", navPropItem);
            navPropItem = new NavigationPropertyItemCollection<Fischereierlaubnis>(this, "FischereierlaubnisSet", FixupFischereierlaubnisSet, true);
            navPropItem.PropertyChanging += OnNavigationPropertyChanging;
            navPropItem.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("FischereierlaubnisSet", navPropItem);
            // The river link is the only navigation item here that is tied to a foreign key field,
            // IdGewaesser.
            navPropItem = new NavigationPropertyItemEntity<FliessGewaesser>(this, "FliessGewaesser", FixupFliessGewaesser, false);
            m_properties["IdGewaesser"].AddNavigationPropertyReference(navPropItem);
            navPropItem.AddForeignKeyReference(m_properties["IdGewaesser"]);
            navPropItem.PropertyChanging += OnNavigationPropertyChanging;
            navPropItem.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("FliessGewaesser", navPropItem);
        }
        
        public int IdRevier
        {
            // As with every field here, the getter unboxes with a cast to the exact type, so the
            // IdRevier item must hold an int.
            get { return (int) (m_properties["IdRevier"].Value); }
            set { m_properties["IdRevier"].Value = value; }
        }
        
        public int IdGewaesser
        {
            get { return (int) (m_properties["IdGewaesser"].Value); }
            set { m_properties["IdGewaesser"].Value = value; }
        }
        
        public float FlussKmVon
        {
            get { return (float) (m_properties["FlussKmVon"].Value); }
            set { m_properties["FlussKmVon"].Value = value; }
        }
        
        public float FlussKmBis
        {
            get { return (float) (m_properties["FlussKmBis"].Value); }
            set { m_properties["FlussKmBis"].Value = value; }
        }
        
        public bool einufrigLi
        {
            get { return (bool) (m_properties["einufrigLi"].Value); }
            set { m_properties["einufrigLi"].Value = value; }
        }
        
        public bool einufrigRe
        {
            get { return (bool) (m_properties["einufrigRe"].Value); }
            set { m_properties["einufrigRe"].Value = value; }
        }
        
        public string Bemerkung
        {
            get { return (string) (m_properties["Bemerkung"].Value); }
            set { m_properties["Bemerkung"].Value = value; }
        }
        
        public byte[] Timestamp
        {
            get { return (byte[]) (m_properties["Timestamp"].Value); }
            set { m_properties["Timestamp"].Value = value; }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public TrackableCollection<Besatzdaten> BesatzdatenSet
        {
            get { return ((NavigationPropertyItemCollection<Besatzdaten>) m_navProperties["BesatzdatenSet"]).ValueCollection; }
            // The setter is internal, so code outside the assembly can change the set's contents
            // but can never replace the set itself.
            internal set { ((NavigationPropertyItemCollection<Besatzdaten>) m_navProperties["BesatzdatenSet"]).ValueCollection = value; }
        }
        
        /// <summary>
        /// Handles change notices from BesatzdatenSet. Each added record is pointed at this
        /// district. A removed record is cleared only if it still points here, so a record that has
        /// already moved to another district keeps its new parent. Example: a record moved from
        /// district A to B already has Fischereirevier B when A's set reports it removed, so the
        /// check fails and B stays.
        /// </summary>
        private void FixupBesatzdatenSet(object sender, 
            NotifyCollectionChangedEventArgs e)
        {
            // NewItems and OldItems are null when a notice carries no items of that kind, as for a
            // Reset, so each is checked before its loop.
            if (e.NewItems != null) 
            {
                foreach (Besatzdaten item in e.NewItems) 
                {
                    item.Fischereirevier = this;
                }
            }
            if (e.OldItems != null) 
            {
                foreach (Besatzdaten item in e.OldItems) 
                {
                    if (item.Fischereirevier == this) 
                    {
                        item.Fischereirevier = null;
                    }
                }
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public TrackableCollection<Ertrag> ErtragSet
        {
            get { return ((NavigationPropertyItemCollection<Ertrag>) m_navProperties["ErtragSet"]).ValueCollection; }
            internal set { ((NavigationPropertyItemCollection<Ertrag>) m_navProperties["ErtragSet"]).ValueCollection = value; }
        }
        
        /// <summary>
        /// Same rules as FixupBesatzdatenSet, applied to the catch records in ErtragSet.
        /// </summary>
        private void FixupErtragSet(object sender, 
            NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null) 
            {
                foreach (Ertrag item in e.NewItems) 
                {
                    item.Fischereirevier = this;
                }
            }
            if (e.OldItems != null) 
            {
                foreach (Ertrag item in e.OldItems) 
                {
                    if (item.Fischereirevier == this) 
                    {
                        item.Fischereirevier = null;
                    }
                }
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public TrackableCollection<Fischereierlaubnis> FischereierlaubnisSet
        {
            get { return ((NavigationPropertyItemCollection<Fischereierlaubnis>) m_navProperties["FischereierlaubnisSet"]).ValueCollection; }
            internal set { ((NavigationPropertyItemCollection<Fischereierlaubnis>) m_navProperties["FischereierlaubnisSet"]).ValueCollection = value; }
        }
        
        /// <summary>
        /// Same rules for permits. The Contains check in Fischereierlaubnis.FixupFischereirevier
        /// keeps a permit that is already in this set from being added twice when that fixup runs
        /// after item.Fischereirevier is set.
        /// </summary>
        private void FixupFischereierlaubnisSet(object sender, 
            NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null) 
            {
                foreach (Fischereierlaubnis item in e.NewItems) 
                {
                    item.Fischereirevier = this;
                }
            }
            if (e.OldItems != null) 
            {
                foreach (Fischereierlaubnis item in e.OldItems) 
                {
                    if (item.Fischereirevier == this) 
                    {
                        item.Fischereirevier = null;
                    }
                }
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FliessGewaesser FliessGewaesser
        {
            get { return ((NavigationPropertyItemEntity<FliessGewaesser>) m_navProperties["FliessGewaesser"]).ValueTyped; }
            set { ((NavigationPropertyItemEntity<FliessGewaesser>) m_navProperties["FliessGewaesser"]).ValueTyped = value; }
        }
        
        /// <summary>
        /// Same pattern as the permit's district fixup, one level up. The district leaves the old
        /// river's FischereirevierSet, joins the new river's set once, and takes the new river's
        /// IdGewaesser. Clearing the river keeps the old IdGewaesser.
        /// </summary>
        private void FixupFliessGewaesser(FliessGewaesser previousValue)
        {
            if ((previousValue != null) && previousValue.FischereirevierSet.Contains(this)) 
            {
                previousValue.FischereirevierSet.RemoveInternal(this);
            }
            if ((this.FliessGewaesser != null) && (this.FliessGewaesser.FischereirevierSet != null)) 
            {
                if (!this.FliessGewaesser.FischereirevierSet.Contains(this)) 
                {
                    this.FliessGewaesser.FischereirevierSet.AddInternal(this);
                }
                this.IdGewaesser = this.FliessGewaesser.IdGewaesser;
            }
        }
        
        public override void Delete()
        {
            if (m_deleting) return;
            try 
            {
                m_deleting = true;
                // Children are deleted before the district itself. Each set is null-checked
                // because its getter returns whatever the navigation item holds.
                if (this.BesatzdatenSet != null) 
                {
                    // ToArray takes a copy first, because deleting a child can change the set
                    // being walked. Fischereierlaubnis.Delete, for one, removes itself from
                    // FischereierlaubnisSet.
                    foreach (var entity in this.BesatzdatenSet.ToArray()) 
                    {
                        entity.Delete();
                    }
                }
                if (this.ErtragSet != null) 
                {
                    foreach (var entity in this.ErtragSet.ToArray()) 
                    {
                        entity.Delete();
                    }
                }
                if (this.FischereierlaubnisSet != null) 
                {
                    foreach (var entity in this.FischereierlaubnisSet.ToArray()) 
                    {
                        entity.Delete();
                    }
                }
        		// The district leaves the data provider only after all its children are deleted,
        		// and only when a provider is attached.
        		if (m_dataProvider != null) 
                {
        			m_dataProvider.RemoveEntity(this);
        		}
            }
            finally 
            {
                // Reset in finally, so an exception thrown by a child's Delete does not leave this
                // district unable to be deleted later.
                m_deleting = false;
            }
        }
    }
}

/*
 * Models a Hydrografie record that belongs to a StreckeInfo through IdStrecke, with gauge fields,
 * two lookup references and two child collections. The constructor registers the scalar values as
 * PropertyItems and pairs each single-valued navigation property with its foreign-key item, so
 * that the object reference and its Id value go together. The fixup methods keep both sides of
 * each relation in step. The StreckeInfo and collection fixups maintain parent collections and
 * back references, while the lookup fixups copy the lookup's Code into the matching Id. Delete is
 * guarded against re-entry: it detaches the record from StreckeInfo, deletes its HydrografieDaten
 * children, then removes itself through the data provider.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics;
using System.Collections.Specialized;

namespace Dralatia.FDA.Common.ObjectModel
{
    [DebuggerDisplay("[Hydrografie] IdHydrografie={IdHydrografie}, State={State}")]
    public class Hydrografie : EditableEntityBase, IValidateableObject
    {
        /// <summary>
        /// This is the re-entry guard for Delete. It is true only while a Delete call on this
        /// instance is running, and the finally block there resets it.
        /// </summary>
        private bool m_deleting = false;
                
        #region "Constructors"
    
        public Hydrografie()
        {
            PropertyItem property;
    
            // IdHydrografie is the only value added to m_keys.
            property = new PropertyItem(this, "IdHydrografie", typeof(int), true, true, true);
            property.PropertyChanging += OnPropertyItemValueChanging;
            property.PropertyChanged += OnPropertyItemValueChanged;
            m_keys.Add(property);
            m_properties.Add("IdHydrografie", property);
    
            property = new PropertyItem(this, "IdStrecke", typeof(int), false, true, true);
            property.PropertyChanging += OnPropertyItemValueChanging;
            property.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("IdStrecke", property);
    
            property = new PropertyItem(this, "PegelNr", typeof(int?), false, false, false);
            property.PropertyChanging += OnPropertyItemValueChanging;
            property.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("PegelNr", property);
    
            property = new PropertyItem(this, "IdPegelTyp", typeof(string), false, false, true);
            property.PropertyChanging += OnPropertyItemValueChanging;
            property.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("IdPegelTyp", property);
    
            property = new PropertyItem(this, "PegelAbstandStrecke", typeof(float?), false, false, false);
            property.PropertyChanging += OnPropertyItemValueChanging;
            property.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("PegelAbstandStrecke", property);
    
            property = new PropertyItem(this, "IdPegelFlussposition", typeof(byte?), false, false, true);
            property.PropertyChanging += OnPropertyItemValueChanging;
            property.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("IdPegelFlussposition", property);
    
            property = new PropertyItem(this, "Pegelname", typeof(string), false, false, false);
            property.PropertyChanging += OnPropertyItemValueChanging;
            property.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Pegelname", property);
    
            property = new PropertyItem(this, "PegelBis", typeof(DateTime?), false, false, false);
            property.PropertyChanging += OnPropertyItemValueChanging;
            property.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("PegelBis", property);
    
            property = new PropertyItem(this, "Timestamp", typeof(byte[]), false, true, true);
            property.PropertyChanging += OnPropertyItemValueChanging;
            property.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Timestamp", property);
    
            NavigationPropertyItemBase navProperty;
    
            // The StreckeInfo link is wired in both directions: the IdStrecke item receives a
            // reference to the navigation property, and the navigation property receives the
            // IdStrecke item. FixupStreckeInfo is passed in as the callback that keeps the
            // parent's HydrografieSet in step.
            navProperty = new NavigationPropertyItemEntity<StreckeInfo>(this, "StreckeInfo", FixupStreckeInfo, false);
            m_properties["IdStrecke"].AddNavigationPropertyReference(navProperty);
            navProperty.AddForeignKeyReference(m_properties["IdStrecke"]);
            navProperty.PropertyChanging += OnNavigationPropertyChanging;
            navProperty.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("StreckeInfo", navProperty);
    
            // The two lookups use the same pairing: PegelFlussposition with IdPegelFlussposition,
            // and PegelTyp with IdPegelTyp.
            navProperty = new NavigationPropertyItemEntity<PegelFlusspositionLookup>(this, "PegelFlussposition", FixupPegelFlussposition, true);
            m_properties["IdPegelFlussposition"].AddNavigationPropertyReference(navProperty);
            navProperty.AddForeignKeyReference(m_properties["IdPegelFlussposition"]);
            navProperty.PropertyChanging += OnNavigationPropertyChanging;
            navProperty.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("PegelFlussposition", navProperty);
    
            navProperty = new NavigationPropertyItemEntity<PegelTypLookup>(this, "PegelTyp", FixupPegelTyp, true);
            m_properties["IdPegelTyp"].AddNavigationPropertyReference(navProperty);
            navProperty.AddForeignKeyReference(m_properties["IdPegelTyp"]);
            navProperty.PropertyChanging += OnNavigationPropertyChanging;
            navProperty.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("PegelTyp", navProperty);
    
            // The collection navigation properties have no foreign-key item. Their fixups instead
            // set the back reference on each child as items arrive or leave.
            navProperty = new NavigationPropertyItemCollection<HydrografieDaten>(this, "HydrografieDatenSet", FixupHydrografieDatenSet, true);
            navProperty.PropertyChanging += OnNavigationPropertyChanging;
            navProperty.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("HydrografieDatenSet", navProperty);
    
            navProperty = new NavigationPropertyItemCollection<StreckeInfo>(this, "tfStrecken1", FixuptfStrecken1, true);
            navProperty.PropertyChanging += OnNavigationPropertyChanging;
            navProperty.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("tfStrecken1", navProperty);
        }
    
        #endregion
    
        #region "Properties"
        public int IdHydrografie
        {
            get { return ((int)m_properties["IdHydrografie"].Value); }
            set { m_properties["IdHydrografie"].Value = value; }
        }
    
        public int IdStrecke
        {
            get { return ((int)m_properties["IdStrecke"].Value); }
            set { m_properties["IdStrecke"].Value = value; }
        }
    
        public int? PegelNr
        {
            get { return ((int?)m_properties["PegelNr"].Value); }
            set { m_properties["PegelNr"].Value = value; }
        }
    
        public string IdPegelTyp
        {
            get { return ((string)m_properties["IdPegelTyp"].Value); }
            set { m_properties["IdPegelTyp"].Value = value; }
        }
    
        public float? PegelAbstandStrecke
        {
            get { return ((float?)m_properties["PegelAbstandStrecke"].Value); }
            set { m_properties["PegelAbstandStrecke"].Value = value; }
        }
    
        public byte? IdPegelFlussposition
        {
            get { return ((byte?)m_properties["IdPegelFlussposition"].Value); }
            set { m_properties["IdPegelFlussposition"].Value = value; }
        }
    
        public string Pegelname
        {
            get { return ((string)m_properties["Pegelname"].Value); }
            set { m_properties["Pegelname"].Value = value; }
        }
    
        public DateTime? PegelBis
        {
            get { return ((DateTime?)m_properties["PegelBis"].Value); }
            set { m_properties["PegelBis"].Value = value; }
        }
    
        public byte[] Timestamp
        {
            get { return ((byte[])m_properties["Timestamp"].Value); }
            set { m_properties["Timestamp"].Value = value; }
        }
    
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public StreckeInfo StreckeInfo
        {
            get { return ((m_navProperties["StreckeInfo"] as NavigationPropertyItemEntity<StreckeInfo>).ValueTyped); }
            set { (m_navProperties["StreckeInfo"] as NavigationPropertyItemEntity<StreckeInfo>).ValueTyped = value; }
        } 

        /// <summary>
        /// Receives the value StreckeInfo had before the change. It removes this record from the
        /// old parent's HydrografieSet and adds it to the new parent's set, both through the
        /// Internal variants, then copies the parent's key so that the reference and IdStrecke
        /// agree.
        /// </summary>
        private void FixupStreckeInfo(StreckeInfo previousValue)
        {
            if (previousValue != null && previousValue.HydrografieSet.Contains(this))
            {
                previousValue.HydrografieSet.RemoveInternal(this);
            }

            if (StreckeInfo != null
                && StreckeInfo.HydrografieSet != null)
            {
                // The Contains check keeps the record from appearing twice in the new parent's
                // HydrografieSet.
                if (!StreckeInfo.HydrografieSet.Contains(this))
                {
                    StreckeInfo.HydrografieSet.AddInternal(this);
                }

                // This only runs when a parent with a collection is set. Clearing StreckeInfo
                // leaves IdStrecke at its last value, because the int field cannot hold null.
                IdStrecke = StreckeInfo.IdStrecke;
            }
        }
    
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public PegelFlusspositionLookup PegelFlussposition
        {
            get { return ((m_navProperties["PegelFlussposition"] as NavigationPropertyItemEntity<PegelFlusspositionLookup>).ValueTyped); }
            set { (m_navProperties["PegelFlussposition"] as NavigationPropertyItemEntity<PegelFlusspositionLookup>).ValueTyped = value; }
        } 

        /// <summary>
        /// Keeps IdPegelFlussposition equal to the lookup's Code: a lookup with Code 4 stores 4,
        /// and clearing the reference stores null. Unlike FixupStreckeInfo, it touches no
        /// collection on the lookup side.
        /// </summary>
        private void FixupPegelFlussposition(PegelFlusspositionLookup previousValue)
        {
            if (this.PegelFlussposition != null)
            {
                IdPegelFlussposition = this.PegelFlussposition.Code;
            }
            else
            {
                IdPegelFlussposition = null;
            }
        }
    
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public PegelTypLookup PegelTyp
        {
            get { return ((m_navProperties["PegelTyp"] as NavigationPropertyItemEntity<PegelTypLookup>).ValueTyped); }
            set { (m_navProperties["PegelTyp"] as NavigationPropertyItemEntity<PegelTypLookup>).ValueTyped = value; }
        } 

        /// <summary>
        /// Applies the same rule to the string IdPegelTyp: it mirrors PegelTyp.Code, or becomes
        /// null when PegelTyp is cleared.
        /// </summary>
        private void FixupPegelTyp(PegelTypLookup previousValue)
        {
            if (this.PegelTyp != null)
            {
                this.IdPegelTyp = this.PegelTyp.Code;
            }
            else
            {
                this.IdPegelTyp = null;
            }
        }
    
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public TrackableCollection<HydrografieDaten> HydrografieDatenSet
        {
            get { return ((m_navProperties["HydrografieDatenSet"] as NavigationPropertyItemCollection<HydrografieDaten>).ValueCollection); }
            // The setter is internal, so code outside this assembly can change what the collection
            // holds but cannot swap in a different collection.
            internal set { (m_navProperties["HydrografieDatenSet"] as NavigationPropertyItemCollection<HydrografieDaten>).ValueCollection = value; }
        }
    
        /// <summary>
        /// Handles change notifications for HydrografieDatenSet. Each added item gets this record
        /// as its Hydrografie, and each removed item loses that reference only if it still points
        /// here.
        /// </summary>
        private void FixupHydrografieDatenSet(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (HydrografieDaten item in e.NewItems)
                {
                    item.Hydrografie = this;
                }
            }
            
            if (e.OldItems != null)
            {
                foreach (HydrografieDaten item in e.OldItems)
                {
                    // The reference check keeps a moved item attached to its new owner. If an item
                    // went from record A to record B and its Hydrografie is already B, the removal
                    // notice from A leaves it alone.
                    if (ReferenceEquals(item.Hydrografie, this))
                    {
                        item.Hydrografie = null;
                    }
                }
            }
        }
    
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public TrackableCollection<StreckeInfo> tfStrecken1
        {
            get { return ((m_navProperties["tfStrecken1"] as NavigationPropertyItemCollection<StreckeInfo>).ValueCollection); }
            internal set { (m_navProperties["tfStrecken1"] as NavigationPropertyItemCollection<StreckeInfo>).ValueCollection = value; }
        }
    
        /// <summary>
        /// Follows the same pattern for tfStrecken1, but the back reference set on each StreckeInfo
        /// is HydrografieAktuell, not the StreckeInfo relation wired in the constructor.
        /// </summary>
        private void FixuptfStrecken1(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (StreckeInfo item in e.NewItems)
                {
                    item.HydrografieAktuell = this;
                }
            }
            
            if (e.OldItems != null)
            {
                foreach (StreckeInfo item in e.OldItems)
                {
                    // Only a StreckeInfo whose HydrografieAktuell is still this record is cleared,
                    // so one that is already linked to another record keeps that link.
                    if (ReferenceEquals(item.HydrografieAktuell, this))
                    {
                        item.HydrografieAktuell = null;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Deletion runs in a fixed order: leave the parent's HydrografieSet, delete every
        /// HydrografieDaten child, then have the data provider drop this record. Without a data
        /// provider, only the in-memory links are undone.
        /// </summary>
        public override void Delete()
        {
            if (m_deleting) // I know I'm being deleted already. Let the previous call take care
            {
                return;
            }

            // The finally block clears the flag even when a step throws, so a failed Delete does
            // not make later calls return immediately.
            try
            {
                m_deleting = true;

                if (StreckeInfo != null && StreckeInfo.HydrografieSet != null)
                {
                    StreckeInfo.HydrografieSet.Remove(this);
                }
        
                if (HydrografieDatenSet != null)
                {
                    // ToArray takes a snapshot first, because each child's Delete removes that
                    // child from HydrografieDatenSet and would otherwise change the collection
                    // during the loop.
                    foreach (var item in HydrografieDatenSet.ToArray())
                    {
                        item.Delete();
                    }
                }

                if (m_dataProvider != null)
                {
                    // Removal through the provider comes last, after the parent link and all
                    // children have been handled.
                    m_dataProvider.RemoveEntity(this);
                }
            }
            finally
            {
                m_deleting = false;
            }
        }
    }
}

/*
 * Holds one record keyed by a string ArtCode, with a name, ten boolean flags and a byte-array
 * Timestamp, all stored as PropertyItem entries in the inherited m_properties dictionary rather
 * than in fields. The constructor registers each value by name and subscribes the inherited change
 * handlers, and each public property reads or writes its entry through that same string key, so
 * the registration and accessor names must match. A single navigation reference to a FischArt uses
 * ArtCode as its foreign key, and FixupFischArt, handed to that reference as its fixup method,
 * re-links both sides and copies ArtCode across. Delete passes the entity to its data provider,
 * guarded against re-entry.
 */
namespace Dralatia.FDA.Common.ObjectModel
{
    [System.Diagnostics.DebuggerDisplay("[FischArtEFI] ArtCode={ArtCode}, State={State}")]
    public class FischArtEFI : EditableEntityBase, IValidateableObject
    {
        public FischArtEFI() : base()
        {
            // Every entry is built the same way: create the PropertyItem with its name and CLR
            // type, hook PropertyChanging and PropertyChanged to the inherited handlers, then add
            // it to m_properties under the same name that the accessor below looks up.
            PropertyItem propertyItem = new PropertyItem(this, "ArtCode", typeof(string), true, true, true);

            propertyItem.PropertyChanging += OnPropertyItemValueChanging;
            propertyItem.PropertyChanged  += OnPropertyItemValueChanged;

            // ArtCode is the only item this constructor places in m_keys, so it alone is the key
            // contributed here.
            m_keys.Add(propertyItem);

            m_properties.Add("ArtCode", propertyItem);
           
            propertyItem = new PropertyItem(this, "NameEFI", typeof(string), false, false, false);

            propertyItem.PropertyChanging += OnPropertyItemValueChanging;
            propertyItem.PropertyChanged  += OnPropertyItemValueChanged;

            m_properties.Add("NameEFI", propertyItem);
           
            propertyItem = new PropertyItem(this, "Intol", typeof(bool), false, true, false);

            propertyItem.PropertyChanging += OnPropertyItemValueChanging;
            propertyItem.PropertyChanged  += OnPropertyItemValueChanged;

            m_properties.Add("Intol", propertyItem);
           
            propertyItem = new PropertyItem(this, "Tole", typeof(bool), false, true, false);

            propertyItem.PropertyChanging += OnPropertyItemValueChanging;
            propertyItem.PropertyChanged  += OnPropertyItemValueChanged;

            m_properties.Add("Tole", propertyItem);
           
            propertyItem = new PropertyItem(this, "Bent", typeof(bool), false, true, false);

            propertyItem.PropertyChanging += OnPropertyItemValueChanging;
            propertyItem.PropertyChanged  += OnPropertyItemValueChanged;

            m_properties.Add("Bent", propertyItem);
           
            propertyItem = new PropertyItem(this, "Rheo", typeof(bool), false, true, false);

            propertyItem.PropertyChanging += OnPropertyItemValueChanging;
            propertyItem.PropertyChanged  += OnPropertyItemValueChanged;

            m_properties.Add("Rheo", propertyItem);
           
            propertyItem = new PropertyItem(this, "Lith", typeof(bool), false, true, false);

            propertyItem.PropertyChanging += OnPropertyItemValueChanging;
            propertyItem.PropertyChanged  += OnPropertyItemValueChanged;

            m_properties.Add("Lith", propertyItem);
           
            propertyItem = new PropertyItem(this, "Phyt", typeof(bool), false, true, false);

            propertyItem.PropertyChanging += OnPropertyItemValueChanging;
            propertyItem.PropertyChanged  += OnPropertyItemValueChanged;

            m_properties.Add("Phyt", propertyItem);
           
            propertyItem = new PropertyItem(this, "Inse", typeof(bool), false, true, false);

            propertyItem.PropertyChanging += OnPropertyItemValueChanging;
            propertyItem.PropertyChanged  += OnPropertyItemValueChanged;

            m_properties.Add("Inse", propertyItem);
           
            propertyItem = new PropertyItem(this, "Omni", typeof(bool), false, true, false);

            propertyItem.PropertyChanging += OnPropertyItemValueChanging;
            propertyItem.PropertyChanged  += OnPropertyItemValueChanged;

            m_properties.Add("Omni", propertyItem);
           
            propertyItem = new PropertyItem(this, "Long", typeof(bool), false, true, false);

            propertyItem.PropertyChanging += OnPropertyItemValueChanging;
            propertyItem.PropertyChanged  += OnPropertyItemValueChanged;

            m_properties.Add("Long", propertyItem);
           
            propertyItem = new PropertyItem(this, "Pota", typeof(bool), false, true, false);

            propertyItem.PropertyChanging += OnPropertyItemValueChanging;
            propertyItem.PropertyChanged  += OnPropertyItemValueChanged;

            m_properties.Add("Pota", propertyItem);
           
            propertyItem = new PropertyItem(this, "Timestamp", typeof(byte[]), false, true, true);

            propertyItem.PropertyChanging += OnPropertyItemValueChanging;
            propertyItem.PropertyChanged  += OnPropertyItemValueChanged;

            m_properties.Add("Timestamp", propertyItem);
            
           
            // The reference is built after all scalar items because the next lines fetch ArtCode
            // from m_properties by key, so ArtCode must already be registered; FixupFischArt is
            // wrapped as the callback this reference receives.
            NavigationPropertyItemBase navigationPropertyItem = new NavigationPropertyItemEntity<FischArt>(this, "FischArt", new FixupMethod<FischArt>(FixupFischArt), false);

            // The link is recorded in both directions: ArtCode knows the navigation item that
            // depends on it, and the navigation item knows ArtCode as its foreign key.
            m_properties["ArtCode"].AddNavigationPropertyReference(navigationPropertyItem);
            navigationPropertyItem.AddForeignKeyReference(m_properties["ArtCode"]);

            // Navigation changes are routed to their own inherited handlers, separate from the
            // scalar property handlers.
            navigationPropertyItem.PropertyChanging += OnNavigationPropertyChanging;
            navigationPropertyItem.PropertyChanged  += OnNavigationPropertyChanged;

            // Registered under the same name the FischArt accessor looks up.
            m_navProperties.Add("FischArt", navigationPropertyItem);
        }

        public  string ArtCode
        {
            get
            {
                return (string)(((object)m_properties["ArtCode"].Value));
            }

            set
            {
                m_properties["ArtCode"].Value = (object)(value);
            }
        }

        public  string NameEFI
        {
            get
            {
                return (string)(((object)m_properties["NameEFI"].Value));
            }

            set
            {
                m_properties["NameEFI"].Value = (object)(value);
            }
        }

        /// <summary>
        /// Each bool getter unboxes the stored object, so the entry must hold a boxed bool when
        /// read; the key string in getter and setter must equal the one registered in the
        /// constructor.
        /// </summary>
        public  bool Intol
        {
            get
            {
                return (bool)(((object)m_properties["Intol"].Value));
            }

            set
            {
                m_properties["Intol"].Value = (object)(value);
            }
        }

        public  bool Tole
        {
            get
            {
                return (bool)(((object)m_properties["Tole"].Value));
            }

            set
            {
                m_properties["Tole"].Value = (object)(value);
            }
        }

        public  bool Bent
        {
            get
            {
                return (bool)(((object)m_properties["Bent"].Value));
            }

            set
            {
                m_properties["Bent"].Value = (object)(value);
            }
        }

        public  bool Rheo
        {
            get
            {
                return (bool)(((object)m_properties["Rheo"].Value));
            }

            set
            {
                m_properties["Rheo"].Value = (object)(value);
            }
        }

        public  bool Lith
        {
            get
            {
                return (bool)(((object)m_properties["Lith"].Value));
            }

            set
            {
                m_properties["Lith"].Value = (object)(value);
            }
        }

        public  bool Phyt
        {
            get
            {
                return (bool)(((object)m_properties["Phyt"].Value));
            }

            set
            {
                m_properties["Phyt"].Value = (object)(value);
            }
        }

        public  bool Inse
        {
            get
            {
                return (bool)(((object)m_properties["Inse"].Value));
            }

            set
            {
                m_properties["Inse"].Value = (object)(value);
            }
        }

        public  bool Omni
        {
            get
            {
                return (bool)(((object)m_properties["Omni"].Value));
            }

            set
            {
                m_properties["Omni"].Value = (object)(value);
            }
        }

        public  bool Long
        {
            get
            {
                return (bool)(((object)m_properties["Long"].Value));
            }

            set
            {
                m_properties["Long"].Value = (object)(value);
            }
        }

        public  bool Pota
        {
            get
            {
                return (bool)(((object)m_properties["Pota"].Value));
            }

            set
            {
                m_properties["Pota"].Value = (object)(value);
            }
        }

        public  byte[] Timestamp
        {
            get
            {
                return (byte[])(((object)m_properties["Timestamp"].Value));
            }

            set
            {
                m_properties["Timestamp"].Value = (object)(value);
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public  FischArt FischArt
        {
            get
            {
                // The constructor stores a NavigationPropertyItemEntity<FischArt> under this key,
                // which is what lets the as-cast here succeed.
                return (((object)m_navProperties["FischArt"]) as NavigationPropertyItemEntity<FischArt>).ValueTyped;
            }

            set
            {
                (((object)m_navProperties["FischArt"]) as NavigationPropertyItemEntity<FischArt>).ValueTyped = value;
            }
        }

        /// <summary>
        /// Receives the art that was replaced and re-links the pair, e.g. switching from art A to
        /// art B clears A.FischArtEFI if it still points here, sets B.FischArtEFI to this, and
        /// copies B.ArtCode into ArtCode when B has a DataProvider.
        /// </summary>
        private void FixupFischArt(FischArt previousValue)
        {
            // ReferenceEquals limits the detach to an art that still points at this instance, so
            // another EFI that has since claimed it keeps its link.
            if (previousValue != null && ReferenceEquals(previousValue.FischArtEFI, this))
            {
                previousValue.FischArtEFI = null;
            }

            // When the reference is set to null only the detach above runs, and ArtCode keeps its
            // old value.
            if (this.FischArt != null)
            {
                this.FischArt.FischArtEFI = this;

                // An art without a DataProvider is linked but does not overwrite ArtCode.
                if (this.FischArt.DataProvider != null)
                {
                    this.ArtCode = this.FischArt.ArtCode;
                }
            }
        }

        /// <summary>
        /// Set only while Delete runs, so a nested call made during RemoveEntity returns at once
        /// instead of recursing.
        /// </summary>
        bool m_deleting;
        
        public override void Delete()
        {
            if (m_deleting)
                return;
            
            try
            {
                m_deleting = true;
                
                // Without a data provider Delete does nothing.
                if (m_dataProvider != null)
                {
                    m_dataProvider.RemoveEntity(this);
                }
            }
            finally
            {
                // Reset in finally so a RemoveEntity that throws does not leave later Delete calls
                // returning early.
                m_deleting = false;
            }
        }

    }

}

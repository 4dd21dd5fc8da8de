/*
 * Models one HydrografieDaten row: a VonJahr to BisJahr period with four nullable float measures,
 * belonging to a Hydrografie through IdHydrografie. The constructor registers the values as
 * PropertyItems and pairs the Hydrografie navigation property with the IdHydrografie item.
 * FixupHydrografie moves the row between the parents' HydrografieDatenSet collections and copies
 * the parent's key. Delete detaches the row from its parent and hands it to the data provider.
 * Hydrografie.Delete calls this Delete for every child, so the cascade from the parent ends here.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics;

namespace Dralatia.FDA.Common.ObjectModel
{
    [DebuggerDisplay("[HydrografieDaten] IdHydrografieDaten={IdHydrografieDaten}, State={State}")]
    public class HydrografieDaten : EditableEntityBase, IValidateableObject
    {
        /// <summary>
        /// This re-entry guard is set for the duration of Delete and cleared in its finally block.
        /// </summary>
        private bool m_deleting = false;
        
        #region "Constructors"
    
        public HydrografieDaten()
        {
            PropertyItem property;
    
            // IdHydrografieDaten is the only value in m_keys.
            property = new PropertyItem(this, "IdHydrografieDaten", typeof(int), true, true, true);
            property.PropertyChanging += OnPropertyItemValueChanging;
            property.PropertyChanged += OnPropertyItemValueChanged;
            m_keys.Add(property);
            m_properties.Add("IdHydrografieDaten", property);
    
            property = new PropertyItem(this, "IdHydrografie", typeof(int), false, true, true);
            property.PropertyChanging += OnPropertyItemValueChanging;
            property.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("IdHydrografie", property);
    
            property = new PropertyItem(this, "VonJahr", typeof(DateTime?), false, false, false);
            property.PropertyChanging += OnPropertyItemValueChanging;
            property.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("VonJahr", property);
    
            property = new PropertyItem(this, "BisJahr", typeof(DateTime?), false, false, false);
            property.PropertyChanging += OnPropertyItemValueChanging;
            property.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("BisJahr", property);
    
            property = new PropertyItem(this, "NQT", typeof(float?), false, false, false);
            property.PropertyChanging += OnPropertyItemValueChanging;
            property.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("NQT", property);
    
            property = new PropertyItem(this, "MJNQT", typeof(float?), false, false, false);
            property.PropertyChanging += OnPropertyItemValueChanging;
            property.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("MJNQT", property);
    
            property = new PropertyItem(this, "MQT", typeof(float?), false, false, false);
            property.PropertyChanging += OnPropertyItemValueChanging;
            property.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("MQT", property);
    
            property = new PropertyItem(this, "Q347", typeof(float?), false, false, false);
            property.PropertyChanging += OnPropertyItemValueChanging;
            property.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Q347", property);
    
            property = new PropertyItem(this, "Timestamp", typeof(byte[]), false, true, true);
            property.PropertyChanging += OnPropertyItemValueChanging;
            property.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Timestamp", property);
    
            NavigationPropertyItemBase navProperty;
    
            // The navigation property and the IdHydrografie item are linked to each other, and
            // FixupHydrografie is the callback for reference changes.
            navProperty = new NavigationPropertyItemEntity<Hydrografie>(this, "Hydrografie", FixupHydrografie, false);
            m_properties["IdHydrografie"].AddNavigationPropertyReference(navProperty);
            navProperty.AddForeignKeyReference(m_properties["IdHydrografie"]);
            navProperty.PropertyChanging += OnNavigationPropertyChanging;
            navProperty.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("Hydrografie", navProperty);
        }
    
        #endregion
    
        #region "Properties"
        public int IdHydrografieDaten
        {
            get { return ((int)m_properties["IdHydrografieDaten"].Value); }
            set { m_properties["IdHydrografieDaten"].Value = value; }
        }
    
        public int IdHydrografie
        {
            get { return ((int)m_properties["IdHydrografie"].Value); }
            set { m_properties["IdHydrografie"].Value = value; }
        }
    
        public DateTime? VonJahr
        {
            get { return ((DateTime?)m_properties["VonJahr"].Value); }
            set { m_properties["VonJahr"].Value = value; }
        }
    
        public DateTime? BisJahr
        {
            get { return ((DateTime?)m_properties["BisJahr"].Value); }
            set { m_properties["BisJahr"].Value = value; }
        }
    
        public float? NQT
        {
            get { return ((float?)m_properties["NQT"].Value); }
            set { m_properties["NQT"].Value = value; }
        }
    
        public float? MJNQT
        {
            get { return ((float?)m_properties["MJNQT"].Value); }
            set { m_properties["MJNQT"].Value = value; }
        }
    
        public float? MQT
        {
            get { return ((float?)m_properties["MQT"].Value); }
            set { m_properties["MQT"].Value = value; }
        }
    
        public float? Q347
        {
            get { return ((float?)m_properties["Q347"].Value); }
            set { m_properties["Q347"].Value = value; }
        }
    
        public byte[] Timestamp
        {
            get { return ((byte[])m_properties["Timestamp"].Value); }
            set { m_properties["Timestamp"].Value = value; }
        }
    
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Hydrografie Hydrografie
        {
            get { return ((m_navProperties["Hydrografie"] as NavigationPropertyItemEntity<Hydrografie>).ValueTyped); }
            set { (m_navProperties["Hydrografie"] as NavigationPropertyItemEntity<Hydrografie>).ValueTyped = value; }
        } 

        /// <summary>
        /// Takes the previous parent. It first removes this row from that parent's
        /// HydrografieDatenSet, then adds the row to the new parent's set if it is missing and
        /// copies the key. For example, moving a row from the record with IdHydrografie 7 to the
        /// one with 9 leaves record 7's set without the row, record 9's set with it, and
        /// IdHydrografie at 9.
        /// </summary>
        private void FixupHydrografie(Hydrografie previousValue)
        {
            if (previousValue != null && previousValue.HydrografieDatenSet.Contains(this))
            {
                previousValue.HydrografieDatenSet.RemoveInternal(this);
            }

            if (Hydrografie != null
                && Hydrografie.HydrografieDatenSet != null)
            {
                // When the assignment comes from Hydrografie.FixupHydrografieDatenSet, the row is
                // already in the set, and this check stops it from being added a second time.
                if (!Hydrografie.HydrografieDatenSet.Contains(this))
                {
                    Hydrografie.HydrografieDatenSet.AddInternal(this);
                }

                // Clearing Hydrografie skips this block, so IdHydrografie keeps its last value.
                IdHydrografie = Hydrografie.IdHydrografie;
            }
        }
    
        #endregion

        /// <summary>
        /// Removes the row from its parent's collection, then from the data provider. Unlike
        /// Hydrografie.Delete, there are no children to cascade to.
        /// </summary>
        public override void Delete()
        {
            if (m_deleting) // I know I'm being deleted already. Let the previous call take care
            {
                return;
            }

            try
            {
                m_deleting = true;

                if (Hydrografie != null
                    && Hydrografie.HydrografieDatenSet != null)
                {
                    // When called from Hydrografie.Delete, the parent is looping over a copy of
                    // this collection, so removing the row here does not disturb that loop.
                    Hydrografie.HydrografieDatenSet.Remove(this);
                }
        
                if (m_dataProvider != null)
                {
                    m_dataProvider.RemoveEntity(this);
                }
            }
            finally
            {
                // Clearing the flag in finally lets a later Delete proceed even after an
                // exception.
                m_deleting = false;
            }
        }
    }
}

/*
 * Holds one fishing permit record, keyed by district id, year string and permit category code,
 * with a count and a row timestamp. Every field lives in a PropertyItem in m_properties, so the
 * typed properties only cast and forward values, and every change passes through the shared change
 * handlers of EditableEntityBase. Two navigation items link the permit to its category lookup and
 * to its district. Their fixup methods copy the related key into the foreign key field, and the
 * district fixup also keeps the district's FischereierlaubnisSet in step. Delete detaches the
 * permit from its district and then from the data provider.
 */
namespace Dralatia.FDA.Common.ObjectModel
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    
    [DebuggerDisplay("[Fischereierlaubnis] IdRevier={IdRevier}, Jahr={Jahr}, IdErlaubnisKategorie={IdErlaubnisKategorie}, State={State}")]
    public partial class Fischereierlaubnis : EditableEntityBase, IValidateableObject
    {
        /// <summary>
        /// Set while Delete runs, so a nested Delete call on the same object returns at once
        /// instead of running the removal a second time.
        /// </summary>
        private bool m_deleting = false;
        
        public Fischereierlaubnis()
        {
            PropertyItem propItem;
            // The three key parts go into m_keys in the order IdRevier, Jahr,
            // IdErlaubnisKategorie. Every item, key or not, is also indexed in m_properties under
            // the exact name that the accessors below look up, so those strings must match.
            propItem = new PropertyItem(this, "IdRevier", typeof (int), true, true, true);
            propItem.PropertyChanging += OnPropertyItemValueChanging;
            propItem.PropertyChanged += OnPropertyItemValueChanged;
            m_keys.Add(propItem);
            m_properties.Add("IdRevier", propItem);
            propItem = new PropertyItem(this, "Jahr", typeof (string), true, true, true);
            propItem.PropertyChanging += OnPropertyItemValueChanging;
            propItem.PropertyChanged += OnPropertyItemValueChanged;
            m_keys.Add(propItem);
            m_properties.Add("Jahr", propItem);
            propItem = new PropertyItem(this, "IdErlaubnisKategorie", typeof (byte),
                true, true, true);
            propItem.PropertyChanging += OnPropertyItemValueChanging;
            propItem.PropertyChanged += OnPropertyItemValueChanged;
            m_keys.Add(propItem);
            m_properties.Add("IdErlaubnisKategorie", propItem);
            propItem = new PropertyItem(this, "Anzahl", typeof (short), false, true, false);
            propItem.PropertyChanging += OnPropertyItemValueChanging;
            propItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Anzahl", propItem);
            propItem = new PropertyItem(this, "Timestamp", typeof (byte[]), false, true, true);
            propItem.PropertyChanging += OnPropertyItemValueChanging;
            propItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Timestamp", propItem);
            NavigationPropertyItemBase navPropItem;
            navPropItem = new NavigationPropertyItemEntity<ErlaubnisKategorieLookup>(this, "ErlaubnisKategorie", FixupErlaubnisKategorie, true);
            // The foreign key item and the navigation item are registered on each other, so each
            // side knows its counterpart.
            m_properties["IdErlaubnisKategorie"].AddNavigationPropertyReference(navPropItem);
            navPropItem.AddForeignKeyReference(m_properties["IdErlaubnisKategorie"]);
            navPropItem.PropertyChanging += OnNavigationPropertyChanging;
            navPropItem.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("ErlaubnisKategorie", navPropItem);
            navPropItem = new NavigationPropertyItemEntity<Fischereirevier>(this, "Fischereirevier", FixupFischereirevier, false);
            m_properties["IdRevier"].AddNavigationPropertyReference(navPropItem);
            navPropItem.AddForeignKeyReference(m_properties["IdRevier"]);
            navPropItem.PropertyChanging += OnNavigationPropertyChanging;
            navPropItem.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("Fischereirevier", navPropItem);
        }
        
        public int IdRevier
        {
            // Each getter unboxes the stored object with a cast, so the stored value must have
            // exactly the type given in the constructor, for example an int for IdRevier.
            get { return (int) (m_properties["IdRevier"].Value); }
            set { m_properties["IdRevier"].Value = value; }
        }
        
        public string Jahr
        {
            get { return (string) (m_properties["Jahr"].Value); }
            set { m_properties["Jahr"].Value = value; }
        }
        
        public byte IdErlaubnisKategorie
        {
            get { return (byte) (m_properties["IdErlaubnisKategorie"].Value); }
            set { m_properties["IdErlaubnisKategorie"].Value = value; }
        }
        
        public short Anzahl
        {
            get { return (short) (m_properties["Anzahl"].Value); }
            set { m_properties["Anzahl"].Value = value; }
        }
        
        public byte[] Timestamp
        {
            get { return (byte[]) (m_properties["Timestamp"].Value); }
            set { m_properties["Timestamp"].Value = value; }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public ErlaubnisKategorieLookup ErlaubnisKategorie
        {
            get { return ((NavigationPropertyItemEntity<ErlaubnisKategorieLookup>) m_navProperties["ErlaubnisKategorie"]).ValueTyped; }
            set { ((NavigationPropertyItemEntity<ErlaubnisKategorieLookup>) m_navProperties["ErlaubnisKategorie"]).ValueTyped = value; }
        }
        
        /// <summary>
        /// Receives the category held before the change. A new category copies its Code into
        /// IdErlaubnisKategorie. Setting the category to null leaves the last code in place,
        /// because the key field is a plain byte and cannot hold null.
        /// </summary>
        private void FixupErlaubnisKategorie(ErlaubnisKategorieLookup previousValue)
        {
            if (this.ErlaubnisKategorie != null) 
            {
                this.IdErlaubnisKategorie = this.ErlaubnisKategorie.Code;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Fischereirevier Fischereirevier
        {
            get { return ((NavigationPropertyItemEntity<Fischereirevier>) m_navProperties["Fischereirevier"]).ValueTyped; }
            set { ((NavigationPropertyItemEntity<Fischereirevier>) m_navProperties["Fischereirevier"]).ValueTyped = value; }
        }
        
        /// <summary>
        /// Moves the permit between districts. It is removed from the old district's set, added to
        /// the new district's set only if it is not already there, and IdRevier is taken from the
        /// new district. Example: moving from district 3 to district 7 removes it from 3's set,
        /// adds it to 7's set and sets IdRevier to 7. Clearing the district only removes it from
        /// the old set and keeps IdRevier.
        /// </summary>
        private void FixupFischereirevier(Fischereirevier previousValue)
        {
            if ((previousValue != null) && previousValue.FischereierlaubnisSet.Contains(this)) 
            {
                previousValue.FischereierlaubnisSet.RemoveInternal(this);
            }
            if ((this.Fischereirevier != null) && (this.Fischereirevier.FischereierlaubnisSet != null)) 
            {
                if (!this.Fischereirevier.FischereierlaubnisSet.Contains(this)) 
                {
                    this.Fischereirevier.FischereierlaubnisSet.AddInternal(this);
                }
                this.IdRevier = this.Fischereirevier.IdRevier;
            }
        }
        
        public override void Delete()
        {
            if (m_deleting) return;
            try 
            {
                m_deleting = true;
                // The permit leaves its district's set before it leaves the data provider. The
                // provider step is skipped when no provider is attached.
                if (this.Fischereirevier != null)
                {
                    this.Fischereirevier.FischereierlaubnisSet.Remove(this);
                }
        		if (m_dataProvider != null) 
                {
        			m_dataProvider.RemoveEntity(this);
        		}
            }
            finally 
            {
                // Reset in finally, so an exception during removal does not leave the flag set and
                // turn every later Delete into a silent no-op.
                m_deleting = false;
            }
        }
    }
}

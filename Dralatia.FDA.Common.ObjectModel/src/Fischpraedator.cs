/*
 * Holds one fish-predator observation on a river section. It has the section id, an optional
 * observation date, a species code, an optional frequency id, a remark and a row timestamp. Fields
 * live as PropertyItem objects in m_properties behind accessors that cast and forward. Three
 * navigation items, each tied to its foreign key field, link the observation to a
 * HaeufigkeitLookup, an AndereArt species and a StreckeInfo section. Their fixups copy the related
 * key in, and the section fixup also keeps the section's FischpraedatorSet in step. Delete takes
 * the observation out of its section's set and then out of the data provider.
 */
namespace Dralatia.FDA.Common.ObjectModel
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    
    [DebuggerDisplay("[Fischpraedator] IdPraedator={IdPraedator}, State={State}")]
    public partial class Fischpraedator : EditableEntityBase, IValidateableObject
    {
        /// <summary>
        /// Set while Delete runs, so a nested Delete on the same observation returns at once.
        /// </summary>
        private bool m_deleting = false;
        
        public Fischpraedator()
        {
            PropertyItem propItem;
            // IdPraedator is the only key. Beobachtungsdatum and IdHaeufigkeit are declared with
            // nullable types so they can be left empty.
            propItem = new PropertyItem(this, "IdPraedator", typeof (int), true, true, true);
            propItem.PropertyChanging += OnPropertyItemValueChanging;
            propItem.PropertyChanged += OnPropertyItemValueChanged;
            m_keys.Add(propItem);
            m_properties.Add("IdPraedator", propItem);
            propItem = new PropertyItem(this, "IdStrecke", typeof (int), false, true,
                true);
            propItem.PropertyChanging += OnPropertyItemValueChanging;
            propItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("IdStrecke", propItem);
            propItem = new PropertyItem(this, "Beobachtungsdatum", typeof (DateTime?), false, false, false);
            propItem.PropertyChanging += OnPropertyItemValueChanging;
            propItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Beobachtungsdatum", propItem);
            propItem = new PropertyItem(this, "ArtCode", typeof (string), false, true,
                true);
            propItem.PropertyChanging += OnPropertyItemValueChanging;
            propItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("ArtCode", propItem);
            propItem = new PropertyItem(this, "IdHaeufigkeit", typeof (byte?),
                false, false, true);
            propItem.PropertyChanging += OnPropertyItemValueChanging;
            propItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("IdHaeufigkeit", propItem);
            propItem = new PropertyItem(this, "Bemerkung", typeof (string), false, false, false);
            propItem.PropertyChanging += OnPropertyItemValueChanging;
            propItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Bemerkung", propItem);
            propItem = new PropertyItem(this, "Timestamp", typeof (byte[]), false, true, true);
            propItem.PropertyChanging += OnPropertyItemValueChanging;
            propItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Timestamp", propItem);
            NavigationPropertyItemBase navPropItem;
            navPropItem = new NavigationPropertyItemEntity<HaeufigkeitLookup>(this, "Haeufigkeit", FixupHaeufigkeit, true);
            m_properties["IdHaeufigkeit"].AddNavigationPropertyReference(navPropItem);
            navPropItem.AddForeignKeyReference(m_properties["IdHaeufigkeit"]);
            navPropItem.PropertyChanging += OnNavigationPropertyChanging;
            navPropItem.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("Haeufigkeit", navPropItem);
            // The species link uses the string ArtCode as its foreign key, not a numeric id.
            navPropItem = new NavigationPropertyItemEntity<AndereArt>(this, "FischArt", FixupFischArt, false);
            m_properties["ArtCode"].AddNavigationPropertyReference(navPropItem);
            navPropItem.AddForeignKeyReference(m_properties["ArtCode"]);
            navPropItem.PropertyChanging += OnNavigationPropertyChanging;
            navPropItem.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("FischArt", navPropItem);
            navPropItem = new NavigationPropertyItemEntity<StreckeInfo>(this, "Strecke", FixupStrecke, false);
            m_properties["IdStrecke"].AddNavigationPropertyReference(navPropItem);
            navPropItem.AddForeignKeyReference(m_properties["IdStrecke"]);
            navPropItem.PropertyChanging += OnNavigationPropertyChanging;
            navPropItem.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("Strecke", navPropItem);
        }
        
        public int IdPraedator
        {
            get { return (int) (m_properties["IdPraedator"].Value); }
            set { m_properties["IdPraedator"].Value = value; }
        }
        
        public int IdStrecke
        {
            get { return (int) (m_properties["IdStrecke"].Value); }
            set { m_properties["IdStrecke"].Value = value; }
        }
        
        public DateTime? Beobachtungsdatum
        {
            // Casting a null Value to DateTime? or byte? yields null, so the two nullable fields
            // read as null when unset instead of throwing.
            get { return (DateTime?) (m_properties["Beobachtungsdatum"].Value); }
            set { m_properties["Beobachtungsdatum"].Value = value; }
        }
        
        public string ArtCode
        {
            get { return (string) (m_properties["ArtCode"].Value); }
            set { m_properties["ArtCode"].Value = value; }
        }
        
        public byte? IdHaeufigkeit
        {
            get { return (byte?) (m_properties["IdHaeufigkeit"].Value); }
            set { m_properties["IdHaeufigkeit"].Value = value; }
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
        public HaeufigkeitLookup Haeufigkeit
        {
            get { return ((NavigationPropertyItemEntity<HaeufigkeitLookup>) m_navProperties["Haeufigkeit"]).ValueTyped; }
            set { ((NavigationPropertyItemEntity<HaeufigkeitLookup>) m_navProperties["Haeufigkeit"]).ValueTyped = value; }
        }
        
        /// <summary>
        /// Unlike the species and section fixups, clearing the frequency also sets IdHaeufigkeit to
        /// null, which the nullable byte allows. Setting a lookup copies its Code.
        /// </summary>
        private void FixupHaeufigkeit(HaeufigkeitLookup previousValue)
        {
            if (this.Haeufigkeit != null) 
            {
                this.IdHaeufigkeit = this.Haeufigkeit.Code;
            }
            else 
            {
                this.IdHaeufigkeit = null;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public AndereArt FischArt
        {
            get { return ((NavigationPropertyItemEntity<AndereArt>) m_navProperties["FischArt"]).ValueTyped; }
            set { ((NavigationPropertyItemEntity<AndereArt>) m_navProperties["FischArt"]).ValueTyped = value; }
        }
        
        /// <summary>
        /// Copies the species' ArtCode into the foreign key. Setting FischArt to null leaves the
        /// last ArtCode in place.
        /// </summary>
        private void FixupFischArt(AndereArt previousValue)
        {
            if (this.FischArt != null) 
            {
                this.ArtCode = this.FischArt.ArtCode;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public StreckeInfo Strecke
        {
            get { return ((NavigationPropertyItemEntity<StreckeInfo>) m_navProperties["Strecke"]).ValueTyped; }
            set { ((NavigationPropertyItemEntity<StreckeInfo>) m_navProperties["Strecke"]).ValueTyped = value; }
        }
        
        /// <summary>
        /// Moves the observation between sections. It is removed from the old section's
        /// FischpraedatorSet, added to the new section's set only if it is absent so no duplicate
        /// appears, and then IdStrecke is copied from the new section. Example: moving from section
        /// 12 to section 15 leaves IdStrecke at 15, with the observation only in section 15's set.
        /// Clearing the section keeps IdStrecke.
        /// </summary>
        private void FixupStrecke(StreckeInfo previousValue)
        {
            if ((previousValue != null) && previousValue.FischpraedatorSet.Contains(this)) 
            {
                previousValue.FischpraedatorSet.RemoveInternal(this);
            }
            if ((this.Strecke != null) && (this.Strecke.FischpraedatorSet != null)) 
            {
                if (!this.Strecke.FischpraedatorSet.Contains(this)) 
                {
                    this.Strecke.FischpraedatorSet.AddInternal(this);
                }
                this.IdStrecke = this.Strecke.IdStrecke;
            }
        }
        
        public override void Delete()
        {
            if (m_deleting) return;
            try 
            {
                m_deleting = true;
                // The observation leaves its section's set before it leaves the data provider. The
                // provider step is skipped when no provider is attached.
                if ((this.Strecke != null) && (this.Strecke.FischpraedatorSet != null)) 
                {
                    this.Strecke.FischpraedatorSet.Remove(this); 
                }
        		if (m_dataProvider != null) 
                {
        			m_dataProvider.RemoveEntity(this);
        		}
            }
            finally 
            {
                // Reset in finally, so a failed removal does not turn every later Delete into a
                // silent no-op.
                m_deleting = false;
            }
        }
    }
}

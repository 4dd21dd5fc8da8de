/*
 * Represents one literature citation: a numeric IdZitat key, free-text bibliographic fields and a
 * byte[] Timestamp, plus a link in both directions to FliessGewaesser entities through
 * FliessGewaesserSet. Primitive fields live as PropertyItem objects in m_properties and the link
 * as a NavigationPropertyItemCollection in m_navProperties, each with its change events routed to
 * handlers inherited from the base class. When the collection changes, FixupFliessGewaesserSet
 * mirrors the change into each watercourse's ZitatSet, so both sides list each other. Delete
 * unlinks every watercourse first and then asks the data provider, if one is set, to remove the
 * citation.
 */
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;

namespace Dralatia.FDA.Common.ObjectModel
{
    /// <summary>
    /// Originalzitate zu den Fließgewässertypen
    /// </summary>
    [DebuggerDisplay("[Zitat] IdZitat={IdZitat}, State={State}")]
    public class Zitat : EditableEntityBase, IValidateableObject
    {
        public Zitat()
            : base()
        {
            PropertyItem property;

            property = new PropertyItem(this, "IdZitat", typeof(int), true, true, true);
            property.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            
            // IdZitat is the only property in m_keys, so it alone identifies a citation.
            m_keys.Add(property);
            m_properties.Add("IdZitat", property);

            // The text fields get no extra handling in this class; since they are strings, a null
            // Value reads back as null.
            property = new PropertyItem(this, "Autoren", typeof(string), false, false, false);
            property.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("Autoren", property);

            property = new PropertyItem(this, "Jahreszahl", typeof(string), false, false, false);
            property.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("Jahreszahl", property);

            property = new PropertyItem(this, "Titel", typeof(string), false, false, false);
            property.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("Titel", property);

            property = new PropertyItem(this, "ZeitschriftVerlag", typeof(string), false, false, false);
            property.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("ZeitschriftVerlag", property);

            property = new PropertyItem(this, "Band", typeof(string), false, false, false);
            property.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("Band", property);

            property = new PropertyItem(this, "Seiten", typeof(string), false, false, false);
            property.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("Seiten", property);

            property = new PropertyItem(this, "Bemerkung", typeof(string), false, false, false);
            property.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("Bemerkung", property);

            // Timestamp is stored with the other columns but is not added to m_keys.
            property = new PropertyItem(this, "Timestamp", typeof(byte[]), false, true, true);
            property.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("Timestamp", property);
            
            // The fixup handler is handed to the collection here, which ties
            // FixupFliessGewaesserSet to changes of this set; its change events go to the
            // navigation handlers rather than to the primitive ones.
            var navigationProperty = new NavigationPropertyItemCollection<FliessGewaesser>(this, "FliessGewaesserSet", new NotifyCollectionChangedEventHandler(FixupFliessGewaesserSet), false);
            navigationProperty.PropertyChanging += new PropertyChangingEventHandler(OnNavigationPropertyChanging);
            navigationProperty.PropertyChanged += new PropertyChangedEventHandler(OnNavigationPropertyChanged);
            m_navProperties.Add("FliessGewaesserSet", navigationProperty);
        }

        #region Primitive Properties
    
        /// <summary>
        /// Value must hold a boxed int before this is read: unboxing null or another boxed type
        /// throws.
        /// </summary>
        public int IdZitat
        {
            get
            {
                return (int)m_properties["IdZitat"].Value;
            }
            set
            {
                m_properties["IdZitat"].Value = value;
            }
        }
        
        public string Autoren
        {
            get
            {
                return (string)m_properties["Autoren"].Value;
            }
            set
            {
                m_properties["Autoren"].Value = value;
            }
        }
        
        public string Jahreszahl
        {
            get
            {
                return (string)m_properties["Jahreszahl"].Value;
            }
            set
            {
                m_properties["Jahreszahl"].Value = value;
            }
        }
        
        public string Titel
        {
            get
            {
                return (string)m_properties["Titel"].Value;
            }
            set
            {
                m_properties["Titel"].Value = value;
            }
        }
        
        public string ZeitschriftVerlag
        {
            get
            {
                return (string)m_properties["ZeitschriftVerlag"].Value;
            }
            set
            {
                m_properties["ZeitschriftVerlag"].Value = value;
            }
        }
        
        public string Band
        {
            get
            {
                return (string)m_properties["Band"].Value;
            }
            set
            {
                m_properties["Band"].Value = value;
            }
        }
        
        public string Seiten
        {
            get
            {
                return (string)m_properties["Seiten"].Value;
            }
            set
            {
                m_properties["Seiten"].Value = value;
            }
        }
        
        public string Bemerkung
        {
            get
            {
                return (string)m_properties["Bemerkung"].Value;
            }
            set
            {
                m_properties["Bemerkung"].Value = value;
            }
        }
        
        public byte[]  Timestamp
        {
            get
            {
                return (byte[] )m_properties["Timestamp"].Value;
            }
            set
            {
                m_properties["Timestamp"].Value = value;
            }
        }

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Hidden from the debugger's variable windows; the setter is internal, so code outside the
        /// assembly can change the members but cannot swap the collection.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public TrackableCollection<FliessGewaesser> FliessGewaesserSet
        {
            get
            {
                return ((NavigationPropertyItemCollection<FliessGewaesser>)m_navProperties["FliessGewaesserSet"]).ValueCollection;
            }
            internal set
            {
                ((NavigationPropertyItemCollection<FliessGewaesser>)m_navProperties["FliessGewaesserSet"]).ValueCollection = value;
            }
        }

        #endregion

        #region Fixup Navigation Properties

        /// <summary>
        /// Handles additions before removals, so a Replace is applied as adding the new
        /// watercourses and then unlinking the old ones; a Reset carries neither list, so it
        /// changes nothing on the other side.
        /// </summary>
        private void FixupFliessGewaesserSet(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (FliessGewaesser item in e.NewItems)
                {
                    // The Contains check makes this a no-op for a pair that is already linked, so
                    // a ZitatSet never gets this citation twice; every item must be a
                    // FliessGewaesser, because the foreach casts each one.
                    if (!item.ZitatSet.Contains(this))
                        item.ZitatSet.AddInternal(this);
                }
            }
            if (e.OldItems != null)
            {
                foreach (FliessGewaesser item in e.OldItems)
                {
                    // Removes only when linked, so unlinking a watercourse that no longer lists
                    // this citation does nothing.
                    if (item.ZitatSet.Contains(this))
                        item.ZitatSet.RemoveInternal(this);
                }
            }
        }

        #endregion

        /// <summary>
        /// Set while Delete runs, so a nested call to Delete on the same instance returns at once
        /// instead of starting over.
        /// </summary>
        private bool m_deleting = false;
        
        public override void Delete()
        {
            if (m_deleting)
                return;
        
            try
            {
                m_deleting = true;

                // The set is copied to an array first, because each Remove changes the collection
                // that would otherwise be enumerated; with two watercourses linked, the loop
                // removes both, and each removal reaches the fixup handler hooked in the
                // constructor, which drops this citation from that watercourse's ZitatSet.
                if (FliessGewaesserSet != null)
                {
                    var fliessGewaesserSet = FliessGewaesserSet.ToArray();
                    foreach (var fliessGewaesser in fliessGewaesserSet)
                        FliessGewaesserSet.Remove(fliessGewaesser);
                }
                    
                // Without a data provider, only the links are cleared and the citation itself is
                // not removed anywhere.
                if (m_dataProvider != null)
                    m_dataProvider.RemoveEntity(this);
            }
            finally
            {
                // Reset in finally, so an exception from a removal or from RemoveEntity does not
                // leave the instance unable to run Delete again.
                m_deleting = false;
            }
        }
    }
}

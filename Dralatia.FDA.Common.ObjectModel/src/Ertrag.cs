/*
 * Holds one catch record as an editable entity whose values all live in named property items kept
 * in the base class dictionaries; the typed properties only read and write those items. The
 * constructor registers the three key items, the two value items and the timestamp, and hooks each
 * to the base change handlers. It then links the district navigation property to the IdRevier item
 * as its foreign key. When the district changes, FixupFischereirevier moves the record between the
 * old and new district's ErtragSet and copies the district id. Delete detaches the record and
 * hands it to the data provider, guarded against re-entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime;


namespace Dralatia.FDA.Common.ObjectModel
{
    using System.Diagnostics;
    
    [DebuggerDisplay("[Ertrag] IdRevier={IdRevier}, Jahr={Jahr}, ArtCode={ArtCode}, State={State}")]
    public class Ertrag : EditableEntityBase, IValidateableObject
    {
    	/// <summary>
    	/// True only while Delete runs, so any call back into Delete made during that time returns
    	/// at once instead of repeating the removal.
    	/// </summary>
    	private bool m_deleting;
    	
        /// <summary>
        /// Initializes a new instance of the <see cref="Ertrag"></see> class.
        /// </summary>
        public Ertrag()
        {
    	 
    		// One local is reused for every item; each item is registered under the same name
    		// string that its wrapper property looks up later, so the two strings must match
    		// exactly.
    		PropertyItem property;
    	 
            property = new PropertyItem(this, "IdRevier", typeof(System.Int32), true, true,  true);
    		property.PropertyChanging += OnPropertyItemValueChanging;
            property.PropertyChanged += OnPropertyItemValueChanged;
    		// Only IdRevier, Jahr and ArtCode are added to m_keys, so these three together form
    		// the record's key; the later items are not keys.
    		m_keys.Add(property);
    		this.m_properties.Add("IdRevier", property);
    	 
            property = new PropertyItem(this, "Jahr", typeof(System.String), true, true,  true);
    		property.PropertyChanging += OnPropertyItemValueChanging;
            property.PropertyChanged += OnPropertyItemValueChanged;
    		m_keys.Add(property);
    		this.m_properties.Add("Jahr", property);
    	 
            property = new PropertyItem(this, "ArtCode", typeof(System.String), true, true,  true);
    		property.PropertyChanging += OnPropertyItemValueChanging;
            property.PropertyChanged += OnPropertyItemValueChanged;
    		m_keys.Add(property);
    		this.m_properties.Add("ArtCode", property);
    	 
            // Nullable types let a missing count or mean weight be stored as null.
            property = new PropertyItem(this, "Anzahl", typeof(System.Nullable<System.Int32>), false, false,  false);
    		property.PropertyChanging += OnPropertyItemValueChanging;
            property.PropertyChanged += OnPropertyItemValueChanged;
    		this.m_properties.Add("Anzahl", property);
    	 
            property = new PropertyItem(this, "MittlGewicht", typeof(System.Nullable<System.Single>), false, false,  false);
    		property.PropertyChanging += OnPropertyItemValueChanging;
            property.PropertyChanged += OnPropertyItemValueChanged;
    		this.m_properties.Add("MittlGewicht", property);
    	 
            property = new PropertyItem(this, "Timestamp", typeof(byte[]), false, true,  true);
    		property.PropertyChanging += OnPropertyItemValueChanging;
            property.PropertyChanged += OnPropertyItemValueChanged;
    		this.m_properties.Add("Timestamp", property);
    	 
    		NavigationPropertyItemBase navProp;
    	 
    		// FixupFischereirevier is handed to the navigation item as its callback, and the next
    		// two lines link IdRevier and the navigation item to each other in both directions.
    		navProp = new NavigationPropertyItemEntity<Dralatia.FDA.Common.ObjectModel.Fischereirevier>(this, "Fischereirevier", FixupFischereirevier, false);
    		this.m_properties["IdRevier"].AddNavigationPropertyReference(navProp);
    		navProp.AddForeignKeyReference(this.m_properties["IdRevier"]);
    		// Navigation changes go to their own handlers, separate from the ones on the scalar
    		// items.
    		navProp.PropertyChanging += OnNavigationPropertyChanging;
    		navProp.PropertyChanged += OnNavigationPropertyChanged;
    		this.m_navProperties.Add("Fischereirevier", navProp);
    	 
        }
    	
    
    	
    	/// <summary>
        /// Wrapper for property 'IdRevier'.
        /// </summary>
        public System.Int32 IdRevier
        {
            get 
        	{
    			// The stored object is unboxed to Int32, so the item must hold a boxed int
    			// whenever this getter runs.
    			return (System.Int32)m_properties["IdRevier"].Value; 
    		}
            set 
        	{
                // Writing through the item, not a field, makes its PropertyChanging and
                // PropertyChanged events fire into the handlers hooked in the constructor.
                m_properties["IdRevier"].Value = value;
            }
        }
    	
    	/// <summary>
        /// Wrapper for property 'Jahr'.
        /// </summary>
        public System.String Jahr
        {
            get 
        	{
    			return (System.String)m_properties["Jahr"].Value; 
    		}
            set 
        	{
                m_properties["Jahr"].Value = value;
            }
        }
    	
    	/// <summary>
        /// Wrapper for property 'ArtCode'.
        /// </summary>
        public System.String ArtCode
        {
            get 
        	{
    			return (System.String)m_properties["ArtCode"].Value; 
    		}
            set 
        	{
                m_properties["ArtCode"].Value = value;
            }
        }
    	
    	/// <summary>
        /// Wrapper for property 'Anzahl'.
        /// </summary>
        public System.Nullable<System.Int32> Anzahl
        {
            get 
        	{
    			// Casting to a nullable type turns a stored null into a null result.
    			return (System.Nullable<System.Int32>)m_properties["Anzahl"].Value; 
    		}
            set 
        	{
                m_properties["Anzahl"].Value = value;
            }
        }
    	
    	/// <summary>
        /// Wrapper for property 'MittlGewicht'.
        /// </summary>
        public System.Nullable<System.Single> MittlGewicht
        {
            get 
        	{
    			return (System.Nullable<System.Single>)m_properties["MittlGewicht"].Value; 
    		}
            set 
        	{
                m_properties["MittlGewicht"].Value = value;
            }
        }
    	
    	/// <summary>
        /// Wrapper for property 'Timestamp'.
        /// </summary>
        public Byte[] Timestamp
        {
            get 
        	{
    			return (Byte[])m_properties["Timestamp"].Value; 
    		}
            set 
        	{
                m_properties["Timestamp"].Value = value;
            }
        }
    	
    
        /// <summary>
        /// Wrapper property for the navigation property 'Fischereirevier'.
        /// </summary>
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	public Dralatia.FDA.Common.ObjectModel.Fischereirevier Fischereirevier
        {
            get 
    		{
    			// The as-cast targets the same generic type that the constructor registered under
    			// this name.
    			return (m_navProperties["Fischereirevier"] as NavigationPropertyItemEntity<Dralatia.FDA.Common.ObjectModel.Fischereirevier>).ValueTyped;
    		}
            set 
    		{
                (m_navProperties["Fischereirevier"] as NavigationPropertyItemEntity<Dralatia.FDA.Common.ObjectModel.Fischereirevier>).ValueTyped = value;
            }
        }
    	
    	/// <summary>
    	/// This method will be used to keep the entity consistant when the value of the navigation property 'Fischereirevier'.
    	/// </summary>
    	private void FixupFischereirevier(Dralatia.FDA.Common.ObjectModel.Fischereirevier previousValue)
        {
    		
    		// The Contains check means the old district's set is only changed when it still lists
    		// this record.
    		if(previousValue != null && previousValue.ErtragSet.Contains(this))
    		{
    			previousValue.ErtragSet.RemoveInternal(this);
    		}
    		
            if (this.Fischereirevier != null)
            {
    			// When the new district has no set, nothing is added and IdRevier keeps its
    			// previous value.
    			if(this.Fischereirevier.ErtragSet != null)
				{
                    if (!this.Fischereirevier.ErtragSet.Contains(this))
                    {
                        this.Fischereirevier.ErtragSet.AddInternal(this);
                    }
    	            // For example, assigning a district whose IdRevier is 7 sets this record's
    	            // IdRevier to 7, and that write fires the key item's change events like any
    	            // other.
    	            this.IdRevier = this.Fischereirevier.IdRevier;
				}
            }
        }
    	
        // Methods
        
        public override void Delete()
        {
    		if(m_deleting)
    			return;
    		
    		try
    		{
    			m_deleting = true;;
    		    if (this.Fischereirevier != null)
    		        this.Fischereirevier.ErtragSet.Remove(this);;
    		
    		
    			// Without a data provider, the record is only detached from its district.
    			if (m_dataProvider != null)
    			{
    				m_dataProvider.RemoveEntity(this);
    			}
    		}
    		finally
    		{
    			// The flag is cleared in finally, so a failed removal does not block later calls
    			// to Delete.
    			m_deleting = false;
    		}
    	}
    }
}

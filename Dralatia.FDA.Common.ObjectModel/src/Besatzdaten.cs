/*
 * Records one stocking of fish into a fishing district, keyed by district id, date, species code
 * and length. It also holds a count, optional weight, biomass and origin text, and a byte-array
 * timestamp. Values live in PropertyItems in m_properties and pass through the shared change
 * handlers. One navigation item links the Fischereirevier object to the IdRevier key, and its
 * fixup moves the record between districts' BesatzdatenSet collections and copies the district id.
 * Delete detaches the record from its district and from the data provider, guarded against
 * re-entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Linq;
namespace Dralatia.FDA.Common.ObjectModel
{
    [DebuggerDisplay("[Besatzdaten] IdRevier={IdRevier}, Datum={Datum}, ArtCode={ArtCode}, Laenge={Laenge}, State={State}")]
	public class Besatzdaten : EditableEntityBase, IValidateableObject
    {
        /// <summary>
        /// True only while Delete runs, and cleared in its finally block.
        /// </summary>
        bool m_deleting;
		public Besatzdaten()
		{
			{
				// Four items go into m_keys, so two records for the same district, date and
				// species are told apart only by Laenge.
				PropertyItem item = new PropertyItem(this, "IdRevier", typeof(System.Int32), true, true, true);
				item.PropertyChanging += OnPropertyItemValueChanging;
				item.PropertyChanged += OnPropertyItemValueChanged;
				m_keys.Add(item);
				m_properties.Add("IdRevier", item);
			}
			{				
				PropertyItem item = new PropertyItem(this, "Datum", typeof(System.DateTime?), true, true, true);
				item.PropertyChanging += OnPropertyItemValueChanging;
				item.PropertyChanged += OnPropertyItemValueChanged;
				m_keys.Add(item);
				m_properties.Add("Datum", item);
			}
			{				
				PropertyItem item = new PropertyItem(this, "ArtCode", typeof(System.String), true, true, true);
				item.PropertyChanging += OnPropertyItemValueChanging;
				item.PropertyChanged += OnPropertyItemValueChanged;
				m_keys.Add(item);
				m_properties.Add("ArtCode", item);
			}
			{				
				PropertyItem item = new PropertyItem(this, "Laenge", typeof(System.Single), true, true, true);
				item.PropertyChanging += OnPropertyItemValueChanging;
				item.PropertyChanged += OnPropertyItemValueChanged;
				m_keys.Add(item);
				m_properties.Add("Laenge", item);
			}
			{				
				// Anzahl is outside the key and, unlike the measures after it, is not nullable.
				PropertyItem item = new PropertyItem(this, "Anzahl", typeof(System.Int16), false, true, false);
				item.PropertyChanging += OnPropertyItemValueChanging;
				item.PropertyChanged += OnPropertyItemValueChanged;
				m_properties.Add("Anzahl", item);
			}
			{				
				PropertyItem item = new PropertyItem(this, "Gewicht", typeof(Nullable<System.Single>), false, false, false);
				item.PropertyChanging += OnPropertyItemValueChanging;
				item.PropertyChanged += OnPropertyItemValueChanged;
				m_properties.Add("Gewicht", item);
			}
			{				
				PropertyItem item = new PropertyItem(this, "Biomasse", typeof(Nullable<System.Single>), false, false, false);
				item.PropertyChanging += OnPropertyItemValueChanging;
				item.PropertyChanged += OnPropertyItemValueChanged;
				m_properties.Add("Biomasse", item);
			}
			{				
				PropertyItem item = new PropertyItem(this, "Herkunft", typeof(System.String), false, false, false);
				item.PropertyChanging += OnPropertyItemValueChanging;
				item.PropertyChanged += OnPropertyItemValueChanged;
				m_properties.Add("Herkunft", item);
			}
			{				
				PropertyItem item = new PropertyItem(this, "Timestamp", typeof(System.Byte[]), false, true, true);
				item.PropertyChanging += OnPropertyItemValueChanging;
				item.PropertyChanged += OnPropertyItemValueChanged;
				m_properties.Add("Timestamp", item);
			}
			{				
				// Built after IdRevier is registered, because the m_properties["IdRevier"] lookup
				// throws KeyNotFoundException otherwise.
				NavigationPropertyItemBase navItem = new NavigationPropertyItemEntity<ObjectModel.Fischereirevier>(this, "Fischereirevier", new FixupMethod<ObjectModel.Fischereirevier>(FixupFischereirevier), false);
				m_properties["IdRevier"].AddNavigationPropertyReference(navItem);
				navItem.AddForeignKeyReference(m_properties["IdRevier"]);
				navItem.PropertyChanging += this.OnNavigationPropertyChanging;
				navItem.PropertyChanged += this.OnNavigationPropertyChanged;
				m_navProperties.Add("Fischereirevier", navItem);
			}
		}

		public int IdRevier
		{
			get
			{
				return (int)m_properties["IdRevier"].Value;
			}
			set
			{
				m_properties["IdRevier"].Value = value;
			}

        }

		/// <summary>
		/// Nullable like its item, so a cleared date reads back as null.
		/// </summary>
		public Nullable<System.DateTime> Datum
		{
			get
			{
				return (System.DateTime?)m_properties["Datum"].Value;
			}
			set
			{
				m_properties["Datum"].Value = value;
			}

        }

		public string ArtCode
		{
			get
			{
				return (string)m_properties["ArtCode"].Value;
			}
			set
			{
				m_properties["ArtCode"].Value = value;
			}

        }

		public System.Single Laenge
		{
			get
			{
				return (System.Single)m_properties["Laenge"].Value;
			}
			set
			{
				m_properties["Laenge"].Value = value;
			}

        }

		/// <summary>
		/// Being an Int16, the count per record cannot exceed 32767.
		/// </summary>
		public System.Int16 Anzahl
		{
			get
			{
				return (System.Int16)m_properties["Anzahl"].Value;
			}
			set
			{
				m_properties["Anzahl"].Value = value;
			}

        }

		public Nullable<System.Single> Gewicht
		{
			get
			{
				return (Nullable<System.Single>)m_properties["Gewicht"].Value;
			}
			set
			{
				m_properties["Gewicht"].Value = value;
			}

        }

		public Nullable<System.Single> Biomasse
		{
			get
			{
				return (Nullable<System.Single>)m_properties["Biomasse"].Value;
			}
			set
			{
				m_properties["Biomasse"].Value = value;
			}

        }

		public string Herkunft
		{
			get
			{
				return (string)m_properties["Herkunft"].Value;
			}
			set
			{
				m_properties["Herkunft"].Value = value;
			}

        }

		public System.Byte[] Timestamp
		{
			get
			{
				return (System.Byte[])m_properties["Timestamp"].Value;
			}
			set
			{
				m_properties["Timestamp"].Value = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public ObjectModel.Fischereirevier Fischereirevier
		{
			get
			{
				return ((NavigationPropertyItemEntity<ObjectModel.Fischereirevier>)m_navProperties["Fischereirevier"]).ValueTyped;
			}
			set
			{
				((NavigationPropertyItemEntity<ObjectModel.Fischereirevier>)m_navProperties["Fischereirevier"]).ValueTyped = value;
			}
        }
        /// <summary>
        /// Moves the record out of the old district's BesatzdatenSet, adds it to the new district's
        /// set if it is missing there, and then copies the district's IdRevier. For example, moving
        /// from district 3 to district 7 leaves the record only in district 7's set, with IdRevier
        /// 7. If the new district's set is null, nothing is added and IdRevier stays as it was.
        /// </summary>
        void FixupFischereirevier(ObjectModel.Fischereirevier previousValue)
        {
            if(previousValue != null && previousValue.BesatzdatenSet.Contains(this))
            {
                previousValue.BesatzdatenSet.RemoveInternal(this);
            }
        if (this.Fischereirevier != null)
            {
                if (this.Fischereirevier.BesatzdatenSet != null)
				{
                    if (!this.Fischereirevier.BesatzdatenSet.Contains(this))
                    {
						this.Fischereirevier.BesatzdatenSet.AddInternal(this);
                    }
					this.IdRevier = this.Fischereirevier.IdRevier;
				}
            }
        }

		/// <summary>
		/// Removes the record from its district's set through the public Remove and, when a data
		/// provider is attached, from the provider as well.
		/// </summary>
		public override void Delete()
		{
		    // Returns at once for a nested call made while this Delete is running.
		    if(m_deleting)
		    {
		        return;
		    }
            
            try
		    {
		        m_deleting = true;
				if (this.Fischereirevier != null)
				{
					this.Fischereirevier.BesatzdatenSet.Remove(this);
				}
			    if (m_dataProvider != null)
                {
                    m_dataProvider.RemoveEntity(this);
                }
            }
		    finally
		    {
		        // Cleared in finally even if either removal throws, so later deletes are not
		        // blocked.
		        m_deleting = false;
		    }
		}
    }
}

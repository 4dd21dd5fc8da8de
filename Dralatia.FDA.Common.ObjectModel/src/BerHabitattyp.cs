/*
 * Holds one survey's result for one habitat type and fish species, keyed by survey id,
 * habitat-type id and species code, with optional float measures and a byte-array timestamp. Every
 * value lives in a PropertyItem stored in m_properties, so each typed property reads and writes
 * through that dictionary, and each item's changing and changed events feed the shared
 * OnPropertyItemValue handlers. Three navigation items tie the species, survey and habitat objects
 * to their foreign-key items. Setting the survey or habitat runs a fixup that moves this record
 * between the parents' BerHabitattypSet collections and copies the parent's id into the key.
 * Delete detaches the record from its survey and from the data provider.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Linq;
namespace Dralatia.FDA.Common.ObjectModel
{
    [DebuggerDisplay("[BerHabitattyp] IdAufnahme={IdAufnahme}, IdHabitattyp={IdHabitattyp}, ArtCode={ArtCode}, State={State}")]
    public class BerHabitattyp : EditableEntityBase, IValidateableObject
    {
        /// <summary>
        /// True only while a Delete call is running, and cleared in its finally block, so a nested
        /// call can tell it is re-entering.
        /// </summary>
        bool m_deleting;
		/// <summary>
		/// Each scoped block creates one PropertyItem, hooks it to the base handlers and stores it
		/// under the name the accessors look up. A misspelt name here makes the matching accessor
		/// throw KeyNotFoundException, and a repeated name makes Add throw ArgumentException.
		/// </summary>
		public BerHabitattyp()
		{
			{
				// The three items also added to m_keys (IdAufnahme, IdHabitattyp and ArtCode, in
				// that order) make up the record's composite key.
				PropertyItem item = new PropertyItem(this, "IdAufnahme", typeof(System.Int32), true, true, true);
				item.PropertyChanging += OnPropertyItemValueChanging;
				item.PropertyChanged += OnPropertyItemValueChanged;
				m_keys.Add(item);
				m_properties.Add("IdAufnahme", item);
			}
			{				
				PropertyItem item = new PropertyItem(this, "IdHabitattyp", typeof(System.Int32), true, true, true);
				item.PropertyChanging += OnPropertyItemValueChanging;
				item.PropertyChanged += OnPropertyItemValueChanged;
				m_keys.Add(item);
				m_properties.Add("IdHabitattyp", item);
			}
			{				
				PropertyItem item = new PropertyItem(this, "ArtCode", typeof(System.String), true, true, true);
				item.PropertyChanging += OnPropertyItemValueChanging;
				item.PropertyChanged += OnPropertyItemValueChanged;
				m_keys.Add(item);
				m_properties.Add("ArtCode", item);
			}
			{				
				// From here on no item goes into m_keys, so the measures are plain values outside
				// the key.
				PropertyItem item = new PropertyItem(this, "Abundanz", typeof(Nullable<System.Single>), false, false, false);
				item.PropertyChanging += OnPropertyItemValueChanging;
				item.PropertyChanged += OnPropertyItemValueChanged;
				m_properties.Add("Abundanz", item);
			}
			{				
				PropertyItem item = new PropertyItem(this, "AbundanzAnteil", typeof(Nullable<System.Single>), false, false, false);
				item.PropertyChanging += OnPropertyItemValueChanging;
				item.PropertyChanged += OnPropertyItemValueChanged;
				m_properties.Add("AbundanzAnteil", item);
			}
			{				
				PropertyItem item = new PropertyItem(this, "Biomasse", typeof(Nullable<System.Single>), false, false, false);
				item.PropertyChanging += OnPropertyItemValueChanging;
				item.PropertyChanged += OnPropertyItemValueChanged;
				m_properties.Add("Biomasse", item);
			}
			{				
				PropertyItem item = new PropertyItem(this, "BiomasseAnteil", typeof(Nullable<System.Single>), false, false, false);
				item.PropertyChanging += OnPropertyItemValueChanging;
				item.PropertyChanged += OnPropertyItemValueChanged;
				m_properties.Add("BiomasseAnteil", item);
			}
			{				
				PropertyItem item = new PropertyItem(this, "LGRelationA", typeof(Nullable<System.Single>), false, false, false);
				item.PropertyChanging += OnPropertyItemValueChanging;
				item.PropertyChanged += OnPropertyItemValueChanged;
				m_properties.Add("LGRelationA", item);
			}
			{				
				PropertyItem item = new PropertyItem(this, "LGRelationB", typeof(Nullable<System.Single>), false, false, false);
				item.PropertyChanging += OnPropertyItemValueChanging;
				item.PropertyChanged += OnPropertyItemValueChanged;
				m_properties.Add("LGRelationB", item);
			}
			{				
				PropertyItem item = new PropertyItem(this, "Timestamp", typeof(System.Byte[]), false, true, true);
				item.PropertyChanging += OnPropertyItemValueChanging;
				item.PropertyChanged += OnPropertyItemValueChanged;
				m_properties.Add("Timestamp", item);
			}
			{				
				// The navigation items are built last because they look up key items already in
				// m_properties. Each is linked both ways with its key item: the key item holds a
				// reference to the navigation item, and the navigation item holds its foreign-key
				// item. The fixup delegate receives the previously related object.
				NavigationPropertyItemBase navItem = new NavigationPropertyItemEntity<ObjectModel.FischArt>(this, "FischArt", new FixupMethod<ObjectModel.FischArt>(FixupFischArt), false);
				m_properties["ArtCode"].AddNavigationPropertyReference(navItem);
				navItem.AddForeignKeyReference(m_properties["ArtCode"]);
				navItem.PropertyChanging += this.OnNavigationPropertyChanging;
				navItem.PropertyChanged += this.OnNavigationPropertyChanged;
				m_navProperties.Add("FischArt", navItem);
			}
			{				
				NavigationPropertyItemBase navItem = new NavigationPropertyItemEntity<ObjectModel.AufnahmeInfo>(this, "AufnahmeInfo", new FixupMethod<ObjectModel.AufnahmeInfo>(FixupAufnahmeInfo), false);
				m_properties["IdAufnahme"].AddNavigationPropertyReference(navItem);
				navItem.AddForeignKeyReference(m_properties["IdAufnahme"]);
				navItem.PropertyChanging += this.OnNavigationPropertyChanging;
				navItem.PropertyChanged += this.OnNavigationPropertyChanged;
				m_navProperties.Add("AufnahmeInfo", navItem);
			}
			{				
				NavigationPropertyItemBase navItem = new NavigationPropertyItemEntity<ObjectModel.Habitat>(this, "Habitat", new FixupMethod<ObjectModel.Habitat>(FixupHabitat), false);
				m_properties["IdHabitattyp"].AddNavigationPropertyReference(navItem);
				navItem.AddForeignKeyReference(m_properties["IdHabitattyp"]);
				navItem.PropertyChanging += this.OnNavigationPropertyChanging;
				navItem.PropertyChanged += this.OnNavigationPropertyChanged;
				m_navProperties.Add("Habitat", navItem);
			}
		}

		public int IdAufnahme
		{
			get
			{
				return (int)m_properties["IdAufnahme"].Value;
			}
			set
			{
				m_properties["IdAufnahme"].Value = value;
			}

        }

		public int IdHabitattyp
		{
			get
			{
				return (int)m_properties["IdHabitattyp"].Value;
			}
			set
			{
				m_properties["IdHabitattyp"].Value = value;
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

		/// <summary>
		/// Casting a null Value to a nullable float yields null, so an unset measure reads as null
		/// rather than throwing.
		/// </summary>
		public Nullable<System.Single> Abundanz
		{
			get
			{
				return (Nullable<System.Single>)m_properties["Abundanz"].Value;
			}
			set
			{
				m_properties["Abundanz"].Value = value;
			}

        }

		public Nullable<System.Single> AbundanzAnteil
		{
			get
			{
				return (Nullable<System.Single>)m_properties["AbundanzAnteil"].Value;
			}
			set
			{
				m_properties["AbundanzAnteil"].Value = value;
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

		public Nullable<System.Single> BiomasseAnteil
		{
			get
			{
				return (Nullable<System.Single>)m_properties["BiomasseAnteil"].Value;
			}
			set
			{
				m_properties["BiomasseAnteil"].Value = value;
			}

        }

		public Nullable<System.Single> LGRelationA
		{
			get
			{
				return (Nullable<System.Single>)m_properties["LGRelationA"].Value;
			}
			set
			{
				m_properties["LGRelationA"].Value = value;
			}

        }

		public Nullable<System.Single> LGRelationB
		{
			get
			{
				return (Nullable<System.Single>)m_properties["LGRelationB"].Value;
			}
			set
			{
				m_properties["LGRelationB"].Value = value;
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
        public ObjectModel.FischArt FischArt
		{
			get
			{
				return ((NavigationPropertyItemEntity<ObjectModel.FischArt>)m_navProperties["FischArt"]).ValueTyped;
			}
			set
			{
				((NavigationPropertyItemEntity<ObjectModel.FischArt>)m_navProperties["FischArt"]).ValueTyped = value;
			}
        }
        /// <summary>
        /// Copies the species code into ArtCode only when a species is set. Setting FischArt to
        /// null leaves ArtCode as it was, and no collection on the species side is touched.
        /// </summary>
        void FixupFischArt(ObjectModel.FischArt previousValue)
        {
        if (this.FischArt != null)
            {
                this.ArtCode = this.FischArt.ArtCode;
            }
        }

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public ObjectModel.AufnahmeInfo AufnahmeInfo
		{
			get
			{
				return ((NavigationPropertyItemEntity<ObjectModel.AufnahmeInfo>)m_navProperties["AufnahmeInfo"]).ValueTyped;
			}
			set
			{
				((NavigationPropertyItemEntity<ObjectModel.AufnahmeInfo>)m_navProperties["AufnahmeInfo"]).ValueTyped = value;
			}
        }
        /// <summary>
        /// Keeps the survey's BerHabitattypSet in step with the AufnahmeInfo reference. Moving the
        /// record from survey 1 to survey 2 removes it from survey 1's set, adds it to survey 2's
        /// set and sets IdAufnahme to 2. Setting the reference to null only removes it from the old
        /// set.
        /// </summary>
        void FixupAufnahmeInfo(ObjectModel.AufnahmeInfo previousValue)
        {
            // The Contains check means a record that is not in the old set is skipped rather than
            // removed.
            if(previousValue != null && previousValue.BerHabitattypSet.Contains(this))
            {
                previousValue.BerHabitattypSet.RemoveInternal(this);
            }
        if (this.AufnahmeInfo != null)
            {
                // When the new survey's set is null, neither the add nor the id copy happens, so
                // IdAufnahme keeps its previous value.
                if (this.AufnahmeInfo.BerHabitattypSet != null)
				{
                    // The Contains check stops the record from appearing twice when the set
                    // already holds it.
                    if (!this.AufnahmeInfo.BerHabitattypSet.Contains(this))
                    {
						this.AufnahmeInfo.BerHabitattypSet.AddInternal(this);
                    }
					this.IdAufnahme = this.AufnahmeInfo.IdAufnahme;
				}
            }
        }

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public ObjectModel.Habitat Habitat
		{
			get
			{
				return ((NavigationPropertyItemEntity<ObjectModel.Habitat>)m_navProperties["Habitat"]).ValueTyped;
			}
			set
			{
				((NavigationPropertyItemEntity<ObjectModel.Habitat>)m_navProperties["Habitat"]).ValueTyped = value;
			}
        }
        /// <summary>
        /// Follows the same steps as the survey fixup, but against the habitat's BerHabitattypSet,
        /// copying the habitat's IdHabitat into IdHabitattyp.
        /// </summary>
        void FixupHabitat(ObjectModel.Habitat previousValue)
        {
            if(previousValue != null && previousValue.BerHabitattypSet.Contains(this))
            {
                previousValue.BerHabitattypSet.RemoveInternal(this);
            }
        if (this.Habitat != null)
            {
                if (this.Habitat.BerHabitattypSet != null)
				{
                    if (!this.Habitat.BerHabitattypSet.Contains(this))
                    {
						this.Habitat.BerHabitattypSet.AddInternal(this);
                    }
					this.IdHabitattyp = this.Habitat.IdHabitat;
				}
            }
        }

		public override void Delete()
		{
		    // A nested Delete made while this one runs returns here, so the removal and the
		    // provider call happen once per outer call.
		    if(m_deleting)
		    {
		        return;
		    }
            
            try
		    {
		        m_deleting = true;
				// Uses the survey set's public Remove, whereas the fixups use RemoveInternal.
				if (this.AufnahmeInfo != null)
				{
					this.AufnahmeInfo.BerHabitattypSet.Remove(this);
				}
			    // Without a data provider, the record only leaves the survey's set.
			    if (m_dataProvider != null)
                {
                    m_dataProvider.RemoveEntity(this);
                }
            }
		    finally
		    {
		        // Reset in finally so that a throwing Remove or RemoveEntity does not leave the
		        // guard set and make every later Delete return at once.
		        m_deleting = false;
		    }
		}
    }
}

/*
 * Keeps one by-catch record as an editable entity whose columns each live in a named PropertyItem
 * wired to the base's change handlers. The constructor registers the scalar columns first, then
 * three navigation items, each tied both ways to the foreign-key column it mirrors. Assigning a
 * navigation runs its Fixup method with the previous value, which keeps the parent's BeifaengSet
 * and the key columns in line. Delete detaches the record from its Befischung and then passes it
 * to the data provider when one is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using Dralatia.FDA.Common.ObjectModel;
using System.ComponentModel.Design.Serialization;

namespace Dralatia.FDA.Common.ObjectModel
{
	[System.Diagnostics.DebuggerDisplay("[Beifang] IdBeifang={IdBeifang}, State={State}")]
	public class Beifang : EditableEntityBase, IValidateableObject
	{
		/// <summary>
		/// Set only while Delete runs, so a call that re-enters Delete during that time returns at
		/// once instead of repeating the removal.
		/// </summary>
		private bool m_deleting;

		///<summary>
		/// Default constructor.Sets default values
		///</summary>
		public Beifang()
		{
			PropertyItem p = null;
			NavigationPropertyItemBase np = null;


			// The first flag is true only for IdBeifang, the one property also added to m_keys;
			// the third flag is true for the key, the three foreign-key columns and Timestamp.
			p = new PropertyItem(this, "IdBeifang", typeof(int), true, true, true);
			// Every item gets the same two handlers, so a new column must be wired the same way or
			// its edits will not reach them through this entity.
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_keys.Add(p);
			m_properties.Add("IdBeifang", p);

			p = new PropertyItem(this, "IdBefischung", typeof(int), false, true, true);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("IdBefischung", p);

			p = new PropertyItem(this, "IdAufnahme", typeof(int), false, true, false);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("IdAufnahme", p);

			p = new PropertyItem(this, "ArtCode", typeof(string), false, true, true);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("ArtCode", p);

			p = new PropertyItem(this, "Anzahl", typeof(short), false, true, false);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Anzahl", p);

			// Laenge, Gewicht, IdGeschlecht and Bemerkung are the columns registered with the
			// second flag false; Laenge and Gewicht are the only nullable value types.
			p = new PropertyItem(this, "Laenge", typeof(double?), false, false, false);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Laenge", p);

			p = new PropertyItem(this, "Gewicht", typeof(double?), false, false, false);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Gewicht", p);

			p = new PropertyItem(this, "IdGeschlecht", typeof(string), false, false, true);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("IdGeschlecht", p);

			p = new PropertyItem(this, "Bemerkung", typeof(string), false, false, false);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Bemerkung", p);

			p = new PropertyItem(this, "Timestamp", typeof(byte[]), false, true, true);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Timestamp", p);


			// The indexer lookup needs the foreign-key column to be registered already, so the
			// navigation blocks must stay after the property blocks.
			np = new NavigationPropertyItemEntity<Befischung>(this, "Befischung", FixupBefischung, false);
			m_properties["IdBefischung"].AddNavigationPropertyReference(np);
			np.AddForeignKeyReference(m_properties["IdBefischung"]);
			np.PropertyChanging += OnNavigationPropertyChanging;
			np.PropertyChanged += OnNavigationPropertyChanged;
			m_navProperties.Add("Befischung", np);

			np = new NavigationPropertyItemEntity<AndereArt>(this, "FischArt", FixupFischArt, false);
			m_properties["ArtCode"].AddNavigationPropertyReference(np);
			np.AddForeignKeyReference(m_properties["ArtCode"]);
			np.PropertyChanging += OnNavigationPropertyChanging;
			np.PropertyChanged += OnNavigationPropertyChanged;
			m_navProperties.Add("FischArt", np);

			// The last argument is true only for Geschlecht, the one navigation whose fixup also
			// clears its key to null.
			np = new NavigationPropertyItemEntity<GeschlechtLookup>(this, "Geschlecht", FixupGeschlecht, true);
			m_properties["IdGeschlecht"].AddNavigationPropertyReference(np);
			np.AddForeignKeyReference(m_properties["IdGeschlecht"]);
			np.PropertyChanging += OnNavigationPropertyChanging;
			np.PropertyChanged += OnNavigationPropertyChanged;
			m_navProperties.Add("Geschlecht", np);
			
		}
		

		#region Properties 
		public int IdBeifang
		{
			get
			{
				// The getter unboxes the stored object, so the item must hold an int before it is
				// read; the other non-nullable getters have the same rule.
				return (int)m_properties["IdBeifang"].Value;
			}

			set
			{
				m_properties["IdBeifang"].Value = value;
			}
		}

		public int IdBefischung
		{
			get
			{
				return (int)m_properties["IdBefischung"].Value;
			}

			set
			{
				m_properties["IdBefischung"].Value = value;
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

		public short Anzahl
		{
			get
			{
				return (short)m_properties["Anzahl"].Value;
			}

			set
			{
				m_properties["Anzahl"].Value = value;
			}
		}

		public double? Laenge
		{
			get
			{
				return (double?)m_properties["Laenge"].Value;
			}

			set
			{
				m_properties["Laenge"].Value = value;
			}
		}

		public double? Gewicht
		{
			get
			{
				return (double?)m_properties["Gewicht"].Value;
			}

			set
			{
				m_properties["Gewicht"].Value = value;
			}
		}

		public string IdGeschlecht
		{
			get
			{
				return (string)m_properties["IdGeschlecht"].Value;
			}

			set
			{
				m_properties["IdGeschlecht"].Value = value;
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

		public byte[] Timestamp
		{
			get
			{
				return (byte[])m_properties["Timestamp"].Value;
			}

			set
			{
				m_properties["Timestamp"].Value = value;
			}
		}
		#endregion


		#region Navigation Properties
		/// <summary>
		/// Hidden from debugger variable windows, so inspecting the entity does not evaluate the
		/// navigation getters.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public Befischung Befischung
		{
			get
			{
				return ((NavigationPropertyItemEntity<Befischung>)m_navProperties["Befischung"]).ValueTyped;
			}

			set
			{
				((NavigationPropertyItemEntity<Befischung>)m_navProperties["Befischung"]).ValueTyped = value;
			}
		}

		/// <summary>
		/// Detaches this record from the old parent's set, adds it to the new parent's set if
		/// absent and copies the new parent's IdBefischung into the key column.
		/// </summary>
		void FixupBefischung(Befischung previousValue)
		{
			// The Contains checks keep the record from being listed twice or removed when it is
			// not in the set.
			if (previousValue != null && previousValue.BeifaengSet.Contains(this))
			{
				previousValue.BeifaengSet.RemoveInternal(this);
			}
			if (Befischung != null)
			{
				// When the new parent's BeifaengSet is null, neither the set nor IdBefischung is
				// updated.
				if (Befischung.BeifaengSet != null)
				{
					if (!Befischung.BeifaengSet.Contains(this))
					{
						Befischung.BeifaengSet.AddInternal(this);
					}
					IdBefischung = Befischung.IdBefischung;
				}
			}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public AndereArt FischArt
		{
			get
			{
				return ((NavigationPropertyItemEntity<AndereArt>)m_navProperties["FischArt"]).ValueTyped;
			}

			set
			{
				((NavigationPropertyItemEntity<AndereArt>)m_navProperties["FischArt"]).ValueTyped = value;
			}
		}

		/// <summary>
		/// Copies the code only when a species is assigned; setting FischArt to null leaves ArtCode
		/// at its last value, unlike FixupGeschlecht.
		/// </summary>
		void FixupFischArt(AndereArt previousValue)
		{			
			if (FischArt != null)
			{
				ArtCode = FischArt.ArtCode;
			}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public GeschlechtLookup Geschlecht
		{
			get
			{
				return ((NavigationPropertyItemEntity<GeschlechtLookup>)m_navProperties["Geschlecht"]).ValueTyped;
			}

			set
			{
				((NavigationPropertyItemEntity<GeschlechtLookup>)m_navProperties["Geschlecht"]).ValueTyped = value;
			}
		}

		/// <summary>
		/// Mirrors the lookup's Code into IdGeschlecht and clears it when the navigation is
		/// cleared, so the key follows the navigation both ways.
		/// </summary>
		void FixupGeschlecht(GeschlechtLookup previousValue)
		{
			if (Geschlecht != null)
			{
				IdGeschlecht = Geschlecht.Code;
			}
			else
			{
				IdGeschlecht = null;
			}
		}
		#endregion
		
		
		/// <summary>
		/// Removes the record from its Befischung's BeifaengSet through the public Remove, then
		/// hands it to the data provider if one is attached.
		/// </summary>
		public override void Delete()
		{
			if (m_deleting)
			{
				return;
			}

			// The finally block resets the guard even if a removal throws, so a later Delete is
			// not skipped.
			try
			{
				m_deleting = true;
				if (this.Befischung != null)
				{
					this.Befischung.BeifaengSet.Remove(this);
				}
				if (m_dataProvider != null)
				{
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

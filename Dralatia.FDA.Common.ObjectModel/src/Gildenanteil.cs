/*
 * Records one guild's share within a survey. It holds the survey key IdAufnahme, optional byte
 * keys of a current, a feeding and a spawning guild, a nullable Anteil and a byte-array Timestamp,
 * all stored as items in m_properties. The constructor pairs each foreign-key item with a
 * navigation item in m_navProperties and gives that item a Fixup method. The Fixup method copies
 * the linked entity's key back into the foreign-key property. Delete detaches the record from its
 * survey's set and then hands it to m_dataProvider when one is present.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Linq.Expressions;


namespace Dralatia.FDA.Common.ObjectModel
{
	/// <summary>
	/// Anteil einer Gilde an der gesamten Gemeinschaft an einer Aufnahme.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("[Gildenanteil] IdGildenanteil={IdGildenanteil}, State={State}")]
	public class Gildenanteil : EditableEntityBase, IValidateableObject
	{
		#region construction
		/// <summary>
		/// Set only while Delete runs, so a nested call to Delete during the removal returns at
		/// once instead of repeating the work.
		/// </summary>
		private bool m_deleting = false;

		/// <summary>
		/// Scalar items must be registered before the navigation items, because each navigation
		/// item is wired to m_properties entries by name, and the indexer throws if that name is
		/// not present yet.
		/// </summary>
		public Gildenanteil()
			: base()
		{
			// add all properties
			PropertyItem property = new PropertyItem(this, "IdGildenanteil", typeof(System.Int32), true, true, true);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_keys.Add(property);
			m_properties.Add("IdGildenanteil", property);
			property = new PropertyItem(this, "IdAufnahme", typeof(System.Int32), false, true, true);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("IdAufnahme", property);
			property = new PropertyItem(this, "IdStroemungsgilde", typeof(System.Byte?), false, false, true);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("IdStroemungsgilde", property);
			property = new PropertyItem(this, "IdNahrungssgilde", typeof(System.Byte?), false, false, true);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("IdNahrungssgilde", property);
			property = new PropertyItem(this, "IdLaichgilde", typeof(System.Byte?), false, false, true);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("IdLaichgilde", property);
			// Anteil is nullable, so a record can exist with no share set.
			property = new PropertyItem(this, "Anteil", typeof(System.Double?), false, false, false);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Anteil", property);
			property = new PropertyItem(this, "Timestamp", typeof(System.Byte[]), false, true, true);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Timestamp", property);


			// add all navigation properties
			NavigationPropertyItemBase navProperty = new NavigationPropertyItemEntity<LaichgildeLookup>(this, "Laichgilde", FixupLaichgilde, true);
			// Each navigation item is stored under its own name in m_navProperties. The typed
			// accessors below cast it back to NavigationPropertyItemEntity of the same entity
			// type, so the type given here and the type in the cast must match.
			m_properties["IdLaichgilde"].AddNavigationPropertyReference(navProperty);
			navProperty.AddForeignKeyReference(m_properties["IdLaichgilde"]);
			navProperty.PropertyChanging += OnNavigationPropertyChanging;
			navProperty.PropertyChanged += OnNavigationPropertyChanged;
			m_navProperties.Add("Laichgilde", navProperty);
			navProperty = new NavigationPropertyItemEntity<NahrungsgildeLookup>(this, "Nahrungsgilde", FixupNahrungsgilde, true);
			// The foreign-key name used here is IdNahrungssgilde while the navigation item is
			// Nahrungsgilde; both strings must be used exactly as registered.
			m_properties["IdNahrungssgilde"].AddNavigationPropertyReference(navProperty);
			navProperty.AddForeignKeyReference(m_properties["IdNahrungssgilde"]);
			navProperty.PropertyChanging += OnNavigationPropertyChanging;
			navProperty.PropertyChanged += OnNavigationPropertyChanged;
			m_navProperties.Add("Nahrungsgilde", navProperty);
			navProperty = new NavigationPropertyItemEntity<StroemungsgildeLookup>(this, "Stroemungsgilde", FixupStroemungsgilde, true);
			m_properties["IdStroemungsgilde"].AddNavigationPropertyReference(navProperty);
			navProperty.AddForeignKeyReference(m_properties["IdStroemungsgilde"]);
			navProperty.PropertyChanging += OnNavigationPropertyChanging;
			navProperty.PropertyChanged += OnNavigationPropertyChanged;
			m_navProperties.Add("Stroemungsgilde", navProperty);
			navProperty = new NavigationPropertyItemEntity<AufnahmeInfo>(this, "AufnahmeInfo", FixupAufnahmeInfo, false);
			m_properties["IdAufnahme"].AddNavigationPropertyReference(navProperty);
			navProperty.AddForeignKeyReference(m_properties["IdAufnahme"]);
			navProperty.PropertyChanging += OnNavigationPropertyChanging;
			navProperty.PropertyChanged += OnNavigationPropertyChanged;
			m_navProperties.Add("AufnahmeInfo", navProperty);
		}

		#endregion

		#region properties


		public System.Int32 IdGildenanteil
		{
			get { return (System.Int32)m_properties["IdGildenanteil"].Value; }
			set { m_properties["IdGildenanteil"].Value = value; }
		}

		/// <summary>
		/// IdAufnahme is a non-nullable int, so FixupAufnahmeInfo can only overwrite it and never
		/// clears it when the survey is unset.
		/// </summary>
		public System.Int32 IdAufnahme
		{
			get { return (System.Int32)m_properties["IdAufnahme"].Value; }
			set { m_properties["IdAufnahme"].Value = value; }
		}

		/// <summary>
		/// The three guild keys are nullable bytes. Null means no guild of that kind is linked, and
		/// it is also the value the Fixup methods write when the navigation property is cleared.
		/// </summary>
		public System.Byte? IdStroemungsgilde
		{
			get { return (System.Byte?)m_properties["IdStroemungsgilde"].Value; }
			set { m_properties["IdStroemungsgilde"].Value = value; }
		}

		public System.Byte? IdNahrungssgilde
		{
			get { return (System.Byte?)m_properties["IdNahrungssgilde"].Value; }
			set { m_properties["IdNahrungssgilde"].Value = value; }
		}

		public System.Byte? IdLaichgilde
		{
			get { return (System.Byte?)m_properties["IdLaichgilde"].Value; }
			set { m_properties["IdLaichgilde"].Value = value; }
		}

		public System.Double? Anteil
		{
			get { return (System.Double?)m_properties["Anteil"].Value; }
			set { m_properties["Anteil"].Value = value; }
		}

		/// <summary>
		/// opt. lock
		/// </summary>
		public System.Byte[] Timestamp
		{
			get { return (System.Byte[])m_properties["Timestamp"].Value; }
			set { m_properties["Timestamp"].Value = value; }
		}

		#endregion

		#region navigation property


		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public LaichgildeLookup Laichgilde
		{
			get
			{
				return (((NavigationPropertyItemEntity<LaichgildeLookup>)m_navProperties["Laichgilde"]).ValueTyped);
			}

			set
			{
				((NavigationPropertyItemEntity<LaichgildeLookup>)m_navProperties["Laichgilde"]).ValueTyped = value;
			}
		}

		/// <summary>
		/// Serves as the callback for the Laichgilde link. It reads the current Laichgilde, not
		/// previousValue, and copies its Code into IdLaichgilde, or writes null when no lookup is
		/// linked. For example, linking a lookup with Code 3 sets IdLaichgilde to 3.
		/// </summary>
		private void FixupLaichgilde(LaichgildeLookup previousValue)
		{
			if (Laichgilde != null)
			{
				IdLaichgilde = Laichgilde.Code;
			}
			else
			{
				IdLaichgilde = default(System.Byte?);
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public NahrungsgildeLookup Nahrungsgilde
		{
			get
			{
				return (((NavigationPropertyItemEntity<NahrungsgildeLookup>)m_navProperties["Nahrungsgilde"]).ValueTyped);
			}

			set
			{
				((NavigationPropertyItemEntity<NahrungsgildeLookup>)m_navProperties["Nahrungsgilde"]).ValueTyped = value;
			}
		}

		/// <summary>
		/// Follows the same pattern for the feeding guild; the key it writes is IdNahrungssgilde,
		/// the name under which that key was registered.
		/// </summary>
		private void FixupNahrungsgilde(NahrungsgildeLookup previousValue)
		{
			if (Nahrungsgilde != null)
			{
				IdNahrungssgilde = Nahrungsgilde.Code;
			}
			else
			{
				IdNahrungssgilde = default(System.Byte?);
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public StroemungsgildeLookup Stroemungsgilde
		{
			get
			{
				return (((NavigationPropertyItemEntity<StroemungsgildeLookup>)m_navProperties["Stroemungsgilde"]).ValueTyped);
			}

			set
			{
				((NavigationPropertyItemEntity<StroemungsgildeLookup>)m_navProperties["Stroemungsgilde"]).ValueTyped = value;
			}
		}

		/// <summary>
		/// Follows the same pattern for the current guild, keeping IdStroemungsgilde equal to the
		/// linked lookup's Code, or null.
		/// </summary>
		private void FixupStroemungsgilde(StroemungsgildeLookup previousValue)
		{
			if (Stroemungsgilde != null)
			{
				IdStroemungsgilde = Stroemungsgilde.Code;
			}
			else
			{
				IdStroemungsgilde = default(System.Byte?);
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public AufnahmeInfo AufnahmeInfo
		{
			get
			{
				return (((NavigationPropertyItemEntity<AufnahmeInfo>)m_navProperties["AufnahmeInfo"]).ValueTyped);
			}

			set
			{
				((NavigationPropertyItemEntity<AufnahmeInfo>)m_navProperties["AufnahmeInfo"]).ValueTyped = value;
			}
		}

		/// <summary>
		/// Unlike the guild fixups, this one also maintains the survey's GildenanteilSet. Moving a
		/// record from survey A to survey B takes it out of A's set and puts it into B's.
		/// </summary>
		private void FixupAufnahmeInfo(AufnahmeInfo previousValue)
		{
			// Membership is checked first, so nothing is removed from a set that never held this
			// record.
			if ((previousValue != null) && previousValue.GildenanteilSet.Contains(this))
			{
				previousValue.GildenanteilSet.RemoveInternal(this);
			}

			if ((AufnahmeInfo != null) && (AufnahmeInfo.GildenanteilSet != null))
			{
				// The Contains check keeps the record from appearing twice in a set that already
				// lists it.
				if (!AufnahmeInfo.GildenanteilSet.Contains(this))
				{
					AufnahmeInfo.GildenanteilSet.AddInternal(this);
				}
				// The key is copied only when the survey and its set are both present; if
				// AufnahmeInfo is null, IdAufnahme keeps its previous value.
				IdAufnahme = AufnahmeInfo.IdAufnahme;
			}
		}

		#endregion

		/// <summary>
		/// Marks the entity for deletion and removes it from the database.
		/// </summary>
		public override void Delete()
		{
			// Avoid recursion from navigation collections
			if (m_deleting)
				return;

			// The record first leaves AufnahmeInfo.GildenanteilSet and then goes to
			// m_dataProvider; when no provider is set, only the first step happens.
			try
			{
				m_deleting = true;

				// Remove from contained collection(s)
				if ((AufnahmeInfo != null) && (AufnahmeInfo.GildenanteilSet != null))
					AufnahmeInfo.GildenanteilSet.Remove(this);

				// Remove from database (if possible)
				if (m_dataProvider != null) m_dataProvider.RemoveEntity(this);
			}
			finally
			{
				// Cleared in finally so that an exception from Remove or RemoveEntity does not
				// leave the flag set, which would make every later Delete return at once.
				m_deleting = false;
			}
		}
	}
} 

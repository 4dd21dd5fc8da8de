/*
 * Keeps every scalar value of a calculated survey result in a PropertyItem stored by name in the
 * inherited m_properties dictionary, so each accessor reads or writes through that item instead of
 * through a field. The constructor must register every item, and wire it to the inherited change
 * handlers, before any accessor runs. It also links the key items to their navigation properties.
 * The fixup methods keep the foreign-key values and the survey's back-collection in step when a
 * related object is assigned. Delete then undoes the survey link and hands the entity to the data
 * provider, guarded against re-entry.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Dralatia.FDA.Common.ObjectModel
{
	[DebuggerDisplay("[BerAufnahme] IdAufnahme={IdAufnahme}, ArtCode={ArtCode}, State={State}")]
	public class BerAufnahme : EditableEntityBase, IValidateableObject
	{
		/// <summary>
		/// Registers every property by its nameof string; the accessors look items up by the same
		/// string, so renaming a property without its registration leads to a KeyNotFoundException
		/// at first access. Each item gets the same pair of inherited changing and changed
		/// handlers, so every edit passes through one tracking path.
		/// </summary>
		public BerAufnahme()
		{
			PropertyItem propertyItem;
			// IdAufnahme and ArtCode are the only items also added to m_keys, so together they
			// form the entity's key; both are created with all three flags true, while the
			// measured values below pass all three as false.
			propertyItem = new PropertyItem(this, nameof(IdAufnahme), typeof(Int32), true, true, true);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_keys.Add(propertyItem);
			m_properties.Add(nameof(IdAufnahme), propertyItem);
			propertyItem = new PropertyItem(this, nameof(ArtCode), typeof(String), true, true, true);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_keys.Add(propertyItem);
			m_properties.Add(nameof(ArtCode), propertyItem);
			propertyItem = new PropertyItem(this, nameof(Abundanz), typeof(Single?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add(nameof(Abundanz), propertyItem);
			propertyItem = new PropertyItem(this, nameof(Abundanz100mGewaesser), typeof(Single?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add(nameof(Abundanz100mGewaesser), propertyItem);
			propertyItem = new PropertyItem(this, nameof(AbundanzAnteil), typeof(Single?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add(nameof(AbundanzAnteil), propertyItem);
			propertyItem = new PropertyItem(this, nameof(Biomasse), typeof(Single?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add(nameof(Biomasse), propertyItem);
			propertyItem = new PropertyItem(this, nameof(Biomasse100mGewaesser), typeof(Single?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add(nameof(Biomasse100mGewaesser), propertyItem);
			propertyItem = new PropertyItem(this, nameof(BiomasseAnteil), typeof(Single?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add(nameof(BiomasseAnteil), propertyItem);
			propertyItem = new PropertyItem(this, nameof(LGRelationA), typeof(Single?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add(nameof(LGRelationA), propertyItem);
			propertyItem = new PropertyItem(this, nameof(LGRelationB), typeof(Single?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add(nameof(LGRelationB), propertyItem);
			propertyItem = new PropertyItem(this, nameof(AnzahlIndividuen), typeof(Int32?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add(nameof(AnzahlIndividuen), propertyItem);
			propertyItem = new PropertyItem(this, nameof(GesamtGewicht), typeof(Single?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add(nameof(GesamtGewicht), propertyItem);
			propertyItem = new PropertyItem(this, nameof(MittlKF), typeof(Single?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add(nameof(MittlKF), propertyItem);
			propertyItem = new PropertyItem(this, nameof(MittlLaenge), typeof(Single?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add(nameof(MittlLaenge), propertyItem);
			propertyItem = new PropertyItem(this, nameof(MittlGewicht), typeof(Single?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add(nameof(MittlGewicht), propertyItem);
			// Timestamp is created with a flag pattern of false, true, true, which matches neither
			// the key items nor the measured values.
			propertyItem = new PropertyItem(this, nameof(Timestamp), typeof(Byte[]), false, true, true);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add(nameof(Timestamp), propertyItem);
			propertyItem = new PropertyItem(this, nameof(DatumBerechnung), typeof(DateTime?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add(nameof(DatumBerechnung), propertyItem);
			propertyItem = new PropertyItem(this, nameof(Bearbeiter), typeof(String), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add(nameof(Bearbeiter), propertyItem);
			// Each navigation item is linked both ways: the foreign-key item records the
			// navigation reference, and the navigation records the foreign-key item it depends on.
			// FischArt pairs with ArtCode and AufnahmeInfo pairs with IdAufnahme.
			NavigationPropertyItemBase navigationPropertyItem;
			navigationPropertyItem = new NavigationPropertyItemEntity<FischArt>(this, nameof(FischArt), FixupFischArt, false);
			m_properties[nameof(ArtCode)].AddNavigationPropertyReference(navigationPropertyItem);
			navigationPropertyItem.AddForeignKeyReference(m_properties[nameof(ArtCode)]);
			navigationPropertyItem.PropertyChanging += OnNavigationPropertyChanging;
			navigationPropertyItem.PropertyChanged += OnNavigationPropertyChanged;
			m_navProperties.Add(nameof(FischArt), navigationPropertyItem);
			navigationPropertyItem = new NavigationPropertyItemEntity<AufnahmeInfo>(this, nameof(AufnahmeInfo), FixupAufnahmeInfo, false);
			m_properties[nameof(IdAufnahme)].AddNavigationPropertyReference(navigationPropertyItem);
			navigationPropertyItem.AddForeignKeyReference(m_properties[nameof(IdAufnahme)]);
			navigationPropertyItem.PropertyChanging += OnNavigationPropertyChanging;
			navigationPropertyItem.PropertyChanged += OnNavigationPropertyChanged;
			m_navProperties.Add(nameof(AufnahmeInfo), navigationPropertyItem);
			// BerechnungsTyp gets no foreign-key link and is the only navigation created with a
			// final argument of true.
			navigationPropertyItem = new NavigationPropertyItemEntity<BerechnungsTypLookup>(this, nameof(BerechnungsTyp), FixupBerechnungsTyp, true);
			navigationPropertyItem.PropertyChanging += OnNavigationPropertyChanging;
			navigationPropertyItem.PropertyChanged += OnNavigationPropertyChanged;
			m_navProperties.Add(nameof(BerechnungsTyp), navigationPropertyItem);
		}

		/// <summary>
		/// The getter unboxes the stored object to Int32, so it expects the item to hold an Int32;
		/// a stored null would make the cast throw.
		/// </summary>
		public Int32 IdAufnahme
		{
			get
			{
				return (Int32)m_properties[nameof(IdAufnahme)].Value;
			}
			set
			{
				m_properties[nameof(IdAufnahme)].Value = value;
			}
		}

		public String ArtCode
		{
			get
			{
				return (String)m_properties[nameof(ArtCode)].Value;
			}
			set
			{
				m_properties[nameof(ArtCode)].Value = value;
			}
		}

		/// <summary>
		/// The nullable value properties cast the stored object to Single?, so a stored null comes
		/// back as a missing value instead of failing, unlike the non-nullable IdAufnahme.
		/// </summary>
		public Single? Abundanz
		{
			get
			{
				return (Single?)m_properties[nameof(Abundanz)].Value;
			}
			set
			{
				m_properties[nameof(Abundanz)].Value = value;
			}
		}

		public Single? Abundanz100mGewaesser
		{
			get
			{
				return (Single?)m_properties[nameof(Abundanz100mGewaesser)].Value;
			}
			set
			{
				m_properties[nameof(Abundanz100mGewaesser)].Value = value;
			}
		}

		public Single? AbundanzAnteil
		{
			get
			{
				return (Single?)m_properties[nameof(AbundanzAnteil)].Value;
			}
			set
			{
				m_properties[nameof(AbundanzAnteil)].Value = value;
			}
		}

		public Single? Biomasse
		{
			get
			{
				return (Single?)m_properties[nameof(Biomasse)].Value;
			}
			set
			{
				m_properties[nameof(Biomasse)].Value = value;
			}
		}

		public Single? Biomasse100mGewaesser
		{
			get
			{
				return (Single?)m_properties[nameof(Biomasse100mGewaesser)].Value;
			}
			set
			{
				m_properties[nameof(Biomasse100mGewaesser)].Value = value;
			}
		}

		public Single? BiomasseAnteil
		{
			get
			{
				return (Single?)m_properties[nameof(BiomasseAnteil)].Value;
			}
			set
			{
				m_properties[nameof(BiomasseAnteil)].Value = value;
			}
		}

		public Single? LGRelationA
		{
			get
			{
				return (Single?)m_properties[nameof(LGRelationA)].Value;
			}
			set
			{
				m_properties[nameof(LGRelationA)].Value = value;
			}
		}

		public Single? LGRelationB
		{
			get
			{
				return (Single?)m_properties[nameof(LGRelationB)].Value;
			}
			set
			{
				m_properties[nameof(LGRelationB)].Value = value;
			}
		}

		/// <summary>
		/// Like the Single? values, the count is nullable, so null means no count has been stored.
		/// </summary>
		public Int32? AnzahlIndividuen
		{
			get
			{
				return (Int32?)m_properties[nameof(AnzahlIndividuen)].Value;
			}
			set
			{
				m_properties[nameof(AnzahlIndividuen)].Value = value;
			}
		}

		public Single? GesamtGewicht
		{
			get
			{
				return (Single?)m_properties[nameof(GesamtGewicht)].Value;
			}
			set
			{
				m_properties[nameof(GesamtGewicht)].Value = value;
			}
		}

		public Single? MittlKF
		{
			get
			{
				return (Single?)m_properties[nameof(MittlKF)].Value;
			}
			set
			{
				m_properties[nameof(MittlKF)].Value = value;
			}
		}

		public Single? MittlLaenge
		{
			get
			{
				return (Single?)m_properties[nameof(MittlLaenge)].Value;
			}
			set
			{
				m_properties[nameof(MittlLaenge)].Value = value;
			}
		}

		public Single? MittlGewicht
		{
			get
			{
				return (Single?)m_properties[nameof(MittlGewicht)].Value;
			}
			set
			{
				m_properties[nameof(MittlGewicht)].Value = value;
			}
		}

		/// <summary>
		/// The byte array is returned exactly as the item holds it, so callers receive whatever
		/// reference the item stores.
		/// </summary>
		public Byte[] Timestamp
		{
			get
			{
				return (Byte[])m_properties[nameof(Timestamp)].Value;
			}
			set
			{
				m_properties[nameof(Timestamp)].Value = value;
			}
		}

		public DateTime? DatumBerechnung
		{
			get
			{
				return (DateTime?)m_properties[nameof(DatumBerechnung)].Value;
			}
			set
			{
				m_properties[nameof(DatumBerechnung)].Value = value;
			}
		}

		public String Bearbeiter
		{
			get
			{
				return (String)m_properties[nameof(Bearbeiter)].Value;
			}
			set
			{
				m_properties[nameof(Bearbeiter)].Value = value;
			}
		}

		/// <summary>
		/// The getter casts the stored navigation item to its typed form and reads ValueTyped; the
		/// setter writes ValueTyped on the same item, which was built with FixupFischArt as its
		/// callback.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public FischArt FischArt
		{
			get
			{
				return ((NavigationPropertyItemEntity<FischArt>)m_navProperties["FischArt"]).ValueTyped;
			}
			set
			{
				((NavigationPropertyItemEntity<FischArt>)m_navProperties["FischArt"]).ValueTyped = value;
			}
		}

		/// <summary>
		/// Copies the species code into the ArtCode key. For example, assigning a species whose
		/// ArtCode is "X" sets ArtCode to "X". When FischArt becomes null, the method leaves
		/// ArtCode at its last value.
		/// </summary>
		private void FixupFischArt(FischArt previousValue)
		{
			if(FischArt != null)
			{
				ArtCode = FischArt.ArtCode;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public AufnahmeInfo AufnahmeInfo
		{
			get
			{
				return ((NavigationPropertyItemEntity<AufnahmeInfo>)m_navProperties["AufnahmeInfo"]).ValueTyped;
			}
			set
			{
				((NavigationPropertyItemEntity<AufnahmeInfo>)m_navProperties["AufnahmeInfo"]).ValueTyped = value;
			}
		}

		/// <summary>
		/// Moves this entity between surveys' BerAufnahmeSet collections and then copies the survey
		/// key. For example, moving from survey 3 to survey 7 removes the entity from survey 3's
		/// set, adds it to survey 7's set and sets IdAufnahme to 7.
		/// </summary>
		private void FixupAufnahmeInfo(AufnahmeInfo previousValue)
		{
			// The Contains check means an entity that is not in the old set is left alone.
			// RemoveInternal is used here, while Delete calls Remove.
			if(previousValue != null && previousValue.BerAufnahmeSet.Contains(this))
			{
				previousValue.BerAufnahmeSet.RemoveInternal(this);
			}
	
			// When the new value is null, only the removal above takes place, and IdAufnahme keeps
			// the old survey's value.
			if(AufnahmeInfo != null)
			{
				if(AufnahmeInfo.BerAufnahmeSet != null)
				{
					// The Contains check stops the entity from being added twice when the
					// collection side has already added it.
					if(!AufnahmeInfo.BerAufnahmeSet.Contains(this))
					{
						AufnahmeInfo.BerAufnahmeSet.AddInternal(this);
					}

					// The key is copied only when the new survey's set is not null, so a survey
					// without a set leaves IdAufnahme unchanged.
					IdAufnahme = AufnahmeInfo.IdAufnahme;
				}
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public BerechnungsTypLookup BerechnungsTyp
		{
			get
			{
				return ((NavigationPropertyItemEntity<BerechnungsTypLookup>)m_navProperties["BerechnungsTyp"]).ValueTyped;
			}
			set
			{
				((NavigationPropertyItemEntity<BerechnungsTypLookup>)m_navProperties["BerechnungsTyp"]).ValueTyped = value;
			}
		}

		/// <summary>
		/// Does nothing because no foreign-key item is linked to BerechnungsTyp, so there is no key
		/// to copy.
		/// </summary>
		private void FixupBerechnungsTyp(BerechnungsTypLookup previousValue)
		{
		}

		/// <summary>
		/// Is true only while Delete runs, so a nested call to Delete during that run returns at
		/// once and the removal steps run once per outer call.
		/// </summary>
		private Boolean m_deleting;

		public override void Delete()
		{
			if(m_deleting)
			{
				return;
			}
			
			try
			{
				m_deleting = true;
				// When no survey is set, there is no set to remove the entity from, and the
				// data provider is still reached.
				AufnahmeInfo?.BerAufnahmeSet.Remove(this);
				// Without a data provider, the entity is still removed from its survey's set but
				// is not passed on for removal.
				if(m_dataProvider != null)
				{
					m_dataProvider.RemoveEntity(this);
				}
			}
			finally
			{
				// Resetting the flag in finally keeps later Delete calls working even when a
				// removal step throws.
				m_deleting = false;
			}
		}
	}
}

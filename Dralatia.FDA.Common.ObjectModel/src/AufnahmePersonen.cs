/*
 * Joins one recording, keyed by IdAufnahme, to four Kontakt entries and to its AufnahmeInfo
 * record. Each value lives in a PropertyItem stored by name in m_properties. Each related object
 * lives in a navigation item in m_navProperties, and that item is linked in both directions to its
 * foreign-key property. The Fixup callbacks passed to those items keep each ID in step with the
 * related object, and the AufnahmeInfo callback also maintains the back-reference. Delete cascades
 * to the AufnahmeInfo before it removes this entity from its data provider.
 */
using System.Diagnostics;
using System.ComponentModel;
using System.Xml.Serialization;

using System.Linq.Expressions;

namespace Dralatia.FDA.Common.ObjectModel
{
	/// <summary>
	/// There are no comments for AufnahmePersonen in the schema.
	/// </summary>
	[DebuggerDisplay("[AufnahmePersonen] IdAufnahme={IdAufnahme}, State={State}")]
	public class AufnahmePersonen : EditableEntityBase, IValidateableObject
	{
		/// <summary>
		/// Set only while Delete runs, so that a cascade which reaches this entity again returns at
		/// once instead of deleting a second time.
		/// </summary>
		private bool m_deleting;
		public AufnahmePersonen()
		{
			PropertyItem property = null;
			NavigationPropertyItemBase nav = null;
	
			#region Properties
	
			// The key is registered in m_keys and also by name. Each name must match exactly the
			// string that its accessor and the navigation wiring below use to find the item.
			property = new PropertyItem(this, "IdAufnahme", typeof(int), isKey: true, isReadonly: true, isMandatoryField: true);
			// Every property forwards its changing and changed events to the entity's
			// OnPropertyItemValueChanging and OnPropertyItemValueChanged handlers. A new property
			// needs the same two lines, or its edits are not reported through those handlers.
			property.PropertyChanging += new PropertyChangingEventHandler (OnPropertyItemValueChanging);
			property.PropertyChanged += new PropertyChangedEventHandler (OnPropertyItemValueChanged);
			m_keys.Add(property);
			m_properties.Add("IdAufnahme", property);
	
			// The four contact IDs are int?, so a recording can be stored without a given contact.
			// The fixups below write null into them when the related Kontakt is cleared.
			property = new PropertyItem(this, "IdAuftraggeber", typeof(int?), isKey: false, isReadonly: false, isMandatoryField: true);
			property.PropertyChanging += new PropertyChangingEventHandler (OnPropertyItemValueChanging);
			property.PropertyChanged += new PropertyChangedEventHandler (OnPropertyItemValueChanged);
			m_properties.Add("IdAuftraggeber", property);
	
			property = new PropertyItem(this, "IdProjektBearbeiter", typeof(int?), isKey: false, isReadonly: false, isMandatoryField: true);
			property.PropertyChanging += new PropertyChangingEventHandler (OnPropertyItemValueChanging);
			property.PropertyChanged += new PropertyChangedEventHandler (OnPropertyItemValueChanged);
			m_properties.Add("IdProjektBearbeiter", property);
	
			property = new PropertyItem(this, "IdFBerechtigter", typeof(int?), isKey: false, isReadonly: false, isMandatoryField: true);
			property.PropertyChanging += new PropertyChangingEventHandler (OnPropertyItemValueChanging);
			property.PropertyChanged += new PropertyChangedEventHandler (OnPropertyItemValueChanged);
			m_properties.Add("IdFBerechtigter", property);
	
			property = new PropertyItem(this, "IdFAusuebungsBer", typeof(int?), isKey: false, isReadonly: false, isMandatoryField: true);
			property.PropertyChanging += new PropertyChangingEventHandler (OnPropertyItemValueChanging);
			property.PropertyChanged += new PropertyChangedEventHandler (OnPropertyItemValueChanged);
			m_properties.Add("IdFAusuebungsBer", property);
	
			#endregion
	
			#region Navigation properties
	
			// Navigation items are built after all properties because each one indexes
			// m_properties for its foreign key, so swapping the two regions would look up names
			// that are not yet added. Each link is recorded on both sides: the property learns its
			// navigation item, and the item learns its foreign key. AufnahmeInfo uses the key
			// IdAufnahme itself as its foreign key.
			nav = new NavigationPropertyItemEntity< AufnahmeInfo >(this, "AufnahmeInfo", FixupAufnahmeInfo, isForeignKeyOrIdentifyingRelationship: false);
			m_properties["IdAufnahme"].AddNavigationPropertyReference(nav);
			nav.AddForeignKeyReference(m_properties["IdAufnahme"]);
			nav.PropertyChanging += new PropertyChangingEventHandler (OnNavigationPropertyChanging);
			nav.PropertyChanged += new PropertyChangedEventHandler (OnNavigationPropertyChanged);
			m_navProperties.Add("AufnahmeInfo", nav);
	
			nav = new NavigationPropertyItemEntity< Kontakt >(this, "Auftraggeber", FixupAuftraggeber, isForeignKeyOrIdentifyingRelationship: false);
			m_properties["IdAuftraggeber"].AddNavigationPropertyReference(nav);
			nav.AddForeignKeyReference(m_properties["IdAuftraggeber"]);
			nav.PropertyChanging += new PropertyChangingEventHandler (OnNavigationPropertyChanging);
			nav.PropertyChanged += new PropertyChangedEventHandler (OnNavigationPropertyChanged);
			m_navProperties.Add("Auftraggeber", nav);
	
			// The navigation name FAusuebungsBerechtigter pairs with the shorter property name
			// IdFAusuebungsBer. Both strings must stay exactly as written for the lookups here and
			// in the accessors to succeed.
			nav = new NavigationPropertyItemEntity< Kontakt >(this, "FAusuebungsBerechtigter", FixupFAusuebungsBerechtigter, isForeignKeyOrIdentifyingRelationship: false);
			m_properties["IdFAusuebungsBer"].AddNavigationPropertyReference(nav);
			nav.AddForeignKeyReference(m_properties["IdFAusuebungsBer"]);
			nav.PropertyChanging += new PropertyChangingEventHandler (OnNavigationPropertyChanging);
			nav.PropertyChanged += new PropertyChangedEventHandler (OnNavigationPropertyChanged);
			m_navProperties.Add("FAusuebungsBerechtigter", nav);
	
			nav = new NavigationPropertyItemEntity< Kontakt >(this, "FBerechtigter", FixupFBerechtigter, isForeignKeyOrIdentifyingRelationship: false);
			m_properties["IdFBerechtigter"].AddNavigationPropertyReference(nav);
			nav.AddForeignKeyReference(m_properties["IdFBerechtigter"]);
			nav.PropertyChanging += new PropertyChangingEventHandler (OnNavigationPropertyChanging);
			nav.PropertyChanged += new PropertyChangedEventHandler (OnNavigationPropertyChanged);
			m_navProperties.Add("FBerechtigter", nav);
	
			nav = new NavigationPropertyItemEntity< Kontakt >(this, "ProjektBearbeiter", FixupProjektBearbeiter, isForeignKeyOrIdentifyingRelationship: false);
			m_properties["IdProjektBearbeiter"].AddNavigationPropertyReference(nav);
			nav.AddForeignKeyReference(m_properties["IdProjektBearbeiter"]);
			nav.PropertyChanging += new PropertyChangingEventHandler (OnNavigationPropertyChanging);
			nav.PropertyChanged += new PropertyChangedEventHandler (OnNavigationPropertyChanged);
			m_navProperties.Add("ProjektBearbeiter", nav);

			#endregion
		}

		#region Properties

		/// <summary>
		/// The getter unboxes straight to int, so a null stored value throws
		/// NullReferenceException. The int? IDs below return null instead.
		/// </summary>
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
	
		public int? IdAuftraggeber
		{
			get
			{
				return (int?)m_properties["IdAuftraggeber"].Value;
			}
			set
			{
				m_properties["IdAuftraggeber"].Value = value;
			}
		}
	
		public int? IdProjektBearbeiter
		{
			get
			{
				return (int?)m_properties["IdProjektBearbeiter"].Value;
			}
			set
			{
				m_properties["IdProjektBearbeiter"].Value = value;
			}
		}
	
		public int? IdFBerechtigter
		{
			get
			{
				return (int?)m_properties["IdFBerechtigter"].Value;
			}
			set
			{
				m_properties["IdFBerechtigter"].Value = value;
			}
		}
	
		public int? IdFAusuebungsBer
		{
			get
			{
				return (int?)m_properties["IdFAusuebungsBer"].Value;
			}
			set
			{
				m_properties["IdFAusuebungsBer"].Value = value;
			}
		}
	
		#endregion

		#region Navigation Properties
	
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
		/// Keeps the one-to-one link consistent from both sides. Example: when the value moves from
		/// info A to info B, A.AufnahmePersonen is cleared first if it still points here, and then
		/// B.AufnahmePersonen is set to this. IdAufnahme is copied from B only when B has a
		/// DataProvider; otherwise the key keeps its old value. When null is assigned, only the
		/// detach step runs.
		/// </summary>
		private void FixupAufnahmeInfo(AufnahmeInfo previousValue)
		{
			if ((previousValue != null) && (previousValue.AufnahmePersonen == this))
			{
				previousValue.AufnahmePersonen = null;
			}

			if (AufnahmeInfo != null)
			{
				AufnahmeInfo.AufnahmePersonen = this;
				if (this.AufnahmeInfo.DataProvider != null)
				{
					this.IdAufnahme = AufnahmeInfo.IdAufnahme;
				}
			}
		}
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Kontakt Auftraggeber
		{
			get
			{
				return ((NavigationPropertyItemEntity<Kontakt>)m_navProperties["Auftraggeber"]).ValueTyped;
			}
			set
			{
				((NavigationPropertyItemEntity<Kontakt>)m_navProperties["Auftraggeber"]).ValueTyped = value;
			}
		}
		/// <summary>
		/// Unlike FixupAufnahmeInfo, previousValue is ignored and no back-reference is set; only
		/// the current Auftraggeber decides the ID. Example: assigning a Kontakt with IdKontakt 17
		/// sets IdAuftraggeber to 17, and assigning null sets it to null.
		/// </summary>
		private void FixupAuftraggeber(Kontakt previousValue)
		{
			if(this.Auftraggeber != null)
			{
				this.IdAuftraggeber = this.Auftraggeber.IdKontakt;
				return;
			}

			this.IdAuftraggeber = null;
		}
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Kontakt FAusuebungsBerechtigter
		{
			get
			{
				return ((NavigationPropertyItemEntity<Kontakt>)m_navProperties["FAusuebungsBerechtigter"]).ValueTyped;
			}
			set
			{
				((NavigationPropertyItemEntity<Kontakt>)m_navProperties["FAusuebungsBerechtigter"]).ValueTyped = value;
			}
		}
		/// <summary>
		/// Same pattern as FixupAuftraggeber, writing the current contact's IdKontakt, or null,
		/// into IdFAusuebungsBer.
		/// </summary>
		private void FixupFAusuebungsBerechtigter(Kontakt previousValue)
		{
			if(this.FAusuebungsBerechtigter != null)
			{
				this.IdFAusuebungsBer = this.FAusuebungsBerechtigter.IdKontakt;
				return;
			}

			this.IdFAusuebungsBer = null;
		}
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Kontakt FBerechtigter
		{
			get
			{
				return ((NavigationPropertyItemEntity<Kontakt>)m_navProperties["FBerechtigter"]).ValueTyped;
			}
			set
			{
				((NavigationPropertyItemEntity<Kontakt>)m_navProperties["FBerechtigter"]).ValueTyped = value;
			}
		}
		/// <summary>
		/// Same pattern, writing into IdFBerechtigter.
		/// </summary>
		private void FixupFBerechtigter(Kontakt previousValue)
		{
			if(this.FBerechtigter != null)
			{
				this.IdFBerechtigter = this.FBerechtigter.IdKontakt;
				return;
			}

			this.IdFBerechtigter = null;
		}
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Kontakt ProjektBearbeiter
		{
			get
			{
				return ((NavigationPropertyItemEntity<Kontakt>)m_navProperties["ProjektBearbeiter"]).ValueTyped;
			}
			set
			{
				((NavigationPropertyItemEntity<Kontakt>)m_navProperties["ProjektBearbeiter"]).ValueTyped = value;
			}
		}
		/// <summary>
		/// Same pattern, writing into IdProjektBearbeiter.
		/// </summary>
		private void FixupProjektBearbeiter(Kontakt previousValue)
		{
			if(this.ProjektBearbeiter != null)
			{
				this.IdProjektBearbeiter = this.ProjektBearbeiter.IdKontakt;
				return;
			}

			this.IdProjektBearbeiter = null;
		}

		#endregion

		#region Deleteing
		
		/// <summary>
		/// Cascades in a fixed order: the related AufnahmeInfo is deleted first, and then this
		/// entity is removed from its data provider. Without a provider, only the cascade runs and
		/// nothing is removed here.
		/// </summary>
		public override void Delete()
		{
			if(m_deleting)
				return; // avoid recursion while deleting
			
			try
			{
				m_deleting = true;

				// Read once into a local, so the cascade acts on the object that was linked when
				// Delete started, even if deleting it changes this navigation value.
				AufnahmeInfo _AufnahmeInfo = this.AufnahmeInfo;
				if (_AufnahmeInfo != null)
				{
					_AufnahmeInfo.Delete();
				}

				if(m_dataProvider != null)
				{
					m_dataProvider.RemoveEntity(this);
				}
			}
			finally
			{
				// Reset in finally so that an exception in the cascade or in the removal does not
				// leave the guard set. A guard left set would make every later Delete return
				// without doing anything.
				m_deleting = false;
			}
		}

		#endregion

	}
}

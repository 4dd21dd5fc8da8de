/*
 * Defines the contact entity: name, institution, address, phone and mail fields, role flags and a
 * country link, all held as registered property items in the base class tables. The country is
 * kept in two forms, the IdStaat code and the Staat navigation entity, which are registered
 * against each other so a change to one can be reflected in the other. DisplayName builds a
 * readable label from the name parts, institution and whether UniqueID is set. Delete has no
 * cascade and only removes the contact from its data provider.
 */
using System ;

namespace Dralatia.FDA.Common.ObjectModel
{
	[System.Diagnostics.DebuggerDisplay("[Kontakt] IdKontakt={IdKontakt}, State={State}")]
	public class Kontakt : EditableEntityBase, IValidateableObject
	{
		/// <summary>
		/// Registers every scalar item and the country navigation item; the getters below look
		/// items up by the same names, so a name left out here makes its property throw on access.
		/// </summary>
		public Kontakt()
		{
			PropertyItem lPropertyItem;

			// IdKontakt is the only item added to m_keys, so it alone forms the contact's key.
			lPropertyItem = new PropertyItem(this, "IdKontakt", typeof (System.Int32), true, true, true );
			lPropertyItem.PropertyChanging += OnPropertyItemValueChanging;
			lPropertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_keys.Add(lPropertyItem);
			m_properties.Add("IdKontakt", lPropertyItem);

			// UniqueID may be empty; whether it has a value decides the suffix in DisplayName.
			lPropertyItem = new PropertyItem(this, "UniqueID", typeof (System.Nullable<System.Guid>), false, false, false );
			lPropertyItem.PropertyChanging += OnPropertyItemValueChanging;
			lPropertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("UniqueID", lPropertyItem);

			lPropertyItem = new PropertyItem(this, "Institution", typeof (System.String), false, false, false );
			lPropertyItem.PropertyChanging += OnPropertyItemValueChanging;
			lPropertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Institution", lPropertyItem);

			lPropertyItem = new PropertyItem(this, "Anrede", typeof (System.String), false, false, false );
			lPropertyItem.PropertyChanging += OnPropertyItemValueChanging;
			lPropertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Anrede", lPropertyItem);

			lPropertyItem = new PropertyItem(this, "Titel", typeof (System.String), false, false, false );
			lPropertyItem.PropertyChanging += OnPropertyItemValueChanging;
			lPropertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Titel", lPropertyItem);

			lPropertyItem = new PropertyItem(this, "Vorname", typeof (System.String), false, false, false );
			lPropertyItem.PropertyChanging += OnPropertyItemValueChanging;
			lPropertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Vorname", lPropertyItem);

			lPropertyItem = new PropertyItem(this, "Nachname", typeof (System.String), false, false, false );
			lPropertyItem.PropertyChanging += OnPropertyItemValueChanging;
			lPropertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Nachname", lPropertyItem);

			// IdStaat is the stored country code and acts as the foreign key for the Staat link
			// registered at the end of the constructor.
			lPropertyItem = new PropertyItem(this, "IdStaat", typeof (System.String), false, false, true );
			lPropertyItem.PropertyChanging += OnPropertyItemValueChanging;
			lPropertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("IdStaat", lPropertyItem);

			lPropertyItem = new PropertyItem(this, "PLZ", typeof (System.String), false, false, false );
			lPropertyItem.PropertyChanging += OnPropertyItemValueChanging;
			lPropertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("PLZ", lPropertyItem);

			lPropertyItem = new PropertyItem(this, "Ort", typeof (System.String), false, false, false );
			lPropertyItem.PropertyChanging += OnPropertyItemValueChanging;
			lPropertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Ort", lPropertyItem);

			lPropertyItem = new PropertyItem(this, "Strasse", typeof (System.String), false, false, false );
			lPropertyItem.PropertyChanging += OnPropertyItemValueChanging;
			lPropertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Strasse", lPropertyItem);

			lPropertyItem = new PropertyItem(this, "Email1", typeof (System.String), false, false, false );
			lPropertyItem.PropertyChanging += OnPropertyItemValueChanging;
			lPropertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Email1", lPropertyItem);

			lPropertyItem = new PropertyItem(this, "Email2", typeof (System.String), false, false, false );
			lPropertyItem.PropertyChanging += OnPropertyItemValueChanging;
			lPropertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Email2", lPropertyItem);

			lPropertyItem = new PropertyItem(this, "Mobil", typeof (System.String), false, false, false );
			lPropertyItem.PropertyChanging += OnPropertyItemValueChanging;
			lPropertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Mobil", lPropertyItem);

			lPropertyItem = new PropertyItem(this, "Tel1", typeof (System.String), false, false, false );
			lPropertyItem.PropertyChanging += OnPropertyItemValueChanging;
			lPropertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Tel1", lPropertyItem);

			lPropertyItem = new PropertyItem(this, "Tel2", typeof (System.String), false, false, false );
			lPropertyItem.PropertyChanging += OnPropertyItemValueChanging;
			lPropertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Tel2", lPropertyItem);

			lPropertyItem = new PropertyItem(this, "Fax", typeof (System.String), false, false, false );
			lPropertyItem.PropertyChanging += OnPropertyItemValueChanging;
			lPropertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Fax", lPropertyItem);

			// The five role flags are plain Boolean items, so a contact can hold any mix of roles
			// at once, including none.
			lPropertyItem = new PropertyItem(this, "IstFBerechtigter", typeof (System.Boolean), false, true, false );
			lPropertyItem.PropertyChanging += OnPropertyItemValueChanging;
			lPropertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("IstFBerechtigter", lPropertyItem);

			lPropertyItem = new PropertyItem(this, "IstFAusuebungsBer", typeof (System.Boolean), false, true, false );
			lPropertyItem.PropertyChanging += OnPropertyItemValueChanging;
			lPropertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("IstFAusuebungsBer", lPropertyItem);

			lPropertyItem = new PropertyItem(this, "IstUrheber", typeof (System.Boolean), false, true, false );
			lPropertyItem.PropertyChanging += OnPropertyItemValueChanging;
			lPropertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("IstUrheber", lPropertyItem);

			lPropertyItem = new PropertyItem(this, "IstAuftraggeber", typeof (System.Boolean), false, true, false );
			lPropertyItem.PropertyChanging += OnPropertyItemValueChanging;
			lPropertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("IstAuftraggeber", lPropertyItem);

			lPropertyItem = new PropertyItem(this, "IstProjektBearbeiter", typeof (System.Boolean), false, true, false );
			lPropertyItem.PropertyChanging += OnPropertyItemValueChanging;
			lPropertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("IstProjektBearbeiter", lPropertyItem);

			lPropertyItem = new PropertyItem(this, "Timestamp", typeof (byte[]), false, true, true );
			lPropertyItem.PropertyChanging += OnPropertyItemValueChanging;
			lPropertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Timestamp", lPropertyItem);

			NavigationPropertyItemBase lNavigationPropertyItem;

			// The country item is tied to IdStaat in both directions: the scalar item knows its
			// navigation item and the navigation item knows its foreign-key item, so changes on
			// either side can be matched up.
			lNavigationPropertyItem = new NavigationPropertyItemEntity<StaatLookup>(this, "Staat", FixupStaat, true );
			m_properties["IdStaat"].AddNavigationPropertyReference( lNavigationPropertyItem );
			lNavigationPropertyItem.AddForeignKeyReference( m_properties["IdStaat"] );
			lNavigationPropertyItem.PropertyChanging += OnNavigationPropertyChanging;
			lNavigationPropertyItem.PropertyChanged += OnNavigationPropertyChanged;
			m_navProperties.Add("Staat", lNavigationPropertyItem);

		}

		/// <summary>
		/// The getter unboxes the stored object, so it needs a non-null Int32; the Boolean role
		/// getters below have the same need.
		/// </summary>
		public int IdKontakt
		{
			get { return (int)m_properties["IdKontakt"].Value; }
			set { m_properties["IdKontakt"].Value = value; }
		}
		public System.Nullable<System.Guid> UniqueID
		{
			get { return (System.Nullable<System.Guid>)m_properties["UniqueID"].Value; }
			set { m_properties["UniqueID"].Value = value; }
		}
		public string Institution
		{
			get { return (string)m_properties["Institution"].Value; }
			set { m_properties["Institution"].Value = value; }
		}
		public string Anrede
		{
			get { return (string)m_properties["Anrede"].Value; }
			set { m_properties["Anrede"].Value = value; }
		}
		public string Titel
		{
			get { return (string)m_properties["Titel"].Value; }
			set { m_properties["Titel"].Value = value; }
		}
		public string Vorname
		{
			get { return (string)m_properties["Vorname"].Value; }
			set { m_properties["Vorname"].Value = value; }
		}
		public string Nachname
		{
			get { return (string)m_properties["Nachname"].Value; }
			set { m_properties["Nachname"].Value = value; }
		}
		public string IdStaat
		{
			get { return (string)m_properties["IdStaat"].Value; }
			set { m_properties["IdStaat"].Value = value; }
		}
		public string PLZ
		{
			get { return (string)m_properties["PLZ"].Value; }
			set { m_properties["PLZ"].Value = value; }
		}
		public string Ort
		{
			get { return (string)m_properties["Ort"].Value; }
			set { m_properties["Ort"].Value = value; }
		}
		public string Strasse
		{
			get { return (string)m_properties["Strasse"].Value; }
			set { m_properties["Strasse"].Value = value; }
		}
		public string Email1
		{
			get { return (string)m_properties["Email1"].Value; }
			set { m_properties["Email1"].Value = value; }
		}
		public string Email2
		{
			get { return (string)m_properties["Email2"].Value; }
			set { m_properties["Email2"].Value = value; }
		}
		public string Mobil
		{
			get { return (string)m_properties["Mobil"].Value; }
			set { m_properties["Mobil"].Value = value; }
		}
		public string Tel1
		{
			get { return (string)m_properties["Tel1"].Value; }
			set { m_properties["Tel1"].Value = value; }
		}
		public string Tel2
		{
			get { return (string)m_properties["Tel2"].Value; }
			set { m_properties["Tel2"].Value = value; }
		}
		public string Fax
		{
			get { return (string)m_properties["Fax"].Value; }
			set { m_properties["Fax"].Value = value; }
		}
		public bool IstFBerechtigter
		{
			get { return (bool)m_properties["IstFBerechtigter"].Value; }
			set { m_properties["IstFBerechtigter"].Value = value; }
		}
		public bool IstFAusuebungsBer
		{
			get { return (bool)m_properties["IstFAusuebungsBer"].Value; }
			set { m_properties["IstFAusuebungsBer"].Value = value; }
		}
		public bool IstUrheber
		{
			get { return (bool)m_properties["IstUrheber"].Value; }
			set { m_properties["IstUrheber"].Value = value; }
		}
		public bool IstAuftraggeber
		{
			get { return (bool)m_properties["IstAuftraggeber"].Value; }
			set { m_properties["IstAuftraggeber"].Value = value; }
		}
		public bool IstProjektBearbeiter
		{
			get { return (bool)m_properties["IstProjektBearbeiter"].Value; }
			set { m_properties["IstProjektBearbeiter"].Value = value; }
		}
		public byte[] Timestamp
		{
			get { return (byte[])m_properties["Timestamp"].Value; }
			set { m_properties["Timestamp"].Value = value; }
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never )]
		public Dralatia.FDA.Common.ObjectModel.StaatLookup Staat
		{
			get { return ((NavigationPropertyItemEntity<Dralatia.FDA.Common.ObjectModel.StaatLookup>)m_navProperties["Staat"]).ValueTyped; }
			set { ((NavigationPropertyItemEntity<Dralatia.FDA.Common.ObjectModel.StaatLookup>)m_navProperties["Staat"]).ValueTyped = value; }
		}

		/// <summary>
		/// Copies the new country's Code into IdStaat, or clears IdStaat when the country is
		/// removed, so the stored code always follows the linked entity; the previous value is not
		/// needed for this.
		/// </summary>
		private void FixupStaat(Dralatia.FDA.Common.ObjectModel.StaatLookup previousValue)
		{
			if (Staat != null)
			{
				this.IdStaat = Staat.Code;
			}
			else
			{
				this.IdStaat = null;
			}
		}

		/// <summary>
		/// Set only while Delete runs, so a nested call back into Delete on this contact returns at
		/// once.
		/// </summary>
		private bool m_deleting;

		[DoNotSerialize]
		public string DisplayName
		{
			get
			{
				// The suffix is " [P]" unless UniqueID has a value, in which case it is " [S]".
				var postfix = " [P]";
				if (UniqueID.HasValue)
				{
					postfix = " [S]";
				}

				// The institution is put in brackets only when it is added after a name.
				var institution = "";
				if (!string.IsNullOrEmpty(Institution))
				{
					institution = " (" + Institution + ")"; 
				}

				// With both name parts empty only the institution and suffix are shown; an empty
				// institution then gives just " [P]" or " [S]".
				if (string.IsNullOrEmpty(Vorname) && string.IsNullOrEmpty(Nachname))
					return Institution + postfix;

				// With only a last name, Nachname "Y" and Institution "Z" and no UniqueID give "Y
				// (Z) [P]".
				if (string.IsNullOrEmpty(Vorname))
					return Nachname + institution + postfix;

				if (string.IsNullOrEmpty(Nachname))
					return Vorname + institution + postfix;

				// Both parts set, for example Vorname "X", Nachname "Y", no institution and
				// UniqueID set, give "X Y [S]".
				return Vorname + " " + Nachname + institution + postfix;
			}
		}

		/// <summary>
		/// The contact has no dependents to cascade to, so deleting it only removes it from the
		/// data provider; with no provider nothing else happens.
		/// </summary>
		public override void Delete()
		{
			if ( m_deleting )
				return;

			try
            {
                m_deleting = true;

				if (m_dataProvider != null)
				{
					m_dataProvider.RemoveEntity(this);
				}
			}
			finally
			{

				// Reset in finally so an exception from the provider still allows a later Delete
				// call.
				m_deleting = false;
			}
		}

	}
}

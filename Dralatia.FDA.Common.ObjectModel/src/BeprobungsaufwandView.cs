/*
 * Holds one row of a sampling-effort view, built from the same named PropertyItem registrations as
 * the editable entities but on EntityBase with no navigation items. Its key is composite:
 * IdAufnahme and IdBefischung are both added to m_keys, in that registration order. Habitat and
 * method texts come as column pairs with and without _EN, and nothing here chooses between them by
 * culture, unlike BeprobungsartLookup.Text. The typed properties only cast and forward to the
 * items, so the view computes nothing itself.
 */
using System.ComponentModel.DataAnnotations;
using Dralatia.FDA.Common.ObjectModel;
using System.ComponentModel.Design.Serialization;

namespace Dralatia.FDA.Common.ObjectModel
{
	/// <summary>
	/// The debugger summary shows both key parts of the composite key.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("[BeprobungsaufwandView] IdAufnahme={IdAufnahme}, IdBefischung={IdBefischung}, State={State}")]
	public class BeprobungsaufwandView : EntityBase
	{
		///<summary>
		/// Default constructor.Sets default values
		///</summary>
		public BeprobungsaufwandView()
		{
			PropertyItem p = null;


			// IdAufnahme and IdBefischung are the only items registered with the first and third
			// flags true and the only ones added to m_keys.
			p = new PropertyItem(this, "IdAufnahme", typeof(int), true, true, true);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_keys.Add(p);
			m_properties.Add("IdAufnahme", p);

			// The second flag is true for every non-nullable value column and for the text columns
			// without _EN, and false for every nullable column and every _EN column.
			p = new PropertyItem(this, "Habitat", typeof(string), false, true, false);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Habitat", p);

			// Gewichtung is float, not double like the length and weight of Beifang, so its item
			// must hold a boxed float; a boxed double fails the unboxing cast.
			p = new PropertyItem(this, "Gewichtung", typeof(float), false, true, false);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Gewichtung", p);

			// Streifen, StrLaenge, StrBreite and UnitEffort are nullable, so their getters return
			// null when the item holds no value.
			p = new PropertyItem(this, "Streifen", typeof(byte?), false, false, false);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Streifen", p);

			// Durchgaenge is a non-nullable byte, so values stay in 0 to 255 and the item must
			// hold a boxed byte, not an int, when read.
			p = new PropertyItem(this, "Durchgaenge", typeof(byte), false, true, false);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Durchgaenge", p);

			p = new PropertyItem(this, "StrLaenge", typeof(float?), false, false, false);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("StrLaenge", p);

			p = new PropertyItem(this, "StrBreite", typeof(float?), false, false, false);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("StrBreite", p);

			p = new PropertyItem(this, "UnitEffort", typeof(float?), false, false, false);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("UnitEffort", p);

			// These two are the forms without _EN; their counterparts Methode_Anzeigetext_EN and
			// Methode_Text_EN are registered near the end.
			p = new PropertyItem(this, "Methode_Anzeigetext", typeof(string), false, true, false);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Methode_Anzeigetext", p);

			p = new PropertyItem(this, "Methode_Text", typeof(string), false, true, false);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Methode_Text", p);

			// Nachtbefischung is a plain bool, so reading it before a value is stored fails the
			// unboxing cast like the other non-nullable getters.
			p = new PropertyItem(this, "Nachtbefischung", typeof(bool), false, true, false);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Nachtbefischung", p);

			// Registered after several data columns, yet it still follows IdAufnahme in m_keys
			// because keys are added in constructor order.
			p = new PropertyItem(this, "IdBefischung", typeof(int), true, true, true);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_keys.Add(p);
			m_properties.Add("IdBefischung", p);

			p = new PropertyItem(this, "IdHabitattyp", typeof(int), false, true, false);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("IdHabitattyp", p);

			// Strukturguete and the three Habitat byte columns are nullable bytes and read back as
			// null when unset.
			p = new PropertyItem(this, "Strukturguete", typeof(byte?), false, false, false);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Strukturguete", p);

			p = new PropertyItem(this, "HabitatKolk", typeof(byte?), false, false, false);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("HabitatKolk", p);

			p = new PropertyItem(this, "HabitatFurt", typeof(byte?), false, false, false);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("HabitatFurt", p);

			p = new PropertyItem(this, "HabitatRinner", typeof(byte?), false, false, false);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("HabitatRinner", p);

			// The _EN columns are the last registrations, each pairing with an earlier column of
			// the same base name.
			p = new PropertyItem(this, "Habitat_EN", typeof(string), false, false, false);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Habitat_EN", p);

			p = new PropertyItem(this, "Methode_Anzeigetext_EN", typeof(string), false, false, false);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Methode_Anzeigetext_EN", p);

			p = new PropertyItem(this, "Methode_Text_EN", typeof(string), false, false, false);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Methode_Text_EN", p);
			
		}
		

		#region Properties 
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

		public string Habitat
		{
			get
			{
				return (string)m_properties["Habitat"].Value;
			}

			set
			{
				m_properties["Habitat"].Value = value;
			}
		}

		public float Gewichtung
		{
			get
			{
				// Unboxes straight to float; a value stored as any other numeric type throws
				// InvalidCastException here.
				return (float)m_properties["Gewichtung"].Value;
			}

			set
			{
				m_properties["Gewichtung"].Value = value;
			}
		}

		public byte? Streifen
		{
			get
			{
				// Unboxes a boxed byte or null into byte?, so an unset Streifen reads as null.
				return (byte?)m_properties["Streifen"].Value;
			}

			set
			{
				m_properties["Streifen"].Value = value;
			}
		}

		public byte Durchgaenge
		{
			get
			{
				return (byte)m_properties["Durchgaenge"].Value;
			}

			set
			{
				m_properties["Durchgaenge"].Value = value;
			}
		}

		public float? StrLaenge
		{
			get
			{
				return (float?)m_properties["StrLaenge"].Value;
			}

			set
			{
				m_properties["StrLaenge"].Value = value;
			}
		}

		public float? StrBreite
		{
			get
			{
				return (float?)m_properties["StrBreite"].Value;
			}

			set
			{
				m_properties["StrBreite"].Value = value;
			}
		}

		public float? UnitEffort
		{
			get
			{
				return (float?)m_properties["UnitEffort"].Value;
			}

			set
			{
				m_properties["UnitEffort"].Value = value;
			}
		}

		public string Methode_Anzeigetext
		{
			get
			{
				return (string)m_properties["Methode_Anzeigetext"].Value;
			}

			set
			{
				m_properties["Methode_Anzeigetext"].Value = value;
			}
		}

		public string Methode_Text
		{
			get
			{
				return (string)m_properties["Methode_Text"].Value;
			}

			set
			{
				m_properties["Methode_Text"].Value = value;
			}
		}

		public bool Nachtbefischung
		{
			get
			{
				return (bool)m_properties["Nachtbefischung"].Value;
			}

			set
			{
				m_properties["Nachtbefischung"].Value = value;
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

		public byte? Strukturguete
		{
			get
			{
				return (byte?)m_properties["Strukturguete"].Value;
			}

			set
			{
				m_properties["Strukturguete"].Value = value;
			}
		}

		public byte? HabitatKolk
		{
			get
			{
				return (byte?)m_properties["HabitatKolk"].Value;
			}

			set
			{
				m_properties["HabitatKolk"].Value = value;
			}
		}

		public byte? HabitatFurt
		{
			get
			{
				return (byte?)m_properties["HabitatFurt"].Value;
			}

			set
			{
				m_properties["HabitatFurt"].Value = value;
			}
		}

		public byte? HabitatRinner
		{
			get
			{
				return (byte?)m_properties["HabitatRinner"].Value;
			}

			set
			{
				m_properties["HabitatRinner"].Value = value;
			}
		}

		public string Habitat_EN
		{
			get
			{
				return (string)m_properties["Habitat_EN"].Value;
			}

			set
			{
				m_properties["Habitat_EN"].Value = value;
			}
		}

		public string Methode_Anzeigetext_EN
		{
			get
			{
				return (string)m_properties["Methode_Anzeigetext_EN"].Value;
			}

			set
			{
				m_properties["Methode_Anzeigetext_EN"].Value = value;
			}
		}

		public string Methode_Text_EN
		{
			get
			{
				// Like the other _EN getters, returns whatever was stored, null included, with no
				// fallback to the column without _EN.
				return (string)m_properties["Methode_Text_EN"].Value;
			}

			set
			{
				m_properties["Methode_Text_EN"].Value = value;
			}
		}
		#endregion


		#region Navigation Properties
		#endregion
		
		
		
	}
}

/*
 * Holds one row of a view of recordings. It has the key IdAufnahme, IdStrecke with its name, two
 * dates, three bool flags, the latest status with its date and text, and Abgeschlossen. Each
 * column is registered as a PropertyItem under its name in m_properties, and typed accessors read
 * and write through those items. As a result, every assignment passes through the entity's change
 * handlers rather than through a backing field. The class derives from EntityBase, not from
 * EditableEntityBase, and it has no navigation items and no Delete override, so nothing cascades
 * from a row.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Xml.Serialization;

using System.Linq.Expressions;

namespace Dralatia.FDA.Common.ObjectModel
{
	/// <summary>
	/// There are no comments for AufnahmeZuletztImportiertView in the schema.
	/// </summary>
	[DebuggerDisplay("[AufnahmeZuletztImportiertView] IdAufnahme={IdAufnahme}, State={State}")]
	public class AufnahmeZuletztImportiertView : EntityBase
	{
		/// <summary>
		/// The constructor fixes the column set. Each name added here must match the string its
		/// accessor indexes with, or that accessor fails at run time.
		/// </summary>
		public AufnahmeZuletztImportiertView()
		{
			PropertyItem property = null;
	
			#region Properties
	
			// IdAufnahme is the only column in m_keys, and it is registered as read-only.
			property = new PropertyItem(this, "IdAufnahme", typeof(int), isKey: true, isReadonly: true, isMandatoryField: true);
			property.PropertyChanging += new PropertyChangingEventHandler (OnPropertyItemValueChanging);
			property.PropertyChanged += new PropertyChangedEventHandler (OnPropertyItemValueChanged);
			m_keys.Add(property);
			m_properties.Add("IdAufnahme", property);
	
			// IdStrecke is a plain int although it is not required. Its getter unboxes to int, so
			// reading it while the stored value is null throws NullReferenceException.
			property = new PropertyItem(this, "IdStrecke", typeof(int), isKey: false, isReadonly: true, isMandatoryField: false);
			property.PropertyChanging += new PropertyChangingEventHandler (OnPropertyItemValueChanging);
			property.PropertyChanged += new PropertyChangedEventHandler (OnPropertyItemValueChanged);
			m_properties.Add("IdStrecke", property);
	
			property = new PropertyItem(this, "Name", typeof(string), isKey: false, isReadonly: true, isMandatoryField: false);
			property.PropertyChanging += new PropertyChangingEventHandler (OnPropertyItemValueChanging);
			property.PropertyChanged += new PropertyChangedEventHandler (OnPropertyItemValueChanged);
			m_properties.Add("Name", property);
	
			property = new PropertyItem(this, "StreckenName", typeof(string), isKey: false, isReadonly: true, isMandatoryField: false);
			property.PropertyChanging += new PropertyChangingEventHandler (OnPropertyItemValueChanging);
			property.PropertyChanged += new PropertyChangedEventHandler (OnPropertyItemValueChanged);
			m_properties.Add("StreckenName", property);
	
			// Datum and Importdatum are non-nullable DateTime columns. An absent date cannot come
			// back as null from these accessors.
			property = new PropertyItem(this, "Datum", typeof(DateTime), isKey: false, isReadonly: true, isMandatoryField: false);
			property.PropertyChanging += new PropertyChangingEventHandler (OnPropertyItemValueChanging);
			property.PropertyChanged += new PropertyChangedEventHandler (OnPropertyItemValueChanged);
			m_properties.Add("Datum", property);
	
			property = new PropertyItem(this, "Importdatum", typeof(DateTime), isKey: false, isReadonly: true, isMandatoryField: false);
			property.PropertyChanging += new PropertyChangingEventHandler (OnPropertyItemValueChanging);
			property.PropertyChanged += new PropertyChangedEventHandler (OnPropertyItemValueChanged);
			m_properties.Add("Importdatum", property);
	
			// DSKontrolliert, Berechnet and Bewertet are plain bool columns. Their getters unbox
			// directly, so each one needs a stored bool before it is read.
			property = new PropertyItem(this, "DSKontrolliert", typeof(bool), isKey: false, isReadonly: true, isMandatoryField: false);
			property.PropertyChanging += new PropertyChangingEventHandler (OnPropertyItemValueChanging);
			property.PropertyChanged += new PropertyChangedEventHandler (OnPropertyItemValueChanged);
			m_properties.Add("DSKontrolliert", property);
	
			property = new PropertyItem(this, "Berechnet", typeof(bool), isKey: false, isReadonly: true, isMandatoryField: false);
			property.PropertyChanging += new PropertyChangingEventHandler (OnPropertyItemValueChanging);
			property.PropertyChanged += new PropertyChangedEventHandler (OnPropertyItemValueChanged);
			m_properties.Add("Berechnet", property);
	
			property = new PropertyItem(this, "Bewertet", typeof(bool), isKey: false, isReadonly: true, isMandatoryField: false);
			property.PropertyChanging += new PropertyChangingEventHandler (OnPropertyItemValueChanging);
			property.PropertyChanged += new PropertyChangedEventHandler (OnPropertyItemValueChanged);
			m_properties.Add("Bewertet", property);
	
			// Anzeigebild, Kartenausschnitt and StatusText are the only columns registered with
			// isReadOnly false; every other column is flagged read-only.
			property = new PropertyItem(this, "Anzeigebild", typeof(int?), isKey: false, isReadonly: false, isMandatoryField: false);
			property.PropertyChanging += new PropertyChangingEventHandler (OnPropertyItemValueChanging);
			property.PropertyChanged += new PropertyChangedEventHandler (OnPropertyItemValueChanged);
			m_properties.Add("Anzeigebild", property);
	
			property = new PropertyItem(this, "Kartenausschnitt", typeof(int?), isKey: false, isReadonly: false, isMandatoryField: false);
			property.PropertyChanging += new PropertyChangingEventHandler (OnPropertyItemValueChanging);
			property.PropertyChanged += new PropertyChangedEventHandler (OnPropertyItemValueChanged);
			m_properties.Add("Kartenausschnitt", property);
	
			// LetzterStatus is declared as byte, and its getter casts to byte. A value boxed as
			// any other numeric type, such as int, throws InvalidCastException on read, so
			// whatever fills this item must store a byte.
			property = new PropertyItem(this, "LetzterStatus", typeof(byte), isKey: false, isReadonly: true, isMandatoryField: false);
			property.PropertyChanging += new PropertyChangingEventHandler (OnPropertyItemValueChanging);
			property.PropertyChanged += new PropertyChangedEventHandler (OnPropertyItemValueChanged);
			m_properties.Add("LetzterStatus", property);
	
			// Registered under the name LezterStatusDatum, which differs from LetzterStatus by one
			// letter. The accessor below uses the same spelling, and both must change together.
			property = new PropertyItem(this, "LezterStatusDatum", typeof(DateTime), isKey: false, isReadonly: true, isMandatoryField: false);
			property.PropertyChanging += new PropertyChangingEventHandler (OnPropertyItemValueChanging);
			property.PropertyChanged += new PropertyChangedEventHandler (OnPropertyItemValueChanged);
			m_properties.Add("LezterStatusDatum", property);
	
			property = new PropertyItem(this, "StatusText", typeof(string), isKey: false, isReadonly: false, isMandatoryField: false);
			property.PropertyChanging += new PropertyChangingEventHandler (OnPropertyItemValueChanging);
			property.PropertyChanged += new PropertyChangedEventHandler (OnPropertyItemValueChanged);
			m_properties.Add("StatusText", property);
	
			// Abgeschlossen is unboxed directly like the other bool columns, so a null stored
			// value throws NullReferenceException on read.
			property = new PropertyItem(this, "Abgeschlossen", typeof(bool), isKey: false, isReadonly: true, isMandatoryField: false);
			property.PropertyChanging += new PropertyChangingEventHandler (OnPropertyItemValueChanging);
			property.PropertyChanged += new PropertyChangedEventHandler (OnPropertyItemValueChanged);
			m_properties.Add("Abgeschlossen", property);
			#endregion
		}

		#region Properties

		/// <summary>
		/// Every accessor in this class follows this shape: the getter casts the PropertyItem's
		/// Value to the declared type, and the setter writes the Value, which raises the events
		/// wired in the constructor.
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
	
		public int IdStrecke
		{
			get
			{
				return (int)m_properties["IdStrecke"].Value;
			}
			set
			{
				m_properties["IdStrecke"].Value = value;
			}
		}
	
		public string Name
		{
			get
			{
				return (string)m_properties["Name"].Value;
			}
			set
			{
				m_properties["Name"].Value = value;
			}
		}
	
		public string StreckenName
		{
			get
			{
				return (string)m_properties["StreckenName"].Value;
			}
			set
			{
				m_properties["StreckenName"].Value = value;
			}
		}
	
		public DateTime Datum
		{
			get
			{
				return (DateTime)m_properties["Datum"].Value;
			}
			set
			{
				m_properties["Datum"].Value = value;
			}
		}
	
		public DateTime Importdatum
		{
			get
			{
				return (DateTime)m_properties["Importdatum"].Value;
			}
			set
			{
				m_properties["Importdatum"].Value = value;
			}
		}
	
		public bool DSKontrolliert
		{
			get
			{
				return (bool)m_properties["DSKontrolliert"].Value;
			}
			set
			{
				m_properties["DSKontrolliert"].Value = value;
			}
		}
	
		public bool Berechnet
		{
			get
			{
				return (bool)m_properties["Berechnet"].Value;
			}
			set
			{
				m_properties["Berechnet"].Value = value;
			}
		}
	
		public bool Bewertet
		{
			get
			{
				return (bool)m_properties["Bewertet"].Value;
			}
			set
			{
				m_properties["Bewertet"].Value = value;
			}
		}
	
		/// <summary>
		/// Anzeigebild and Kartenausschnitt are the int? columns, so null passes through unchanged
		/// in both directions.
		/// </summary>
		public int? Anzeigebild
		{
			get
			{
				return (int?)m_properties["Anzeigebild"].Value;
			}
			set
			{
				m_properties["Anzeigebild"].Value = value;
			}
		}
	
		public int? Kartenausschnitt
		{
			get
			{
				return (int?)m_properties["Kartenausschnitt"].Value;
			}
			set
			{
				m_properties["Kartenausschnitt"].Value = value;
			}
		}
	
		/// <summary>
		/// Returns the raw status byte. No mapping to StatusText happens in this class.
		/// </summary>
		public byte LetzterStatus
		{
			get
			{
				return (byte)m_properties["LetzterStatus"].Value;
			}
			set
			{
				m_properties["LetzterStatus"].Value = value;
			}
		}
	
		public DateTime LezterStatusDatum
		{
			get
			{
				return (DateTime)m_properties["LezterStatusDatum"].Value;
			}
			set
			{
				m_properties["LezterStatusDatum"].Value = value;
			}
		}
	
		/// <summary>
		/// StatusText is a separate writable column and is not derived from LetzterStatus here.
		/// </summary>
		public string StatusText
		{
			get
			{
				return (string)m_properties["StatusText"].Value;
			}
			set
			{
				m_properties["StatusText"].Value = value;
			}
		}
	
		public bool Abgeschlossen
		{
			get
			{
				return (bool)m_properties["Abgeschlossen"].Value;
			}
			set
			{
				m_properties["Abgeschlossen"].Value = value;
			}
		}
	
		#endregion
	}
}

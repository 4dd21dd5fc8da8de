/*
 * Wraps one row of fish counts as an entity whose eight values live in named property items held
 * by the base class, not in fields. The constructor creates each item and hooks its changing and
 * changed events to the entity's handlers. It registers every item by name and adds the two key
 * items to m_keys. The typed properties then look up those items by name and cast their Value, so
 * the constructor must have run before any property is used.
 */
using System;
using System.Diagnostics;

namespace Dralatia.FDA.Common.ObjectModel
{
	#region Class
	[DebuggerDisplay("[FischeProDurchgangView] IdAufnahme={IdAufnahme}, ArtCode={ArtCode}, State={State}")]
 	public class FischeProDurchgangView: EntityBase
	{
		#region Class Construction

		public FischeProDurchgangView()
		{
			PropertyItem item;
			item = new PropertyItem(this,"IdAufnahme", typeof(Int32), true, true, true);
			item.PropertyChanging += OnPropertyItemValueChanging;
			item.PropertyChanged += OnPropertyItemValueChanged;
			// Keys go into m_keys in registration order, so IdAufnahme comes before ArtCode.
			m_keys.Add(item);
			m_properties.Add("IdAufnahme", item);
			item = new PropertyItem(this,"IdHabitattyp", typeof(Int32), false, true, false);
			item.PropertyChanging += OnPropertyItemValueChanging;
			item.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("IdHabitattyp", item);
			item = new PropertyItem(this,"IdBefischung", typeof(Int32), false, true, false);
			item.PropertyChanging += OnPropertyItemValueChanging;
			item.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("IdBefischung", item);
			item = new PropertyItem(this,"IdDurchgang", typeof(Int32), false, true, false);
			item.PropertyChanging += OnPropertyItemValueChanging;
			item.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("IdDurchgang", item);
			item = new PropertyItem(this,"DGNr", typeof(Byte), false, true, false);
			item.PropertyChanging += OnPropertyItemValueChanging;
			item.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("DGNr", item);
			item = new PropertyItem(this,"ArtCode", typeof(String), true, true, true);
			item.PropertyChanging += OnPropertyItemValueChanging;
			item.PropertyChanged += OnPropertyItemValueChanged;
			m_keys.Add(item);
			m_properties.Add("ArtCode", item);
			item = new PropertyItem(this,"WissName", typeof(String), false, true, false);
			item.PropertyChanging += OnPropertyItemValueChanging;
			item.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("WissName", item);
			// This is the only nullable item, so its Value may be null without breaking its
			// getter.
			item = new PropertyItem(this,"AnzahlIndividuen", typeof(Int32?), false, false, false);
			item.PropertyChanging += OnPropertyItemValueChanging;
			item.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("AnzahlIndividuen", item);
		}
		#endregion

		#region Class Properties

		public Int32 IdAufnahme
		{
			get
			{ 
				// The name must match the one registered in the constructor exactly. Unboxing
				// needs the stored Value to be a boxed Int32, so a null or differently typed Value
				// makes this cast throw.
				return (Int32)m_properties[@"IdAufnahme"].Value;
			}
			set
			{
				m_properties[@"IdAufnahme"].Value = value;
			}
		}
		public Int32 IdHabitattyp
		{
			get
			{ 
				return (Int32)m_properties[@"IdHabitattyp"].Value;
			}
			set
			{
				m_properties[@"IdHabitattyp"].Value = value;
			}
		}
		public Int32 IdBefischung
		{
			get
			{ 
				return (Int32)m_properties[@"IdBefischung"].Value;
			}
			set
			{
				m_properties[@"IdBefischung"].Value = value;
			}
		}
		public Int32 IdDurchgang
		{
			get
			{ 
				return (Int32)m_properties[@"IdDurchgang"].Value;
			}
			set
			{
				m_properties[@"IdDurchgang"].Value = value;
			}
		}
		public Byte DGNr
		{
			get
			{ 
				// This unboxes only a boxed Byte. The setter stores one because value is typed
				// Byte, but an Int32 placed in the item some other way would make this cast throw.
				return (Byte)m_properties[@"DGNr"].Value;
			}
			set
			{
				m_properties[@"DGNr"].Value = value;
			}
		}
		public String ArtCode
		{
			get
			{ 
				return (String)m_properties[@"ArtCode"].Value;
			}
			set
			{
				m_properties[@"ArtCode"].Value = value;
			}
		}
		public String WissName
		{
			get
			{ 
				return (String)m_properties[@"WissName"].Value;
			}
			set
			{
				m_properties[@"WissName"].Value = value;
			}
		}
		public Int32? AnzahlIndividuen
		{
			get
			{ 
				// A null Value becomes a null Int32?, and a boxed Int32 unboxes straight into it.
				return (Int32?)m_properties[@"AnzahlIndividuen"].Value;
			}
			set
			{
				// Assigning null boxes to a null reference, so the item holds null rather than an
				// empty nullable.
				m_properties[@"AnzahlIndividuen"].Value = value;
			}
		}
		#endregion
	}
	#endregion
}

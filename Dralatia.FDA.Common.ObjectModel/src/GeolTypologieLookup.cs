/*
 * Holds one code of the geological typology list. It stores a byte Code as the entity's key, plus
 * German, Text_UBA and English descriptions, and it offers a computed Text that maps to TextDE or
 * TextEN by the thread's UI culture. All four stored values are named items in m_properties,
 * created in the constructor and read back by name in each accessor.
 */
using System;
using System.Threading;
using System.Linq.Expressions;

namespace Dralatia.FDA.Common.ObjectModel
{
	/// <summary>
	/// Geologische Typologie mit Codeliste Geologischer Typologie aus Wasserkörpersteckbriefe Oberflächengewässer Stand 2014-11-15
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("[GeolTypologieLookup] Code={Code}, State={State}")]
	public class GeolTypologieLookup : EntityBase
	{
		#region construction

		/// <summary>
		/// The name strings given here are the keys the accessors below use, so a property renamed
		/// in one place but not the other throws KeyNotFoundException on first access. Code alone
		/// goes into m_keys.
		/// </summary>
		public GeolTypologieLookup()
			: base()
		{
			// add all properties
			PropertyItem property = new PropertyItem(this, "Code", typeof(System.Byte), true, true, true);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_keys.Add(property);
			m_properties.Add("Code", property);
			property = new PropertyItem(this, "TextDE", typeof(System.String), false, true, false);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("TextDE", property);
			property = new PropertyItem(this, "Text_UBA", typeof(System.String), false, false, false);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Text_UBA", property);
			property = new PropertyItem(this, "TextEN", typeof(System.String), false, false, false);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("TextEN", property);
		}

		#endregion

		#region properties


		public System.Byte Code
		{
			// Unboxes to System.Byte, which must stay in step with the typeof(System.Byte) passed
			// at registration.
			get { return (System.Byte)m_properties["Code"].Value; }
			set { m_properties["Code"].Value = value; }
		}

		/// <summary>
		/// Textliche Beschreibung der Typologie in deutscher Sprache
		/// </summary>
		public System.String TextDE
		{
			get { return (System.String)m_properties["TextDE"].Value; }
			set { m_properties["TextDE"].Value = value; }
		}

		/// <summary>
		/// Textliche Beschreibung der Typologie in deutscher Sprache gem. Bewirtschaftungsplanbericht
		/// </summary>
		public System.String Text_UBA
		{
			// Text_UBA is a second German text that Text never returns or sets, so callers who
			// need it must read it directly.
			get { return (System.String)m_properties["Text_UBA"].Value; }
			set { m_properties["Text_UBA"].Value = value; }
		}

		/// <summary>
		/// Textliche Beschreibung der Typologie in englischer Sprache
		/// </summary>
		public System.String TextEN
		{
			get { return (System.String)m_properties["TextEN"].Value; }
			set { m_properties["TextEN"].Value = value; }
		}

		#endregion

		#region navigation property



		#endregion

		
		#region additional properties
		
		[DoNotSerialize]
		public System.String Text
		{
			get
			{
				// For a UI culture of "de-DE" the parent is "de", so TextDE is returned. For
				// "en-GB" both checks fail and TextEN is returned.
				if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" || Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
				{
					return TextDE;
				}
				else
				{
					return TextEN;
				}
			}
			set
			{
				// The setter repeats the getter's test, so text assigned under a German culture
				// goes into TextDE and is not shown by Text under an English culture.
				if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" || Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
				{
					TextDE = value;
				}
				else
				{
					TextEN = value;
				}
			}
		}

		#endregion
	}
} 

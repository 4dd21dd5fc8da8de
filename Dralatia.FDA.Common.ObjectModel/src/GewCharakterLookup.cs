/*
 * Holds one entry of the water body character list. It has a byte key Code and three description
 * texts (TextDE, Text_UBA, TextEN), all kept as named PropertyItem entries in m_properties. The
 * Text property forwards to TextDE or TextEN according to the current thread's UI culture.
 * Text_UBA is reachable only through its own property.
 */
using System;
using System.Threading;
using System.Linq.Expressions;

namespace Dralatia.FDA.Common.ObjectModel
{
	/// <summary>
	/// Gewässercharakter nach EG-WRRL Anhang II
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("[GewCharakterLookup] Code={Code}, State={State}")]
	public class GewCharakterLookup : EntityBase
	{
		#region construction

		/// <summary>
		/// Registration names must equal the strings used by the accessors below, or lookups in
		/// m_properties throw KeyNotFoundException. Code is the only item placed in m_keys.
		/// </summary>
		public GewCharakterLookup()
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
			// The cast to System.Byte depends on Code having been registered with
			// typeof(System.Byte).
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
			// Text never selects Text_UBA; it holds a separate German wording.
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
				// A culture whose own tag or parent tag is "de" selects TextDE; "de-LU" qualifies
				// through its parent, while "nl-NL" gets TextEN.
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
				// Because the target is chosen by the culture at the time of the call, setting
				// Text under "en" leaves TextDE unchanged.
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

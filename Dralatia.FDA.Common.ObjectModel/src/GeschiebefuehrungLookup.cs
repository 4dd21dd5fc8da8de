/*
 * Represents one code of the bed-load list. The key is a byte Code, and there are three
 * descriptions: TextDE, Text_UBA and TextEN. A Text property picks between TextDE and TextEN by
 * the current thread's UI culture. Every property reads and writes a PropertyItem kept in
 * m_properties under its name, and the constructor attaches the shared change handlers to each
 * item.
 */
using System;
using System.Threading;
using System.Linq.Expressions;

namespace Dralatia.FDA.Common.ObjectModel
{
	/// <summary>
	/// Geschiebeführung mit Codeliste Geschiebeführung fliessender Gewässer im Bilanzierungssystem der Gewässerstationierung
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("[GeschiebefuehrungLookup] Code={Code}, State={State}")]
	public class GeschiebefuehrungLookup : EntityBase
	{
		#region construction

		/// <summary>
		/// Each item is created, hooked to OnPropertyItemValueChanging and
		/// OnPropertyItemValueChanged, and stored under a name that the matching accessor must use
		/// verbatim. Code is the only entry added to m_keys.
		/// </summary>
		public GeschiebefuehrungLookup()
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
			// The unboxing cast relies on the item having been registered with
			// typeof(System.Byte).
			get { return (System.Byte)m_properties["Code"].Value; }
			set { m_properties["Code"].Value = value; }
		}

		/// <summary>
		/// Textliche Beschreibung der Geschiebeführung in deutscher Sprache
		/// </summary>
		public System.String TextDE
		{
			get { return (System.String)m_properties["TextDE"].Value; }
			set { m_properties["TextDE"].Value = value; }
		}

		/// <summary>
		/// Textliche Beschreibung der Geschiebeführung in deutscher Sprache gem. Bewirtschaftungsplanbericht
		/// </summary>
		public System.String Text_UBA
		{
			// Text_UBA is kept separate from the language switch, so Text never reaches it.
			get { return (System.String)m_properties["Text_UBA"].Value; }
			set { m_properties["Text_UBA"].Value = value; }
		}

		/// <summary>
		/// Textliche Beschreibung der Geschiebeführung in englischer Sprache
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
				// Only the culture and its immediate parent are checked. "de" and "de-CH" select
				// TextDE; any other language, such as "it", falls back to TextEN.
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
				// The same test decides which stored text an assignment replaces, so the text that
				// is written depends on the culture active at the moment of the call.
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

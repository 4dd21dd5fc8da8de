/*
 * Holds one entry of a coded classification list. Each entry has a byte Code that is the entity's
 * key, a German and an English description, and a Text property that reads or writes one of the
 * two according to the current thread's UI culture. Each typed property wraps an item stored in
 * m_properties under its own name, so the values live in those items and not in fields.
 */
using System;
using System.Threading;
using System.Linq.Expressions;

namespace Dralatia.FDA.Common.ObjectModel
{
	/// <summary>
	/// Einstufung der Feststellung der Neozoen
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("[GenetEinstufungLookup] Code={Code}, State={State}")]
	public class GenetEinstufungLookup : EntityBase
	{
		#region construction

		/// <summary>
		/// Registers each property under the same name string that its accessor later looks up, so
		/// renaming one without the other makes the accessor throw KeyNotFoundException. Only Code
		/// is also added to m_keys.
		/// </summary>
		public GenetEinstufungLookup()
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
			property = new PropertyItem(this, "TextEN", typeof(System.String), false, false, false);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("TextEN", property);
		}

		#endregion

		#region properties


		public System.Byte Code
		{
			// The cast must match the typeof(System.Byte) given at registration, or reading Code
			// throws InvalidCastException.
			get { return (System.Byte)m_properties["Code"].Value; }
			set { m_properties["Code"].Value = value; }
		}

		/// <summary>
		/// Textliche Beschreibung der Einstufung in deutscher Sprache
		/// </summary>
		public System.String TextDE
		{
			get { return (System.String)m_properties["TextDE"].Value; }
			set { m_properties["TextDE"].Value = value; }
		}

		/// <summary>
		/// Textliche Beschreibung der Einstufung in englischer Sprache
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
				// German is chosen when the UI culture is "de" itself or its direct parent is
				// "de". For example, "de-AT" has the parent "de" and gets TextDE, while "en-US" or
				// "fr" get TextEN.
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
				// Writes go through the same culture test as reads, so a value set under a German
				// culture lands in TextDE and is not what Text returns under an English culture.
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

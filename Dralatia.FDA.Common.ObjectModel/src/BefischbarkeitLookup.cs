/*
 * Maps a byte code to a German text and an English text, and exposes Text, which picks one of the
 * two by the current thread's UI culture. Code is the key, and both texts are stored as
 * PropertyItems. Text has no stored value of its own; it reads and writes through the TextDE and
 * TextEN accessors.
 */
using System.Diagnostics;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Threading;
using System.Linq.Expressions;

namespace Dralatia.FDA.Common.ObjectModel
{
	/// <summary>
	/// A generic text/value translation table.
	/// </summary>
	[DebuggerDisplay("[BefischbarkeitLookup] Code={Code}, State={State}")]
	public class BefischbarkeitLookup : EntityBase
	{
		public BefischbarkeitLookup()
		{
			PropertyItem property = null;
	
			#region Properties
	
			// Code is a byte key, so at most 256 distinct entries can exist.
			property = new PropertyItem(this, "Code", typeof(byte), isKey: true, isReadonly: true, isMandatoryField: true);
			property.PropertyChanging += new PropertyChangingEventHandler (OnPropertyItemValueChanging);
			property.PropertyChanged += new PropertyChangedEventHandler (OnPropertyItemValueChanged);
			m_keys.Add(property);
			m_properties.Add("Code", property);
	
			property = new PropertyItem(this, "TextDE", typeof(string), isKey: false, isReadonly: true, isMandatoryField: false);
			property.PropertyChanging += new PropertyChangingEventHandler (OnPropertyItemValueChanging);
			property.PropertyChanged += new PropertyChangedEventHandler (OnPropertyItemValueChanged);
			m_properties.Add("TextDE", property);
	
			property = new PropertyItem(this, "TextEN", typeof(string), isKey: false, isReadonly: false, isMandatoryField: false);
			property.PropertyChanging += new PropertyChangingEventHandler (OnPropertyItemValueChanging);
			property.PropertyChanged += new PropertyChangedEventHandler (OnPropertyItemValueChanged);
			m_properties.Add("TextEN", property);
			#endregion
		}

		#region Properties

		public byte Code
		{
			get
			{
				return (byte)m_properties["Code"].Value;
			}
			set
			{
				m_properties["Code"].Value = value;
			}
		}
	
		public string TextDE
		{
			get
			{
				return (string)m_properties["TextDE"].Value;
			}
			set
			{
				m_properties["TextDE"].Value = value;
			}
		}
	
		public string TextEN
		{
			get
			{
				return (string)m_properties["TextEN"].Value;
			}
			set
			{
				m_properties["TextEN"].Value = value;
			}
		}
	
		#endregion
		#region Access to properties using the current culture

		[DoNotSerialize]
		public string Text
		{
			get
			{
				// German is chosen when the UI culture tag is de or its parent's tag is de.
				// Example: de-AT has the parent de, so it gets TextDE, while fr and en-US both
				// fall through to TextEN. The culture is per thread, so two threads can see
				// different texts for the same entity.
				if(Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" || Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
					return TextDE;
				return TextEN;
			}
			set
			{
				// The setter uses the same test as the getter, so a value written under one
				// culture is read back under that same culture.
				if(Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" || Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
					TextDE = value;
				else
					TextEN = value;
			}
		}
		#endregion
	}
}

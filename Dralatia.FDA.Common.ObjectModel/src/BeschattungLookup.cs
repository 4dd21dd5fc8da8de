/*
 * Maps a byte code to a shading-level text in German and English. Code is the only key, and Text
 * picks one of the two texts according to the current thread's UI culture.
 */
using System;
using System.Diagnostics;
using System.Linq;
namespace Dralatia.FDA.Common.ObjectModel
{
    /// <summary>
    /// Lookup für Ausmaß der Beschattung
    /// </summary>
	[DebuggerDisplay("[BeschattungLookup] Code={Code}, State={State}")]
	public class BeschattungLookup : EntityBase
    {
        
		public BeschattungLookup()
		{
			{
				// As a byte key, the code ranges from 0 to 255.
				PropertyItem item = new PropertyItem(this, "Code", typeof(System.Byte), true, true, true);
				item.PropertyChanging += OnPropertyItemValueChanging;
				item.PropertyChanged += OnPropertyItemValueChanged;
				m_keys.Add(item);
				m_properties.Add("Code", item);
			}
			{				
				PropertyItem item = new PropertyItem(this, "TextDE", typeof(System.String), false, true, false);
				item.PropertyChanging += OnPropertyItemValueChanging;
				item.PropertyChanged += OnPropertyItemValueChanged;
				m_properties.Add("TextDE", item);
			}
			{				
				PropertyItem item = new PropertyItem(this, "TextEN", typeof(System.String), false, false, false);
				item.PropertyChanging += OnPropertyItemValueChanging;
				item.PropertyChanged += OnPropertyItemValueChanged;
				m_properties.Add("TextEN", item);
			}
		}

		public System.Byte Code
		{
			get
			{
				return (System.Byte)m_properties["Code"].Value;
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

        /// <summary>
        /// Chooses German when the UI culture's IETF tag is "de" or its parent's tag is "de". So
        /// "de" and "de-AT" read TextDE, while "en-US" or "fr-FR" read TextEN; every non-German
        /// culture falls back to English.
        /// </summary>
        [DoNotSerialize()]
		public string Text
        {
            get
            {
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" || System.Threading.Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                    return TextDE;
                else
                    return TextEN;
            }
            // Uses the same culture test and writes only the matching field, leaving the other
            // language's text unchanged.
            set
            {
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" || System.Threading.Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                    TextDE = value;
                else
                    TextEN = value;
            }
        }
    }
}

/*
 * Holds one sampling-type lookup row keyed by Code, with German and English text columns
 * registered as PropertyItems like the other entities. Text picks one of the two columns from the
 * current thread's UI culture on both read and write.
 */
using System.ComponentModel.DataAnnotations;
using Dralatia.FDA.Common.ObjectModel;
using System.ComponentModel.Design.Serialization;

namespace Dralatia.FDA.Common.ObjectModel
{
	[System.Diagnostics.DebuggerDisplay("[BeprobungsartLookup] Code={Code}, State={State}")]
	public class BeprobungsartLookup : EntityBase
	{
		///<summary>
		/// Default constructor.Sets default values
		///</summary>
		public BeprobungsartLookup()
		{
			PropertyItem p = null;


			// Code is the only property added to m_keys; the class derives from EntityBase and has
			// no navigation items or Delete override.
			p = new PropertyItem(this, "Code", typeof(string), true, true, true);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_keys.Add(p);
			m_properties.Add("Code", p);

			p = new PropertyItem(this, "TextDE", typeof(string), false, false, false);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("TextDE", p);

			p = new PropertyItem(this, "TextEN", typeof(string), false, false, false);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("TextEN", p);
			
		}
		

		#region Properties 
		public string Code
		{
			get
			{
				return (string)m_properties["Code"].Value;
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


		#region Navigation Properties
		#endregion
		
		
		
		/// <summary>
		/// Marked for exclusion from designer serialization since it stores nothing itself; it
		/// reads and writes TextDE or TextEN.
		/// </summary>
		[DoNotSerialize]
		public string Text
		{
			get
			{
				// German is chosen when the UI culture or its parent has the tag "de", so "de" and
				// "de-AT" both give TextDE while "en-GB" or "fr-FR" give TextEN.
				if (System.Threading.Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" || System.Threading.Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
				{
					return TextDE;
				}
				return TextEN;
			}
			set
			{
				if (System.Threading.Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" || System.Threading.Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
				{
					TextDE = value;
				}
				else
				{
					TextEN = value;
				}
			}
		}	
	}
}

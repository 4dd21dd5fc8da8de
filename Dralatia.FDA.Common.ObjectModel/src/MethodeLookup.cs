/*
 * Defines a lookup entity with a Byte Code as its key and two language texts. Each of the three
 * values is a PropertyItem created in the constructor, subscribed to the base class's changing and
 * changed handlers and held in m_properties; Code is additionally registered in m_keys. The
 * accessors route through these items, and Text maps to one of the texts by the thread's UI
 * culture.
 */
using Dralatia.FDA.Common.ObjectModel;
using System;
using System.Diagnostics;
using System.Threading;



namespace Dralatia.FDA.Common.ObjectModel
{
	[DebuggerDisplay("[MethodeLookup] Code={Code}, State={State}")]
	public class MethodeLookup : EntityBase
	{
		#region Constructors
		public MethodeLookup()
		{
			PropertyItem item;
			item = new PropertyItem(this, "Code", typeof(System.Byte), true, true, true);
			item.PropertyChanging += OnPropertyItemValueChanging;
			item.PropertyChanged += OnPropertyItemValueChanged;
			m_keys.Add(item);
			m_properties.Add("Code", item);
		

			item = new PropertyItem(this, "TextDE", typeof(System.String), false, true, false);
			item.PropertyChanging += OnPropertyItemValueChanging;
			item.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("TextDE", item);
		

			// Built with the same arguments as TextDE except the second boolean, which is false
			// here.
			item = new PropertyItem(this, "TextEN", typeof(System.String), false, false, false);
			item.PropertyChanging += OnPropertyItemValueChanging;
			item.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("TextEN", item);
		
		}
		#endregion

		#region Properties

		public System.Byte Code
		{
			get { return (System.Byte)m_properties["Code"].Value; }
			set { m_properties["Code"].Value = value; }
		}

		public System.String TextDE
		{
			get { return (System.String)m_properties["TextDE"].Value; }
			set { m_properties["TextDE"].Value = value; }
		}

		public System.String TextEN
		{
			get { return (System.String)m_properties["TextEN"].Value; }
			set { m_properties["TextEN"].Value = value; }
		}

		[DoNotSerialize]
		public System.String Text
		{
			get
			{
				// A culture whose own tag or parent tag is "de" selects TextDE; for example
				// "de-LU" does so through its parent, while "it-IT" falls back to TextEN.
				if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" || Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
				{
					return TextDE;				
				}
				
				return TextEN;			
			}
			set
			{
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

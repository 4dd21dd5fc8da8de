/*
 * Holds one entry of the fish sex lookup: a Code, a German text and an English text. Unlike the
 * byte-coded lookups, its key Code is a string. Text returns or assigns TextDE or TextEN depending
 * on whether the thread's UI culture or its parent is "de".
 */
using System;
using System.Threading;
using System.Linq.Expressions;

namespace Dralatia.FDA.Common.ObjectModel
{
	/// <summary>
	/// Geschlecht eines Fisches
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("[GeschlechtLookup] Code={Code}, State={State}")]
	public class GeschlechtLookup : EntityBase
	{
		#region construction

		/// <summary>
		/// Code is registered as typeof(System.String) and is the only item added to m_keys; the
		/// name strings must match those used in the accessors.
		/// </summary>
		public GeschlechtLookup()
			: base()
		{
			// add all properties
			PropertyItem property = new PropertyItem(this, "Code", typeof(System.String), true, true, true);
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


		public System.String Code
		{
			// Casts to System.String to match the string type registered for Code.
			get { return (System.String)m_properties["Code"].Value; }
			set { m_properties["Code"].Value = value; }
		}

		/// <summary>
		/// Geschlecht
		/// </summary>
		public System.String TextDE
		{
			get { return (System.String)m_properties["TextDE"].Value; }
			set { m_properties["TextDE"].Value = value; }
		}

		/// <summary>
		/// Geschlecht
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
				// For example, a thread running under "de-DE" sees TextDE, and one under "en-US"
				// sees TextEN.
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
				// The assignment follows the same culture test, so only one of the two stored
				// texts changes per call.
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

/*
 * Holds a lookup entry with a byte code and German and English texts, each stored as a
 * PropertyItem in the base class's m_properties collection rather than in fields. The constructor
 * registers every item before any accessor can run, since each accessor looks its item up by name.
 * Text picks one of the two texts on each call from the current thread's UI culture.
 */
using System;

namespace Dralatia.FDA.Common.ObjectModel
{
	[System.Diagnostics.DebuggerDisplay("[FischRegionHuetLookup] Code={Code}, State={State}")]
	public class FischRegionHuetLookup : EntityBase
	{
		#region Constructors

		public FischRegionHuetLookup()
			{
            // Code is the only item also added to m_keys. All three items send their change events
            // to the same two handlers.
            PropertyItem propertyItem = new PropertyItem(this, "Code", typeof(System.Byte), true, true, true);
			propertyItem.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
			propertyItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
			m_keys.Add(propertyItem);
			m_properties.Add("Code", propertyItem);

            propertyItem = new PropertyItem(this, "TextDE", typeof(System.String), false, true, false);
			propertyItem.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
			propertyItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
			m_properties.Add("TextDE", propertyItem);

            propertyItem = new PropertyItem(this, "TextEN", typeof(System.String), false, false, false);
			propertyItem.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
			propertyItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
			m_properties.Add("TextEN", propertyItem);

			}

		#endregion

		#region Properties
		public System.Byte Code
		{
			// The cast unboxes the stored value, so Value must hold a Byte by the time Code is
			// read.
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

        /// <summary>
        /// Text is kept out of serialization because it stores nothing itself and only forwards to
        /// TextDE or TextEN.
        /// </summary>
        [DoNotSerialize()]
        public System.String Text
        {
            get 
            {
				var ci = System.Threading.Thread.CurrentThread.CurrentUICulture;
                // German is chosen when the UI culture is "de" or its parent is, so de-AT reads
                // TextDE; any other culture, such as en-US or fr-FR, reads TextEN.
                if (ci.IetfLanguageTag == "de" || (ci.Parent != null && ci.Parent.IetfLanguageTag == "de"))
                    return this.TextDE;
                else
                    return this.TextEN; 
            }
            set 
            { 
				var ci = System.Threading.Thread.CurrentThread.CurrentUICulture;
                // This uses the same test as the getter, so a value set under a German culture is
                // read back only under a German culture, and English otherwise.
                if (ci.IetfLanguageTag == "de" || (ci.Parent != null && ci.Parent.IetfLanguageTag == "de"))
                    this.TextDE = value;
                else
                    this.TextEN = value;                
            }
        }
		#endregion
	}
}

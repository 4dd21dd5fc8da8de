/*
 * Represents one curvature erosion lookup entry: a byte Code that is its only key, plus German and
 * English texts. Each value is stored as a PropertyItem whose change events are routed to the base
 * class. Text returns or sets the label that matches the current thread's UI culture.
 */
using System.Linq.Expressions;
using System.Threading;
using System.Diagnostics;

namespace Dralatia.FDA.Common.ObjectModel
{
    [DebuggerDisplay("[KruemmungserosionLookup] Code={Code}, State={State}")]
    public class KruemmungserosionLookup :  EntityBase
    {
        #region Construction
		public KruemmungserosionLookup()
		{
			// Code is placed in both m_keys and m_properties; the texts go only into m_properties
			// and so are not part of the key.
			PropertyItem p = new PropertyItem(this, "Code", typeof(byte), true, true, true);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_keys.Add(p);
			m_properties.Add("Code", p);
			p = new PropertyItem(this, "TextDE", typeof(string), false, true, false);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("TextDE", p);
			p = new PropertyItem(this, "TextEN", typeof(string), false, false, false);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("TextEN", p);
		}
        #endregion

        #region Properties

        public byte Code
        {
            // The getter unboxes to byte, so a null stored value throws rather than returning 0.
            get { return (byte)m_properties["Code"].Value; }
            set { m_properties["Code"].Value = value; }
        }
        
        public string TextDE
        {
            get { return (string)m_properties["TextDE"].Value; }
            set { m_properties["TextDE"].Value = value; }
        }
        
        public string TextEN
        {
            get { return (string)m_properties["TextEN"].Value; }
            set { m_properties["TextEN"].Value = value; }
        }
        
        #endregion
                
        
        [DoNotSerialize]
        public string Text
        {
            get
            {
                // Only the culture and its immediate parent are checked. A tag of de in either one
                // yields TextDE; anything else yields TextEN.
                if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" ||
                    Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                    return this.TextDE;
                else
                    return this.TextEN;
            }
            set
            {
                if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" ||
                    Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                    this.TextDE = value;
                else
                    this.TextEN = value;
            }

        }
    }

}

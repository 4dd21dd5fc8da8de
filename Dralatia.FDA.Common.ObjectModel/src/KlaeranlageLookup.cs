/*
 * Holds one treatment plant lookup entry: a byte Code as the only key, and German and English
 * labels. Each value is kept as a PropertyItem in m_properties, and its changing and changed
 * events feed the base class handlers. Text maps to one of the two labels according to the
 * thread's UI culture.
 */
using System.Linq.Expressions;
using System.Threading;
using System.Diagnostics;

namespace Dralatia.FDA.Common.ObjectModel
{
    [DebuggerDisplay("[KlaeranlageLookup] Code={Code}, State={State}")]
    public class KlaeranlageLookup :  EntityBase
    {
        #region Construction
		public KlaeranlageLookup()
		{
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
            // This unboxes to byte, so the stored value must be a boxed byte; null or any other
            // numeric type throws here.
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
                // A culture such as de-CH passes through its Parent check and gets TextDE. The
                // invariant culture has an empty tag and no de parent, so it falls back to TextEN.
                if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" ||
                    Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                    return this.TextDE;
                else
                    return this.TextEN;
            }
            set
            {
                // Assignment follows the same test, so under en-GB setting Text overwrites TextEN
                // only.
                if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" ||
                    Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                    this.TextDE = value;
                else
                    this.TextEN = value;
            }

        }
    }

}

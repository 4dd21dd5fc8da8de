/*
 * Holds one spawning guild lookup entry with a byte Code as its only key, plus German and English
 * labels. Each column lives in a PropertyItem that is registered under its name in m_properties
 * and wired to the base class change handlers. The typed properties are thin casts over those
 * items, and Text picks a label by the thread's UI culture.
 */
using System.Linq.Expressions;
using System.Threading;
using System.Diagnostics;

namespace Dralatia.FDA.Common.ObjectModel
{
    [DebuggerDisplay("[LaichgildeLookup] Code={Code}, State={State}")]
    public class LaichgildeLookup :  EntityBase
    {
        #region Construction
		public LaichgildeLookup()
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
            // The byte cast unboxes the stored value, so null throws NullReferenceException and a
            // differently typed value throws InvalidCastException.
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
                // The culture is read per thread, so code running on another thread may see a
                // different label than the UI thread if their cultures differ.
                if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" ||
                    Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                    return this.TextDE;
                else
                    return this.TextEN;
            }
            set
            {
                // Only the label chosen by the culture test is written.
                if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" ||
                    Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                    this.TextDE = value;
                else
                    this.TextEN = value;
            }

        }
    }

}

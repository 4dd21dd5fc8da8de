/*
 * Models one bait lookup row with a single-byte key and two language labels. The constructor
 * creates a PropertyItem for each column, subscribes the base change handlers and registers each
 * item by name. The typed properties read and write through that dictionary, so the names used in
 * both places must match. Text routes to TextDE or TextEN by UI culture.
 */
using System.Linq.Expressions;
using System.Threading;
using System.Diagnostics;

namespace Dralatia.FDA.Common.ObjectModel
{
    [DebuggerDisplay("[KoederLookup] Code={Code}, State={State}")]
    public class KoederLookup :  EntityBase
    {
        #region Construction
		public KoederLookup()
		{
			PropertyItem p = new PropertyItem(this, "Code", typeof(byte), true, true, true);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_keys.Add(p);
			// Code is the only property added to m_keys; the two labels are not part of the key.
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
                // Example: under de-DE the tag itself fails the first test, but its parent de
                // passes, so TextDE is returned. Under it-IT both tests fail and TextEN is
                // returned.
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

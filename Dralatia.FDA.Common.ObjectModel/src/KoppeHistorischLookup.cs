/*
 * Holds one historical code lookup entry keyed by a string Code, with a German label, an
 * additional Text_UBA label and an English label. Each column is a PropertyItem registered in
 * m_properties with the base change handlers attached. Text chooses between the German and English
 * labels by UI culture and never reads or writes Text_UBA.
 */
using System.Linq.Expressions;
using System.Threading;
using System.Diagnostics;

namespace Dralatia.FDA.Common.ObjectModel
{
    [DebuggerDisplay("[KoppeHistorischLookup] Code={Code}, State={State}")]
    public class KoppeHistorischLookup :  EntityBase
    {
        #region Construction
		public KoppeHistorischLookup()
		{
			// The key is a string here, so the Code getter uses a reference cast that returns null
			// for an unset value instead of throwing the way an unboxing cast would.
			PropertyItem p = new PropertyItem(this, "Code", typeof(string), true, true, true);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_keys.Add(p);
			m_properties.Add("Code", p);
			p = new PropertyItem(this, "TextDE", typeof(string), false, true, false);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("TextDE", p);
			// Text_UBA is registered between TextDE and TextEN but can only be reached through its
			// own property.
			p = new PropertyItem(this, "Text_UBA", typeof(string), false, false, false);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Text_UBA", p);
			p = new PropertyItem(this, "TextEN", typeof(string), false, false, false);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("TextEN", p);
		}
        #endregion

        #region Properties

        public string Code
        {
            get { return (string)m_properties["Code"].Value; }
            set { m_properties["Code"].Value = value; }
        }
        
        public string TextDE
        {
            get { return (string)m_properties["TextDE"].Value; }
            set { m_properties["TextDE"].Value = value; }
        }
        
        public string Text_UBA
        {
            get { return (string)m_properties["Text_UBA"].Value; }
            set { m_properties["Text_UBA"].Value = value; }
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
                // For de-LI the parent is de, so TextDE is returned; for nl-NL neither tag is de,
                // so TextEN is returned.
                if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" ||
                    Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                    return this.TextDE;
                else
                    return this.TextEN;
            }
            set
            {
                // The setter writes one label only; Text_UBA and the other language stay as they
                // were.
                if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" ||
                    Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                    this.TextDE = value;
                else
                    this.TextEN = value;
            }

        }
    }

}

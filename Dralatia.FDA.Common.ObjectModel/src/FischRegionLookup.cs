/*
 * Defines a lookup entity whose five fields are stored as PropertyItem entries in the base class's
 * m_properties dictionary rather than in fields of their own. Each item is subscribed to the
 * entity's changing and changed handlers, so edits to it reach them. The typed properties cast the
 * stored object back to their declared type. Text has no storage of its own and uses the current
 * thread's UI culture to choose between TextDE and TextEN.
 */
using System.ComponentModel;

namespace Dralatia.FDA.Common.ObjectModel
{
    [System.Diagnostics.DebuggerDisplay("[FischRegionLookup] Code={Code}, State={State}")]
    public class FischRegionLookup : EntityBase
    {
        public FischRegionLookup()
        {
			PropertyItem prop;

            // Each item is stored under the same string that its accessor uses to look it up, so
            // the two names must stay identical.
            prop = new PropertyItem(this, "Code", typeof(byte), true, true, true);
			prop.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
			prop.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
			// Code is the only item that is also added to m_keys.
			m_keys.Add(prop);
			m_properties.Add("Code", prop);
			
            prop = new PropertyItem(this, "TextDE", typeof(string), false, true, false);
			prop.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
			prop.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
			m_properties.Add("TextDE", prop);
			
            prop = new PropertyItem(this, "Fischregionsindex", typeof(double?), false, false, false);
			prop.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
			prop.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
			m_properties.Add("Fischregionsindex", prop);
			
            prop = new PropertyItem(this, "Text_UBA", typeof(string), false, false, false);
			prop.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
			prop.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
			m_properties.Add("Text_UBA", prop);
			
            prop = new PropertyItem(this, "TextEN", typeof(string), false, false, false);
			prop.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
			prop.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
			m_properties.Add("TextEN", prop);
			
        }
		
        public byte Code
        {
            // The cast needs the stored value to be a boxed byte, matching the type given for this
            // item.
            get { return (byte)m_properties["Code"].Value; }
            set { m_properties["Code"].Value = value; }
        }
		
        public string TextDE
        {
            get { return (string)m_properties["TextDE"].Value; }
            set { m_properties["TextDE"].Value = value; }
        }
		
        public double? Fischregionsindex
        {
            // Because the cast is to double?, this item can hold null.
            get { return (double?)m_properties["Fischregionsindex"].Value; }
            set { m_properties["Fischregionsindex"].Value = value; }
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
		[DoNotSerialize]
		public string Text
		{
			get
            {
					// A UI culture of "de-AT" has the parent "de" and returns TextDE, as does "de"
					// itself. A culture such as "fr-FR" returns TextEN.
					if (System.Threading.Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" || System.Threading.Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
					{ return TextDE; }
					else
					{ return TextEN; }
			}
			set
			{
                // The setter uses the same test as the getter, so a value written through Text
                // reads back through Text under the same culture.
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" || System.Threading.Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                { TextDE = value; }
                else
                { TextEN = value; }
			}
		}
    }
}

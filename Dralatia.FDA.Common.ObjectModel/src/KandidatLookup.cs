/*
 * Represents one lookup entry keyed by a byte Code, with a German and an English text. Each value
 * lives in a PropertyItem registered in the constructor, with change events routed to the base
 * class's handlers, and the typed properties read and write those items by name. Text is a
 * culture-dependent view that forwards to TextDE or TextEN.
 */
using System.Diagnostics;

namespace Dralatia.FDA.Common.ObjectModel
{
    [DebuggerDisplay("[KandidatLookup] Code={Code}, State={State}")]
    public class KandidatLookup : EntityBase
    {
        #region "Constructors"
    
        public KandidatLookup()
        {
            // The names passed to m_properties.Add here are the same strings the accessors use for
            // lookup, so they have to match exactly.
            PropertyItem property;
    
            property = new PropertyItem(this, "Code", typeof(byte), true, true, true);
            property.PropertyChanging += OnPropertyItemValueChanging;
            property.PropertyChanged += OnPropertyItemValueChanged;
            // Only Code goes into m_keys.
            m_keys.Add(property);
            m_properties.Add("Code", property);
    
            property = new PropertyItem(this, "TextDE", typeof(string), false, true, false);
            property.PropertyChanging += OnPropertyItemValueChanging;
            property.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("TextDE", property);
    
            property = new PropertyItem(this, "TextEN", typeof(string), false, false, false);
            property.PropertyChanging += OnPropertyItemValueChanging;
            property.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("TextEN", property);
        }
    
        #endregion
    
        #region "Properties"
        public byte Code
        {
            get { return ((byte)m_properties["Code"].Value); }
            set { m_properties["Code"].Value = value; }
        }
    
        public string TextDE
        {
            get { return ((string)m_properties["TextDE"].Value); }
            set { m_properties["TextDE"].Value = value; }
        }
    
        public string TextEN
        {
            get { return ((string)m_properties["TextEN"].Value); }
            set { m_properties["TextEN"].Value = value; }
        }

        /// <summary>
        /// Text keeps no value of its own and depends on the thread's UI culture at the moment of
        /// access.
        /// </summary>
        [DoNotSerialize]
        public string Text
        {
            get
            {
                // Both the tag and its parent are compared with de, so de, de-DE and de-CH all
                // give TextDE, while any other culture, such as fr-CH, gives TextEN.
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" || System.Threading.Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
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
                // Assigning Text changes only the text for the current culture; the other language
                // stays as it was.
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
        #endregion
    }
}

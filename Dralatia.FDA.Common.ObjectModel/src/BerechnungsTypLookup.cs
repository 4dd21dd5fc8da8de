/*
 * Holds one calculation-type lookup row as a change-tracked entity, with a byte Code as its single
 * key and German and English text columns. Text picks TextDE or TextEN according to the current
 * thread's UI culture on every read and write.
 */
namespace Dralatia.FDA.Common.ObjectModel
{
    [System.Diagnostics.DebuggerDisplay("[BerechnungsTypLookup] Code={Code}, State={State}")]
    public class BerechnungsTypLookup : Dralatia.FDA.Common.ObjectModel.EntityBase
    {
        /// <summary>
        /// Create a new BerechnungsTypLookup object.
        /// </summary>
        public BerechnungsTypLookup()
        {
            // Code is the only key member. The byte cast in its accessor throws if no value has
            // been stored.
            Dralatia.FDA.Common.ObjectModel.PropertyItem propertyCode = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "Code", typeof(byte), true, true, true);
            propertyCode.PropertyChanging += OnPropertyItemValueChanging;
            propertyCode.PropertyChanged += OnPropertyItemValueChanged;
            
            m_keys.Add(propertyCode);
            m_properties.Add("Code", propertyCode);
            
            // TextDE and TextEN use different flag patterns (false, true, false versus false,
            // false, false), so the two texts are not registered alike.
            Dralatia.FDA.Common.ObjectModel.PropertyItem propertyTextDE = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "TextDE", typeof(string), false, true, false);
            propertyTextDE.PropertyChanging += OnPropertyItemValueChanging;
            propertyTextDE.PropertyChanged += OnPropertyItemValueChanged;
            
            m_properties.Add("TextDE", propertyTextDE);
            
            Dralatia.FDA.Common.ObjectModel.PropertyItem propertyTextEN = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "TextEN", typeof(string), false, false, false);
            propertyTextEN.PropertyChanging += OnPropertyItemValueChanging;
            propertyTextEN.PropertyChanged += OnPropertyItemValueChanged;
            
            m_properties.Add("TextEN", propertyTextEN);
            
        }
        
        public byte Code
        {
            get
            {
                return (byte)m_properties["Code"].Value;
            }
            set
            {
                m_properties["Code"].Value = value;
            }
        }
        
        public string TextDE
        {
            get
            {
                return (string)m_properties["TextDE"].Value;
            }
            set
            {
                m_properties["TextDE"].Value = value;
            }
        }
        
        public string TextEN
        {
            get
            {
                return (string)m_properties["TextEN"].Value;
            }
            set
            {
                m_properties["TextEN"].Value = value;
            }
        }
        
        /// <summary>
        /// Text has no PropertyItem of its own. It reads and writes one of the two stored text
        /// columns.
        /// </summary>
        [DoNotSerialize]
        public string Text
        {
            get
            {
                // A culture matches German if its own tag is "de" or its parent's tag is "de". So
                // "de" and "de-AT" select TextDE, while "en-US" or the invariant culture select
                // TextEN.
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" ||
                    System.Threading.Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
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
                // The setter applies the same culture test as the getter, so it writes only the
                // column for the current UI culture and leaves the other unchanged. A value set
                // under "de-CH" is read back under "en-GB" as TextEN.
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" ||
                    System.Threading.Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                {
                    TextDE = value;
                }
                else
                {
                    TextEN = value;
                }
            }
        }
    }
}

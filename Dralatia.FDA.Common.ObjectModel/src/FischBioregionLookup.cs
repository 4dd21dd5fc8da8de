/*
 * Holds a code-keyed lookup row with a German text, an English text and a Text_UBA text, each
 * stored as a named PropertyItem in the inherited m_properties with the inherited change handlers
 * attached. Code is the only key registered here, and Text picks TextDE or TextEN from the current
 * thread's UI culture on every read and write.
 */
namespace Dralatia.FDA.Common.ObjectModel
{
    [System.Diagnostics.DebuggerDisplay("[FischBioregionLookup] Code={Code}, State={State}")]
    public class FischBioregionLookup : EntityBase
    {
        public FischBioregionLookup() : base()
        {
            PropertyItem propertyItem = new PropertyItem(this, "Code", typeof(string), true, true, true);

            propertyItem.PropertyChanging += OnPropertyItemValueChanging;
            propertyItem.PropertyChanged  += OnPropertyItemValueChanged;

            // Code is the only item this constructor adds to m_keys.
            m_keys.Add(propertyItem);

            m_properties.Add("Code", propertyItem);
           
            // Each item is registered under the same string its accessor below uses.
            propertyItem = new PropertyItem(this, "TextDE", typeof(string), false, true, false);

            propertyItem.PropertyChanging += OnPropertyItemValueChanging;
            propertyItem.PropertyChanged  += OnPropertyItemValueChanged;

            m_properties.Add("TextDE", propertyItem);
           
            propertyItem = new PropertyItem(this, "Text_UBA", typeof(string), false, false, false);

            propertyItem.PropertyChanging += OnPropertyItemValueChanging;
            propertyItem.PropertyChanged  += OnPropertyItemValueChanged;

            m_properties.Add("Text_UBA", propertyItem);
           
            propertyItem = new PropertyItem(this, "TextEN", typeof(string), false, false, false);

            propertyItem.PropertyChanging += OnPropertyItemValueChanging;
            propertyItem.PropertyChanged  += OnPropertyItemValueChanged;

            m_properties.Add("TextEN", propertyItem);
        }

        public  string Code
        {
            get
            {
                return (string)(((object)m_properties["Code"].Value));
            }

            set
            {
                m_properties["Code"].Value = (object)(value);
            }
        }

        public  string TextDE
        {
            get
            {
                return (string)(((object)m_properties["TextDE"].Value));
            }

            set
            {
                m_properties["TextDE"].Value = (object)(value);
            }
        }

        public  string Text_UBA
        {
            get
            {
                return (string)(((object)m_properties["Text_UBA"].Value));
            }

            set
            {
                m_properties["Text_UBA"].Value = (object)(value);
            }
        }

        public  string TextEN
        {
            get
            {
                return (string)(((object)m_properties["TextEN"].Value));
            }

            set
            {
                m_properties["TextEN"].Value = (object)(value);
            }
        }

        /// <summary>
        /// Text holds no value of its own; it forwards to TextDE or TextEN, so a change of UI
        /// culture between a write and a read can return a different text.
        /// </summary>
        [DoNotSerialize]
        public  string Text
        {
            get 
            { 
                // German is chosen when the UI culture's tag or its parent's tag is "de", e.g.
                // "de-AT" has parent "de" and reads TextDE, while "en-US" or "fr-FR" fall through
                // to TextEN.
                if(System.Threading.Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" || System.Threading.Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                {
                    return this.TextDE;
                }
                
                return this.TextEN;
            }

            set
            {
                // Uses the same culture test as the getter, so a value written here is read back
                // from the same field only while that test gives the same answer.
                if(System.Threading.Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" || System.Threading.Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                {
                    this.TextDE = value;
                }
                else
                {
                    this.TextEN = value;
                }
            }
        }

    }

}

/*
 * Holds one lookup row with a string Code and a German and an English text. Each value lives in a
 * PropertyItem registered in m_properties, with its change events wired to the
 * OnPropertyItemValueChanging and OnPropertyItemValueChanged handlers. The constructor must
 * register every item before any property is read, because each accessor looks its item up by
 * name. Text picks TextDE or TextEN from the current thread's UI culture, for reads and for
 * writes.
 */
using System.ComponentModel.DataAnnotations;
using System.Threading;

namespace Dralatia.FDA.Common.ObjectModel
{
    [System.Diagnostics.DebuggerDisplay("[SeiteLookup] Code={Code}, State={State}")]
    #region Class SeiteLookup
    public class SeiteLookup : EntityBase
    {
        #region Constructors

        public SeiteLookup()
        {
            // Code is the only item put into m_keys, so it alone keys the row; the name given here
            // must match the m_properties key that the Code accessor looks up.
            PropertyItem valueCode = new PropertyItem(this, "Code", typeof(string), true, true, true);
            valueCode.PropertyChanging += OnPropertyItemValueChanging;
            valueCode.PropertyChanged += OnPropertyItemValueChanged;
            m_keys.Add(valueCode);
            m_properties.Add("Code", valueCode);

            // TextDE and TextEN are created with different flag values, but both accessors read
            // them back the same way, as plain strings.
            PropertyItem valueTextDE = new PropertyItem(this, "TextDE", typeof(string), false, true, false);
            valueTextDE.PropertyChanging += OnPropertyItemValueChanging;
            valueTextDE.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("TextDE", valueTextDE);

            PropertyItem valueTextEN = new PropertyItem(this, "TextEN", typeof(string), false, false, false);
            valueTextEN.PropertyChanging += OnPropertyItemValueChanging;
            valueTextEN.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("TextEN", valueTextEN);
        }

        #endregion

        #region Public Properties

        #region Property Code


        public string Code
        {
            get
            {
                // The string cast passes a null Value through as null; a Value of any other type
                // would throw InvalidCastException.
                return (string)(m_properties["Code"].Value);
            }
            set
            {
                m_properties["Code"].Value = value;
            }
        }

    
        #endregion

        #region Property TextDE


        public string TextDE
        {
            get
            {
                return (string)(m_properties["TextDE"].Value);
            }
            set
            {
                m_properties["TextDE"].Value = value;
            }
        }

    
        #endregion

        #region Property TextEN


        public string TextEN
        {
            get
            {
                return (string)(m_properties["TextEN"].Value);
            }
            set
            {
                m_properties["TextEN"].Value = value;
            }
        }

    
        #endregion

        #region Property Text

        /// <summary>
        /// Text des Datensatzes
        /// </summary>
        [DoNotSerialize]
        public string Text
        {
            // Culture trace: de-CH has parent de and reads TextDE, de matches directly, while
            // en-US and the invariant culture (empty tag) fall through to TextEN.
            get
            {
                if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" ||
                    Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                {
                    return TextDE;
                }

                return TextEN;
            }
            // Writes only the field the getter would read under the same culture, so the other
            // language's text keeps its old value.
            set
            {
                if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" ||
                    Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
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

        #endregion




    }
    #endregion
}

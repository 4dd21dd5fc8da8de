/*
 * Holds one lookup row with a string Code plus German and English texts, each stored as a named
 * PropertyItem in m_properties. Every item has its change events wired to the
 * OnPropertyItemValueChanging and OnPropertyItemValueChanged handlers. The typed accessors cast
 * the stored Value back, and Text routes reads and writes to TextDE or TextEN according to the
 * current thread's UI culture.
 */
using System.ComponentModel.DataAnnotations;
using System.Threading;

namespace Dralatia.FDA.Common.ObjectModel
{
    [System.Diagnostics.DebuggerDisplay("[StaatLookup] Code={Code}, State={State}")]
    #region Class StaatLookup
    public class StaatLookup : EntityBase
    {
        #region Constructors

        public StaatLookup()
        {
            // Only Code goes into m_keys, making it the single key of the row.
            PropertyItem valueCode = new PropertyItem(this, "Code", typeof(string), true, true, true);
            valueCode.PropertyChanging += OnPropertyItemValueChanging;
            valueCode.PropertyChanged += OnPropertyItemValueChanged;
            m_keys.Add(valueCode);
            m_properties.Add("Code", valueCode);

            // TextDE receives different flag values from TextEN, though both are read and written
            // as strings.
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
                // A string cast lets null through unchanged; any non-string Value throws
                // InvalidCastException.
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
            get
            {
                // Both the culture and its parent are tested, so regional German cultures such as
                // de-DE or de-CH read TextDE, and anything else, including the invariant culture,
                // reads TextEN.
                if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" ||
                    Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                {
                    return TextDE;
                }

                return TextEN;
            }
            set
            {
                // Assigns to the language field the getter would return under this culture; the
                // other text is left untouched.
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

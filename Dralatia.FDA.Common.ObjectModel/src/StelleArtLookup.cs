/*
 * Holds one lookup row with a string Code and German and English texts. Each value is a
 * PropertyItem stored by name in m_properties, with its change events routed to the
 * OnPropertyItemValueChanging and OnPropertyItemValueChanged handlers; the accessors depend on
 * those names, so the constructor must register every item first. Text picks TextDE or TextEN from
 * the thread's UI culture, both when read and when assigned.
 */
using System.ComponentModel.DataAnnotations;
using System.Threading;

namespace Dralatia.FDA.Common.ObjectModel
{
    [System.Diagnostics.DebuggerDisplay("[StelleArtLookup] Code={Code}, State={State}")]
    #region Class StelleArtLookup
    public class StelleArtLookup : EntityBase
    {
        #region Constructors

        public StelleArtLookup()
        {
            // Code is the sole member of m_keys and therefore the sole key of the row.
            PropertyItem valueCode = new PropertyItem(this, "Code", typeof(string), true, true, true);
            valueCode.PropertyChanging += OnPropertyItemValueChanging;
            valueCode.PropertyChanged += OnPropertyItemValueChanged;
            m_keys.Add(valueCode);
            m_properties.Add("Code", valueCode);

            // TextDE is given different flag values from TextEN, yet both round-trip as plain
            // strings.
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
                // A null Value comes back as null through the string cast; a value of another type
                // throws InvalidCastException.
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
                // The parent test catches regional German such as de-LU; every non-German culture,
                // and the invariant one with its empty tag, reads TextEN.
                if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" ||
                    Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                {
                    return TextDE;
                }

                return TextEN;
            }
            set
            {
                // Assigns only the field chosen by the same culture test, so the other language's
                // text stays as it was.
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

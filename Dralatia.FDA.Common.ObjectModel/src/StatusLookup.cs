/*
 * Holds one status lookup row with a byte Code and German and English texts, each a named
 * PropertyItem in m_properties wired to the OnPropertyItemValueChanging and
 * OnPropertyItemValueChanged handlers. StatusFDAFDB links to these rows through its Status
 * property, and its FixupStatus copies Code into StatusFDAFDB.IdStatus. Text forwards reads and
 * writes to TextDE or TextEN by the current UI culture.
 */
using System.ComponentModel.DataAnnotations;
using System.Threading;

namespace Dralatia.FDA.Common.ObjectModel
{
    [System.Diagnostics.DebuggerDisplay("[StatusLookup] Code={Code}, State={State}")]
    #region Class StatusLookup
    public class StatusLookup : EntityBase
    {
        #region Constructors

        public StatusLookup()
        {
            // Code, typed byte, is the only item in m_keys and so alone keys the row.
            PropertyItem valueCode = new PropertyItem(this, "Code", typeof(byte), true, true, true);
            valueCode.PropertyChanging += OnPropertyItemValueChanging;
            valueCode.PropertyChanged += OnPropertyItemValueChanged;
            m_keys.Add(valueCode);
            m_properties.Add("Code", valueCode);

            // Unlike the other lookup classes, TextDE here is created with the same flags as
            // TextEN.
            PropertyItem valueTextDE = new PropertyItem(this, "TextDE", typeof(string), false, false, false);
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


        public byte Code
        {
            get
            {
                // Unboxing needs a boxed byte: a null Value throws NullReferenceException and a
                // boxed int throws InvalidCastException.
                return (byte)(m_properties["Code"].Value);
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
                // German wins when the culture or its parent is de, e.g. de-CH through its parent;
                // en-US and the invariant culture return TextEN.
                if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" ||
                    Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                {
                    return TextDE;
                }

                return TextEN;
            }
            set
            {
                // Only the language field the getter would read under this culture is written.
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

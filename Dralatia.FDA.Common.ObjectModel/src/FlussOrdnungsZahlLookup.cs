/*
 * Holds one stream-order lookup row keyed by a string Code, with a Text_UBA column and German and
 * English texts stored as separate PropertyItems. The Text property has no storage of its own. On
 * each read or write it checks the current thread's UI culture and routes to TextDE or TextEN.
 */
using System.Data.Common;
using System.Diagnostics;
#pragma warning disable 1591

namespace Dralatia.FDA.Common.ObjectModel
{
    [DebuggerDisplay("[FlussOrdnungsZahlLookup] Code={Code}, State={State}")]
    public class FlussOrdnungsZahlLookup : EntityBase
    {
        #region ctors

        public FlussOrdnungsZahlLookup()
            : base()
        {
            PropertyItem pi;

            // Code is a string here, while the water-body type and function lookups use a byte
            // code.
            pi = new PropertyItem(this, "Code", typeof(string), true, true, true);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_keys.Add(pi);
            m_properties.Add("Code", pi);

            // Text_UBA is read and written only through its own property, and the Text switch
            // never selects it.
            pi = new PropertyItem(this, "Text_UBA", typeof(string), false, false, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Text_UBA", pi);

            pi = new PropertyItem(this, "TextDE", typeof(string), false, false, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("TextDE", pi);

            pi = new PropertyItem(this, "TextEN", typeof(string), false, false, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("TextEN", pi);

        }
        #endregion

        #region Properties
        public string Code
        {
            get
            {
                return (string)m_properties["Code"].Value;
            }
            set
            {
                m_properties["Code"].Value = value;
            }
        }

        public string Text_UBA
        {
            get
            {
                return (string)m_properties["Text_UBA"].Value;
            }
            set
            {
                m_properties["Text_UBA"].Value = value;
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
        /// Derived on every access from the current UI culture, so the same object can show
        /// different text on threads with different cultures.
        /// </summary>
        [DoNotSerialize]
        public string Text
        {
            // German is chosen for a culture tagged "de" or one whose parent is "de". So "de-AT"
            // selects TextDE through its parent, while "en-US" and the invariant culture fall
            // through to TextEN.
            get
            {
                //I cannot see a better way at this moment...


                if ((System.Threading.Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de")
                    ||
                    (System.Threading.Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de"))
                {
                    return TextDE;
                }
                else
                {
                    return TextEN;
                }
            }
            // Writes only the column of the current language, so setting Text under "de-DE"
            // changes TextDE and leaves TextEN as it was.
            set
            { //I cannot see a better way at this moment...

                if ((System.Threading.Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de")
                    ||
                    (System.Threading.Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de"))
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
#pragma warning restore 1591

/*
 * Holds one water-body function lookup row keyed by a byte Code, with German and English texts in
 * separate items. A Text property chooses one of the two texts from the current thread's UI
 * culture each time it is used.
 */
using System.Data.Common;
using System.Diagnostics;
#pragma warning disable 1591

namespace Dralatia.FDA.Common.ObjectModel
{
    [DebuggerDisplay("[FWFunktionLookup] Code={Code}, State={State}")]
    public class FWFunktionLookup : EntityBase
    {
        #region ctors

        public FWFunktionLookup()
            : base()
        {
            PropertyItem pi;

            // Code is a byte, so only values 0 to 255 fit, and reading it unboxes the stored
            // object as a byte.
            pi = new PropertyItem(this, "Code", typeof(byte), true, true, true);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_keys.Add(pi);
            m_properties.Add("Code", pi);

            // Only the German text gets the second flag; the English text is registered with it
            // cleared.
            pi = new PropertyItem(this, "TextDE", typeof(string), false, true, false);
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
        /// Not backed by an item; it forwards to TextDE or TextEN on every access.
        /// </summary>
        [DoNotSerialize]
        public string Text
        {
            // The parent check makes regional German cultures such as "de-AT" select TextDE. Any
            // other culture, including the invariant one, reads TextEN.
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
            // Under an English or other non-German culture the value goes to TextEN only, so
            // TextDE keeps its loaded value.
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

/*
 * Holds one water-body type lookup row keyed by a byte Code, with German and English texts stored
 * as separate items. A Text property picks between the two texts according to the current thread's
 * UI culture.
 */
using System.Data.Common;
using System.Diagnostics;
#pragma warning disable 1591

namespace Dralatia.FDA.Common.ObjectModel
{
    [DebuggerDisplay("[FWArtLookup] Code={Code}, State={State}")]
    public class FWArtLookup : EntityBase
    {
        #region ctors

        public FWArtLookup()
            : base()
        {
            PropertyItem pi;

            // The byte key limits codes to 0 through 255, and the getter's (byte) unboxing needs a
            // boxed byte in the item.
            pi = new PropertyItem(this, "Code", typeof(byte), true, true, true);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_keys.Add(pi);
            m_properties.Add("Code", pi);

            // TextDE is created with the second flag set and TextEN without it, so the two texts
            // are not registered alike.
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
        /// Text owns no PropertyItem, so it adds no column of its own to the entity.
        /// </summary>
        [DoNotSerialize]
        public string Text
        {
            // Returns German when the UI culture's tag or its parent's tag is "de": "de-CH" gives
            // TextDE, while "fr-FR" gives TextEN.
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
            // Stores only into the column for the current language and leaves the other text
            // unchanged.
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

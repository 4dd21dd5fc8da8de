/*
 * Supplies a lookup row with a byte Code key, German, English and Text_UBA texts, and a Text
 * property that picks German or English by the current thread's UI culture.
 */
using System.Diagnostics;
using System.Threading;

namespace Dralatia.FDA.Common.ObjectModel
{
    [DebuggerDisplay("[BioregionLookup] Code={Code}, State={State}")]
    public class BioregionLookup : EntityBase
    {
        /// <summary>
        /// Each block registers one property item in its own scope, which lets piNew be declared
        /// again in the next block. Only the Code item also goes into m_keys.
        /// </summary>
        public BioregionLookup()
        {

            { PropertyItem piNew = new PropertyItem(this, "Code", typeof(byte), true, true, true); piNew.PropertyChanging += OnPropertyItemValueChanging; piNew.PropertyChanged += OnPropertyItemValueChanged; m_keys.Add(piNew); m_properties.Add("Code", piNew); }

            { PropertyItem piNew = new PropertyItem(this, "TextDE", typeof(string), false, true, false); piNew.PropertyChanging += OnPropertyItemValueChanging; piNew.PropertyChanged += OnPropertyItemValueChanged; m_properties.Add("TextDE", piNew); }

            { PropertyItem piNew = new PropertyItem(this, "Text_UBA", typeof(string), false, false, false); piNew.PropertyChanging += OnPropertyItemValueChanging; piNew.PropertyChanged += OnPropertyItemValueChanged; m_properties.Add("Text_UBA", piNew); }

            { PropertyItem piNew = new PropertyItem(this, "TextEN", typeof(string), false, false, false); piNew.PropertyChanging += OnPropertyItemValueChanging; piNew.PropertyChanged += OnPropertyItemValueChanged; m_properties.Add("TextEN", piNew); }
        }

        /// <summary>
        /// Code is a byte, so only values from 0 to 255 fit. The cast needs a boxed byte, so a
        /// boxed int would fail.
        /// </summary>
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

        /// <summary>
        /// Text_UBA is a third text that Text never returns. It is reached only through this
        /// property.
        /// </summary>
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
        /// Derived, not stored. It reads or writes TextDE for a UI culture of de or one whose
        /// parent is de, such as de-CH, and TextEN for any other culture. A setter call changes
        /// only one of the two texts.
        /// </summary>
        [DoNotSerialize]
        public string Text
        {
            get
            {
                if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" || Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                {
                    return TextDE;
                }
                return TextEN;
            }
            set
            {
                if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" || Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                {
                    TextDE = value;
                    return;
                }
                TextEN = value;
            }
        }
    }
}

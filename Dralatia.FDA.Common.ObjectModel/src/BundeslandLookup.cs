/*
 * Supplies a lookup row keyed by a string Code, with a second, non-key string BundeslandNr,
 * German, English and Text_UBA texts, and a Text property that picks German or English by the
 * current thread's UI culture.
 */
using System.Diagnostics;
using System.Threading;

namespace Dralatia.FDA.Common.ObjectModel
{
    [DebuggerDisplay("[BundeslandLookup] Code={Code}, State={State}")]
    public class BundeslandLookup : EntityBase
    {
        /// <summary>
        /// Each block registers one property item in its own scope. Code is the only item placed in
        /// m_keys, so BundeslandNr, although also a string, plays no part in identity.
        /// </summary>
        public BundeslandLookup()
        {

            { PropertyItem piNew = new PropertyItem(this, "Code", typeof(string), true, true, true); piNew.PropertyChanging += OnPropertyItemValueChanging; piNew.PropertyChanged += OnPropertyItemValueChanged; m_keys.Add(piNew); m_properties.Add("Code", piNew); }

            { PropertyItem piNew = new PropertyItem(this, "TextDE", typeof(string), false, true, false); piNew.PropertyChanging += OnPropertyItemValueChanging; piNew.PropertyChanged += OnPropertyItemValueChanged; m_properties.Add("TextDE", piNew); }

            { PropertyItem piNew = new PropertyItem(this, "BundeslandNr", typeof(string), false, false, false); piNew.PropertyChanging += OnPropertyItemValueChanging; piNew.PropertyChanged += OnPropertyItemValueChanged; m_properties.Add("BundeslandNr", piNew); }

            { PropertyItem piNew = new PropertyItem(this, "Text_UBA", typeof(string), false, false, false); piNew.PropertyChanging += OnPropertyItemValueChanging; piNew.PropertyChanged += OnPropertyItemValueChanged; m_properties.Add("Text_UBA", piNew); }

            { PropertyItem piNew = new PropertyItem(this, "TextEN", typeof(string), false, false, false); piNew.PropertyChanging += OnPropertyItemValueChanging; piNew.PropertyChanged += OnPropertyItemValueChanged; m_properties.Add("TextEN", piNew); }
        }

        /// <summary>
        /// The key is a string, unlike the numeric codes of the category and region lookups. The
        /// cast passes null through, so an unset Code reads as null.
        /// </summary>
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
        /// BundeslandNr is held as a string, not as a number, so values are compared and stored as
        /// text.
        /// </summary>
        public string BundeslandNr
        {
            get
            {
                return (string)m_properties["BundeslandNr"].Value;
            }
            set
            {
                m_properties["BundeslandNr"].Value = value;
            }
        }

        /// <summary>
        /// Text_UBA is never chosen by Text. It is read and written only here.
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
        /// Derived from the current UI culture: de, or a culture whose parent is de such as de-DE,
        /// reads and writes TextDE. Any other culture, for example en-GB, uses TextEN. The setter
        /// returns after TextDE, so only one text changes.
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

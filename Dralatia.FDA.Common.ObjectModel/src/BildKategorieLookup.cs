/*
 * Supplies the category that Bild.Kategorie refers to: a short Code key with German and English
 * texts, and a Text property that picks one of the two by the current thread's UI culture. It
 * derives from EntityBase and has no Delete of its own.
 */
using System.Diagnostics;
using System.Threading;

namespace Dralatia.FDA.Common.ObjectModel
{
    [DebuggerDisplay("[BildKategorieLookup] Code={Code}, State={State}")]
    public class BildKategorieLookup : EntityBase
    {
        public BildKategorieLookup()
        {
            PropertyItem piNew;

            piNew = new PropertyItem(this, "Code", typeof(short), true, true, true);
            piNew.PropertyChanging += OnPropertyItemValueChanging;
            piNew.PropertyChanged += OnPropertyItemValueChanged;
            m_keys.Add(piNew);
            m_properties.Add("Code", piNew);

            piNew = new PropertyItem(this, "TextDE", typeof(string), false, true, false);
            piNew.PropertyChanging += OnPropertyItemValueChanging;
            piNew.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("TextDE", piNew);

            piNew = new PropertyItem(this, "TextEN", typeof(string), false, false, false);
            piNew.PropertyChanging += OnPropertyItemValueChanging;
            piNew.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("TextEN", piNew);
        }

        /// <summary>
        /// Code is a short, the same type as Bild.IdKategorie, so FixupKategorie can assign it
        /// without conversion. The cast needs a boxed short.
        /// </summary>
        public short Code
        {
            get
            {
                return (short)m_properties["Code"].Value;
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
        /// Text is derived, not stored. It reads or writes TextDE when the UI culture is de, or is
        /// a culture such as de-AT whose parent is de. Any other culture, such as en-US or fr, uses
        /// TextEN. The setter therefore changes only one of the two texts.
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

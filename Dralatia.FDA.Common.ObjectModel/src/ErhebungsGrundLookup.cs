/*
 * Lookup of reasons keyed by a short Code, with German and English texts and an ExportXML flag. It
 * derives from EntityBase, so it has no edit or undo support. Its type name ends with "Lookup",
 * which EntityBase.ReplaceValues checks before pointing a relation at an instance from a context
 * property named ErhebungsGrundLookupSet. Text returns one of the two texts depending on the
 * current thread's UI culture.
 */
using System.Diagnostics;
using System.Threading;

namespace Dralatia.FDA.Common.ObjectModel
{
    [DebuggerDisplay("[ErhebungsGrundLookup] Code={Code}, State={State}")]
    public class ErhebungsGrundLookup : EntityBase
    {
        public ErhebungsGrundLookup() : base()
        {
            PropertyItem property = null;

            property = new PropertyItem(this, "Code", typeof(short), true, true, true);
            property.PropertyChanging += OnPropertyItemValueChanging;
            property.PropertyChanged += OnPropertyItemValueChanged;
            m_keys.Add(property);
            m_properties.Add("Code", property);

            property = new PropertyItem(this, "TextDE", typeof(string), false, true, false);
            property.PropertyChanging += OnPropertyItemValueChanging;
            property.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("TextDE", property);

            property = new PropertyItem(this, "ExportXML", typeof(bool), false, true, false);
            property.PropertyChanging += OnPropertyItemValueChanging;
            property.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("ExportXML", property);

            property = new PropertyItem(this, "TextEN", typeof(string), false, false, false);
            property.PropertyChanging += OnPropertyItemValueChanging;
            property.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("TextEN", property);

        }

        public short Code
        {
            get
            {
                // The cast needs a boxed short; a boxed int in Value would throw
                // InvalidCastException.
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

        public bool ExportXML
        {
            get
            {
                return (bool)m_properties["ExportXML"].Value;
            }
            set
            {
                m_properties["ExportXML"].Value = value;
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
        /// Holds no value of its own. German is chosen when the UI culture is "de" or its parent is
        /// "de". For example, de-AT has the parent de and reads TextDE, while en-US and fr-FR read
        /// TextEN.
        /// </summary>
        [DoNotSerialize]
        public string Text
        {
            get
            {
                if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" || Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                    return TextDE;
                else
                    return TextEN;
            }
            set
            {
                // The setter uses the same rule, so under de-CH it writes TextDE and leaves TextEN
                // unchanged.
                if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" || Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                {
                    TextDE = value;
                }
                else
                {
                    TextEN = value;
                }
            }
        }
    }
}

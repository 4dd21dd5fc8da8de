/*
 * Lookup entry for trap types, keyed by a byte Code and holding a German and an English text in
 * named property items that the constructor registers. Text is not stored itself: it picks TextDE
 * or TextEN from the current thread's UI culture on every get and set.
 */
using System.Diagnostics;
using System.Threading;

namespace Dralatia.FDA.Common.ObjectModel
{
#pragma warning disable CS0612
#pragma warning disable CS0618
#pragma warning disable 1591

    [DebuggerDisplay("[ReusenTypLookup] Code={Code}, State={State}")]
    public class ReusenTypLookup : global::Dralatia.FDA.Common.ObjectModel.EntityBase
    {
        public ReusenTypLookup()
        {
            global::Dralatia.FDA.Common.ObjectModel.PropertyItem propertyItem___;

            propertyItem___ = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "Code", typeof(byte), true, true, true)
            {
            };
            propertyItem___.PropertyChanging += OnPropertyItemValueChanging;
            propertyItem___.PropertyChanged += OnPropertyItemValueChanged;
            // Code is the only item added to m_keys, so it alone identifies an entry.
            m_keys.Add(propertyItem___);
            m_properties.Add("Code", propertyItem___);
            propertyItem___ = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "TextDE", typeof(string), false, false, false)
            {
            };
            propertyItem___.PropertyChanging += OnPropertyItemValueChanging;
            propertyItem___.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("TextDE", propertyItem___);
            propertyItem___ = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "TextEN", typeof(string), false, false, false)
            {
            };
            propertyItem___.PropertyChanging += OnPropertyItemValueChanging;
            propertyItem___.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("TextEN", propertyItem___);
        }

        public byte Code
        {
            get => (byte)m_properties["Code"].Value;
            set => m_properties["Code"].Value = value;
        }

        public string TextDE
        {
            get => (string)m_properties["TextDE"].Value;
            set => m_properties["TextDE"].Value = value;
        }

        public string TextEN
        {
            get => (string)m_properties["TextEN"].Value;
            set => m_properties["TextEN"].Value = value;
        }

        /// <summary>
        /// Has no entry in m_properties; its value comes entirely from TextDE and TextEN.
        /// </summary>
        [DoNotSerialize]
        public string Text
        {
            // German is chosen when the UI culture's tag is "de" or its parent's tag is, so
            // "de-AT" (parent "de") gets TextDE, while "en-US" or "fr-FR" falls back to TextEN.
            // The check runs on each access, so the result follows the thread's culture at that
            // moment.
            get => Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" || Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de" ? TextDE : TextEN;
        
            // Writes to whichever language field the getter would read under the same culture, so
            // setting Text under "de-CH" changes TextDE and leaves TextEN untouched.
            set
            {
                if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" || Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                    TextDE = value;
                else
                    TextEN = value;
            }
        }
    }
#pragma warning restore 1591
#pragma warning restore CS0612
#pragma warning restore CS0618
}

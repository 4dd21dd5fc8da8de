/*
 * Holds one row of a coded lookup list: a byte Code as key and a label in German and one in
 * English. The constructor creates one PropertyItem per stored column, routes its changing and
 * changed events to the handlers inherited from EntityBase, and files it in m_properties under the
 * same string the typed properties later use to read and write it. Text picks one of the two
 * labels by the current thread's UI culture.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;

namespace Dralatia.FDA.Common.ObjectModel
{
    /// <summary>
    /// Nach Methodik NOEL 96-0001 und NOEL 97-0001
    /// </summary>
    [DebuggerDisplay("[WanderhindernisTypLookup] Code={Code}, State={State}")]
    public class WanderhindernisTypLookup : EntityBase
    {
        public WanderhindernisTypLookup()
            : base()
        {
            PropertyItem property;

            property = new PropertyItem(this, "Code", typeof(byte), true, true, true);
            property.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            
            // Code is the only property put into m_keys, so it alone identifies the entry; TextDE
            // and TextEN are kept only in m_properties.
            m_keys.Add(property);
            m_properties.Add("Code", property);

            property = new PropertyItem(this, "TextDE", typeof(string), false, true, false);
            property.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("TextDE", property);

            property = new PropertyItem(this, "TextEN", typeof(string), false, false, false);
            property.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("TextEN", property);
        }

        #region Primitive Properties
    
        /// <summary>
        /// Value must hold a boxed byte before this is read: unboxing null or a boxed int throws.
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

        #endregion

        /// <summary>
        /// Text stores nothing of its own; it forwards to TextDE or TextEN, which stay the only
        /// stored labels.
        /// </summary>
        [DoNotSerialize]
        public string Text
        {
            get
            {
                // A culture counts as German when its own tag or its parent's tag is "de": "de-AT"
                // has the parent "de" and yields TextDE, while "en-US" or the invariant culture
                // yields TextEN.
                if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" || Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                    return TextDE;

                return TextEN;
            }
            set
            {
                // Uses the same test as the getter, so a value set under one culture lands in only
                // one label and reads back only under a matching culture.
                if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" || Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                    TextDE = value;
                else
                    TextEN = value;
            }
        }
    }
}

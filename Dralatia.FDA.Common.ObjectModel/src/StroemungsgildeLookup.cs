/*
 * Holds one entry of a code table that pairs a Byte code with a German and an English label. The
 * constructor registers each value as a named property item and forwards that item's changing and
 * changed events to the base entity's handlers. It records Code as the only key. The typed
 * properties read and write those items by name, and Text chooses one label from the current
 * thread's UI culture.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Diagnostics;


namespace Dralatia.FDA.Common.ObjectModel
{
    /// <summary>
    /// Die Strömungsgilde beschreibt die bevorzugten Strömungsbedingungen einer Art.
    /// </summary>
    [DebuggerDisplay("[StroemungsgildeLookup] Code={Code}, State={State}")]
    public class StroemungsgildeLookup : EntityBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StroemungsgildeLookup" /> class.
        /// </summary>
        public StroemungsgildeLookup()
        {
            // Code is the only item added to m_keys, so it alone identifies the entry. It is also
            // the only item whose first flag is true.
            PropertyItem pi_Code;
            pi_Code = new PropertyItem(this, "Code", typeof(Byte), true, true, true);
            pi_Code.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi_Code.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_keys.Add(pi_Code);
            this.m_properties.Add("Code", pi_Code);

            PropertyItem pi_TextDE;
            pi_TextDE = new PropertyItem(this, "TextDE", typeof(String), false, true, false);
            pi_TextDE.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi_TextDE.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("TextDE", pi_TextDE);

            PropertyItem pi_TextEN;
            pi_TextEN = new PropertyItem(this, "TextEN", typeof(String), false, false, false);
            pi_TextEN.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi_TextEN.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("TextEN", pi_TextEN);

        }


        public Byte Code
        {
            // Unboxing needs the item to hold a boxed Byte. If it holds null, the unboxing throws
            // NullReferenceException.
            get { return (Byte)this.m_properties["Code"].Value; }
            set { this.m_properties["Code"].Value = value; }
        }

        public String TextDE
        {
            get { return (String)this.m_properties["TextDE"].Value; }
            set { this.m_properties["TextDE"].Value = value; }
        }

        public String TextEN
        {
            get { return (String)this.m_properties["TextEN"].Value; }
            set { this.m_properties["TextEN"].Value = value; }
        }


        [DoNotSerialize]
        public String Text
        {
            get
            {
                // German is chosen when the UI culture's tag or its parent's tag is "de". For
                // "de-CH" the tag fails but the parent "de" matches, so TextDE is returned. For
                // "en-US" or the invariant culture, TextEN is returned.
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" || System.Threading.Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                {
                    return this.TextDE;
                }
                return this.TextEN;
            }
            set
            {
                // The setter uses the same test, so it writes only one label and leaves the other
                // untouched. Under "fr-FR", setting Text overwrites TextEN.
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" || System.Threading.Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                {
                    this.TextDE = value;
                }
                else
                {
                    this.TextEN = value;
                }
            }
        }
    }

}

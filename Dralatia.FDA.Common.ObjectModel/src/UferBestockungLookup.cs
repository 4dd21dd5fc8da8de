/*
 * Holds an entry of a code table with a Byte code plus German and English text. Every value is a
 * named property item whose changing and changed events feed the base entity's handlers, and Code
 * is recorded as the key. The typed properties look the items up by name, and Text chooses between
 * the two labels using the current thread's UI culture.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Diagnostics;


namespace Dralatia.FDA.Common.ObjectModel
{
    /// <summary>
    /// Der Bestockungsgrad des Ufers zeigt an welcher Anteil des Ufers mit Gehölz bestockt ist.
    /// </summary>
    [DebuggerDisplay("[UferBestockungLookup] Code={Code}, State={State}")]
    public class UferBestockungLookup : EntityBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UferBestockungLookup" /> class.
        /// </summary>
        public UferBestockungLookup()
        {
            // Code is the single key item in m_keys, and so it is what identifies the entry.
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
            // Unboxing to Byte fails with NullReferenceException when the item holds null.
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
                // For "de-AT", the parent tag "de" selects TextDE. For "sv-SE", neither tag is
                // "de", so TextEN is returned. Because the culture is read on each call, a UI
                // culture change takes effect on the next read.
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" || System.Threading.Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                {
                    return this.TextDE;
                }
                return this.TextEN;
            }
            set
            {
                // Only the label chosen by the same rule is overwritten. Assigning Text never
                // touches both languages at once.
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

/*
 * Holds a code-table row with a Byte key and German and English labels, each kept as a named
 * property item. Those items report their changing and changed events to the base entity's
 * handlers. Code is the only item registered in m_keys, and Text picks a label from the current
 * thread's UI culture on each access.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Diagnostics;


namespace Dralatia.FDA.Common.ObjectModel
{
    /// <summary>
    /// Die Trübung beschreibt die Lichtdurchlässigkeit des Wassers im Untersuchungsgebiet.
    /// </summary>
    [DebuggerDisplay("[TruebungLookup] Code={Code}, State={State}")]
    public class TruebungLookup : EntityBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TruebungLookup" /> class.
        /// </summary>
        public TruebungLookup()
        {
            // Code is added to m_keys as the only key item. It is also the only item created with
            // its first flag true.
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
            // The getter unboxes to Byte. If the item holds null rather than a Byte, the unboxing
            // throws NullReferenceException.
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
                // The test accepts "de" as the culture's own tag or as its parent's tag. For
                // example, "de-LU" returns TextDE through its parent, while "nl-NL" returns
                // TextEN.
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" || System.Threading.Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                {
                    return this.TextDE;
                }
                return this.TextEN;
            }
            set
            {
                // The setter applies the same test and stores the value in just one label. Under
                // "en-GB" only TextEN changes.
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

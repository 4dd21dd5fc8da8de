/*
 * Holds a lookup row made of a Byte code and a German and an English description. Each value sits
 * in a named property item whose change events are forwarded to the entity's own handlers. Code is
 * the registered key, and the typed properties fetch the items by name. Text chooses which
 * description to show or change from the current thread's UI culture.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Diagnostics;


namespace Dralatia.FDA.Common.ObjectModel
{
    /// <summary>
    /// Nachschlagewerte für die Strukturgüte.
    /// </summary>
    [DebuggerDisplay("[StrukturgueteLookup] Code={Code}, State={State}")]
    public class StrukturgueteLookup : EntityBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StrukturgueteLookup" /> class.
        /// </summary>
        public StrukturgueteLookup()
        {
            // This is the key item. Being the only entry in m_keys, it is what distinguishes one
            // row from another.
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
            // Unboxing to Byte requires a stored Byte. Reading Code while the item holds null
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
                // German is chosen when either the culture tag or its parent tag equals "de". For
                // "de-DE" the parent matches, for a neutral "de" the tag matches, and any other
                // culture, including the invariant one, falls through to TextEN.
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" || System.Threading.Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                {
                    return this.TextDE;
                }
                return this.TextEN;
            }
            set
            {
                // Only the label picked by the same test is written. Under "en-US" the assigned
                // value lands in TextEN.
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

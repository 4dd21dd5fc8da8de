/*
 * Holds one code-table entry made of a Byte key and two labels, German and English, each stored as
 * a named property item. Every item's changing and changed events go to the base entity's
 * handlers. Only Code is placed in m_keys. The Text property gives one view over both labels, and
 * it re-reads the current thread's UI culture on every get and set.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Diagnostics;


namespace Dralatia.FDA.Common.ObjectModel
{
    /// <summary>
    /// Die Stromart beschreibt die Beobachtungsumstände 
    /// während der Durchführung des Elektrobefischungsnachweises.
    /// </summary>
    [DebuggerDisplay("[StromartLookup] Code={Code}, State={State}")]
    public class StromartLookup : EntityBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StromartLookup" /> class.
        /// </summary>
        public StromartLookup()
        {
            // Code is registered first and added to m_keys. It is the only item with all three
            // flags set, and it is the key for the entry.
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
            // The cast unboxes the stored object to Byte. A null value throws
            // NullReferenceException instead of returning zero.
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
                // The culture is read fresh on each call, so the same entry can show different
                // text on two threads or after the UI culture changes. For example, "de-AT"
                // resolves through its parent "de" to TextDE, and "en-GB" gets TextEN.
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" || System.Threading.Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                {
                    return this.TextDE;
                }
                return this.TextEN;
            }
            set
            {
                // The setter uses the same rule as the getter and writes only the chosen label.
                // Under "it-IT", Text writes TextEN and leaves TextDE as it was.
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

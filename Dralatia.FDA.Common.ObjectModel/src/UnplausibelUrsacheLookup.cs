/*
 * Holds one entry of a code table that names causes for implausible values, pairing a Byte code
 * with German and English text. The constructor creates a property item per value, subscribes the
 * base entity's handlers to its changing and changed events, and registers Code as the only key.
 * The typed properties fetch the items by name. Text chooses the German or English label from the
 * current thread's UI culture, which it re-reads on every get and set.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Diagnostics;


namespace Dralatia.FDA.Common.ObjectModel
{
    /// <summary>
    /// Unsinnige Werte können sich sowohl durch Fehler bei der Datenerfassung als auch durch Fehler bei der Eingabe ergeben. 
    /// Auch automatisierte Skripts zur Beschaffung von Geodaten u.a. sind in der Lage unsinnige Datenpunkte zu erzeugen. 
    /// Für eine Prüfung der Daten auf Unsinnigkeiten ist es hilfreich diese nach bekannten Ursachen zu unterscheiden.
    /// </summary>
    [DebuggerDisplay("[UnplausibelUrsacheLookup] Code={Code}, State={State}")]
    public class UnplausibelUrsacheLookup : EntityBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UnplausibelUrsacheLookup" /> class.
        /// </summary>
        public UnplausibelUrsacheLookup()
        {
            // Code is the only item added to m_keys, which makes it the entry's identity.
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
            // Unboxing requires a boxed Byte. Reading Code while the item holds null throws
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
                // German is chosen if the UI culture's tag or its parent's tag equals "de". For
                // "de-DE", the parent "de" matches and TextDE is returned. For the invariant
                // culture, both tags are empty and TextEN is returned.
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" || System.Threading.Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                {
                    return this.TextDE;
                }
                return this.TextEN;
            }
            set
            {
                // The setter follows the same rule and writes exactly one label. Under "en-US",
                // TextEN receives the value and TextDE is left unchanged.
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

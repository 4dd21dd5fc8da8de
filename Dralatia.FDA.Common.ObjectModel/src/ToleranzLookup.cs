/*
 * Holds a lookup entry with a Byte key and two labels, German and English. The constructor wires
 * each property item's change events to the base entity's handlers and marks Code as the key. Here
 * TextDE is registered with the same all-false flags as TextEN. Text maps onto one of the two
 * labels, depending on the thread's UI culture at the moment of the call.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Diagnostics;


namespace Dralatia.FDA.Common.ObjectModel
{
    /// <summary>
    /// Die Toleranz der Art gegenüber Veränderungen der Bedingungen im Gewässer, z.B. Restwasserstrecke, Fischaufenthaltsorte.
    /// </summary>
    [DebuggerDisplay("[ToleranzLookup] Code={Code}, State={State}")]
    public class ToleranzLookup : EntityBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ToleranzLookup" /> class.
        /// </summary>
        public ToleranzLookup()
        {
            // Code is the sole member of m_keys, so the entry is identified by this value alone.
            PropertyItem pi_Code;
            pi_Code = new PropertyItem(this, "Code", typeof(Byte), true, true, true);
            pi_Code.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi_Code.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_keys.Add(pi_Code);
            this.m_properties.Add("Code", pi_Code);

            PropertyItem pi_TextDE;
            // Unlike Code, TextDE has none of its three flags set, exactly like TextEN.
            pi_TextDE = new PropertyItem(this, "TextDE", typeof(String), false, false, false);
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
            // The stored object must be a boxed Byte. Null makes the unboxing throw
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
                // "de-CH" fails the tag test but passes through its parent "de" and returns
                // TextDE. "fr-CH" fails both tests and returns TextEN.
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" || System.Threading.Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                {
                    return this.TextDE;
                }
                return this.TextEN;
            }
            set
            {
                // The setter writes only one label, chosen by the same test. The other language's
                // text is never changed through Text.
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

/*
 * Holds a code-table entry whose key is a String instead of a Byte, together with German and
 * English labels. Each value is a named property item with its change events routed to the base
 * entity's handlers, and Code is recorded in m_keys. Text forwards to one label according to the
 * current thread's UI culture.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Diagnostics;


namespace Dralatia.FDA.Common.ObjectModel
{
    /// <summary>
    /// Die laterale Verbindung zum Ufer beschreibt, ob das Ufer künstlich befestigt ist.
    /// </summary>
    [DebuggerDisplay("[UferVerbLateralLookup] Code={Code}, State={State}")]
    public class UferVerbLateralLookup : EntityBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UferVerbLateralLookup" /> class.
        /// </summary>
        public UferVerbLateralLookup()
        {
            PropertyItem pi_Code;
            // Code is typed as String here, so the key is text and the getter can return null
            // instead of throwing.
            pi_Code = new PropertyItem(this, "Code", typeof(String), true, true, true);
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


        public String Code
        {
            // A String cast passes null through, whereas the Byte-keyed lookups throw on a null
            // value.
            get { return (String)this.m_properties["Code"].Value; }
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
                // The culture decides the label: for "de-CH" the parent "de" selects TextDE, and
                // for "en-AU" TextEN is returned.
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" || System.Threading.Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                {
                    return this.TextDE;
                }
                return this.TextEN;
            }
            set
            {
                // Only the label picked by the same culture test is written, and the other one
                // keeps its value.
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

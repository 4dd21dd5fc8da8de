/*
 * Represents a lookup entry with a byte Code and German and English texts. No value is kept in a
 * field: each one lives in a PropertyItem stored in the base class's m_properties map under its
 * name. The constructor creates these items and hooks their change events. The typed properties
 * then read and write through the same names. Text picks one of the two texts from the current
 * thread's UI culture.
 */
using System;
using System.Threading;
using System.Diagnostics;

namespace Dralatia.FDA.Common.ObjectModel
{
    ///<summary>The object representation of the ReuseAusrichtungLookup entity</summary>
    [DebuggerDisplay("[ReuseAusrichtungLookup] Code={Code}, State={State}")]
    public class ReuseAusrichtungLookup : EntityBase
    {
        #region Constructors

        ///<summary>Initializes a new instance of the ReuseAusrichtungLookup class.</summary>
        public ReuseAusrichtungLookup()
        {
            // One variable is reused for all three items; each is wired and stored before the next
            // assignment replaces it.
            PropertyItem e;

            // Code is registered as System.Byte, which the getter's cast relies on. It is the only
            // item also added to m_keys.
            e = new PropertyItem(this, "Code", typeof(System.Byte), true, true, true);
            e.PropertyChanging += OnPropertyItemValueChanging;
            e.PropertyChanged += OnPropertyItemValueChanged;
            m_keys.Add(e);
            m_properties.Add("Code", e);

            e = new PropertyItem(this, "TextDE", typeof(System.String), false, true, false);
            e.PropertyChanging += OnPropertyItemValueChanging;
            e.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("TextDE", e);

            e = new PropertyItem(this, "TextEN", typeof(System.String), false, false, false);
            e.PropertyChanging += OnPropertyItemValueChanging;
            e.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("TextEN", e);
        }
        #endregion
        #region Properties
        
        ///<summary>Gets or sets the Code.</summary>
        public System.Byte Code
        {
            get { return (System.Byte)m_properties["Code"].Value; }
            set { m_properties["Code"].Value = value; }
        }
        
        
        
        ///<summary>Gets or sets the TextDE.</summary>
        public System.String TextDE
        {
            get { return (System.String)m_properties["TextDE"].Value; }
            set { m_properties["TextDE"].Value = value; }
        }
        
        
        
        ///<summary>Gets or sets the TextEN.</summary>
        public System.String TextEN
        {
            get { return (System.String)m_properties["TextEN"].Value; }
            set { m_properties["TextEN"].Value = value; }
        }
        
        #endregion
        #region Custom code
        [DoNotSerialize]
        public string Text
        {
            get
            {
                // Example: under de-CH the tag is "de-CH" but the parent is "de", so TextDE is
                // returned, and de itself matches directly. en-US and the invariant culture fall
                // through to TextEN. The result depends on the calling thread, so two threads can
                // read different texts from the same object.
                return Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" || Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de" ? TextDE : TextEN;
            }
            set
            {
                // The setter uses the same culture test, so it overwrites only one language; under
                // en-US, assigning Text changes TextEN and leaves TextDE as it was.
                if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" || Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                    TextDE = value;
                else
                    TextEN = value;
            }
        }
        #endregion
    }
}

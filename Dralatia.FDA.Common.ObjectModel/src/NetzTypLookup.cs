// Known namespaces

using System.Diagnostics;
using System.ComponentModel.DataAnnotations;
using System;
using System.Threading;

namespace Dralatia.FDA.Common.ObjectModel
{
    /// <summary>
    /// Lookup row keyed by a byte Code, with a German and an English text. Code is the value that
    /// detail records copy into their IdNetzTyp column.
    /// </summary>
    [DebuggerDisplay("[NetzTypLookup] Code={Code}, State={State}")]
    public class NetzTypLookup : EntityBase
    {
        
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public NetzTypLookup()
        {
        
            // Properties
    
            PropertyItem setupProp = null;
            setupProp = new PropertyItem(this, "Code", typeof(System.Byte), true, true, true);
            setupProp.PropertyChanging += OnPropertyItemValueChanging;
            setupProp.PropertyChanged += OnPropertyItemValueChanged;
            m_keys.Add(setupProp);
            m_properties.Add("Code", setupProp);
            setupProp = new PropertyItem(this, "TextDE", typeof(System.String), false, true, false);
            setupProp.PropertyChanging += OnPropertyItemValueChanging;
            setupProp.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("TextDE", setupProp);
            setupProp = new PropertyItem(this, "TextEN", typeof(System.String), false, false, false);
            setupProp.PropertyChanging += OnPropertyItemValueChanging;
            setupProp.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("TextEN", setupProp);
        }

        #endregion //Constructor
   
        #region Properties

        public System.Byte Code
        {
            get
            {
                return (System.Byte)((PropertyItem)m_properties["Code"]).Value;
            }
            set
            {
                ((PropertyItem)m_properties["Code"]).Value = value;
            }
        }

        public System.String TextDE
        {
            get
            {
                return (System.String)((PropertyItem)m_properties["TextDE"]).Value;
            }
            set
            {
                ((PropertyItem)m_properties["TextDE"]).Value = value;
            }
        }

        public System.String TextEN
        {
            get
            {
                return (System.String)((PropertyItem)m_properties["TextEN"]).Value;
            }
            set
            {
                ((PropertyItem)m_properties["TextEN"]).Value = value;
            }
        }

        /// <summary>
        /// Text has no PropertyItem of its own and is worked out from the current thread's UI
        /// culture on each access. Two threads with different cultures therefore see different
        /// values for the same row.
        /// </summary>
        [DoNotSerialize]
        public System.String Text
        {
            get
            {
                // TextDE is chosen when the UI culture's tag, or its parent's tag, is exactly
                // "de". So de-CH, whose parent is de, reads TextDE, while en-US or fr-FR fall
                // through to TextEN. Only one parent level is checked.
                if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" || Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                {
                    return TextDE;
                }
                else
                {
                    return TextEN;
                }
            }
            set
            {
                // The setter uses the same test, so a value assigned under a German UI culture
                // lands in TextDE and is not seen when Text is read under an English culture.
                if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" || Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                {
                    TextDE = value;
                }
                else
                {
                    TextEN = value;
                }
            }
        }

        #endregion
    }
}

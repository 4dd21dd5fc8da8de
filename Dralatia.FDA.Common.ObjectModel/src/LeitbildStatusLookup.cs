/*
 * A lookup entity holding a string key code with German and English texts, each kept as a
 * PropertyItem in the base class's property dictionary, so changes are reported through the base
 * class's changing and changed handlers. The constructor must register every item before any
 * accessor runs, because each accessor indexes m_properties by name. Text selects German or
 * English by the current thread's UI culture.
 */
using System;
using System.ComponentModel;

namespace Dralatia.FDA.Common.ObjectModel
{
    [System.Diagnostics.DebuggerDisplay("[LeitbildStatusLookup] Code={Code}, State={State}")]
    public class LeitbildStatusLookup : EntityBase
    {
        #region C´tors

        public LeitbildStatusLookup()
        {
            PropertyItem pi;

            pi = new PropertyItem(this, "Code", typeof(String), true, true, true); // Is Key!
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            // Only Code is added to m_keys, so it alone forms the entity's key.
            m_keys.Add(pi);
            this.m_properties.Add("Code", pi);

            pi = new PropertyItem(this, "TextDE", typeof(String), false, true, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);            
            this.m_properties.Add("TextDE", pi);

            pi = new PropertyItem(this, "TextEN", typeof(String), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("TextEN", pi);
        }

        #endregion //C´tors


        #region Props

        #region Code
        /// <summary>
        /// Key
        /// </summary>
        public String Code
        {
            get
            {
                // A null value passes through the cast; a non-string value would throw
                // InvalidCastException.
                return (String)this.m_properties["Code"].Value;
            }
            set
            {
                this.m_properties["Code"].Value = value;
            }
        }
        #endregion //Code

        #region TextDE
        public String TextDE
        {
            get
            {
                return (String)this.m_properties["TextDE"].Value;
            }
            set
            {
                this.m_properties["TextDE"].Value = value;
            }
        }
        #endregion //TextDE

        #region TextEN
        public String TextEN
        {
            get
            {
                return (String)this.m_properties["TextEN"].Value;
            }
            set
            {
                this.m_properties["TextEN"].Value = value;
            }
        }
        #endregion //TextEN

        #region Text

        /// <summary>
        /// Text stores nothing of its own; it reads and writes TextDE or TextEN.
        /// </summary>
        [DoNotSerialize]
        public String Text
        {
            get
            {
                // A culture matches either as "de" itself or through its parent, so "de-CH" has
                // parent "de" and returns TextDE, while "en-US" or any other culture falls back to
                // TextEN.
                if(System.Threading.Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" || 
                    System.Threading.Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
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
                // The setter uses the same test, so a value set under a German culture lands only
                // in TextDE, and a later read under an English culture still returns the old
                // TextEN.
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" ||
                    System.Threading.Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                {
                    TextDE = value;
                }
                else
                {
                    TextEN = value;
                }
            }
        }
        #endregion // Text

        #endregion //Props
    }
}

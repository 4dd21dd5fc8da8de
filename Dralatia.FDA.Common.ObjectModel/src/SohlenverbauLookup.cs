/*
 * Holds one lookup row with a byte Code and a German and an English text. Each value is a
 * PropertyItem kept in m_properties by name, with its change events routed to the
 * OnPropertyItemValueChanging and OnPropertyItemValueChanged handlers. The accessors look items up
 * by those names, so the constructor must register all three first. Text forwards to TextDE or
 * TextEN depending on the thread's UI culture.
 */
using System.ComponentModel.DataAnnotations;
using System.Threading;

namespace Dralatia.FDA.Common.ObjectModel
{
    [System.Diagnostics.DebuggerDisplay("[SohlenverbauLookup] Code={Code}, State={State}")]
    #region Class SohlenverbauLookup
    public class SohlenverbauLookup : EntityBase
    {
        #region Constructors

        public SohlenverbauLookup()
        {
            // Code is typed byte here and is the only item added to m_keys, so it alone identifies
            // the row.
            PropertyItem valueCode = new PropertyItem(this, "Code", typeof(byte), true, true, true);
            valueCode.PropertyChanging += OnPropertyItemValueChanging;
            valueCode.PropertyChanged += OnPropertyItemValueChanged;
            m_keys.Add(valueCode);
            m_properties.Add("Code", valueCode);

            PropertyItem valueTextDE = new PropertyItem(this, "TextDE", typeof(string), false, true, false);
            valueTextDE.PropertyChanging += OnPropertyItemValueChanging;
            valueTextDE.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("TextDE", valueTextDE);

            PropertyItem valueTextEN = new PropertyItem(this, "TextEN", typeof(string), false, false, false);
            valueTextEN.PropertyChanging += OnPropertyItemValueChanging;
            valueTextEN.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("TextEN", valueTextEN);
        }

        #endregion

        #region Public Properties

        #region Property Code


        public byte Code
        {
            get
            {
                // Unboxing demands a boxed byte in Value: a null Value throws
                // NullReferenceException and a boxed int throws InvalidCastException, so whatever
                // fills the item must store exactly a byte.
                return (byte)(m_properties["Code"].Value);
            }
            set
            {
                m_properties["Code"].Value = value;
            }
        }

    
        #endregion

        #region Property TextDE


        public string TextDE
        {
            get
            {
                return (string)(m_properties["TextDE"].Value);
            }
            set
            {
                m_properties["TextDE"].Value = value;
            }
        }

    
        #endregion

        #region Property TextEN


        public string TextEN
        {
            get
            {
                return (string)(m_properties["TextEN"].Value);
            }
            set
            {
                m_properties["TextEN"].Value = value;
            }
        }

    
        #endregion

        #region Property Text

        /// <summary>
        /// Text des Datensatzes
        /// </summary>
        [DoNotSerialize]
        public string Text
        {
            get
            {
                // German is chosen when the UI culture or its parent has tag de, e.g. de-AT via
                // its parent; en-GB, fr-FR or the invariant culture all return TextEN.
                if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" ||
                    Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                {
                    return TextDE;
                }

                return TextEN;
            }
            set
            {
                // Only one of the two texts is changed, chosen by the same culture test as the
                // getter.
                if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" ||
                    Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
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

        #endregion




    }
    #endregion
}

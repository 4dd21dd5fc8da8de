/*
 * Describes one habitat type with a byte key, Code, plus German and English texts, and exposes a
 * Text property that picks between the two by the current thread's UI culture.
 * Habitat.FixupHabitattyp copies Code into Habitat.IdHabitattyp when a lookup is assigned.
 */
using System;
using System.Threading;

namespace Dralatia.FDA.Common.ObjectModel
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Diagnostics.DebuggerDisplay("[HabitattypLookup] Code={Code}, State={State}")]
    public class HabitattypLookup : EntityBase
    {
        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public HabitattypLookup()
        {
            var initializedItem = default(PropertyItem);

            // Properties Initialization
            initializedItem = new PropertyItem(this, "Code", typeof(System.Byte), true, true, true);
            initializedItem.PropertyChanging += OnPropertyItemValueChanging;
            initializedItem.PropertyChanged += OnPropertyItemValueChanged;
            // Code is the single key, and because it is a byte, codes range from 0 to 255.
            m_keys.Add(initializedItem);
            m_properties.Add("Code", initializedItem);
            initializedItem = new PropertyItem(this, "TextDE", typeof(System.String), false, true, false);
            initializedItem.PropertyChanging += OnPropertyItemValueChanging;
            initializedItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("TextDE", initializedItem);
            initializedItem = new PropertyItem(this, "TextEN", typeof(System.String), false, false, false);
            initializedItem.PropertyChanging += OnPropertyItemValueChanging;
            initializedItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("TextEN", initializedItem);
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "emgen")]
        public global::System.Byte Code
        {
            get
            {
                return (global::System.Byte)m_properties["Code"].Value;
            }
            set
            {
                m_properties["Code"].Value = value;
            }
        
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "emgen")]
        public string TextDE
        {
            get
            {
                return (global::System.String)m_properties["TextDE"].Value;
            }
            set
            {
                m_properties["TextDE"].Value = value;
            }
        
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "emgen")]
        public string TextEN
        {
            get
            {
                return (global::System.String)m_properties["TextEN"].Value;
            }
            set
            {
                m_properties["TextEN"].Value = value;
            }
        
        }
    
    	#endregion

    	#region Methods

    	/// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "emgen")]
        [DoNotSerialize]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string", Justification = "This is an auto-generated code based on schema information.")]
        public string Text
        {
            get
            {
                // Matches German both for the neutral culture and for any specific culture whose
                // parent is that neutral culture: de and de-AT both give TextDE, while en-US or
                // fr-FR give TextEN. The comparison is exact and case-sensitive, and the invariant
                // culture, whose tag is empty, falls through to TextEN.
                if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" ||
                    Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                {
                    return TextDE;
                }

                // TextEN is returned even when it is null; there is no fallback to TextDE.
                return TextEN;
            }
            set
            {
                // The setter repeats the getter's test, so a value written through Text lands in
                // the field the same thread reads back. Under a German UI culture only TextDE
                // changes and TextEN is left untouched, and the reverse holds under any other
                // culture.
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
    }
}

/*
 * Holds one entry of a coded lookup list keyed by a byte Code, with a German and an English text.
 * Values sit in named PropertyItem objects inside m_properties, and the typed properties only cast
 * and forward to them. Each item's change events are routed into the entity's handlers, so
 * assignments are tracked. Text reads or writes whichever text matches the current UI language.
 */
using System;
using System.Diagnostics;
using System.ComponentModel.Design;
using System.ComponentModel.DataAnnotations;
using System.Threading;

namespace Dralatia.FDA.Common.ObjectModel
{
    [DebuggerDisplay("[DivVarianzLookup] Code={Code}, State={State}")]
    public class DivVarianzLookup : EntityBase
    {
        public DivVarianzLookup()
        {
           PropertyItem prop;
            prop = new PropertyItem(this, "Code", typeof(System.Byte), true, true, true);
            prop.PropertyChanging += OnPropertyItemValueChanging;
            prop.PropertyChanged += OnPropertyItemValueChanged;
            m_keys.Add(prop);
            m_properties.Add("Code", prop);
            prop = new PropertyItem(this, "TextDE", typeof(System.String), false, true, false);
            prop.PropertyChanging += OnPropertyItemValueChanging;
            prop.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("TextDE", prop);
            prop = new PropertyItem(this, "TextEN", typeof(System.String), false, false, false);
            prop.PropertyChanging += OnPropertyItemValueChanging;
            prop.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("TextEN", prop);

        }

        public System.Byte Code
        {
            // Unboxes the stored object directly to Byte, so the item must hold a Byte; a boxed
            // value of another integer type would throw InvalidCastException.
            get { return (System.Byte)m_properties["Code"].Value; }
            set { m_properties["Code"].Value = value; }
        }
        public System.String TextDE
        {
            get { return (System.String)m_properties["TextDE"].Value; }
            set { m_properties["TextDE"].Value = value; }
        }
        public System.String TextEN
        {
            get { return (System.String)m_properties["TextEN"].Value; }
            set { m_properties["TextEN"].Value = value; }
        }

        [DoNotSerialize]
        public string Text
        {
            get
            {
                if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" || Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                {
                    return TextDE;
                }

                return TextEN;
            }
            set 
            {
                // The setter uses the same culture test as the getter. With a de-AT UI culture,
                // only TextDE changes and TextEN keeps its old value.
                if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" || Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                {
                    TextDE = value;
                    return;
                }

                TextEN = value;
            }
        }
       }
}

/*
 * Holds one entry of a coded lookup list. The entry has a short integer Code as its only key, plus
 * a German and an English text. Each value lives in a PropertyItem stored by name in m_properties.
 * Every item's changing and changed events feed the entity's own handlers, so a plain property
 * assignment goes through the base class's change tracking. Text picks one of the two stored texts
 * from the current thread's UI culture.
 */
using System;
using System.Diagnostics;
using System.ComponentModel.Design;
using System.ComponentModel.DataAnnotations;
using System.Threading;

namespace Dralatia.FDA.Common.ObjectModel
{
    [DebuggerDisplay("[DatenquelleLookup] Code={Code}, State={State}")]
    public class DatenquelleLookup : EntityBase
    {
        public DatenquelleLookup()
        {
           // Each field is registered the same way: create the item, hook both change events, then
           // add it by name. Only Code also goes into m_keys.
           PropertyItem prop;
            prop = new PropertyItem(this, "Code", typeof(System.Int16), true, true, true);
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

        public System.Int16 Code
        {
            get { return (System.Int16)m_properties["Code"].Value; }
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
                // Matches the neutral German culture or any specific culture whose parent is
                // German. For example, de-CH has parent de and yields TextDE, while en-US or fr-FR
                // fall through to TextEN.
                if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" || Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                {
                    return TextDE;
                }

                return TextEN;
            }
            set 
            {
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

/*
 * Represents a lookup row keyed by a string Code, with a German and an English description. Each
 * column is a PropertyItem in m_properties with the entity's change handlers attached. The typed
 * properties forward to those items by name. Text reads or writes TextDE or TextEN depending on
 * the current thread's UI culture.
 */
#region

using System.Diagnostics;
using System.Threading;

#endregion

namespace Dralatia.FDA.Common.ObjectModel;

[DebuggerDisplay($"[{nameof(AktGefaehrdungLookup)}] Code={{{nameof(Code)}}}, State={{State}}")]
public class AktGefaehrdungLookup : EntityBase
{
    public AktGefaehrdungLookup()
    {
        // Every column is given both handlers before it is stored under its nameof key.
        PropertyItem p = null!;

        p = new PropertyItem(this, nameof(Code), typeof(string), true, true, true);
        p.PropertyChanging += OnPropertyItemValueChanging;
        p.PropertyChanged += OnPropertyItemValueChanged;
        // Code is the only column that also enters m_keys.
        m_keys.Add(p);
        m_properties.Add(nameof(Code), p);
  
        p = new PropertyItem(this, nameof(TextDE), typeof(string), false, true, false);
        p.PropertyChanging += OnPropertyItemValueChanging;
        p.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(TextDE), p);
  
        p = new PropertyItem(this, nameof(TextEN), typeof(string), false, false, false);
        p.PropertyChanging += OnPropertyItemValueChanging;
        p.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(TextEN), p);
    }

    public string Code
    {
        get => (string)m_properties[nameof(Code)].Value;
        set => m_properties[nameof(Code)].Value = value;
    }
  
    public string TextDE
    {
        get => (string)m_properties[nameof(TextDE)].Value;
        set => m_properties[nameof(TextDE)].Value = value;
    }
  
    public string TextEN
    {
        get => (string)m_properties[nameof(TextEN)].Value;
        set => m_properties[nameof(TextEN)].Value = value;
    }

    /// <summary>
    /// Text is computed from the two stored texts and has no slot of its own.
    /// </summary>
    [DoNotSerialize]
    public string Text
    {
        get
        {
            // A tag of "de" on the culture or on its parent selects German. For example, "de-LU"
            // gives TextDE, and "nl-NL" gives TextEN.
            if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" ||
                Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
            {
                return TextDE;
            }

            return TextEN;
        }
        set
        {
            // The setter uses the same check as the getter, so the same culture always writes and
            // reads the same field.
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
}

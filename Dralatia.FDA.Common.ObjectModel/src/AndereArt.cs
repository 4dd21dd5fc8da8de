/*
 * Represents a species record keyed by the string ArtCode, with a scientific name, a German name,
 * three yes/no flags and a byte[] Timestamp. Each column is a PropertyItem in the inherited
 * m_properties dictionary with this entity's change handlers attached. The typed properties cast
 * and forward to those items. The entity has no navigation properties, so Delete only removes it
 * from the data provider, guarded by a flag against a nested call on the same object.
 */
#region

using System.Diagnostics;
using Dralatia.FDA.Common.ObjectModel;

#endregion

namespace Dralatia.FDA.Common.ObjectModel;

[DebuggerDisplay($"[{nameof(AndereArt)}] ArtCode={{{nameof(ArtCode)}}}, State={{State}}")]
public class AndereArt : EditableEntityBase, IValidateableObject
{
    #region Fields

    /// <summary>
    /// This flag is true only while Delete is running. Any Delete call that reaches this object
    /// during that time returns without doing anything.
    /// </summary>
    private bool m_deleting;

    #endregion

    #region Constructors

    public AndereArt()
    {
        // Each column is built, subscribed to both change handlers, and stored under its nameof
        // key. The typed properties below depend on those keys matching.
        PropertyItem p = null!;

        p = new PropertyItem(this, nameof(ArtCode), typeof(string), true, true, true);
        p.PropertyChanging += OnPropertyItemValueChanging;
        p.PropertyChanged += OnPropertyItemValueChanged;
        // ArtCode is the only column added to m_keys.
        m_keys.Add(p);
        m_properties.Add(nameof(ArtCode), p);
  
        p = new PropertyItem(this, nameof(WissName), typeof(string), false, true, false);
        p.PropertyChanging += OnPropertyItemValueChanging;
        p.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(WissName), p);
  
        p = new PropertyItem(this, nameof(NameDt), typeof(string), false, false, false);
        p.PropertyChanging += OnPropertyItemValueChanging;
        p.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(NameDt), p);
  
        // The three flags are registered as plain bool, so their getters unbox Value and need a
        // stored bool before they are read.
        p = new PropertyItem(this, nameof(IstParasit), typeof(bool), false, true, false);
        p.PropertyChanging += OnPropertyItemValueChanging;
        p.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(IstParasit), p);
  
        p = new PropertyItem(this, nameof(IstBeifangart), typeof(bool), false, true, false);
        p.PropertyChanging += OnPropertyItemValueChanging;
        p.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(IstBeifangart), p);
  
        p = new PropertyItem(this, nameof(IstFischpreadator), typeof(bool), false, true, false);
        p.PropertyChanging += OnPropertyItemValueChanging;
        p.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(IstFischpreadator), p);
  
        p = new PropertyItem(this, nameof(Timestamp), typeof(byte[]), false, true, true);
        p.PropertyChanging += OnPropertyItemValueChanging;
        p.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(Timestamp), p);
    }

    #endregion

    #region Properties

    public string ArtCode
    {
        get => (string)m_properties[nameof(ArtCode)].Value;
        set => m_properties[nameof(ArtCode)].Value = value;
    }
  
    public string WissName
    {
        get => (string)m_properties[nameof(WissName)].Value;
        set => m_properties[nameof(WissName)].Value = value;
    }
  
    public string NameDt
    {
        get => (string)m_properties[nameof(NameDt)].Value;
        set => m_properties[nameof(NameDt)].Value = value;
    }
  
    public bool IstParasit
    {
        get => (bool)m_properties[nameof(IstParasit)].Value;
        set => m_properties[nameof(IstParasit)].Value = value;
    }
  
    public bool IstBeifangart
    {
        get => (bool)m_properties[nameof(IstBeifangart)].Value;
        set => m_properties[nameof(IstBeifangart)].Value = value;
    }
  
    public bool IstFischpreadator
    {
        get => (bool)m_properties[nameof(IstFischpreadator)].Value;
        set => m_properties[nameof(IstFischpreadator)].Value = value;
    }
  
    public byte[] Timestamp
    {
        get => (byte[])m_properties[nameof(Timestamp)].Value;
        set => m_properties[nameof(Timestamp)].Value = value;
    }
  

    #endregion

    #region Delete overrides

    /// <summary>
    /// Only the data provider removal happens here. When m_dataProvider is null, the call ends
    /// without changing anything.
    /// </summary>
    public override void Delete()
    {
        // This guard makes a repeated Delete on the same object during removal return at once.
        if (m_deleting)
        {
            return;
        }

        try
        {
            m_deleting = true;

            if (m_dataProvider is not null)
            {
                m_dataProvider.RemoveEntity(this);
            }
        }
        finally
        {
            // The finally block resets the flag even when RemoveEntity throws, so a later Delete
            // can still run.
            m_deleting = false;
        }
    }

    #endregion
}

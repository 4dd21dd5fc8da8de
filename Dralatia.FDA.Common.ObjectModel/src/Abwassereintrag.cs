/*
 * Represents one discharge entry located on a water body, identified by IdAbwassereintrag. It
 * holds its columns as PropertyItems in m_properties and its three references (Art,
 * ArtKlaeranlage, FliessGewaesser) as navigation items in m_navProperties. Each navigation item is
 * linked to its foreign-key column and has a Fixup callback. The callback copies the referenced
 * object's key into that column and, for FliessGewaesser, keeps the owner's AbwassereintragSet in
 * step. Delete detaches the entry from its FliessGewaesser and then from the data provider, with a
 * flag that stops a nested Delete call on the same object.
 */
#region

using System;
using System.Diagnostics;
using Dralatia.FDA.Common.ObjectModel;

#endregion

namespace Dralatia.FDA.Common.ObjectModel;

[DebuggerDisplay($"[{nameof(Abwassereintrag)}] IdAbwassereintrag={{{nameof(IdAbwassereintrag)}}}, State={{State}}")]
public class Abwassereintrag : EditableEntityBase, IValidateableObject
{
    #region Fields

    /// <summary>
    /// This flag is set only while Delete runs. A second Delete call on this object during that
    /// time returns at once instead of repeating the removals.
    /// </summary>
    private bool m_deleting;

    #endregion

    #region Constructors

    public Abwassereintrag()
    {
        // Every column gets both change handlers and is stored under its nameof key. The
        // navigation items created below look up their foreign-key columns in m_properties by
        // those keys, so the columns must be added first.
        PropertyItem p = null!;

        p = new PropertyItem(this, nameof(IdAbwassereintrag), typeof(int), true, true, true);
        p.PropertyChanging += OnPropertyItemValueChanging;
        p.PropertyChanged += OnPropertyItemValueChanged;
        // IdAbwassereintrag is the only item in m_keys.
        m_keys.Add(p);
        m_properties.Add(nameof(IdAbwassereintrag), p);
  
        p = new PropertyItem(this, nameof(IdGewaesser), typeof(int), false, true, true);
        p.PropertyChanging += OnPropertyItemValueChanging;
        p.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(IdGewaesser), p);
  
        p = new PropertyItem(this, nameof(XKoord), typeof(double), false, true, false);
        p.PropertyChanging += OnPropertyItemValueChanging;
        p.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(XKoord), p);
  
        p = new PropertyItem(this, nameof(YKoord), typeof(double), false, true, false);
        p.PropertyChanging += OnPropertyItemValueChanging;
        p.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(YKoord), p);
  
        p = new PropertyItem(this, nameof(FlussKmVon), typeof(float), false, true, false);
        p.PropertyChanging += OnPropertyItemValueChanging;
        p.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(FlussKmVon), p);
  
        // FlussKmBis is registered as float?, so its getter can return null. FlussKmVon is a plain
        // float and must always hold a value.
        p = new PropertyItem(this, nameof(FlussKmBis), typeof(float?), false, false, false);
        p.PropertyChanging += OnPropertyItemValueChanging;
        p.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(FlussKmBis), p);
  
        p = new PropertyItem(this, nameof(IdArt), typeof(byte), false, true, true);
        p.PropertyChanging += OnPropertyItemValueChanging;
        p.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(IdArt), p);
  
        p = new PropertyItem(this, nameof(NameKlaeranlage), typeof(string), false, false, false);
        p.PropertyChanging += OnPropertyItemValueChanging;
        p.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(NameKlaeranlage), p);
  
        p = new PropertyItem(this, nameof(IdArtKlaeranlage), typeof(byte?), false, false, true);
        p.PropertyChanging += OnPropertyItemValueChanging;
        p.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(IdArtKlaeranlage), p);
  
        p = new PropertyItem(this, nameof(Reinigungsgrad), typeof(byte?), false, false, false);
        p.PropertyChanging += OnPropertyItemValueChanging;
        p.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(Reinigungsgrad), p);
  
        p = new PropertyItem(this, nameof(Anschlussggrad), typeof(byte?), false, false, false);
        p.PropertyChanging += OnPropertyItemValueChanging;
        p.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(Anschlussggrad), p);
  
        p = new PropertyItem(this, nameof(EGW), typeof(short?), false, false, false);
        p.PropertyChanging += OnPropertyItemValueChanging;
        p.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(EGW), p);
  
        p = new PropertyItem(this, nameof(Errichtungsjahr), typeof(DateTime?), false, false, false);
        p.PropertyChanging += OnPropertyItemValueChanging;
        p.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(Errichtungsjahr), p);
  
        p = new PropertyItem(this, nameof(Timestamp), typeof(byte[]), false, true, true);
        p.PropertyChanging += OnPropertyItemValueChanging;
        p.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(Timestamp), p);

        // Each reference is wired both ways: the foreign-key column gets a link to the navigation
        // item, and the navigation item gets a link back to the column. FixupArt is passed in as
        // the callback that updates IdArt from Art.
        NavigationPropertyItemBase np = new NavigationPropertyItemEntity<AbwasserArtLookup>(this, nameof(Art), FixupArt, true);  
        m_properties[nameof(IdArt)].AddNavigationPropertyReference(np);
        np.AddForeignKeyReference(m_properties[nameof(IdArt)]);

        np.PropertyChanging += OnNavigationPropertyChanging;
        np.PropertyChanged += OnNavigationPropertyChanged;
        m_navProperties.Add(nameof(Art), np);
        
        // IdArtKlaeranlage is a byte? column, so this reference can be cleared and its key set to
        // null in FixupArtKlaeranlage.
        np = new NavigationPropertyItemEntity<KlaeranlageLookup>(this, nameof(ArtKlaeranlage), FixupArtKlaeranlage, true);  
        m_properties[nameof(IdArtKlaeranlage)].AddNavigationPropertyReference(np);
        np.AddForeignKeyReference(m_properties[nameof(IdArtKlaeranlage)]);

        np.PropertyChanging += OnNavigationPropertyChanging;
        np.PropertyChanged += OnNavigationPropertyChanged;
        m_navProperties.Add(nameof(ArtKlaeranlage), np);
        
        // The last constructor argument here is false, while it is true for the two lookup
        // references above.
        np = new NavigationPropertyItemEntity<FliessGewaesser>(this, nameof(FliessGewaesser), FixupFliessGewaesser, false);  
        m_properties[nameof(IdGewaesser)].AddNavigationPropertyReference(np);
        np.AddForeignKeyReference(m_properties[nameof(IdGewaesser)]);

        np.PropertyChanging += OnNavigationPropertyChanging;
        np.PropertyChanged += OnNavigationPropertyChanged;
        m_navProperties.Add(nameof(FliessGewaesser), np);
    }

    #endregion

    #region Properties

    public int IdAbwassereintrag
    {
        get => (int)m_properties[nameof(IdAbwassereintrag)].Value;
        set => m_properties[nameof(IdAbwassereintrag)].Value = value;
    }
  
    public int IdGewaesser
    {
        get => (int)m_properties[nameof(IdGewaesser)].Value;
        set => m_properties[nameof(IdGewaesser)].Value = value;
    }
  
    public double XKoord
    {
        get => (double)m_properties[nameof(XKoord)].Value;
        set => m_properties[nameof(XKoord)].Value = value;
    }
  
    public double YKoord
    {
        get => (double)m_properties[nameof(YKoord)].Value;
        set => m_properties[nameof(YKoord)].Value = value;
    }
  
    public float FlussKmVon
    {
        get => (float)m_properties[nameof(FlussKmVon)].Value;
        set => m_properties[nameof(FlussKmVon)].Value = value;
    }
  
    public float? FlussKmBis
    {
        get => (float?)m_properties[nameof(FlussKmBis)].Value;
        set => m_properties[nameof(FlussKmBis)].Value = value;
    }
  
    public byte IdArt
    {
        get => (byte)m_properties[nameof(IdArt)].Value;
        set => m_properties[nameof(IdArt)].Value = value;
    }
  
    public string NameKlaeranlage
    {
        get => (string)m_properties[nameof(NameKlaeranlage)].Value;
        set => m_properties[nameof(NameKlaeranlage)].Value = value;
    }
  
    public byte? IdArtKlaeranlage
    {
        get => (byte?)m_properties[nameof(IdArtKlaeranlage)].Value;
        set => m_properties[nameof(IdArtKlaeranlage)].Value = value;
    }
  
    public byte? Reinigungsgrad
    {
        get => (byte?)m_properties[nameof(Reinigungsgrad)].Value;
        set => m_properties[nameof(Reinigungsgrad)].Value = value;
    }
  
    public byte? Anschlussggrad
    {
        get => (byte?)m_properties[nameof(Anschlussggrad)].Value;
        set => m_properties[nameof(Anschlussggrad)].Value = value;
    }
  
    public short? EGW
    {
        get => (short?)m_properties[nameof(EGW)].Value;
        set => m_properties[nameof(EGW)].Value = value;
    }
  
    public DateTime? Errichtungsjahr
    {
        get => (DateTime?)m_properties[nameof(Errichtungsjahr)].Value;
        set => m_properties[nameof(Errichtungsjahr)].Value = value;
    }
  
    public byte[] Timestamp
    {
        get => (byte[])m_properties[nameof(Timestamp)].Value;
        set => m_properties[nameof(Timestamp)].Value = value;
    }
  
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public AbwasserArtLookup? Art
    {
        // The getter casts the stored item to its generic type to reach ValueTyped. The item
        // registered under this name must be NavigationPropertyItemEntity<AbwasserArtLookup>.
        get => ((NavigationPropertyItemEntity<AbwasserArtLookup>)m_navProperties[nameof(Art)]).ValueTyped;
        set => ((NavigationPropertyItemEntity<AbwasserArtLookup>)m_navProperties[nameof(Art)]).ValueTyped = value;
    }
    
    /// <summary>
    /// If a lookup is set, its Code is copied into IdArt; for example, an Art with Code 4 sets
    /// IdArt to 4. When Art is null, IdArt keeps its last value, because the column is a
    /// non-nullable byte.
    /// </summary>
    private void FixupArt(AbwasserArtLookup? previousValue)
    {
        if (Art is not null)
        {
            IdArt = Art.Code;
        }
    }
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public KlaeranlageLookup? ArtKlaeranlage
    {
        get => ((NavigationPropertyItemEntity<KlaeranlageLookup>)m_navProperties[nameof(ArtKlaeranlage)]).ValueTyped;
        set => ((NavigationPropertyItemEntity<KlaeranlageLookup>)m_navProperties[nameof(ArtKlaeranlage)]).ValueTyped = value;
    }
    
    /// <summary>
    /// IdArtKlaeranlage follows the reference in both directions. A lookup with Code 2 sets the
    /// column to 2, and clearing ArtKlaeranlage sets it to null.
    /// </summary>
    private void FixupArtKlaeranlage(KlaeranlageLookup? previousValue)
    {
        if (ArtKlaeranlage is not null)
        {
            IdArtKlaeranlage = ArtKlaeranlage.Code;
        }
        else
        {
            IdArtKlaeranlage = null;
        }
    }
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FliessGewaesser? FliessGewaesser
    {
        get => ((NavigationPropertyItemEntity<FliessGewaesser>)m_navProperties[nameof(FliessGewaesser)]).ValueTyped;
        set => ((NavigationPropertyItemEntity<FliessGewaesser>)m_navProperties[nameof(FliessGewaesser)]).ValueTyped = value;
    }
    
    /// <summary>
    /// Moves this entry from the old water body's collection to the new one's and then copies the
    /// key. The previousValue argument tells it which collection to leave.
    /// </summary>
    private void FixupFliessGewaesser(FliessGewaesser? previousValue)
    {
        // The Contains check skips the removal when the old owner's set no longer holds this
        // entry.
        if (previousValue is not null && previousValue.AbwassereintragSet.Contains(this))
        {
            previousValue.AbwassereintragSet.RemoveInternal(this);
        }
    
        if (FliessGewaesser is not null)
        {
            // When the new owner's set is null, nothing is added and IdGewaesser is not updated
            // either.
            if (FliessGewaesser.AbwassereintragSet is not null)
            {
                // The Contains check stops this entry from being added twice to the same set.
                if (!FliessGewaesser.AbwassereintragSet.Contains(this))
                {
                    FliessGewaesser.AbwassereintragSet.AddInternal(this);
                }
    
                IdGewaesser = FliessGewaesser.IdGewaesser;
            }
        }
    }

    #endregion

    #region Delete overrides

    /// <summary>
    /// Removes the entry from its water body's AbwassereintragSet and then from the data provider,
    /// if one is set.
    /// </summary>
    public override void Delete()
    {
        // If a removal step leads back into Delete on this object, this check returns at once.
        if (m_deleting)
        {
            return;
        }

        try
        {
            m_deleting = true;
                
            // When FliessGewaesser is null, this step is skipped and only the data provider
            // removal runs.
            FliessGewaesser?.AbwassereintragSet.Remove(this);
  
            if (m_dataProvider is not null)
            {
                m_dataProvider.RemoveEntity(this);
            }
        }
        finally
        {
            // The flag is reset in finally, so an exception during removal does not leave the
            // entity ignoring every later Delete call.
            m_deleting = false;
        }
    }

    #endregion
}

/*
 * Holds a former measuring point as an editable entity whose values live in PropertyItem objects
 * registered by name in m_properties, with the typed properties acting as thin casts over them.
 * The constructor registers six value items, with IdEhemMessstelle alone added to m_keys, and two
 * navigation properties, each linked both ways to its foreign-key item. The fixup callbacks handed
 * to those navigation items get the previous related object; they copy the new object's identifier
 * into the foreign key and, for Strecke, move this entity between the related sets. Delete
 * detaches the entity from its Strecke and its data provider.
 */
using System;
using System.Diagnostics;

namespace Dralatia.FDA.Common.ObjectModel;

[DebuggerDisplay("[EhemMessstelle] IdEhemMessstelle={IdEhemMessstelle}, State={State}")]
public class EhemMessstelle : EditableEntityBase, IValidateableObject
{
    /// <summary>
    /// True only while Delete runs, so a nested call to Delete returns at once instead of repeating
    /// the removal.
    /// </summary>
    private bool m_deleting;

    public EhemMessstelle()
    {
        // Register PropertyItems
        PropertyItem item;
        item = new PropertyItem(this, "IdEhemMessstelle", typeof(int), true, true, true);
        // Every item gets the same two handlers, so each value change goes through the shared
        // base-class handlers.
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged  += OnPropertyItemValueChanged;
        m_keys.Add(item);
        m_properties.Add("IdEhemMessstelle", item);
        item = new PropertyItem(this, "IdStrecke", typeof(int), false, true, true);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged  += OnPropertyItemValueChanged;
        m_properties.Add("IdStrecke", item);
        item = new PropertyItem(this, "IdStelleArt", typeof(string), false, true, true);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged  += OnPropertyItemValueChanged;
        m_properties.Add("IdStelleArt", item);
        item = new PropertyItem(this, "VonDatum", typeof(DateTime?), false, false, false);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged  += OnPropertyItemValueChanged;
        m_properties.Add("VonDatum", item);
        item = new PropertyItem(this, "BisDatum", typeof(DateTime?), false, false, false);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged  += OnPropertyItemValueChanged;
        m_properties.Add("BisDatum", item);
        item = new PropertyItem(this, "Timestamp", typeof(byte[]), false, true, true);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged  += OnPropertyItemValueChanged;
        m_properties.Add("Timestamp", item);

        // Register NavigationProperties
        NavigationPropertyItemBase npi;
        // The navigation item and the IdStelleArt item are registered with each other, tying the
        // related lookup to its foreign-key column.
        npi = new NavigationPropertyItemEntity<StelleArtLookup>(this, "StelleArt", FixupStelleArt, true);
        m_properties["IdStelleArt"].AddNavigationPropertyReference(npi);
        npi.AddForeignKeyReference(m_properties["IdStelleArt"]);
        npi.PropertyChanging  += OnNavigationPropertyChanging;
        npi.PropertyChanged += OnNavigationPropertyChanged;
        m_navProperties.Add("StelleArt", npi);
        npi = new NavigationPropertyItemEntity<StreckeInfo>(this, "Strecke", FixupStrecke, false);
        m_properties["IdStrecke"].AddNavigationPropertyReference(npi);
        npi.AddForeignKeyReference(m_properties["IdStrecke"]);
        npi.PropertyChanging  += OnNavigationPropertyChanging;
        npi.PropertyChanged += OnNavigationPropertyChanged;
        m_navProperties.Add("Strecke", npi);
    }

    // Properties
    public  int       IdEhemMessstelle {
        // Unboxing needs the item to hold an int, so a null value makes this getter throw.
        get => (int)m_properties["IdEhemMessstelle"].Value;
        set => m_properties["IdEhemMessstelle"].Value = value;
    }
    public  int       IdStrecke {
        get => (int)m_properties["IdStrecke"].Value;
        set => m_properties["IdStrecke"].Value = value;
    }
    public  string    IdStelleArt {
        get => (string)m_properties["IdStelleArt"].Value;
        set => m_properties["IdStelleArt"].Value = value;
    }
    public  DateTime? VonDatum {
        get => (DateTime?)m_properties["VonDatum"].Value;
        set => m_properties["VonDatum"].Value = value;
    }
    public  DateTime? BisDatum {
        get => (DateTime?)m_properties["BisDatum"].Value;
        set => m_properties["BisDatum"].Value = value;
    }
    public  byte[]    Timestamp {
        get => (byte[])m_properties["Timestamp"].Value;
        set => m_properties["Timestamp"].Value = value;
    }


    // NavigationProperties
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public  StelleArtLookup StelleArt {
        get => ((NavigationPropertyItemEntity<StelleArtLookup>)m_navProperties["StelleArt"]).ValueTyped;
        set => ((NavigationPropertyItemEntity<StelleArtLookup>)m_navProperties["StelleArt"]).ValueTyped = value;
    }
    private void FixupStelleArt(StelleArtLookup previousValue)
    {
        // A null StelleArt leaves IdStelleArt unchanged, so clearing the navigation does not clear
        // the key.
        if (StelleArt != null)
        {
            IdStelleArt = StelleArt.Code;
        }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public  StreckeInfo Strecke {
        get => ((NavigationPropertyItemEntity<StreckeInfo>)m_navProperties["Strecke"]).ValueTyped;
        set => ((NavigationPropertyItemEntity<StreckeInfo>)m_navProperties["Strecke"]).ValueTyped = value;
    }
    private void FixupStrecke(StreckeInfo previousValue)
    {
        // The old Strecke's set drops this entity through RemoveInternal, and only if it is still
        // listed there.
        if (previousValue != null && previousValue.EhemMessstelleSet.Contains(this))
        {
            previousValue.EhemMessstelleSet.RemoveInternal(this);
        }
        if (Strecke != null)
        {
            // If the new Strecke has no set, IdStrecke is not updated either, so the key keeps its
            // old value.
            if (Strecke.EhemMessstelleSet != null)
            {
                if (!Strecke.EhemMessstelleSet.Contains(this))
                {
                    Strecke.EhemMessstelleSet.AddInternal(this);        
                }
                // For example, assigning a Strecke whose IdStrecke is 42 sets this entity's
                // IdStrecke to 42 after adding it to that Strecke's set.
                IdStrecke = Strecke.IdStrecke;
            }
        }
    }


    public override void Delete()
    {
        // A call made while a delete is already in progress does nothing.
        if (m_deleting)
        {
            return;
        }
        try
        {
            m_deleting = true;
            // The public Remove is used here, unlike the fixup's RemoveInternal; a null Strecke or
            // data provider skips that step.
            Strecke?.EhemMessstelleSet.Remove(this);
            m_dataProvider?.RemoveEntity(this);
        }
        finally
        {
            // The flag is reset even when a removal throws, so a later Delete can run again.
            m_deleting = false;
        }
    }
}

/*
 * Holds an editable age-structure assessment for one species in one survey, identified by the pair
 * IdAufnahme and ArtCode, with each value stored in a named PropertyItem wired to the base class's
 * change handlers. A FischArt link supplies ArtCode and an AufnahmeInfo link supplies IdAufnahme.
 * The AufnahmeInfo fixup also moves this object between the survey records' BewAltersstrukturSet
 * collections. Delete takes the object out of its survey's collection and then out of the data
 * provider, with m_deleting guarding against re-entry while that happens.
 */
namespace Dralatia.FDA.Common.ObjectModel;

#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Runtime.Serialization.Formatters;
using Dralatia.FDA.Common.ObjectModel;

#endregion

[DebuggerDisplay("[BewAltersstruktur] IdAufnahme={IdAufnahme}, ArtCode={ArtCode}, State={State}")]
public class BewAltersstruktur : EditableEntityBase, IValidateableObject
{
    #region Private Members
    /// <summary>
    /// True only while Delete is running; any further Delete call made during that time, such as
    /// one triggered by the collection removal, returns at once.
    /// </summary>
    private bool m_deleting;
    #endregion

    #region Public Methods
    /// <summary>
    /// The default constructor.
    /// </summary>
    public BewAltersstruktur()
    {
        // Add Pk proeprty. 
        var pi = new PropertyItem(this, "IdAufnahme", typeof (int), true, true, true);
        pi.PropertyChanging += OnPropertyItemValueChanging;
        pi.PropertyChanged += OnPropertyItemValueChanged;
        // As in the stock summary, IdAufnahme is the first key part and ArtCode the second, in
        // that order within m_keys.
        this.m_keys.Add(pi);
        this.m_properties.Add("IdAufnahme", pi);
        
        // Add Pk proeprty. 
        pi = new PropertyItem(this, "ArtCode", typeof (string), true, true, true);
        pi.PropertyChanging += OnPropertyItemValueChanging;
        pi.PropertyChanged += OnPropertyItemValueChanged;
        this.m_keys.Add(pi);
        this.m_properties.Add("ArtCode", pi);
        
        // Add non-pk proeprty. 
        pi = new PropertyItem(this, "Abundanz", typeof (float?), false, false, false);
        pi.PropertyChanging += OnPropertyItemValueChanging;
        pi.PropertyChanged += OnPropertyItemValueChanged;
        this.m_properties.Add("Abundanz", pi);
        
        // Add non-pk proeprty. 
        pi = new PropertyItem(this, "Biomasse", typeof (float?), false, false, false);
        pi.PropertyChanging += OnPropertyItemValueChanging;
        pi.PropertyChanged += OnPropertyItemValueChanged;
        this.m_properties.Add("Biomasse", pi);
        
        // Add non-pk proeprty. 
        pi = new PropertyItem(this, "Bewertung", typeof (short?), false, false, false);
        pi.PropertyChanging += OnPropertyItemValueChanging;
        pi.PropertyChanged += OnPropertyItemValueChanged;
        this.m_properties.Add("Bewertung", pi);
        
        // Add non-pk proeprty. 
        pi = new PropertyItem(this, "Vorbewertung", typeof (short?), false, false, false);
        pi.PropertyChanging += OnPropertyItemValueChanging;
        pi.PropertyChanged += OnPropertyItemValueChanged;
        this.m_properties.Add("Vorbewertung", pi);
        
        // Add non-pk proeprty. 
        pi = new PropertyItem(this, "Timestamp", typeof (byte[]), false, true, true);
        pi.PropertyChanging += OnPropertyItemValueChanging;
        pi.PropertyChanged += OnPropertyItemValueChanged;
        // Timestamp is not added to m_keys, so it is not part of the object's identity.
        this.m_properties.Add("Timestamp", pi);

        
        // Add Many-to-One navigation source property.
        NavigationPropertyItemBase npi = new NavigationPropertyItemEntity<FischArt>(this, "FischArt", FixupFischArt, false);
        
        // Add reference to local foreign key. 
        this.m_properties["ArtCode"].AddNavigationPropertyReference(npi);
        
        // Add reference to relation
        npi.AddForeignKeyReference(this.m_properties["ArtCode"]);
        // ArtCode, a primary key part, is also the foreign key for FischArt, so FixupFischArt can
        // rewrite part of this object's identity.
        npi.PropertyChanging += OnNavigationPropertyChanging;
        npi.PropertyChanged += OnNavigationPropertyChanged;
        this.m_navProperties.Add("FischArt", npi);
        
        // Add in-context navigation property
        npi = new NavigationPropertyItemEntity<AufnahmeInfo>(this, "AufnahmeInfo", FixupAufnahmeInfo, false);
        
        // Add reference to composite primary key. 
        this.m_properties["IdAufnahme"].AddNavigationPropertyReference(npi);
        
        // Add reference to relation
        npi.AddForeignKeyReference(this.m_properties["IdAufnahme"]);
        npi.PropertyChanging += OnNavigationPropertyChanging;
        npi.PropertyChanged += OnNavigationPropertyChanged;
        this.m_navProperties.Add("AufnahmeInfo", npi);
       
    }
    #endregion

    #region Simple Properties
    
    public int IdAufnahme
    {
        get
        {
            return (int) this.m_properties["IdAufnahme"].Value;
        }
        set
        {
            this.m_properties["IdAufnahme"].Value = value;
        }
    }
    
    public string ArtCode
    {
        get
        {
            return (string) this.m_properties["ArtCode"].Value;
        }
        set
        {
            this.m_properties["ArtCode"].Value = value;
        }
    }
    
    public float? Abundanz
    {
        get
        {
            return (float?) this.m_properties["Abundanz"].Value;
        }
        set
        {
            this.m_properties["Abundanz"].Value = value;
        }
    }
    
    public float? Biomasse
    {
        get
        {
            return (float?) this.m_properties["Biomasse"].Value;
        }
        set
        {
            this.m_properties["Biomasse"].Value = value;
        }
    }
    
    public short? Bewertung
    {
        get
        {
            return (short?) this.m_properties["Bewertung"].Value;
        }
        set
        {
            this.m_properties["Bewertung"].Value = value;
        }
    }
    
    public short? Vorbewertung
    {
        get
        {
            return (short?) this.m_properties["Vorbewertung"].Value;
        }
        set
        {
            this.m_properties["Vorbewertung"].Value = value;
        }
    }
    
    public byte[] Timestamp
    {
        get
        {
            return (byte[]) this.m_properties["Timestamp"].Value;
        }
        set
        {
            this.m_properties["Timestamp"].Value = value;
        }
    }
    #endregion

    #region Navigation Properties
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FischArt FischArt
    {
        get
        {
            return ((NavigationPropertyItemEntity<FischArt>)this.m_navProperties["FischArt"]).ValueTyped;
        }
        set
        {
            ((NavigationPropertyItemEntity<FischArt>)this.m_navProperties["FischArt"]).ValueTyped = value;
        }
    }
    
    /// <summary>
    /// Copies the species code from the assigned FischArt; setting FischArt to null keeps the
    /// current ArtCode, so the key is never cleared through this link.
    /// </summary>
    private void FixupFischArt(FischArt previousValue)
    {
        // Fixup foreign key here.
        if (this.FischArt != null)
        {
            this.ArtCode = this.FischArt.ArtCode;
        }
    }
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public AufnahmeInfo AufnahmeInfo
    {
        get
        {
            return ((NavigationPropertyItemEntity<AufnahmeInfo>)this.m_navProperties["AufnahmeInfo"]).ValueTyped;
        }
        set
        {
            ((NavigationPropertyItemEntity<AufnahmeInfo>)this.m_navProperties["AufnahmeInfo"]).ValueTyped = value;
        }
    }
    
    /// <summary>
    /// Moves this object between survey collections: it leaves the previous record's set, joins the
    /// new record's set if it is not already there, then takes the new record's IdAufnahme.
    /// Example: moving from a record with IdAufnahme 7 to one with 9 removes it from the first set,
    /// adds it to the second and sets IdAufnahme to 9. If the new record's set is null, neither the
    /// add nor the key copy happens.
    /// </summary>
    private void FixupAufnahmeInfo(AufnahmeInfo previousValue)
    {
        if (previousValue != null
            && previousValue.BewAltersstrukturSet.Contains(this))
        {
            previousValue.BewAltersstrukturSet.RemoveInternal(this);
        }
        
        if (this.AufnahmeInfo != null
            && this.AufnahmeInfo.BewAltersstrukturSet != null)
        {
            // The Contains check keeps the same object from being added twice when the new
            // record's set already holds it.
            if (!this.AufnahmeInfo.BewAltersstrukturSet.Contains(this))
            {
                this.AufnahmeInfo.BewAltersstrukturSet.AddInternal(this);
            }
         
            // Fixup foreign key here.                    
            this.IdAufnahme = this.AufnahmeInfo.IdAufnahme;
        }
    }
    
    #endregion

    #region Public Methods
    /// <summary>
    /// Deletes this instance of BewAltersstruktur from its DbContext.
    /// </summary>
    public override void Delete()
    {
        if (this.m_deleting)
        {
            // Break recursion.
            return;
        }
        // AufnahmeInfo may be unset, in which case no survey collection is touched; the finally
        // block resets m_deleting in every case, so a failed attempt does not
        // cause later calls to be skipped.
        try
        {
            m_deleting = true;
            // Fixup collection properties.
            this.AufnahmeInfo?.BewAltersstrukturSet?.Remove(this);
            
            // Without a data provider, only the in-memory link to the survey record is removed.
            if (this.m_dataProvider != null)
            {
                this.m_dataProvider.RemoveEntity(this);
            }
        }
        finally
        {
            m_deleting = false;
        }
    }
    #endregion
}

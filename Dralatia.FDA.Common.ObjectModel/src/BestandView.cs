/*
 * Holds one survey's stock summary for one species as named PropertyItem values, identified by the
 * pair IdAufnahme and ArtCode, with every read and write going through those items rather than
 * through fields. The constructor registers each value in m_properties, each key part in m_keys
 * and each link in m_navProperties, and hooks every item to the base class's changing and changed
 * handlers. The typed properties below are thin casts over that shared state. Three links tie the
 * row to other records: a BerBefischung collection, a BerechnungsTypLookup whose Code feeds
 * IdBerechnungsTyp, and an AufnahmeInfo whose IdAufnahme feeds the key. Fixup callbacks keep both
 * sides of each link in step.
 */
namespace Dralatia.FDA.Common.ObjectModel;

#region Using Directives

using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Runtime.Serialization.Formatters;
using Dralatia.FDA.Common.ObjectModel;

#endregion

/// <summary>
/// The debugger summary shows both key parts and State, so two rows of the same survey are told
/// apart by ArtCode.
/// </summary>
[DebuggerDisplay("[BestandView] IdAufnahme={IdAufnahme}, ArtCode={ArtCode}, State={State}")]
public class BestandView : EntityBase
{
    

    #region Public Methods
    /// <summary>
    /// The default constructor.
    /// </summary>
    public BestandView()
    {
        // Add Pk proeprty. 
        var pi = new PropertyItem(this, "IdAufnahme", typeof (int), true, true, true);
        // Every item gets both the changing and the changed handler; an item registered without
        // them would change without OnPropertyItemValueChanging or OnPropertyItemValueChanged
        // being called for it.
        pi.PropertyChanging += OnPropertyItemValueChanging;
        pi.PropertyChanged += OnPropertyItemValueChanged;
        // IdAufnahme goes into m_keys first and ArtCode is appended further down, so m_keys holds
        // the composite key in that order, survey id before species code, for anything that reads
        // keys by position.
        this.m_keys.Add(pi);
        // This name string is the only link between the item and its typed property. The getters
        // and setters below look it up with the same literal, so renaming one without the other
        // makes that property fail when it is accessed.
        this.m_properties.Add("IdAufnahme", pi);
        
        // Add non-pk proeprty. 
        pi = new PropertyItem(this, "NameDt", typeof (string), false, false, false);
        pi.PropertyChanging += OnPropertyItemValueChanging;
        pi.PropertyChanged += OnPropertyItemValueChanged;
        this.m_properties.Add("NameDt", pi);
        
        // Add non-pk proeprty. 
        pi = new PropertyItem(this, "WissName", typeof (string), false, true, false);
        pi.PropertyChanging += OnPropertyItemValueChanging;
        pi.PropertyChanged += OnPropertyItemValueChanged;
        this.m_properties.Add("WissName", pi);
        
        // Add non-pk proeprty. 
        pi = new PropertyItem(this, "SpeciesCode", typeof (string), false, true, false);
        pi.PropertyChanging += OnPropertyItemValueChanging;
        pi.PropertyChanged += OnPropertyItemValueChanged;
        this.m_properties.Add("SpeciesCode", pi);
        
        // Add non-pk proeprty. 
        pi = new PropertyItem(this, "AnzahlIndividuen", typeof (int?), false, false, false);
        pi.PropertyChanging += OnPropertyItemValueChanging;
        pi.PropertyChanged += OnPropertyItemValueChanged;
        // AnzahlIndividuen is registered as int? while the averages are double?; the typed getter
        // unboxes to the exact registered type, so the item must only ever hold a boxed int.
        this.m_properties.Add("AnzahlIndividuen", pi);
        
        // Add non-pk proeprty. 
        pi = new PropertyItem(this, "Konfidenzlimit_Ind", typeof (double?), false, false, false);
        pi.PropertyChanging += OnPropertyItemValueChanging;
        pi.PropertyChanged += OnPropertyItemValueChanged;
        this.m_properties.Add("Konfidenzlimit_Ind", pi);
        
        // Add non-pk proeprty. 
        pi = new PropertyItem(this, "minFangW", typeof (double?), false, false, false);
        pi.PropertyChanging += OnPropertyItemValueChanging;
        pi.PropertyChanged += OnPropertyItemValueChanged;
        this.m_properties.Add("minFangW", pi);
        
        // Add non-pk proeprty. 
        pi = new PropertyItem(this, "mwFangW", typeof (double?), false, false, false);
        pi.PropertyChanging += OnPropertyItemValueChanging;
        pi.PropertyChanged += OnPropertyItemValueChanged;
        this.m_properties.Add("mwFangW", pi);
        
        // Add non-pk proeprty. 
        pi = new PropertyItem(this, "maxFangW", typeof (double?), false, false, false);
        pi.PropertyChanging += OnPropertyItemValueChanging;
        pi.PropertyChanged += OnPropertyItemValueChanged;
        this.m_properties.Add("maxFangW", pi);
        
        // Add non-pk proeprty. 
        pi = new PropertyItem(this, "Abundanz", typeof (double?), false, false, false);
        pi.PropertyChanging += OnPropertyItemValueChanging;
        pi.PropertyChanged += OnPropertyItemValueChanged;
        this.m_properties.Add("Abundanz", pi);
        
        // Add non-pk proeprty. 
        pi = new PropertyItem(this, "Biomasse", typeof (double?), false, false, false);
        pi.PropertyChanging += OnPropertyItemValueChanging;
        pi.PropertyChanged += OnPropertyItemValueChanged;
        this.m_properties.Add("Biomasse", pi);
        
        // Add non-pk proeprty. 
        pi = new PropertyItem(this, "Konfidenzlimit_Bio", typeof (double?), false, false, false);
        pi.PropertyChanging += OnPropertyItemValueChanging;
        pi.PropertyChanged += OnPropertyItemValueChanged;
        this.m_properties.Add("Konfidenzlimit_Bio", pi);
        
        // Add non-pk proeprty. 
        pi = new PropertyItem(this, "MWLaenge", typeof (double?), false, false, false);
        pi.PropertyChanging += OnPropertyItemValueChanging;
        pi.PropertyChanged += OnPropertyItemValueChanged;
        this.m_properties.Add("MWLaenge", pi);
        
        // Add non-pk proeprty. 
        pi = new PropertyItem(this, "MWGewicht", typeof (double?), false, false, false);
        pi.PropertyChanging += OnPropertyItemValueChanging;
        pi.PropertyChanged += OnPropertyItemValueChanged;
        this.m_properties.Add("MWGewicht", pi);
        
        // Add non-pk proeprty. 
        pi = new PropertyItem(this, "PopAufbau", typeof (short?), false, false, false);
        pi.PropertyChanging += OnPropertyItemValueChanging;
        pi.PropertyChanged += OnPropertyItemValueChanged;
        this.m_properties.Add("PopAufbau", pi);
        
        // Add non-pk proeprty. 
        pi = new PropertyItem(this, "Leitbild", typeof (string), false, false, false);
        pi.PropertyChanging += OnPropertyItemValueChanging;
        pi.PropertyChanged += OnPropertyItemValueChanged;
        this.m_properties.Add("Leitbild", pi);
        
        // Add non-pk proeprty. 
        pi = new PropertyItem(this, "FFH", typeof (string), false, false, false);
        pi.PropertyChanging += OnPropertyItemValueChanging;
        pi.PropertyChanged += OnPropertyItemValueChanged;
        this.m_properties.Add("FFH", pi);
        
        // Add non-pk proeprty. 
        pi = new PropertyItem(this, "Rote_Liste", typeof (string), false, false, false);
        pi.PropertyChanging += OnPropertyItemValueChanging;
        pi.PropertyChanged += OnPropertyItemValueChanged;
        this.m_properties.Add("Rote_Liste", pi);
        
        // Add non-pk proeprty. 
        pi = new PropertyItem(this, "AufnahmeMethode", typeof (string), false, false, false);
        pi.PropertyChanging += OnPropertyItemValueChanging;
        pi.PropertyChanged += OnPropertyItemValueChanged;
        this.m_properties.Add("AufnahmeMethode", pi);
        
        // Add Pk proeprty. 
        pi = new PropertyItem(this, "ArtCode", typeof (string), true, true, true);
        pi.PropertyChanging += OnPropertyItemValueChanging;
        pi.PropertyChanged += OnPropertyItemValueChanged;
        this.m_keys.Add(pi);
        // ArtCode is the second key part; together with IdAufnahme it identifies one species
        // within one survey.
        this.m_properties.Add("ArtCode", pi);
        
        // Add non-pk proeprty. 
        pi = new PropertyItem(this, "IdLeitbildkatalog", typeof (int?), false, false, false);
        pi.PropertyChanging += OnPropertyItemValueChanging;
        pi.PropertyChanged += OnPropertyItemValueChanged;
        this.m_properties.Add("IdLeitbildkatalog", pi);
        
        // Add non-pk proeprty. 
        pi = new PropertyItem(this, "MinLaenge", typeof (float?), false, false, false);
        pi.PropertyChanging += OnPropertyItemValueChanging;
        pi.PropertyChanged += OnPropertyItemValueChanged;
        // MinLaenge, MaxLaenge and Fanggewicht are float? while the catch-weight figures and mean
        // length are double?; a value stored in these items must be a float, because unboxing a
        // boxed double to float? throws InvalidCastException.
        this.m_properties.Add("MinLaenge", pi);
        
        // Add non-pk proeprty. 
        pi = new PropertyItem(this, "MaxLaenge", typeof (float?), false, false, false);
        pi.PropertyChanging += OnPropertyItemValueChanging;
        pi.PropertyChanged += OnPropertyItemValueChanged;
        this.m_properties.Add("MaxLaenge", pi);
        
        // Add non-pk proeprty. 
        pi = new PropertyItem(this, "Fanggewicht", typeof (float?), false, false, false);
        pi.PropertyChanging += OnPropertyItemValueChanging;
        pi.PropertyChanged += OnPropertyItemValueChanged;
        this.m_properties.Add("Fanggewicht", pi);
        
        // Add non-pk proeprty. 
        pi = new PropertyItem(this, "MinKF", typeof (double?), false, false, false);
        pi.PropertyChanging += OnPropertyItemValueChanging;
        pi.PropertyChanged += OnPropertyItemValueChanged;
        this.m_properties.Add("MinKF", pi);
        
        // Add non-pk proeprty. 
        pi = new PropertyItem(this, "MaxKF", typeof (double?), false, false, false);
        pi.PropertyChanging += OnPropertyItemValueChanging;
        pi.PropertyChanged += OnPropertyItemValueChanged;
        this.m_properties.Add("MaxKF", pi);
        
        // Add non-pk proeprty. 
        pi = new PropertyItem(this, "MittlKF", typeof (double?), false, false, false);
        pi.PropertyChanging += OnPropertyItemValueChanging;
        pi.PropertyChanged += OnPropertyItemValueChanged;
        this.m_properties.Add("MittlKF", pi);
        
        // Add non-pk proeprty. 
        pi = new PropertyItem(this, "IdBerechnungsTyp", typeof (byte?), false, false, true);
        pi.PropertyChanging += OnPropertyItemValueChanging;
        pi.PropertyChanged += OnPropertyItemValueChanged;
        // IdBerechnungsTyp must be in m_properties before the navigation setup below, because that
        // code fetches it by name to link it with BerechnungsTypLookup; registering it afterwards
        // would make that lookup fail.
        this.m_properties.Add("IdBerechnungsTyp", pi);
        
        // Add non-pk proeprty. 
        pi = new PropertyItem(this, "NameEngl", typeof (string), false, false, false);
        pi.PropertyChanging += OnPropertyItemValueChanging;
        pi.PropertyChanged += OnPropertyItemValueChanged;
        this.m_properties.Add("NameEngl", pi);

        
        // Add One-to-Many navigation property. 
        NavigationPropertyItemBase npi = new NavigationPropertyItemCollection<BerBefischung>(this, "BerBefischungSet", FixupBerBefischungSet, false);
        // The collection link is given FixupBerBefischungSet as its callback and no local property
        // is tied to it, unlike the two entity links that follow.
        npi.PropertyChanging += OnNavigationPropertyChanging;
        npi.PropertyChanged += OnNavigationPropertyChanged;
        // Navigation items are stored under the same literal names that the navigation properties
        // below use to fetch and cast them.
        this.m_navProperties.Add("BerBefischungSet", npi);
        
        // Add Many-to-One navigation source property.
        npi = new NavigationPropertyItemEntity<BerechnungsTypLookup>(this, "BerechnungsTypLookup", FixupBerechnungsTypLookup, true);
        
        // Add reference to local foreign key. 
        this.m_properties["IdBerechnungsTyp"].AddNavigationPropertyReference(npi);
        
        // Add reference to relation
        npi.AddForeignKeyReference(this.m_properties["IdBerechnungsTyp"]);
        // The foreign key and the navigation item are made to reference each other in both
        // directions before the item is hooked and stored.
        npi.PropertyChanging += OnNavigationPropertyChanging;
        npi.PropertyChanged += OnNavigationPropertyChanged;
        this.m_navProperties.Add("BerechnungsTypLookup", npi);
        
        // Add in-context navigation property
        npi = new NavigationPropertyItemEntity<AufnahmeInfo>(this, "AufnahmeInfo", FixupAufnahmeInfo, false);
        
        // Add reference to composite primary key. 
        this.m_properties["IdAufnahme"].AddNavigationPropertyReference(npi);
        
        // Add reference to relation
        npi.AddForeignKeyReference(this.m_properties["IdAufnahme"]);
        // AufnahmeInfo is tied to IdAufnahme, which is also a primary key part, so assigning a
        // survey record can change this row's identity through FixupAufnahmeInfo.
        npi.PropertyChanging += OnNavigationPropertyChanging;
        npi.PropertyChanged += OnNavigationPropertyChanged;
        this.m_navProperties.Add("AufnahmeInfo", npi);
       
    }
    #endregion

    #region Properties

    
    /// <summary>
    /// Reading IdAufnahme before a value is stored throws, because unboxing a null Value to int
    /// fails; the nullable properties return null in that case instead.
    /// </summary>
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

    
    /// <summary>
    /// Each typed property casts the PropertyItem registered under the same name, and the setter
    /// writes that item's Value, so every change passes through the item that the constructor
    /// hooked up.
    /// </summary>
    public string NameDt
    {
        get
        {
            return (string) this.m_properties["NameDt"].Value;
        }
        set
        {
            this.m_properties["NameDt"].Value = value;
        }
    }

    
    public string WissName
    {
        get
        {
            return (string) this.m_properties["WissName"].Value;
        }
        set
        {
            this.m_properties["WissName"].Value = value;
        }
    }

    
    /// <summary>
    /// SpeciesCode and ArtCode are separate items; nothing in this class copies one into the other,
    /// and only ArtCode is a key part.
    /// </summary>
    public string SpeciesCode
    {
        get
        {
            return (string) this.m_properties["SpeciesCode"].Value;
        }
        set
        {
            this.m_properties["SpeciesCode"].Value = value;
        }
    }

    
    public int? AnzahlIndividuen
    {
        get
        {
            return (int?) this.m_properties["AnzahlIndividuen"].Value;
        }
        set
        {
            this.m_properties["AnzahlIndividuen"].Value = value;
        }
    }

    
    /// <summary>
    /// The two confidence limits are stored independently of AnzahlIndividuen and Biomasse; no rule
    /// in this class ties them together.
    /// </summary>
    public double? Konfidenzlimit_Ind
    {
        get
        {
            return (double?) this.m_properties["Konfidenzlimit_Ind"].Value;
        }
        set
        {
            this.m_properties["Konfidenzlimit_Ind"].Value = value;
        }
    }

    
    /// <summary>
    /// minFangW, mwFangW and maxFangW are independent items, and no ordering among them is enforced
    /// here.
    /// </summary>
    public double? minFangW
    {
        get
        {
            return (double?) this.m_properties["minFangW"].Value;
        }
        set
        {
            this.m_properties["minFangW"].Value = value;
        }
    }

    
    public double? mwFangW
    {
        get
        {
            return (double?) this.m_properties["mwFangW"].Value;
        }
        set
        {
            this.m_properties["mwFangW"].Value = value;
        }
    }

    
    public double? maxFangW
    {
        get
        {
            return (double?) this.m_properties["maxFangW"].Value;
        }
        set
        {
            this.m_properties["maxFangW"].Value = value;
        }
    }

    
    public double? Abundanz
    {
        get
        {
            return (double?) this.m_properties["Abundanz"].Value;
        }
        set
        {
            this.m_properties["Abundanz"].Value = value;
        }
    }

    
    public double? Biomasse
    {
        get
        {
            return (double?) this.m_properties["Biomasse"].Value;
        }
        set
        {
            this.m_properties["Biomasse"].Value = value;
        }
    }

    
    public double? Konfidenzlimit_Bio
    {
        get
        {
            return (double?) this.m_properties["Konfidenzlimit_Bio"].Value;
        }
        set
        {
            this.m_properties["Konfidenzlimit_Bio"].Value = value;
        }
    }

    
    public double? MWLaenge
    {
        get
        {
            return (double?) this.m_properties["MWLaenge"].Value;
        }
        set
        {
            this.m_properties["MWLaenge"].Value = value;
        }
    }

    
    public double? MWGewicht
    {
        get
        {
            return (double?) this.m_properties["MWGewicht"].Value;
        }
        set
        {
            this.m_properties["MWGewicht"].Value = value;
        }
    }

    
    public short? PopAufbau
    {
        get
        {
            return (short?) this.m_properties["PopAufbau"].Value;
        }
        set
        {
            this.m_properties["PopAufbau"].Value = value;
        }
    }

    
    public string Leitbild
    {
        get
        {
            return (string) this.m_properties["Leitbild"].Value;
        }
        set
        {
            this.m_properties["Leitbild"].Value = value;
        }
    }

    
    public string FFH
    {
        get
        {
            return (string) this.m_properties["FFH"].Value;
        }
        set
        {
            this.m_properties["FFH"].Value = value;
        }
    }

    
    public string Rote_Liste
    {
        get
        {
            return (string) this.m_properties["Rote_Liste"].Value;
        }
        set
        {
            this.m_properties["Rote_Liste"].Value = value;
        }
    }

    
    public string AufnahmeMethode
    {
        get
        {
            return (string) this.m_properties["AufnahmeMethode"].Value;
        }
        set
        {
            this.m_properties["AufnahmeMethode"].Value = value;
        }
    }

    
    /// <summary>
    /// ArtCode is freely settable like every other property; assigning it changes which species
    /// this row stands for.
    /// </summary>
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

    
    public int? IdLeitbildkatalog
    {
        get
        {
            return (int?) this.m_properties["IdLeitbildkatalog"].Value;
        }
        set
        {
            this.m_properties["IdLeitbildkatalog"].Value = value;
        }
    }

    
    public float? MinLaenge
    {
        get
        {
            return (float?) this.m_properties["MinLaenge"].Value;
        }
        set
        {
            this.m_properties["MinLaenge"].Value = value;
        }
    }

    
    public float? MaxLaenge
    {
        get
        {
            return (float?) this.m_properties["MaxLaenge"].Value;
        }
        set
        {
            this.m_properties["MaxLaenge"].Value = value;
        }
    }

    
    public float? Fanggewicht
    {
        get
        {
            return (float?) this.m_properties["Fanggewicht"].Value;
        }
        set
        {
            this.m_properties["Fanggewicht"].Value = value;
        }
    }

    
    /// <summary>
    /// MinKF, MaxKF and MittlKF are stored independently; nothing here checks that the mean lies
    /// between the minimum and the maximum.
    /// </summary>
    public double? MinKF
    {
        get
        {
            return (double?) this.m_properties["MinKF"].Value;
        }
        set
        {
            this.m_properties["MinKF"].Value = value;
        }
    }

    
    public double? MaxKF
    {
        get
        {
            return (double?) this.m_properties["MaxKF"].Value;
        }
        set
        {
            this.m_properties["MaxKF"].Value = value;
        }
    }

    
    public double? MittlKF
    {
        get
        {
            return (double?) this.m_properties["MittlKF"].Value;
        }
        set
        {
            this.m_properties["MittlKF"].Value = value;
        }
    }

    
    /// <summary>
    /// FixupBerechnungsTypLookup writes this from the lookup's Code and sets it to null when the
    /// lookup is cleared; nothing in this class sets BerechnungsTypLookup from it.
    /// </summary>
    public byte? IdBerechnungsTyp
    {
        get
        {
            return (byte?) this.m_properties["IdBerechnungsTyp"].Value;
        }
        set
        {
            this.m_properties["IdBerechnungsTyp"].Value = value;
        }
    }

    
    public string NameEngl
    {
        get
        {
            return (string) this.m_properties["NameEngl"].Value;
        }
        set
        {
            this.m_properties["NameEngl"].Value = value;
        }
    }
    #endregion

    #region Navigation Properties
    
    /// <summary>
    /// Navigation properties are hidden from debugger variable windows, so inspecting a row does
    /// not expand its linked records.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public TrackableCollection<BerBefischung> BerBefischungSet
    {
        get
        {
            return ((NavigationPropertyItemCollection<BerBefischung>)this.m_navProperties["BerBefischungSet"]).ValueCollection;
        }
        // The setter is internal, so callers outside the assembly can change the collection's
        // contents but cannot replace the collection instance.
        internal set
        {
            ((NavigationPropertyItemCollection<BerBefischung>)this.m_navProperties["BerBefischungSet"]).ValueCollection = value;
        }
    }
    
    /// <summary>
    /// Keeps each BerBefischung's back reference in step with this collection. Added items are
    /// pointed at this row, and removed items are cleared only if they still point here. Example:
    /// an item first added to row B's set is set to B; when row A later reports it as removed, the
    /// check sees B and leaves the link alone.
    /// </summary>
    private void FixupBerBefischungSet(Object sender, NotifyCollectionChangedEventArgs e)
    {
        // Fixup opposite here.
        if (e.NewItems != null)
        {
            foreach (var o in e.NewItems)
            {
                ((BerBefischung) o).BestandView = this;
            }
        }
        
        if (e.OldItems != null)
        {
            foreach (var o in e.OldItems)
            {
                // The (object) cast forces a reference comparison, so an overloaded equality
                // operator on the entity types cannot make a different instance count as this row.
                if ((object)((BerBefischung)o).BestandView == this)
                {
                    ((BerBefischung)o).BestandView = null;
                }
            }
        }
    }
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public BerechnungsTypLookup BerechnungsTypLookup
    {
        get
        {
            return ((NavigationPropertyItemEntity<BerechnungsTypLookup>)this.m_navProperties["BerechnungsTypLookup"]).ValueTyped;
        }
        set
        {
            ((NavigationPropertyItemEntity<BerechnungsTypLookup>)this.m_navProperties["BerechnungsTypLookup"]).ValueTyped = value;
        }
    }
    
    /// <summary>
    /// Copies the lookup's Code into IdBerechnungsTyp when a lookup is set and clears the key when
    /// it is removed, so after this runs the key mirrors the current link.
    /// </summary>
    private void FixupBerechnungsTypLookup(BerechnungsTypLookup previousValue)
    {
        // Fixup foreign key here.
        if (this.BerechnungsTypLookup != null)
        {
            this.IdBerechnungsTyp = this.BerechnungsTypLookup.Code;
        }
        else
        {
            // Clearing is possible because the key is byte?; FixupAufnahmeInfo has no such branch
            // for its non-nullable int key.
            this.IdBerechnungsTyp = null;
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
    /// Copies the survey id into IdAufnahme when a record is assigned; no collection on
    /// AufnahmeInfo is updated here. Clearing AufnahmeInfo leaves IdAufnahme at its last value.
    /// Example: assigning a record whose IdAufnahme is 42 sets this row's key part to 42, and later
    /// setting AufnahmeInfo to null keeps 42.
    /// </summary>
    private void FixupAufnahmeInfo(AufnahmeInfo previousValue)
    {
        // Fixup foreign key here.
        if (this.AufnahmeInfo != null)
        {
            this.IdAufnahme = this.AufnahmeInfo.IdAufnahme;
        }
    }
    
    #endregion
}

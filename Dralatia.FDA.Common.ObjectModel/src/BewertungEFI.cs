/*
 * Holds one assessment record whose values all live in property items kept in the base class's
 * m_properties, m_keys and m_navProperties collections, rather than in fields of its own. The
 * constructor must register every item before any accessor runs, because each typed property only
 * looks up its item by name and casts the stored Value. Every item is wired to the same change
 * handlers, so edits made through any property pass through one notification path. The
 * AufnahmeInfo link runs through a navigation item that calls FixupAufnahmeInfo, keeping both
 * objects pointing at each other and copying the key across. Delete hands the entity to its data
 * provider and blocks a second, nested call while that removal runs.
 */
namespace Dralatia.FDA.Common.ObjectModel;

/// <summary>
/// Entity for "BewertungEFI" entities.
/// </summary>
[System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Benennungsstile", Justification = "Administrative class")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0130:Namespace does not match folder structure", Justification = "Administrative class")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Administrative class")]
[System.Diagnostics.DebuggerDisplay("[BewertungEFI] IdAufnahme={IdAufnahme}, State={State}")]
public class BewertungEFI : EditableEntityBase, IValidateableObject
{
  /// <summary>
  /// Reentrancy flag for Delete: it is true only while RemoveEntity is running. If anything reached
  /// during that call invokes Delete on this entity again, the nested call returns at once instead
  /// of calling RemoveEntity a second time.
  /// </summary>
  private bool m_deleting = false;

  /// <summary>
  /// Creates a new instance of the <see cref="BewertungEFI" /> class.
  /// </summary>
  public BewertungEFI() : base()
  {
    // One local is reused for every item; each new item gets its changing and changed handlers
    // before it is stored, so no item is ever registered without them.
    PropertyItem propItem;	// reused
    // IdAufnahme is the only item created with true as its first flag and the only one added to
    // m_keys. It also serves as the foreign key that the navigation item further down is tied to.
    propItem = new PropertyItem(this, "IdAufnahme", typeof(int), true, true, true);
    propItem.PropertyChanging += OnPropertyItemValueChanging;
    propItem.PropertyChanged += OnPropertyItemValueChanged;
    m_keys.Add(propItem);
    // The string passed to Add must match, character for character, the name the property accessor
    // looks up later; a mismatch only shows up when that accessor runs.
    m_properties.Add("IdAufnahme", propItem);

    // First of ten float items sharing the O_ prefix; they differ only by suffix and all use the
    // flags false, true, false.
    propItem = new PropertyItem(this, "O_inse", typeof(float), false, true, false);
    propItem.PropertyChanging += OnPropertyItemValueChanging;
    propItem.PropertyChanged += OnPropertyItemValueChanged;
    m_properties.Add("O_inse", propItem);

    propItem = new PropertyItem(this, "O_omni", typeof(float), false, true, false);
    propItem.PropertyChanging += OnPropertyItemValueChanging;
    propItem.PropertyChanged += OnPropertyItemValueChanged;
    m_properties.Add("O_omni", propItem);

    propItem = new PropertyItem(this, "O_phyt", typeof(float), false, true, false);
    propItem.PropertyChanging += OnPropertyItemValueChanging;
    propItem.PropertyChanged += OnPropertyItemValueChanged;
    m_properties.Add("O_phyt", propItem);

    propItem = new PropertyItem(this, "O_bent", typeof(float), false, true, false);
    propItem.PropertyChanging += OnPropertyItemValueChanging;
    propItem.PropertyChanged += OnPropertyItemValueChanged;
    m_properties.Add("O_bent", propItem);

    propItem = new PropertyItem(this, "O_rheo", typeof(float), false, true, false);
    propItem.PropertyChanging += OnPropertyItemValueChanging;
    propItem.PropertyChanged += OnPropertyItemValueChanged;
    m_properties.Add("O_rheo", propItem);

    propItem = new PropertyItem(this, "O_long", typeof(float), false, true, false);
    propItem.PropertyChanging += OnPropertyItemValueChanging;
    propItem.PropertyChanged += OnPropertyItemValueChanged;
    m_properties.Add("O_long", propItem);

    propItem = new PropertyItem(this, "O_pota", typeof(float), false, true, false);
    propItem.PropertyChanging += OnPropertyItemValueChanging;
    propItem.PropertyChanged += OnPropertyItemValueChanged;
    m_properties.Add("O_pota", propItem);

    propItem = new PropertyItem(this, "O_lith", typeof(float), false, true, false);
    propItem.PropertyChanging += OnPropertyItemValueChanging;
    propItem.PropertyChanged += OnPropertyItemValueChanged;
    m_properties.Add("O_lith", propItem);

    propItem = new PropertyItem(this, "O_into", typeof(float), false, true, false);
    propItem.PropertyChanging += OnPropertyItemValueChanging;
    propItem.PropertyChanged += OnPropertyItemValueChanged;
    m_properties.Add("O_into", propItem);

    propItem = new PropertyItem(this, "O_tole", typeof(float), false, true, false);
    propItem.PropertyChanging += OnPropertyItemValueChanging;
    propItem.PropertyChanged += OnPropertyItemValueChanged;
    m_properties.Add("O_tole", propItem);

    // The T_ group repeats the same ten suffixes, in the same order as the O_ group, with
    // identical flags.
    propItem = new PropertyItem(this, "T_inse", typeof(float), false, true, false);
    propItem.PropertyChanging += OnPropertyItemValueChanging;
    propItem.PropertyChanged += OnPropertyItemValueChanged;
    m_properties.Add("T_inse", propItem);

    propItem = new PropertyItem(this, "T_omni", typeof(float), false, true, false);
    propItem.PropertyChanging += OnPropertyItemValueChanging;
    propItem.PropertyChanged += OnPropertyItemValueChanged;
    m_properties.Add("T_omni", propItem);

    propItem = new PropertyItem(this, "T_phyt", typeof(float), false, true, false);
    propItem.PropertyChanging += OnPropertyItemValueChanging;
    propItem.PropertyChanged += OnPropertyItemValueChanged;
    m_properties.Add("T_phyt", propItem);

    propItem = new PropertyItem(this, "T_bent", typeof(float), false, true, false);
    propItem.PropertyChanging += OnPropertyItemValueChanging;
    propItem.PropertyChanged += OnPropertyItemValueChanged;
    m_properties.Add("T_bent", propItem);

    propItem = new PropertyItem(this, "T_rheo", typeof(float), false, true, false);
    propItem.PropertyChanging += OnPropertyItemValueChanging;
    propItem.PropertyChanged += OnPropertyItemValueChanged;
    m_properties.Add("T_rheo", propItem);

    propItem = new PropertyItem(this, "T_long", typeof(float), false, true, false);
    propItem.PropertyChanging += OnPropertyItemValueChanging;
    propItem.PropertyChanged += OnPropertyItemValueChanged;
    m_properties.Add("T_long", propItem);

    propItem = new PropertyItem(this, "T_pota", typeof(float), false, true, false);
    propItem.PropertyChanging += OnPropertyItemValueChanging;
    propItem.PropertyChanged += OnPropertyItemValueChanged;
    m_properties.Add("T_pota", propItem);

    propItem = new PropertyItem(this, "T_lith", typeof(float), false, true, false);
    propItem.PropertyChanging += OnPropertyItemValueChanging;
    propItem.PropertyChanged += OnPropertyItemValueChanged;
    m_properties.Add("T_lith", propItem);

    propItem = new PropertyItem(this, "T_into", typeof(float), false, true, false);
    propItem.PropertyChanging += OnPropertyItemValueChanging;
    propItem.PropertyChanged += OnPropertyItemValueChanged;
    m_properties.Add("T_into", propItem);

    propItem = new PropertyItem(this, "T_tole", typeof(float), false, true, false);
    propItem.PropertyChanging += OnPropertyItemValueChanging;
    propItem.PropertyChanged += OnPropertyItemValueChanged;
    m_properties.Add("T_tole", propItem);

    // The P_ group is the third set with the same ten suffixes and flags, for thirty float scores
    // in total.
    propItem = new PropertyItem(this, "P_inse", typeof(float), false, true, false);
    propItem.PropertyChanging += OnPropertyItemValueChanging;
    propItem.PropertyChanged += OnPropertyItemValueChanged;
    m_properties.Add("P_inse", propItem);

    propItem = new PropertyItem(this, "P_omni", typeof(float), false, true, false);
    propItem.PropertyChanging += OnPropertyItemValueChanging;
    propItem.PropertyChanged += OnPropertyItemValueChanged;
    m_properties.Add("P_omni", propItem);

    propItem = new PropertyItem(this, "P_phyt", typeof(float), false, true, false);
    propItem.PropertyChanging += OnPropertyItemValueChanging;
    propItem.PropertyChanged += OnPropertyItemValueChanged;
    m_properties.Add("P_phyt", propItem);

    propItem = new PropertyItem(this, "P_bent", typeof(float), false, true, false);
    propItem.PropertyChanging += OnPropertyItemValueChanging;
    propItem.PropertyChanged += OnPropertyItemValueChanged;
    m_properties.Add("P_bent", propItem);

    propItem = new PropertyItem(this, "P_rheo", typeof(float), false, true, false);
    propItem.PropertyChanging += OnPropertyItemValueChanging;
    propItem.PropertyChanged += OnPropertyItemValueChanged;
    m_properties.Add("P_rheo", propItem);

    propItem = new PropertyItem(this, "P_long", typeof(float), false, true, false);
    propItem.PropertyChanging += OnPropertyItemValueChanging;
    propItem.PropertyChanged += OnPropertyItemValueChanged;
    m_properties.Add("P_long", propItem);

    propItem = new PropertyItem(this, "P_pota", typeof(float), false, true, false);
    propItem.PropertyChanging += OnPropertyItemValueChanging;
    propItem.PropertyChanged += OnPropertyItemValueChanged;
    m_properties.Add("P_pota", propItem);

    propItem = new PropertyItem(this, "P_lith", typeof(float), false, true, false);
    propItem.PropertyChanging += OnPropertyItemValueChanging;
    propItem.PropertyChanged += OnPropertyItemValueChanged;
    m_properties.Add("P_lith", propItem);

    propItem = new PropertyItem(this, "P_into", typeof(float), false, true, false);
    propItem.PropertyChanging += OnPropertyItemValueChanging;
    propItem.PropertyChanged += OnPropertyItemValueChanged;
    m_properties.Add("P_into", propItem);

    propItem = new PropertyItem(this, "P_tole", typeof(float), false, true, false);
    propItem.PropertyChanging += OnPropertyItemValueChanging;
    propItem.PropertyChanged += OnPropertyItemValueChanged;
    m_properties.Add("P_tole", propItem);

    // IndexEFI is registered as double, unlike the float scores. The getter casts with (double),
    // and unboxing needs the exact type, so a boxed float stored here would make that cast throw
    // InvalidCastException.
    propItem = new PropertyItem(this, "IndexEFI", typeof(double), false, true, false);
    propItem.PropertyChanging += OnPropertyItemValueChanging;
    propItem.PropertyChanged += OnPropertyItemValueChanged;
    m_properties.Add("IndexEFI", propItem);

    // StatusEFI is the only string item; because it is a reference type, a null Value reads back
    // as null instead of throwing.
    propItem = new PropertyItem(this, "StatusEFI", typeof(string), false, true, false);
    propItem.PropertyChanging += OnPropertyItemValueChanging;
    propItem.PropertyChanged += OnPropertyItemValueChanged;
    m_properties.Add("StatusEFI", propItem);

    propItem = new PropertyItem(this, "DatumBewertung", typeof(DateTime), false, true, false);
    propItem.PropertyChanging += OnPropertyItemValueChanging;
    propItem.PropertyChanged += OnPropertyItemValueChanged;
    m_properties.Add("DatumBewertung", propItem);

    // Timestamp is the only non-key item created with true as its third flag, sharing that flag
    // value with IdAufnahme.
    propItem = new PropertyItem(this, "Timestamp", typeof(byte[]), false, true, true);
    propItem.PropertyChanging += OnPropertyItemValueChanging;
    propItem.PropertyChanged += OnPropertyItemValueChanged;
    m_properties.Add("Timestamp", propItem);

    // Navigation items go in m_navProperties, a separate collection, so the scalar accessors above
    // never see them.
    NavigationPropertyItemBase navItem;	// for reuse
    // FixupAufnahmeInfo is handed to the navigation item as its callback, so the item can run it
    // with the previously linked AufnahmeInfo.
    navItem = new NavigationPropertyItemEntity<AufnahmeInfo>(this, "AufnahmeInfo", FixupAufnahmeInfo, false);
    // The link is registered in both directions: the key item learns about its navigation item,
    // and the navigation item learns about its key item. The order of these two calls matters only
    // in that both must happen before the link is used.
    m_properties["IdAufnahme"].AddNavigationPropertyReference(navItem);
    navItem.AddForeignKeyReference(m_properties["IdAufnahme"]);
    // The navigation item uses its own pair of handlers, separate from the ones shared by the
    // scalar items.
    navItem.PropertyChanging += OnNavigationPropertyChanging;
    navItem.PropertyChanged += OnNavigationPropertyChanged;
    m_navProperties.Add("AufnahmeInfo", navItem);
  }

  /// <summary>
  /// Gets or sets the inner <c>IdAufnahme</c> property.
  /// </summary>
  public int IdAufnahme
  {
    // Unboxing with (int) requires the stored Value to be a boxed int. A null Value would throw
    // here, so IdAufnahme can be read only after it has been given a value.
    get { return (int)m_properties["IdAufnahme"].Value; }
    set { m_properties["IdAufnahme"].Value = value; }
  }

  /// <summary>
  /// Gets or sets the inner <c>O_inse</c> property.
  /// </summary>
  public float O_inse
  {
    // Every float accessor below follows this pattern: look up the item by its exact name, then
    // unbox. A null or non-float Value makes the getter throw, and the setter routes the change
    // through the item's handlers.
    get { return (float)m_properties["O_inse"].Value; }
    set { m_properties["O_inse"].Value = value; }
  }

  /// <summary>
  /// Gets or sets the inner <c>O_omni</c> property.
  /// </summary>
  public float O_omni
  {
    get { return (float)m_properties["O_omni"].Value; }
    set { m_properties["O_omni"].Value = value; }
  }

  /// <summary>
  /// Gets or sets the inner <c>O_phyt</c> property.
  /// </summary>
  public float O_phyt
  {
    get { return (float)m_properties["O_phyt"].Value; }
    set { m_properties["O_phyt"].Value = value; }
  }

  /// <summary>
  /// Gets or sets the inner <c>O_bent</c> property.
  /// </summary>
  public float O_bent
  {
    get { return (float)m_properties["O_bent"].Value; }
    set { m_properties["O_bent"].Value = value; }
  }

  /// <summary>
  /// Gets or sets the inner <c>O_rheo</c> property.
  /// </summary>
  public float O_rheo
  {
    get { return (float)m_properties["O_rheo"].Value; }
    set { m_properties["O_rheo"].Value = value; }
  }

  /// <summary>
  /// Gets or sets the inner <c>O_long</c> property.
  /// </summary>
  public float O_long
  {
    get { return (float)m_properties["O_long"].Value; }
    set { m_properties["O_long"].Value = value; }
  }

  /// <summary>
  /// Gets or sets the inner <c>O_pota</c> property.
  /// </summary>
  public float O_pota
  {
    get { return (float)m_properties["O_pota"].Value; }
    set { m_properties["O_pota"].Value = value; }
  }

  /// <summary>
  /// Gets or sets the inner <c>O_lith</c> property.
  /// </summary>
  public float O_lith
  {
    get { return (float)m_properties["O_lith"].Value; }
    set { m_properties["O_lith"].Value = value; }
  }

  /// <summary>
  /// Gets or sets the inner <c>O_into</c> property.
  /// </summary>
  public float O_into
  {
    get { return (float)m_properties["O_into"].Value; }
    set { m_properties["O_into"].Value = value; }
  }

  /// <summary>
  /// Gets or sets the inner <c>O_tole</c> property.
  /// </summary>
  public float O_tole
  {
    get { return (float)m_properties["O_tole"].Value; }
    set { m_properties["O_tole"].Value = value; }
  }

  /// <summary>
  /// Gets or sets the inner <c>T_inse</c> property.
  /// </summary>
  public float T_inse
  {
    get { return (float)m_properties["T_inse"].Value; }
    set { m_properties["T_inse"].Value = value; }
  }

  /// <summary>
  /// Gets or sets the inner <c>T_omni</c> property.
  /// </summary>
  public float T_omni
  {
    get { return (float)m_properties["T_omni"].Value; }
    set { m_properties["T_omni"].Value = value; }
  }

  /// <summary>
  /// Gets or sets the inner <c>T_phyt</c> property.
  /// </summary>
  public float T_phyt
  {
    get { return (float)m_properties["T_phyt"].Value; }
    set { m_properties["T_phyt"].Value = value; }
  }

  /// <summary>
  /// Gets or sets the inner <c>T_bent</c> property.
  /// </summary>
  public float T_bent
  {
    get { return (float)m_properties["T_bent"].Value; }
    set { m_properties["T_bent"].Value = value; }
  }

  /// <summary>
  /// Gets or sets the inner <c>T_rheo</c> property.
  /// </summary>
  public float T_rheo
  {
    get { return (float)m_properties["T_rheo"].Value; }
    set { m_properties["T_rheo"].Value = value; }
  }

  /// <summary>
  /// Gets or sets the inner <c>T_long</c> property.
  /// </summary>
  public float T_long
  {
    get { return (float)m_properties["T_long"].Value; }
    set { m_properties["T_long"].Value = value; }
  }

  /// <summary>
  /// Gets or sets the inner <c>T_pota</c> property.
  /// </summary>
  public float T_pota
  {
    get { return (float)m_properties["T_pota"].Value; }
    set { m_properties["T_pota"].Value = value; }
  }

  /// <summary>
  /// Gets or sets the inner <c>T_lith</c> property.
  /// </summary>
  public float T_lith
  {
    get { return (float)m_properties["T_lith"].Value; }
    set { m_properties["T_lith"].Value = value; }
  }

  /// <summary>
  /// Gets or sets the inner <c>T_into</c> property.
  /// </summary>
  public float T_into
  {
    get { return (float)m_properties["T_into"].Value; }
    set { m_properties["T_into"].Value = value; }
  }

  /// <summary>
  /// Gets or sets the inner <c>T_tole</c> property.
  /// </summary>
  public float T_tole
  {
    get { return (float)m_properties["T_tole"].Value; }
    set { m_properties["T_tole"].Value = value; }
  }

  /// <summary>
  /// Gets or sets the inner <c>P_inse</c> property.
  /// </summary>
  public float P_inse
  {
    get { return (float)m_properties["P_inse"].Value; }
    set { m_properties["P_inse"].Value = value; }
  }

  /// <summary>
  /// Gets or sets the inner <c>P_omni</c> property.
  /// </summary>
  public float P_omni
  {
    get { return (float)m_properties["P_omni"].Value; }
    set { m_properties["P_omni"].Value = value; }
  }

  /// <summary>
  /// Gets or sets the inner <c>P_phyt</c> property.
  /// </summary>
  public float P_phyt
  {
    get { return (float)m_properties["P_phyt"].Value; }
    set { m_properties["P_phyt"].Value = value; }
  }

  /// <summary>
  /// Gets or sets the inner <c>P_bent</c> property.
  /// </summary>
  public float P_bent
  {
    get { return (float)m_properties["P_bent"].Value; }
    set { m_properties["P_bent"].Value = value; }
  }

  /// <summary>
  /// Gets or sets the inner <c>P_rheo</c> property.
  /// </summary>
  public float P_rheo
  {
    get { return (float)m_properties["P_rheo"].Value; }
    set { m_properties["P_rheo"].Value = value; }
  }

  /// <summary>
  /// Gets or sets the inner <c>P_long</c> property.
  /// </summary>
  public float P_long
  {
    get { return (float)m_properties["P_long"].Value; }
    set { m_properties["P_long"].Value = value; }
  }

  /// <summary>
  /// Gets or sets the inner <c>P_pota</c> property.
  /// </summary>
  public float P_pota
  {
    get { return (float)m_properties["P_pota"].Value; }
    set { m_properties["P_pota"].Value = value; }
  }

  /// <summary>
  /// Gets or sets the inner <c>P_lith</c> property.
  /// </summary>
  public float P_lith
  {
    get { return (float)m_properties["P_lith"].Value; }
    set { m_properties["P_lith"].Value = value; }
  }

  /// <summary>
  /// Gets or sets the inner <c>P_into</c> property.
  /// </summary>
  public float P_into
  {
    get { return (float)m_properties["P_into"].Value; }
    set { m_properties["P_into"].Value = value; }
  }

  /// <summary>
  /// Gets or sets the inner <c>P_tole</c> property.
  /// </summary>
  public float P_tole
  {
    get { return (float)m_properties["P_tole"].Value; }
    set { m_properties["P_tole"].Value = value; }
  }

  /// <summary>
  /// Gets or sets the inner <c>IndexEFI</c> property.
  /// </summary>
  public double IndexEFI
  {
    // Reads back as double; the setter boxes a double, which keeps the type the getter expects.
    get { return (double)m_properties["IndexEFI"].Value; }
    set { m_properties["IndexEFI"].Value = value; }
  }

  /// <summary>
  /// Gets or sets the inner <c>StatusEFI</c> property.
  /// </summary>
  public string StatusEFI
  {
    // Casting to string succeeds on null, so an unset StatusEFI reads as null instead of failing.
    get { return (string)m_properties["StatusEFI"].Value; }
    set { m_properties["StatusEFI"].Value = value; }
  }

  /// <summary>
  /// Gets or sets the inner <c>DatumBewertung</c> property.
  /// </summary>
  public DateTime DatumBewertung
  {
    // DateTime is a value type, so, as with the numeric scores, a null Value makes this unboxing
    // cast throw.
    get { return (DateTime)m_properties["DatumBewertung"].Value; }
    set { m_properties["DatumBewertung"].Value = value; }
  }

  /// <summary>
  /// Gets or sets the inner <c>Timestamp</c> property.
  /// </summary>
  public byte[] Timestamp
  {
		// The cast returns whatever array reference the item holds, and returns null if none has
		// been set.
		get { return (byte[])m_properties["Timestamp"].Value; }
    set { m_properties["Timestamp"].Value = value; }
  }

  /// <summary>
  /// Gets or sets the inner <c>AufnahmeInfo</c> property.
  /// </summary>
  [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
  public AufnahmeInfo AufnahmeInfo
  {
    // The as-cast yields null if the stored item is not a
    // NavigationPropertyItemEntity<AufnahmeInfo>, and reading ValueTyped on it would then throw
    // NullReferenceException. Assigning through ValueTyped hands the change to the navigation item
    // that the constructor gave FixupAufnahmeInfo.
    get { return (m_navProperties["AufnahmeInfo"] as NavigationPropertyItemEntity<AufnahmeInfo>).ValueTyped; }
    set { (m_navProperties["AufnahmeInfo"] as NavigationPropertyItemEntity<AufnahmeInfo>).ValueTyped = value; }
  }

  /// <summary>
  /// Keeps the two-way link consistent after AufnahmeInfo changes. Example: moving from A
  /// (IdAufnahme 3) to B (IdAufnahme 7) clears A.BewertungEFI only if it still points here, sets
  /// B.BewertungEFI to this entity, and, if B has a DataProvider, sets this IdAufnahme to 7;
  /// otherwise it stays 3.
  /// </summary>
  private void FixupAufnahmeInfo(AufnahmeInfo previousValue)
  {
    // The ReferenceEquals check keeps the old AufnahmeInfo from losing a back-reference that
    // already points at a different BewertungEFI.
    if (previousValue != null && object.ReferenceEquals(previousValue.BewertungEFI, this))
      previousValue.BewertungEFI = null;

    // Reads the property rather than a parameter, so the new value must already be stored in the
    // navigation item when this runs. Assigning null therefore only detaches the old side.
    if (this.AufnahmeInfo != null)
    {
      this.AufnahmeInfo.BewertungEFI = this;
			// The key is copied only when the new AufnahmeInfo has a DataProvider. Without one,
			// IdAufnahme keeps its earlier value even though the object link has changed.
			if (this.AufnahmeInfo.DataProvider != null)
        IdAufnahme = this.AufnahmeInfo.IdAufnahme;
    }
  }

  /// <summary>
  /// Deletes the inner entity from its associated data provider.
  /// </summary>
  public override void Delete()
  {
    // Returns at once during a removal already in progress, which keeps a nested Delete from
    // reentering RemoveEntity.
    if (m_deleting)
      return;

    try
    {
      // The flag is set before RemoveEntity is called, so the guard above is active for everything
      // that call triggers.
      m_deleting = true;

      // With no data provider, Delete only sets and resets the flag and does nothing else.
      if (m_dataProvider != null)
        m_dataProvider.RemoveEntity(this);
    }

    finally
    {
      // Resetting in finally clears the flag even if RemoveEntity throws; otherwise every later
      // Delete on this entity would return without doing anything.
      m_deleting = false;
    }
  }
}

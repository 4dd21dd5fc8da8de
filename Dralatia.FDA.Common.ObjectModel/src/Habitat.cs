/*
 * Models one habitat record that belongs to a survey (AufnahmeInfo), has a type given by a
 * HabitattypLookup entry, and owns three child collections of Befischung, BerHabitattyp and
 * BerBefischung items. The constructor registers the scalar columns in the inherited property
 * store and ties the AufnahmeInfo and Habitattyp navigation items to their foreign-key columns,
 * IdAufnahme and IdHabitattyp. The Fixup methods run when a navigation value or collection changes
 * and keep both sides in step: they copy the parent's key into the foreign key and point each
 * child's Habitat back at this instance. Delete detaches the record from its survey, deletes every
 * child, then removes itself from the data provider, guarded against re-entry.
 */
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Linq;

namespace Dralatia.FDA.Common.ObjectModel
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Diagnostics.DebuggerDisplay("[Habitat] IdHabitat={IdHabitat}, State={State}")]
    public class Habitat : EditableEntityBase, IValidateableObject
    {
    
    	#region Private Fields
        /// <summary>
        /// Set only while Delete is running. Any call back into Delete on this same instance during
        /// that time sees the flag and returns at once instead of recursing.
        /// </summary>
        private bool m_deleting;
    	#endregion

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Habitat()
        {
            var initializedItem = default(PropertyItem);
            // Scalar items and navigation items use separate locals and separate stores,
            // m_properties and m_navProperties, so a navigation name is looked up independently of
            // the column names.
            var initializedNavItem = default(NavigationPropertyItemBase);

            // Properties Initialization
            initializedItem = new PropertyItem(this, "IdHabitat", typeof(System.Int32), true, true, true);
            initializedItem.PropertyChanging += OnPropertyItemValueChanging;
            initializedItem.PropertyChanged += OnPropertyItemValueChanged;
            // IdHabitat is the sole key, and the same PropertyItem instance is placed in both
            // m_keys and m_properties.
            m_keys.Add(initializedItem);
            m_properties.Add("IdHabitat", initializedItem);
            // This is the column that the AufnahmeInfo navigation item is linked to below.
            // FixupAufnahmeInfo overwrites it with the parent's key whenever a parent with a
            // non-null HabitatSet is assigned.
            initializedItem = new PropertyItem(this, "IdAufnahme", typeof(System.Int32), false, true, true);
            initializedItem.PropertyChanging += OnPropertyItemValueChanging;
            initializedItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("IdAufnahme", initializedItem);
            initializedItem = new PropertyItem(this, "IdHabitattyp", typeof(System.Byte), false, true, true);
            initializedItem.PropertyChanging += OnPropertyItemValueChanging;
            initializedItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("IdHabitattyp", initializedItem);
            initializedItem = new PropertyItem(this, "Gewichtung", typeof(System.Single), false, true, false);
            initializedItem.PropertyChanging += OnPropertyItemValueChanging;
            initializedItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Gewichtung", initializedItem);
            initializedItem = new PropertyItem(this, "ErgaenzendeBez", typeof(System.String), false, false, false);
            initializedItem.PropertyChanging += OnPropertyItemValueChanging;
            initializedItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("ErgaenzendeBez", initializedItem);
            initializedItem = new PropertyItem(this, "Berechnet", typeof(System.Boolean), false, true, false);
            initializedItem.PropertyChanging += OnPropertyItemValueChanging;
            initializedItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Berechnet", initializedItem);
            // Timestamp is a byte array, so its getter does a reference cast rather than an unbox.
            // A null Value reads as null, and the cast itself makes no copy of the array.
            initializedItem = new PropertyItem(this, "Timestamp", typeof(System.Byte[]), false, true, true);
            initializedItem.PropertyChanging += OnPropertyItemValueChanging;
            initializedItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Timestamp", initializedItem);

            // Navigation Properties Initialization
            initializedNavItem = new NavigationPropertyItemEntity<AufnahmeInfo>(this, "AufnahmeInfo", new FixupMethod<AufnahmeInfo>(FixupAufnahmeInfo), false);
            // The link runs both ways: the column item is given the navigation item, and the
            // navigation item is given the column as its foreign key, so each side holds a
            // reference to the other.
            m_properties["IdAufnahme"].AddNavigationPropertyReference(initializedNavItem);
            (initializedNavItem as NavigationPropertyItemEntity<AufnahmeInfo>).AddForeignKeyReference(m_properties["IdAufnahme"]);
            initializedNavItem.PropertyChanging += OnNavigationPropertyChanging;
            initializedNavItem.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("AufnahmeInfo", initializedNavItem);
            // Collection navigation items take a NotifyCollectionChangedEventHandler, so their
            // fixups run on every add or remove, with the affected items in NewItems and OldItems.
            // Entity navigation items instead take a FixupMethod that is passed the previous
            // value.
            initializedNavItem = new NavigationPropertyItemCollection<Befischung>(this, "BefischungSet", new NotifyCollectionChangedEventHandler(FixupBefischungSet), true);
            initializedNavItem.PropertyChanging += OnNavigationPropertyChanging;
            initializedNavItem.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("BefischungSet", initializedNavItem);
            // The Habitattyp link mirrors the AufnahmeInfo one, tying the navigation item to
            // IdHabitattyp. That column is a byte, matching HabitattypLookup.Code.
            initializedNavItem = new NavigationPropertyItemEntity<HabitattypLookup>(this, "Habitattyp", new FixupMethod<HabitattypLookup>(FixupHabitattyp), true);
            m_properties["IdHabitattyp"].AddNavigationPropertyReference(initializedNavItem);
            (initializedNavItem as NavigationPropertyItemEntity<HabitattypLookup>).AddForeignKeyReference(m_properties["IdHabitattyp"]);
            initializedNavItem.PropertyChanging += OnNavigationPropertyChanging;
            initializedNavItem.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("Habitattyp", initializedNavItem);
            initializedNavItem = new NavigationPropertyItemCollection<BerHabitattyp>(this, "BerHabitattypSet", new NotifyCollectionChangedEventHandler(FixupBerHabitattypSet), false);
            initializedNavItem.PropertyChanging += OnNavigationPropertyChanging;
            initializedNavItem.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("BerHabitattypSet", initializedNavItem);
            initializedNavItem = new NavigationPropertyItemCollection<BerBefischung>(this, "tfBerBefischung", new NotifyCollectionChangedEventHandler(FixuptfBerBefischung), false);
            initializedNavItem.PropertyChanging += OnNavigationPropertyChanging;
            initializedNavItem.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("tfBerBefischung", initializedNavItem);
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "emgen")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int", Justification = "This is an auto-generated code based on schema information.")]
        public global::System.Int32 IdHabitat
        {
            get
            {
                return (global::System.Int32)m_properties["IdHabitat"].Value;
            }
            set
            {
                m_properties["IdHabitat"].Value = value;
            }
        
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "emgen")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int", Justification = "This is an auto-generated code based on schema information.")]
        public global::System.Int32 IdAufnahme
        {
            get
            {
                return (global::System.Int32)m_properties["IdAufnahme"].Value;
            }
            set
            {
                m_properties["IdAufnahme"].Value = value;
            }
        
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "emgen")]
        public global::System.Byte IdHabitattyp
        {
            get
            {
                return (global::System.Byte)m_properties["IdHabitattyp"].Value;
            }
            set
            {
                m_properties["IdHabitattyp"].Value = value;
            }
        
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "emgen")]
        public global::System.Single Gewichtung
        {
            get
            {
                return (global::System.Single)m_properties["Gewichtung"].Value;
            }
            set
            {
                m_properties["Gewichtung"].Value = value;
            }
        
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "emgen")]
        public string ErgaenzendeBez
        {
            get
            {
                return (global::System.String)m_properties["ErgaenzendeBez"].Value;
            }
            set
            {
                m_properties["ErgaenzendeBez"].Value = value;
            }
        
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "emgen")]
        public global::System.Boolean Berechnet
        {
            get
            {
                return (global::System.Boolean)m_properties["Berechnet"].Value;
            }
            set
            {
                m_properties["Berechnet"].Value = value;
            }
        
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "emgen")]
        public byte[] Timestamp
        {
            get
            {
                return (global::System.Byte[])m_properties["Timestamp"].Value;
            }
            set
            {
                m_properties["Timestamp"].Value = value;
            }
        
        }
    
    	#endregion

    	#region Navigation Properties

    	/// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "emgen")]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public AufnahmeInfo AufnahmeInfo
        {
            get
            {
                // The as cast yields null if the stored item is not a
                // NavigationPropertyItemEntity<AufnahmeInfo>, and reading ValueTyped on that null
                // throws NullReferenceException. The type used here must match the one registered
                // in the constructor.
                return (m_navProperties["AufnahmeInfo"] as NavigationPropertyItemEntity<AufnahmeInfo>).ValueTyped;
            }
            set
            {
                (m_navProperties["AufnahmeInfo"] as NavigationPropertyItemEntity<AufnahmeInfo>).ValueTyped = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "emgen")]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public TrackableCollection<Befischung> BefischungSet
        {
            get
            {
                return (m_navProperties["BefischungSet"] as NavigationPropertyItemCollection<Befischung>).ValueCollection;
            }
            // The collection setter is internal, so callers elsewhere change the children through
            // the collection itself, whose change events run FixupBefischungSet.
            internal set
            {
                (m_navProperties["BefischungSet"] as NavigationPropertyItemCollection<Befischung>).ValueCollection = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "emgen")]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public HabitattypLookup Habitattyp
        {
            get
            {
                return (m_navProperties["Habitattyp"] as NavigationPropertyItemEntity<HabitattypLookup>).ValueTyped;
            }
            set
            {
                (m_navProperties["Habitattyp"] as NavigationPropertyItemEntity<HabitattypLookup>).ValueTyped = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "emgen")]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public TrackableCollection<BerHabitattyp> BerHabitattypSet
        {
            get
            {
                return (m_navProperties["BerHabitattypSet"] as NavigationPropertyItemCollection<BerHabitattyp>).ValueCollection;
            }
            internal set
            {
                (m_navProperties["BerHabitattypSet"] as NavigationPropertyItemCollection<BerHabitattyp>).ValueCollection = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "emgen")]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public TrackableCollection<BerBefischung> tfBerBefischung
        {
            get
            {
                return (m_navProperties["tfBerBefischung"] as NavigationPropertyItemCollection<BerBefischung>).ValueCollection;
            }
            internal set
            {
                (m_navProperties["tfBerBefischung"] as NavigationPropertyItemCollection<BerBefischung>).ValueCollection = value;
            }
        }
    
    	#endregion

    	#region Association Fixup
    
    	/// <summary>
    	/// Receives the parent that was set before the change. Example: moving a habitat from
    	/// survey 5 to survey 7 removes it from survey 5's HabitatSet, adds it to survey 7's if it
    	/// is not already there, and sets IdAufnahme to 7. Assigning null only detaches it from the
    	/// old set and leaves IdAufnahme at 5. If the new parent's HabitatSet is null, neither the
    	/// add nor the key copy happens.
    	/// </summary>
    	private void FixupAufnahmeInfo(AufnahmeInfo previousValue)
    	{
    	    if (previousValue != null && previousValue.HabitatSet.Contains(this))
        	{
            	previousValue.HabitatSet.RemoveInternal(this);
        	}
    
        	if (AufnahmeInfo != null)
        	{
            	if (AufnahmeInfo.HabitatSet != null)
            	{
                	// The Contains check keeps the parent's set free of duplicates when this
                	// habitat is already in it, for example when the assignment was made from the
                	// parent's side.
                	if (!AufnahmeInfo.HabitatSet.Contains(this))
                	{
                    	AufnahmeInfo.HabitatSet.AddInternal(this);
                	}
    
    				IdAufnahme = AufnahmeInfo.IdAufnahme;
            	}
            }
        }
    
    	/// <summary>
    	/// Newly added children are pointed at this habitat. Removed children are cleared only
    	/// while they still point here, so a child already reassigned to another habitat keeps that
    	/// link. A replace event carries both lists and runs both loops.
    	/// </summary>
    	private void FixupBefischungSet(object sender, NotifyCollectionChangedEventArgs e)
    	{
        	if (e.NewItems != null)
        	{
            	foreach (Befischung item in e.NewItems)
            	{
                	item.Habitat = this;
            	}
        	}
    
        	if (e.OldItems != null)
        	{
            	foreach (Befischung item in e.OldItems)
            	{
                	if (ReferenceEquals(item.Habitat, this))
                	{
                    	item.Habitat = null;
                	}
            	}
        	}
    	}
    
    	/// <summary>
    	/// Copies the lookup's Code into IdHabitattyp: assigning a lookup with Code 3 sets
    	/// IdHabitattyp to 3. Setting Habitattyp to null leaves the last code in place.
    	/// HabitattypLookup holds no collection of habitats, so there is no back-reference set to
    	/// update.
    	/// </summary>
    	private void FixupHabitattyp(HabitattypLookup previousValue)
    	{
    	if (Habitattyp != null)
        	{
            	IdHabitattyp = Habitattyp.Code;
        	}
    	}
    
    	private void FixupBerHabitattypSet(object sender, NotifyCollectionChangedEventArgs e)
    	{
        	if (e.NewItems != null)
        	{
            	foreach (BerHabitattyp item in e.NewItems)
            	{
                	item.Habitat = this;
            	}
        	}
    
        	if (e.OldItems != null)
        	{
            	foreach (BerHabitattyp item in e.OldItems)
            	{
                	if (ReferenceEquals(item.Habitat, this))
                	{
                    	item.Habitat = null;
                	}
            	}
        	}
    	}
    
    	private void FixuptfBerBefischung(object sender, NotifyCollectionChangedEventArgs e)
    	{
        	if (e.NewItems != null)
        	{
            	foreach (BerBefischung item in e.NewItems)
            	{
                	item.Habitat = this;
            	}
        	}
    
        	if (e.OldItems != null)
        	{
            	foreach (BerBefischung item in e.OldItems)
            	{
                	if (ReferenceEquals(item.Habitat, this))
                	{
                    	item.Habitat = null;
                	}
            	}
        	}
    	}
    	#endregion

    	#region Methods

    	/// <summary>
    	/// Removes this habitat from its survey first, then deletes each child in the three
    	/// collections, and finally removes itself from the data provider if one is set.
    	/// If AufnahmeInfo is not assigned, the removal from a survey is skipped.
    	/// </summary>
    	public override void Delete()
        {
	        if (m_deleting)
	        {
	            return;
	        }
	
	        // The flag is cleared in finally, so an exception from a child's Delete does not leave
	        // this instance refusing every later Delete call.
	        try
	        {
	            m_deleting = true;
	            if (AufnahmeInfo != null) AufnahmeInfo.HabitatSet.Remove(this);
	            if (BefischungSet != null)
	            {
	                // ToArray takes a snapshot first because a child's Delete may remove that
	                // child from this collection. Enumerating the live collection while it shrinks
	                // could fail partway through.
	                foreach (var befischung in BefischungSet.ToArray())
	                {
	                    befischung.Delete();
	                }
	            }
	            if (BerHabitattypSet != null)
	            {
	                foreach (var berHabitattyp in BerHabitattypSet.ToArray())
	                {
	                    berHabitattyp.Delete();
	                }
	            }
	            if (tfBerBefischung != null)
	            {
	                foreach (var berBefischung in tfBerBefischung.ToArray())
	                {
	                    berBefischung.Delete();
	                }
	            }
	            // Without a data provider, the habitat is only unlinked and its children deleted;
	            // the removal from the provider is skipped.
	            if (m_dataProvider != null)
	            {
	                m_dataProvider.RemoveEntity(this);
	            }
	        }
	        finally
	        {
	            m_deleting = false;
	        }
        }
        #endregion
    }
}

/*
 * Represents a risk record keyed by an Int32 IdRisiko. It holds an Int32 Detail, a DateTime
 * Bearbeitungsdatum, two Boolean flags, and thirteen references to lookup entities: one
 * KandidatLookup and twelve RisikoLookup. Plain values live in PropertyItem objects in
 * m_properties, and references live in navigation items in m_navProperties. The constructor
 * creates all of them and wires their change events. Each public property reads or writes the item
 * stored under its own name. Delete removes the entity through m_dataProvider, with m_deleting
 * stopping re-entry on the same instance.
 */
using System;
using System.Diagnostics;

namespace Dralatia.FDA.Common.ObjectModel
{
    ///<summary>The object representation of the Risiko entity</summary>
    [DebuggerDisplay("[Risiko] IdRisiko={IdRisiko}, State={State}")]
    public class Risiko : EditableEntityBase, IValidateableObject
    {
        #region Fields
        /// <summary>
        /// True only while Delete is running on this instance; a nested Delete call sees it and
        /// returns without calling RemoveEntity again.
        /// </summary>
        private bool m_deleting;
        #endregion
        #region Constructors

        ///<summary>Initializes a new instance of the Risiko class.</summary>
        public Risiko()
        {
            // Both locals are reused: e for each scalar PropertyItem and n for each navigation
            // item. Each item is wired to its handlers before it is stored and the variable is
            // reassigned.
            PropertyItem e;
            NavigationPropertyItemBase n;

            // IdRisiko is registered as Int32 and is the only item added to m_keys, so it alone
            // makes up this entity's key collection.
            e = new PropertyItem(this, "IdRisiko", typeof(System.Int32), true, true, true);
            e.PropertyChanging += OnPropertyItemValueChanging;
            e.PropertyChanged += OnPropertyItemValueChanged;
            m_keys.Add(e);
            m_properties.Add("IdRisiko", e);

            // Detail, Bearbeitungsdatum, HMWB and Kuenstlich are plain value items. Their
            // registered types must match the casts in the getters further down.
            e = new PropertyItem(this, "Detail", typeof(System.Int32), false, true, false);
            e.PropertyChanging += OnPropertyItemValueChanging;
            e.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Detail", e);

            e = new PropertyItem(this, "Bearbeitungsdatum", typeof(System.DateTime), false, true, false);
            e.PropertyChanging += OnPropertyItemValueChanging;
            e.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Bearbeitungsdatum", e);

            e = new PropertyItem(this, "HMWB", typeof(System.Boolean), false, true, false);
            e.PropertyChanging += OnPropertyItemValueChanging;
            e.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("HMWB", e);

            e = new PropertyItem(this, "Kuenstlich", typeof(System.Boolean), false, true, false);
            e.PropertyChanging += OnPropertyItemValueChanging;
            e.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Kuenstlich", e);

            // References go into m_navProperties, apart from m_properties. Each navigation item is
            // handed its own Fixup method, here FixupKandidat, as a callback.
            n = new NavigationPropertyItemEntity<KandidatLookup>(this, "Kandidat", FixupKandidat, true);
            // Navigation items report changes to OnNavigationPropertyChanging and
            // OnNavigationPropertyChanged, not to the handlers used for scalar items.
            n.PropertyChanging += OnNavigationPropertyChanging;
            n.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("Kandidat", n);

            // Twelve RisikoLookup references follow, all of the same target type, each under its
            // own name. Assigning RisikoBiologie therefore leaves the other eleven unchanged.
            n = new NavigationPropertyItemEntity<RisikoLookup>(this, "RisikoBiologie", FixupRisikoBiologie, true);
            n.PropertyChanging += OnNavigationPropertyChanging;
            n.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("RisikoBiologie", n);

            n = new NavigationPropertyItemEntity<RisikoLookup>(this, "RisikoHydrologie", FixupRisikoHydrologie, true);
            n.PropertyChanging += OnNavigationPropertyChanging;
            n.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("RisikoHydrologie", n);

            n = new NavigationPropertyItemEntity<RisikoLookup>(this, "RisikoChemie", FixupRisikoChemie, true);
            n.PropertyChanging += OnNavigationPropertyChanging;
            n.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("RisikoChemie", n);

            n = new NavigationPropertyItemEntity<RisikoLookup>(this, "RisikoGesamt", FixupRisikoGesamt, true);
            n.PropertyChanging += OnNavigationPropertyChanging;
            n.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("RisikoGesamt", n);

            n = new NavigationPropertyItemEntity<RisikoLookup>(this, "RisikoHydromorphologie", FixupRisikoHydromorphologie, true);
            n.PropertyChanging += OnNavigationPropertyChanging;
            n.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("RisikoHydromorphologie", n);

            n = new NavigationPropertyItemEntity<RisikoLookup>(this, "L1PSSO", FixupL1PSSO, true);
            n.PropertyChanging += OnNavigationPropertyChanging;
            n.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("L1PSSO", n);

            n = new NavigationPropertyItemEntity<RisikoLookup>(this, "RisikoMorphologie", FixupRisikoMorphologie, true);
            n.PropertyChanging += OnNavigationPropertyChanging;
            n.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("RisikoMorphologie", n);

            n = new NavigationPropertyItemEntity<RisikoLookup>(this, "NSKS", FixupNSKS, true);
            n.PropertyChanging += OnNavigationPropertyChanging;
            n.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("NSKS", n);

            n = new NavigationPropertyItemEntity<RisikoLookup>(this, "RisikoQuerbauwerke", FixupRisikoQuerbauwerke, true);
            n.PropertyChanging += OnNavigationPropertyChanging;
            n.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("RisikoQuerbauwerke", n);

            n = new NavigationPropertyItemEntity<RisikoLookup>(this, "RisikoRestwasser", FixupRisikoRestwasser, true);
            n.PropertyChanging += OnNavigationPropertyChanging;
            n.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("RisikoRestwasser", n);

            n = new NavigationPropertyItemEntity<RisikoLookup>(this, "RisikoSchwall", FixupRisikoSchwall, true);
            n.PropertyChanging += OnNavigationPropertyChanging;
            n.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("RisikoSchwall", n);

            n = new NavigationPropertyItemEntity<RisikoLookup>(this, "RisikoStau", FixupRisikoStau, true);
            n.PropertyChanging += OnNavigationPropertyChanging;
            n.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("RisikoStau", n);
        }
        #endregion
        #region Properties
        
        ///<summary>Gets or sets the IdRisiko.</summary>
        public System.Int32 IdRisiko
        {
            // The name "IdRisiko" here must equal the one used in the constructor; otherwise this
            // lookup does not reach the registered key item.
            get { return (System.Int32)m_properties["IdRisiko"].Value; }
            set { m_properties["IdRisiko"].Value = value; }
        }
        
        
        
        ///<summary>Gets or sets the Detail.</summary>
        public System.Int32 Detail
        {
            // The getter casts the stored value back to Int32, the type registered for Detail in
            // the constructor.
            get { return (System.Int32)m_properties["Detail"].Value; }
            set { m_properties["Detail"].Value = value; }
        }
        
        
        
        ///<summary>Gets or sets the Bearbeitungsdatum.</summary>
        public System.DateTime Bearbeitungsdatum
        {
            // Read and written like any other scalar item; this class applies no rule of its own
            // to the date assigned.
            get { return (System.DateTime)m_properties["Bearbeitungsdatum"].Value; }
            set { m_properties["Bearbeitungsdatum"].Value = value; }
        }
        
        
        
        ///<summary>Gets or sets the HMWB.</summary>
        public System.Boolean HMWB
        {
            // HMWB and Kuenstlich are independent Boolean items; nothing in this class ties one
            // flag to the other.
            get { return (System.Boolean)m_properties["HMWB"].Value; }
            set { m_properties["HMWB"].Value = value; }
        }
        
        
        
        ///<summary>Gets or sets the Kuenstlich.</summary>
        public System.Boolean Kuenstlich
        {
            get { return (System.Boolean)m_properties["Kuenstlich"].Value; }
            set { m_properties["Kuenstlich"].Value = value; }
        }
        
        #endregion
        #region Navigation Properties
        
        ///<summary>Gets or sets the Kandidat.</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public KandidatLookup Kandidat
        {
            // The as cast yields null if the entry named Kandidat is not a
            // NavigationPropertyItemEntity<KandidatLookup>. Reading ValueTyped would then throw a
            // NullReferenceException, so the generic argument here must match the constructor.
            get { return ((m_navProperties["Kandidat"] as NavigationPropertyItemEntity<KandidatLookup>).ValueTyped); }
            set { (m_navProperties["Kandidat"] as NavigationPropertyItemEntity<KandidatLookup>).ValueTyped = value;}
        }
        
        /// <summary>
        /// The navigation item is given this callback, but its body is empty, so reassigning
        /// Kandidat makes no further adjustment in this class.
        /// </summary>
        private void FixupKandidat(KandidatLookup previousValue)
        {
        }
        
        ///<summary>Gets or sets the RisikoBiologie.</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public RisikoLookup RisikoBiologie
        {
            get { return ((m_navProperties["RisikoBiologie"] as NavigationPropertyItemEntity<RisikoLookup>).ValueTyped); }
            // The assigned reference, null included, is passed straight to ValueTyped; any
            // handling of a missing reference is left to the navigation item.
            set { (m_navProperties["RisikoBiologie"] as NavigationPropertyItemEntity<RisikoLookup>).ValueTyped = value;}
        }
        
        /// <summary>
        /// As with the other Fixup methods here, nothing runs when RisikoBiologie is replaced.
        /// </summary>
        private void FixupRisikoBiologie(RisikoLookup previousValue)
        {
        }
        
        ///<summary>Gets or sets the RisikoHydrologie.</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public RisikoLookup RisikoHydrologie
        {
            // Follows the RisikoBiologie pattern under the name "RisikoHydrologie", which must
            // match the constructor's registration.
            get { return ((m_navProperties["RisikoHydrologie"] as NavigationPropertyItemEntity<RisikoLookup>).ValueTyped); }
            set { (m_navProperties["RisikoHydrologie"] as NavigationPropertyItemEntity<RisikoLookup>).ValueTyped = value;}
        }
        
        private void FixupRisikoHydrologie(RisikoLookup previousValue)
        {
        }
        
        ///<summary>Gets or sets the RisikoChemie.</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public RisikoLookup RisikoChemie
        {
            get { return ((m_navProperties["RisikoChemie"] as NavigationPropertyItemEntity<RisikoLookup>).ValueTyped); }
            set { (m_navProperties["RisikoChemie"] as NavigationPropertyItemEntity<RisikoLookup>).ValueTyped = value;}
        }
        
        private void FixupRisikoChemie(RisikoLookup previousValue)
        {
        }
        
        ///<summary>Gets or sets the RisikoGesamt.</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public RisikoLookup RisikoGesamt
        {
            // RisikoGesamt is stored as its own reference; nothing in this class derives it from
            // RisikoBiologie, RisikoChemie or the other partial references.
            get { return ((m_navProperties["RisikoGesamt"] as NavigationPropertyItemEntity<RisikoLookup>).ValueTyped); }
            set { (m_navProperties["RisikoGesamt"] as NavigationPropertyItemEntity<RisikoLookup>).ValueTyped = value;}
        }
        
        private void FixupRisikoGesamt(RisikoLookup previousValue)
        {
        }
        
        ///<summary>Gets or sets the RisikoHydromorphologie.</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public RisikoLookup RisikoHydromorphologie
        {
            get { return ((m_navProperties["RisikoHydromorphologie"] as NavigationPropertyItemEntity<RisikoLookup>).ValueTyped); }
            set { (m_navProperties["RisikoHydromorphologie"] as NavigationPropertyItemEntity<RisikoLookup>).ValueTyped = value;}
        }
        
        private void FixupRisikoHydromorphologie(RisikoLookup previousValue)
        {
        }
        
        ///<summary>Gets or sets the L1PSSO.</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public RisikoLookup L1PSSO
        {
            // L1PSSO uses the same RisikoLookup type and accessor pattern as the risk references
            // around it, keyed by the string "L1PSSO".
            get { return ((m_navProperties["L1PSSO"] as NavigationPropertyItemEntity<RisikoLookup>).ValueTyped); }
            set { (m_navProperties["L1PSSO"] as NavigationPropertyItemEntity<RisikoLookup>).ValueTyped = value;}
        }
        
        private void FixupL1PSSO(RisikoLookup previousValue)
        {
        }
        
        ///<summary>Gets or sets the RisikoMorphologie.</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public RisikoLookup RisikoMorphologie
        {
            get { return ((m_navProperties["RisikoMorphologie"] as NavigationPropertyItemEntity<RisikoLookup>).ValueTyped); }
            set { (m_navProperties["RisikoMorphologie"] as NavigationPropertyItemEntity<RisikoLookup>).ValueTyped = value;}
        }
        
        private void FixupRisikoMorphologie(RisikoLookup previousValue)
        {
        }
        
        ///<summary>Gets or sets the NSKS.</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public RisikoLookup NSKS
        {
            // NSKS is likewise a RisikoLookup reference; its key string must stay identical here
            // and in the constructor.
            get { return ((m_navProperties["NSKS"] as NavigationPropertyItemEntity<RisikoLookup>).ValueTyped); }
            set { (m_navProperties["NSKS"] as NavigationPropertyItemEntity<RisikoLookup>).ValueTyped = value;}
        }
        
        private void FixupNSKS(RisikoLookup previousValue)
        {
        }
        
        ///<summary>Gets or sets the RisikoQuerbauwerke.</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public RisikoLookup RisikoQuerbauwerke
        {
            // Both the getter and the setter cast to NavigationPropertyItemEntity<RisikoLookup>,
            // matching the type created for "RisikoQuerbauwerke" in the constructor.
            get { return ((m_navProperties["RisikoQuerbauwerke"] as NavigationPropertyItemEntity<RisikoLookup>).ValueTyped); }
            set { (m_navProperties["RisikoQuerbauwerke"] as NavigationPropertyItemEntity<RisikoLookup>).ValueTyped = value;}
        }
        
        private void FixupRisikoQuerbauwerke(RisikoLookup previousValue)
        {
        }
        
        ///<summary>Gets or sets the RisikoRestwasser.</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public RisikoLookup RisikoRestwasser
        {
            get { return ((m_navProperties["RisikoRestwasser"] as NavigationPropertyItemEntity<RisikoLookup>).ValueTyped); }
            set { (m_navProperties["RisikoRestwasser"] as NavigationPropertyItemEntity<RisikoLookup>).ValueTyped = value;}
        }
        
        private void FixupRisikoRestwasser(RisikoLookup previousValue)
        {
        }
        
        ///<summary>Gets or sets the RisikoSchwall.</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public RisikoLookup RisikoSchwall
        {
            get { return ((m_navProperties["RisikoSchwall"] as NavigationPropertyItemEntity<RisikoLookup>).ValueTyped); }
            set { (m_navProperties["RisikoSchwall"] as NavigationPropertyItemEntity<RisikoLookup>).ValueTyped = value;}
        }
        
        private void FixupRisikoSchwall(RisikoLookup previousValue)
        {
        }
        
        ///<summary>Gets or sets the RisikoStau.</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public RisikoLookup RisikoStau
        {
            // The last of the twelve RisikoLookup references, handled exactly like the others.
            get { return ((m_navProperties["RisikoStau"] as NavigationPropertyItemEntity<RisikoLookup>).ValueTyped); }
            set { (m_navProperties["RisikoStau"] as NavigationPropertyItemEntity<RisikoLookup>).ValueTyped = value;}
        }
        
        private void FixupRisikoStau(RisikoLookup previousValue)
        {
        }
        
        #endregion
        #region Methods
        
        ///<summary>Deletes the entity from the context.</summary>
        public override void Delete()
        {
            // We have to make sure we don't stuck in a circular loop
            if (m_deleting == true)
            {
                // Returning here ends the nested call before it reaches RemoveEntity a second time
                // for the same object.
                return;
            }

            // The finally block clears m_deleting even if RemoveEntity throws. Without it, every
            // later Delete on this object would return at once.
            try
            {
                m_deleting = true;
                // With no data provider set, Delete only sets and clears the flag and removes
                // nothing.
                if (m_dataProvider != null)
                    m_dataProvider.RemoveEntity(this);
            }
            finally
            {
                m_deleting = false;
            }
        }
        #endregion
    }
}

/*
 * Holds one survey record whose scalar values live in named property items and whose related
 * records live in navigation items; both are built in the constructor and read back by string key
 * in every accessor. Assigning a related record runs a fixup callback that points the other side
 * back at this survey and, for the habitat and the two lookups, copies the key into the matching
 * Id field. Collection fixups react to add and remove notifications, so passes, fish, by-catch and
 * report links always name their current parent. Delete detaches from the habitat, deletes passes,
 * by-catch and report links, then removes the record from its data provider. GetMethode and
 * GetMethodMainKat turn the byte IdMethode into enums, and SetMethode goes back through a lookup
 * list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.ObjectModel
{
    /// <summary>
    /// The debugger summary reads IdBefischung and State, so both are evaluated whenever the object
    /// is shown in a debugger window.
    /// </summary>
    [DebuggerDisplay("[Befischung] IdBefischung={IdBefischung}, State={State}")]
    public class Befischung : EditableEntityBase, IValidateableObject
    {
        /// <summary>
        /// Primitive items must be created before navigation items, because the Habitat,
        /// Strukturguete and Methode items index m_properties to wire up their foreign keys and
        /// would find no entry otherwise.
        /// </summary>
        public Befischung()
             : base()
        {
            // Primitive properties (create and add to properties collection)
            PropertyItem tmpPrimitive;
            // IdBefischung is the only item also added to m_keys, so it is the sole key of this
            // entity. Each item gets its changing and changed handlers before it is stored, and
            // the name string is the only link between the item and its accessor below.
            tmpPrimitive = new PropertyItem(this, "IdBefischung", typeof(Int32), true, true, true); tmpPrimitive.PropertyChanging += this.OnPropertyItemValueChanging; tmpPrimitive.PropertyChanged += this.OnPropertyItemValueChanged; m_keys.Add(tmpPrimitive); m_properties.Add("IdBefischung", tmpPrimitive);
            tmpPrimitive = new PropertyItem(this, "IdHabitattyp", typeof(Int32), false, true, true); tmpPrimitive.PropertyChanging += this.OnPropertyItemValueChanging; tmpPrimitive.PropertyChanged += this.OnPropertyItemValueChanged; m_properties.Add("IdHabitattyp", tmpPrimitive);
            tmpPrimitive = new PropertyItem(this, "IdAufnahme", typeof(Int32), false, true, false); tmpPrimitive.PropertyChanging += this.OnPropertyItemValueChanging; tmpPrimitive.PropertyChanged += this.OnPropertyItemValueChanged; m_properties.Add("IdAufnahme", tmpPrimitive);
            tmpPrimitive = new PropertyItem(this, "IdMethode", typeof(Byte), false, true, true); tmpPrimitive.PropertyChanging += this.OnPropertyItemValueChanging; tmpPrimitive.PropertyChanged += this.OnPropertyItemValueChanged; m_properties.Add("IdMethode", tmpPrimitive);
            tmpPrimitive = new PropertyItem(this, "Durchgaenge", typeof(Byte), false, true, false); tmpPrimitive.PropertyChanging += this.OnPropertyItemValueChanging; tmpPrimitive.PropertyChanged += this.OnPropertyItemValueChanged; m_properties.Add("Durchgaenge", tmpPrimitive);
            // From here on several items are declared as Nullable<T>, so their getters can unbox a
            // stored null without throwing.
            tmpPrimitive = new PropertyItem(this, "Streifen", typeof(Nullable<Byte>), false, false, false); tmpPrimitive.PropertyChanging += this.OnPropertyItemValueChanging; tmpPrimitive.PropertyChanged += this.OnPropertyItemValueChanged; m_properties.Add("Streifen", tmpPrimitive);
            tmpPrimitive = new PropertyItem(this, "StrLaenge", typeof(Nullable<Single>), false, false, false); tmpPrimitive.PropertyChanging += this.OnPropertyItemValueChanging; tmpPrimitive.PropertyChanged += this.OnPropertyItemValueChanged; m_properties.Add("StrLaenge", tmpPrimitive);
            tmpPrimitive = new PropertyItem(this, "StrBreite", typeof(Nullable<Single>), false, false, false); tmpPrimitive.PropertyChanging += this.OnPropertyItemValueChanging; tmpPrimitive.PropertyChanged += this.OnPropertyItemValueChanged; m_properties.Add("StrBreite", tmpPrimitive);
            tmpPrimitive = new PropertyItem(this, "StrBenetzteBreite", typeof(Nullable<Single>), false, false, false); tmpPrimitive.PropertyChanging += this.OnPropertyItemValueChanging; tmpPrimitive.PropertyChanged += this.OnPropertyItemValueChanged; m_properties.Add("StrBenetzteBreite", tmpPrimitive);
            tmpPrimitive = new PropertyItem(this, "StrAbstandUfer", typeof(Nullable<Single>), false, false, false); tmpPrimitive.PropertyChanging += this.OnPropertyItemValueChanging; tmpPrimitive.PropertyChanged += this.OnPropertyItemValueChanged; m_properties.Add("StrAbstandUfer", tmpPrimitive);
            tmpPrimitive = new PropertyItem(this, "Berechnet", typeof(Boolean), false, true, false); tmpPrimitive.PropertyChanging += this.OnPropertyItemValueChanging; tmpPrimitive.PropertyChanged += this.OnPropertyItemValueChanged; m_properties.Add("Berechnet", tmpPrimitive);
            tmpPrimitive = new PropertyItem(this, "FangNull", typeof(Boolean), false, true, false); tmpPrimitive.PropertyChanging += this.OnPropertyItemValueChanging; tmpPrimitive.PropertyChanged += this.OnPropertyItemValueChanged; m_properties.Add("FangNull", tmpPrimitive);
            tmpPrimitive = new PropertyItem(this, "Nachtbefischung", typeof(Boolean), false, true, false); tmpPrimitive.PropertyChanging += this.OnPropertyItemValueChanging; tmpPrimitive.PropertyChanged += this.OnPropertyItemValueChanged; m_properties.Add("Nachtbefischung", tmpPrimitive);
            tmpPrimitive = new PropertyItem(this, "Diversitaet", typeof(Nullable<Single>), false, false, false); tmpPrimitive.PropertyChanging += this.OnPropertyItemValueChanging; tmpPrimitive.PropertyChanged += this.OnPropertyItemValueChanged; m_properties.Add("Diversitaet", tmpPrimitive);
            tmpPrimitive = new PropertyItem(this, "Aequitaet", typeof(Nullable<Single>), false, false, false); tmpPrimitive.PropertyChanging += this.OnPropertyItemValueChanging; tmpPrimitive.PropertyChanged += this.OnPropertyItemValueChanged; m_properties.Add("Aequitaet", tmpPrimitive);
            tmpPrimitive = new PropertyItem(this, "UnitEffort", typeof(Nullable<Single>), false, false, false); tmpPrimitive.PropertyChanging += this.OnPropertyItemValueChanging; tmpPrimitive.PropertyChanged += this.OnPropertyItemValueChanged; m_properties.Add("UnitEffort", tmpPrimitive);
            tmpPrimitive = new PropertyItem(this, "IdStrukturguete", typeof(Nullable<Byte>), false, false, true); tmpPrimitive.PropertyChanging += this.OnPropertyItemValueChanging; tmpPrimitive.PropertyChanged += this.OnPropertyItemValueChanged; m_properties.Add("IdStrukturguete", tmpPrimitive);
            tmpPrimitive = new PropertyItem(this, "HabitatKolk", typeof(Nullable<Byte>), false, false, false); tmpPrimitive.PropertyChanging += this.OnPropertyItemValueChanging; tmpPrimitive.PropertyChanged += this.OnPropertyItemValueChanged; m_properties.Add("HabitatKolk", tmpPrimitive);
            tmpPrimitive = new PropertyItem(this, "HabitatFurt", typeof(Nullable<Byte>), false, false, false); tmpPrimitive.PropertyChanging += this.OnPropertyItemValueChanging; tmpPrimitive.PropertyChanged += this.OnPropertyItemValueChanged; m_properties.Add("HabitatFurt", tmpPrimitive);
            tmpPrimitive = new PropertyItem(this, "HabitatRinner", typeof(Nullable<Byte>), false, false, false); tmpPrimitive.PropertyChanging += this.OnPropertyItemValueChanging; tmpPrimitive.PropertyChanged += this.OnPropertyItemValueChanged; m_properties.Add("HabitatRinner", tmpPrimitive);
            tmpPrimitive = new PropertyItem(this, "Bemerkung", typeof(String), false, false, false); tmpPrimitive.PropertyChanging += this.OnPropertyItemValueChanging; tmpPrimitive.PropertyChanged += this.OnPropertyItemValueChanged; m_properties.Add("Bemerkung", tmpPrimitive);
            tmpPrimitive = new PropertyItem(this, "FDkontrolliert", typeof(Boolean), false, true, false); tmpPrimitive.PropertyChanging += this.OnPropertyItemValueChanging; tmpPrimitive.PropertyChanged += this.OnPropertyItemValueChanged; m_properties.Add("FDkontrolliert", tmpPrimitive);
            tmpPrimitive = new PropertyItem(this, "FDFehler", typeof(String), false, false, false); tmpPrimitive.PropertyChanging += this.OnPropertyItemValueChanging; tmpPrimitive.PropertyChanged += this.OnPropertyItemValueChanged; m_properties.Add("FDFehler", tmpPrimitive);
            tmpPrimitive = new PropertyItem(this, "Timestamp", typeof(Byte[]), false, true, true); tmpPrimitive.PropertyChanging += this.OnPropertyItemValueChanging; tmpPrimitive.PropertyChanged += this.OnPropertyItemValueChanged; m_properties.Add("Timestamp", tmpPrimitive);
            // Navigation properties (create and add to navigation properties collection)
            NavigationPropertyItemBase tmpNavProperty;
            // Each navigation item receives its own Fixup method, which keeps the far side of the
            // relation pointing at this survey whenever the value changes.
            tmpNavProperty = new NavigationPropertyItemEntity<AndereMethodenDetails>(this, "AndereMethodenDetails", this.FixupAndereMethodenDetails, true); tmpNavProperty.PropertyChanging += this.OnNavigationPropertyChanging; tmpNavProperty.PropertyChanged += this.OnNavigationPropertyChanged; m_navProperties.Add("AndereMethodenDetails", tmpNavProperty);
            // Habitat is wired in both directions with IdHabitattyp: the property item knows the
            // navigation item, and the navigation item knows its foreign key item. Strukturguete
            // and Methode below use the same pairing.
            tmpNavProperty = new NavigationPropertyItemEntity<Habitat>(this, "Habitat", this.FixupHabitat, false); m_properties["IdHabitattyp"].AddNavigationPropertyReference(tmpNavProperty); tmpNavProperty.AddForeignKeyReference(m_properties["IdHabitattyp"]); tmpNavProperty.PropertyChanging += this.OnNavigationPropertyChanging; tmpNavProperty.PropertyChanged += this.OnNavigationPropertyChanged; m_navProperties.Add("Habitat", tmpNavProperty);
            tmpNavProperty = new NavigationPropertyItemEntity<EBefischungDetails>(this, "EBefischungDetails", this.FixupEBefischungDetails, true); tmpNavProperty.PropertyChanging += this.OnNavigationPropertyChanging; tmpNavProperty.PropertyChanged += this.OnNavigationPropertyChanged; m_navProperties.Add("EBefischungDetails", tmpNavProperty);
            tmpNavProperty = new NavigationPropertyItemEntity<NetzBefischungDetails>(this, "NetzBefischungDetails", this.FixupNetzBefischungDetails, true); tmpNavProperty.PropertyChanging += this.OnNavigationPropertyChanging; tmpNavProperty.PropertyChanged += this.OnNavigationPropertyChanged; m_navProperties.Add("NetzBefischungDetails", tmpNavProperty);
            // Collection items take a fixup with the NotifyCollectionChangedEventArgs signature,
            // so they run on add and remove notifications rather than on a single value change.
            tmpNavProperty = new NavigationPropertyItemCollection<Durchgang>(this, "DurchgangSet", this.FixupDurchgangSet, true); tmpNavProperty.PropertyChanging += this.OnNavigationPropertyChanging; tmpNavProperty.PropertyChanged += this.OnNavigationPropertyChanged; m_navProperties.Add("DurchgangSet", tmpNavProperty);
            // FischSet is the only collection created with false as the last argument, and Delete
            // below does not walk it.
            tmpNavProperty = new NavigationPropertyItemCollection<Fisch>(this, "FischSet", this.FixupFischSet, false); tmpNavProperty.PropertyChanging += this.OnNavigationPropertyChanging; tmpNavProperty.PropertyChanged += this.OnNavigationPropertyChanged; m_navProperties.Add("FischSet", tmpNavProperty);
            tmpNavProperty = new NavigationPropertyItemCollection<Beifang>(this, "BeifaengSet", this.FixupBeifaengSet, true); tmpNavProperty.PropertyChanging += this.OnNavigationPropertyChanging; tmpNavProperty.PropertyChanged += this.OnNavigationPropertyChanged; m_navProperties.Add("BeifaengSet", tmpNavProperty);
            tmpNavProperty = new NavigationPropertyItemEntity<StrukturgueteLookup>(this, "Strukturguete", this.FixupStrukturguete, true); m_properties["IdStrukturguete"].AddNavigationPropertyReference(tmpNavProperty); tmpNavProperty.AddForeignKeyReference(m_properties["IdStrukturguete"]); tmpNavProperty.PropertyChanging += this.OnNavigationPropertyChanging; tmpNavProperty.PropertyChanged += this.OnNavigationPropertyChanged; m_navProperties.Add("Strukturguete", tmpNavProperty);
            tmpNavProperty = new NavigationPropertyItemEntity<MethodeLookup>(this, "Methode", this.FixupMethode, true); m_properties["IdMethode"].AddNavigationPropertyReference(tmpNavProperty); tmpNavProperty.AddForeignKeyReference(m_properties["IdMethode"]); tmpNavProperty.PropertyChanging += this.OnNavigationPropertyChanging; tmpNavProperty.PropertyChanged += this.OnNavigationPropertyChanged; m_navProperties.Add("Methode", tmpNavProperty);
            tmpNavProperty = new NavigationPropertyItemCollection<BerBefischung>(this, "BerBefischungSet", this.FixupBerBefischungSet, true); tmpNavProperty.PropertyChanging += this.OnNavigationPropertyChanging; tmpNavProperty.PropertyChanged += this.OnNavigationPropertyChanged; m_navProperties.Add("BerBefischungSet", tmpNavProperty);
        }

        /// <summary>
        /// Every accessor reads and writes through the item stored under the same name.
        /// Non-nullable getters unbox, so a stored null throws NullReferenceException and a boxed
        /// value of another type throws InvalidCastException.
        /// </summary>
        public Int32 IdBefischung
        {
            get { return (Int32)m_properties["IdBefischung"].Value; }
            set { m_properties["IdBefischung"].Value = value; }
        }
    
        /// <summary>
        /// Besides direct writes, FixupHabitat copies Habitat.IdHabitat into this value when a
        /// habitat with a non-null set is assigned.
        /// </summary>
        public Int32 IdHabitattyp
        {
            get { return (Int32)m_properties["IdHabitattyp"].Value; }
            set { m_properties["IdHabitattyp"].Value = value; }
        }
    
        public Int32 IdAufnahme
        {
            get { return (Int32)m_properties["IdAufnahme"].Value; }
            set { m_properties["IdAufnahme"].Value = value; }
        }
    
        /// <summary>
        /// GetMethodMainKat and GetMethode both branch on this code, and FixupMethode overwrites it
        /// with Methode.Code whenever a non-null Methode is assigned.
        /// </summary>
        public Byte IdMethode
        {
            get { return (Byte)m_properties["IdMethode"].Value; }
            set { m_properties["IdMethode"].Value = value; }
        }
    
        /// <summary>
        /// Stored as a Byte, so values run from 0 to 255.
        /// </summary>
        public Byte Durchgaenge
        {
            get { return (Byte)m_properties["Durchgaenge"].Value; }
            set { m_properties["Durchgaenge"].Value = value; }
        }
    
        public Nullable<Byte> Streifen
        {
            get { return (Nullable<Byte>)m_properties["Streifen"].Value; }
            set { m_properties["Streifen"].Value = value; }
        }
    
        public Nullable<Single> StrLaenge
        {
            get { return (Nullable<Single>)m_properties["StrLaenge"].Value; }
            set { m_properties["StrLaenge"].Value = value; }
        }
    
        public Nullable<Single> StrBreite
        {
            get { return (Nullable<Single>)m_properties["StrBreite"].Value; }
            set { m_properties["StrBreite"].Value = value; }
        }
    
        public Nullable<Single> StrBenetzteBreite
        {
            get { return (Nullable<Single>)m_properties["StrBenetzteBreite"].Value; }
            set { m_properties["StrBenetzteBreite"].Value = value; }
        }
    
        public Nullable<Single> StrAbstandUfer
        {
            get { return (Nullable<Single>)m_properties["StrAbstandUfer"].Value; }
            set { m_properties["StrAbstandUfer"].Value = value; }
        }
    
        public Boolean Berechnet
        {
            get { return (Boolean)m_properties["Berechnet"].Value; }
            set { m_properties["Berechnet"].Value = value; }
        }
    
        public Boolean FangNull
        {
            get { return (Boolean)m_properties["FangNull"].Value; }
            set { m_properties["FangNull"].Value = value; }
        }
    
        public Boolean Nachtbefischung
        {
            get { return (Boolean)m_properties["Nachtbefischung"].Value; }
            set { m_properties["Nachtbefischung"].Value = value; }
        }
    
        public Nullable<Single> Diversitaet
        {
            get { return (Nullable<Single>)m_properties["Diversitaet"].Value; }
            set { m_properties["Diversitaet"].Value = value; }
        }
    
        public Nullable<Single> Aequitaet
        {
            get { return (Nullable<Single>)m_properties["Aequitaet"].Value; }
            set { m_properties["Aequitaet"].Value = value; }
        }
    
        public Nullable<Single> UnitEffort
        {
            get { return (Nullable<Single>)m_properties["UnitEffort"].Value; }
            set { m_properties["UnitEffort"].Value = value; }
        }
    
        /// <summary>
        /// Follows the Strukturguete navigation item: FixupStrukturguete sets it to the lookup's
        /// Code, or to null when the lookup is cleared.
        /// </summary>
        public Nullable<Byte> IdStrukturguete
        {
            get { return (Nullable<Byte>)m_properties["IdStrukturguete"].Value; }
            set { m_properties["IdStrukturguete"].Value = value; }
        }
    
        public Nullable<Byte> HabitatKolk
        {
            get { return (Nullable<Byte>)m_properties["HabitatKolk"].Value; }
            set { m_properties["HabitatKolk"].Value = value; }
        }
    
        public Nullable<Byte> HabitatFurt
        {
            get { return (Nullable<Byte>)m_properties["HabitatFurt"].Value; }
            set { m_properties["HabitatFurt"].Value = value; }
        }
    
        public Nullable<Byte> HabitatRinner
        {
            get { return (Nullable<Byte>)m_properties["HabitatRinner"].Value; }
            set { m_properties["HabitatRinner"].Value = value; }
        }
    
        /// <summary>
        /// Reference type with no default applied here, so it may be null until set.
        /// </summary>
        public String Bemerkung
        {
            get { return (String)m_properties["Bemerkung"].Value; }
            set { m_properties["Bemerkung"].Value = value; }
        }
    
        public Boolean FDkontrolliert
        {
            get { return (Boolean)m_properties["FDkontrolliert"].Value; }
            set { m_properties["FDkontrolliert"].Value = value; }
        }
    
        /// <summary>
        /// Like Bemerkung, this string may be null until set.
        /// </summary>
        public String FDFehler
        {
            get { return (String)m_properties["FDFehler"].Value; }
            set { m_properties["FDFehler"].Value = value; }
        }
    
        public Byte[] Timestamp
        {
            get { return (Byte[])m_properties["Timestamp"].Value; }
            set { m_properties["Timestamp"].Value = value; }
        }


        /// <summary>
        /// Hidden from debugger variable views, so inspecting a survey does not list the related
        /// record under it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public AndereMethodenDetails AndereMethodenDetails
        {
            // The as-cast yields null if the stored item has another type, and reading ValueTyped
            // on it then throws NullReferenceException.
            get { return (m_navProperties["AndereMethodenDetails"] as NavigationPropertyItemEntity<AndereMethodenDetails>).ValueTyped; }
            set { (m_navProperties["AndereMethodenDetails"] as NavigationPropertyItemEntity<AndereMethodenDetails>).ValueTyped = value; } 
        }
    
        /// <summary>
        /// Keeps the one-to-one link with AndereMethodenDetails consistent on both sides after the
        /// value changes.
        /// </summary>
        private void FixupAndereMethodenDetails(AndereMethodenDetails previousValue)
        {
            // The old detail is unlinked only if it still points here; one already moved to
            // another survey keeps its new parent.
            if (previousValue != null && previousValue.Befischung == this)
            {
                previousValue.Befischung = null;
            }
            // Reads the property again, so this sees the value that was just set, not
            // previousValue.
            if (AndereMethodenDetails != null)
            {
                AndereMethodenDetails.Befischung = this;
            }
        }
    
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Habitat Habitat
        {
            get { return (m_navProperties["Habitat"] as NavigationPropertyItemEntity<Habitat>).ValueTyped; }
            set { (m_navProperties["Habitat"] as NavigationPropertyItemEntity<Habitat>).ValueTyped = value; } 
        }
    
        /// <summary>
        /// Keeps this survey in exactly one habitat's BefischungSet and syncs IdHabitattyp with the
        /// newly assigned habitat.
        /// </summary>
        private void FixupHabitat(Habitat previousValue)
        {
            // RemoveInternal and AddInternal are used instead of the public Remove and Add on the
            // habitat side.
            if (previousValue != null && previousValue.BefischungSet.Contains(this))
            {
                previousValue.BefischungSet.RemoveInternal(this);
            }
            if (Habitat != null)
            {
                if (Habitat.BefischungSet != null)
                {
                    // The Contains check stops a repeated assignment of the same habitat from
                    // adding this survey twice.
                    if (!Habitat.BefischungSet.Contains(this))
                    {
                        Habitat.BefischungSet.AddInternal(this);
                    }
                    // This copy sits inside the set-not-null branch, so clearing Habitat leaves
                    // IdHabitattyp at its old value; for example, moving from habitat 4 to null
                    // keeps IdHabitattyp at 4.
                    IdHabitattyp = Habitat.IdHabitat;
                }
            }
        }
    
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public EBefischungDetails EBefischungDetails
        {
            get { return (m_navProperties["EBefischungDetails"] as NavigationPropertyItemEntity<EBefischungDetails>).ValueTyped; }
            set { (m_navProperties["EBefischungDetails"] as NavigationPropertyItemEntity<EBefischungDetails>).ValueTyped = value; } 
        }
    
        /// <summary>
        /// Same two-sided unlink-then-link pattern as FixupAndereMethodenDetails, applied to
        /// EBefischungDetails.
        /// </summary>
        private void FixupEBefischungDetails(EBefischungDetails previousValue)
        {
            if (previousValue != null && previousValue.Befischung == this)
            {
                previousValue.Befischung = null;
            }
            if (EBefischungDetails != null)
            {
                EBefischungDetails.Befischung = this;
            }
        }
    
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public NetzBefischungDetails NetzBefischungDetails
        {
            get { return (m_navProperties["NetzBefischungDetails"] as NavigationPropertyItemEntity<NetzBefischungDetails>).ValueTyped; }
            set { (m_navProperties["NetzBefischungDetails"] as NavigationPropertyItemEntity<NetzBefischungDetails>).ValueTyped = value; } 
        }
    
        /// <summary>
        /// Same two-sided pattern again, applied to NetzBefischungDetails.
        /// </summary>
        private void FixupNetzBefischungDetails(NetzBefischungDetails previousValue)
        {
            if (previousValue != null && previousValue.Befischung == this)
            {
                previousValue.Befischung = null;
            }
            if (NetzBefischungDetails != null)
            {
                NetzBefischungDetails.Befischung = this;
            }
        }
    
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public TrackableCollection<Durchgang> DurchgangSet
        {
            get { return (m_navProperties["DurchgangSet"] as NavigationPropertyItemCollection<Durchgang>).ValueCollection; }
            // The setter is internal, so code outside this assembly can change the contents of the
            // collection but cannot replace the collection itself.
            internal set { (m_navProperties["DurchgangSet"] as NavigationPropertyItemCollection<Durchgang>).ValueCollection = value; } 
        }
    
        /// <summary>
        /// Runs on collection change notifications: added passes point at this survey, and removed
        /// passes are unlinked.
        /// </summary>
        private void FixupDurchgangSet(Object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                // Adding a pass that still belongs to another survey simply reassigns its
                // Befischung to this one.
                foreach (Durchgang item in e.NewItems)
                {
                    item.Befischung = this;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Durchgang item in e.OldItems)
                {
                    // A removed pass is cleared only if it still points here; this matters when
                    // one already reassigned elsewhere reports up as an old item.
                    if (item.Befischung == this)
                    {
                        item.Befischung = null;
                    }
                }
            }
        }
    
        /// <summary>
        /// Same collection pattern as DurchgangSet, holding the fish of this survey.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public TrackableCollection<Fisch> FischSet
        {
            get { return (m_navProperties["FischSet"] as NavigationPropertyItemCollection<Fisch>).ValueCollection; }
            internal set { (m_navProperties["FischSet"] as NavigationPropertyItemCollection<Fisch>).ValueCollection = value; } 
        }
    
        /// <summary>
        /// Links added fish to this survey and unlinks removed fish that still point here.
        /// </summary>
        private void FixupFischSet(Object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (Fisch item in e.NewItems)
                {
                    item.Befischung = this;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Fisch item in e.OldItems)
                {
                    if (item.Befischung == this)
                    {
                        item.Befischung = null;
                    }
                }
            }
        }
    
        /// <summary>
        /// Same collection pattern, holding the by-catch records.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public TrackableCollection<Beifang> BeifaengSet
        {
            get { return (m_navProperties["BeifaengSet"] as NavigationPropertyItemCollection<Beifang>).ValueCollection; }
            internal set { (m_navProperties["BeifaengSet"] as NavigationPropertyItemCollection<Beifang>).ValueCollection = value; } 
        }
    
        /// <summary>
        /// Links added by-catch to this survey and unlinks removed entries that still point here.
        /// </summary>
        private void FixupBeifaengSet(Object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (Beifang item in e.NewItems)
                {
                    item.Befischung = this;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Beifang item in e.OldItems)
                {
                    if (item.Befischung == this)
                    {
                        item.Befischung = null;
                    }
                }
            }
        }
    
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public StrukturgueteLookup Strukturguete
        {
            get { return (m_navProperties["Strukturguete"] as NavigationPropertyItemEntity<StrukturgueteLookup>).ValueTyped; }
            set { (m_navProperties["Strukturguete"] as NavigationPropertyItemEntity<StrukturgueteLookup>).ValueTyped = value; } 
        }
    
        /// <summary>
        /// Unlike FixupMethode, this also handles the null case, so the nullable key always mirrors
        /// the lookup.
        /// </summary>
        private void FixupStrukturguete(StrukturgueteLookup previousValue)
        {
            if (Strukturguete != null)
            {
                IdStrukturguete = Strukturguete.Code;
            }
            else
            {
                // default(Nullable<Byte>) is null, so clearing Strukturguete clears
                // IdStrukturguete too.
                IdStrukturguete = default(Nullable<Byte>);
            }
        }
    
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public MethodeLookup Methode
        {
            get { return (m_navProperties["Methode"] as NavigationPropertyItemEntity<MethodeLookup>).ValueTyped; }
            set { (m_navProperties["Methode"] as NavigationPropertyItemEntity<MethodeLookup>).ValueTyped = value; } 
        }
    
        /// <summary>
        /// Copies the lookup's Code into IdMethode; because IdMethode is a non-nullable Byte,
        /// clearing Methode leaves the last code in place.
        /// </summary>
        private void FixupMethode(MethodeLookup previousValue)
        {
            if (Methode != null)
            {
                IdMethode = Methode.Code;
            }
        }
    
        /// <summary>
        /// Same collection pattern, holding the report links (BerBefischung).
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public TrackableCollection<BerBefischung> BerBefischungSet
        {
            get { return (m_navProperties["BerBefischungSet"] as NavigationPropertyItemCollection<BerBefischung>).ValueCollection; }
            internal set { (m_navProperties["BerBefischungSet"] as NavigationPropertyItemCollection<BerBefischung>).ValueCollection = value; } 
        }
    
        /// <summary>
        /// Links added report entries to this survey and unlinks removed ones that still point
        /// here.
        /// </summary>
        private void FixupBerBefischungSet(Object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (BerBefischung item in e.NewItems)
                {
                    item.Befischung = this;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (BerBefischung item in e.OldItems)
                {
                    if (item.Befischung == this)
                    {
                        item.Befischung = null;
                    }
                }
            }
        }
    
        /// <summary>
        /// Set only while Delete runs, so a re-entrant call caused by child deletion or fixups
        /// returns at once instead of recursing.
        /// </summary>
        private Boolean m_deleting = false;


        /// <summary>
        /// Deletes in a fixed order: detach from the habitat, delete passes, then by-catch, then
        /// report links, and finally remove the survey from the data provider.
        /// </summary>
        public override void Delete()
        {
            if (m_deleting)
            {
                return;
            }

            try
            {
                m_deleting = true;

                // The survey is detached only when a habitat is assigned.
                if (Habitat != null)
                {
                    Habitat.BefischungSet.Remove(this);
                }


                if (this.DurchgangSet != null)
                {
                    // ToArray takes a snapshot, so a child whose Delete removes it from this
                    // collection does not change the sequence being enumerated.
                    foreach (Durchgang child in this.DurchgangSet.ToArray())
                    {
                        child.Delete();
                    }
                }


                if (this.BeifaengSet != null)
                {
                    foreach (Beifang child in this.BeifaengSet.ToArray())
                    {
                        child.Delete();
                    }
                }


                if (this.BerBefischungSet != null)
                {
                    foreach (BerBefischung child in this.BerBefischungSet.ToArray())
                    {
                        child.Delete();
                    }
                }

                // Removal from the provider happens only when one is set, and only after every
                // dependent delete has returned.
                if (m_dataProvider != null)
                {
                    m_dataProvider.RemoveEntity(this);
                }
            }
            finally
            {
                // Resetting in finally means a delete that threw part way can be tried again,
                // instead of being blocked by a flag left at true.
                m_deleting = false;
            }
        }
    
    
        /// <summary>
        /// Maps the code to a main category, and the checks run in order. Examples: 3 gives
        /// EBefischung, 13 gives Schnorcheln, 12 gives Netzbefischung, 15 gives AndereBefischung.
        /// </summary>
        public BefischungHauptkategorie GetMethodMainKat()
        {
            // IdMethode is a Byte, so this covers exactly the codes 0 to 5.
            if (IdMethode <= 5) return BefischungHauptkategorie.EBefischung;
            if (IdMethode == 13) return BefischungHauptkategorie.Schnorcheln;
            // && binds tighter than ||, so this reads as 6 to 10, or 12, or 14.
            if (IdMethode>=6 && IdMethode<=10 || IdMethode == 12 || IdMethode == 14) return BefischungHauptkategorie.Netzbefischung;
            if (IdMethode == 11 || IdMethode == 15) return BefischungHauptkategorie.AndereBefischung;
            // Any code from 16 to 255 reaches this line and throws.
            throw new Exception("Kategorie konnte nicht bestimmt werden");
        }

        /// <summary>
        /// Codes 0 to 15 have their own case; any other code returns Unkown.
        /// </summary>
        public Befischungsmethode GetMethode()
        {
            switch (IdMethode)
            {
                case 0:
                    return Befischungsmethode.EBefischung;
                case 1:
                    return Befischungsmethode.Kontrollbefischung;
                case 2:
                    return Befischungsmethode.Wiederholungsbefischung;
                case 3:
                    return Befischungsmethode.FangWiederfang;
                case 4:
                    return Befischungsmethode.Nullfang;
                case 5:
                    return Befischungsmethode.BiologischeBonitierung;
                case 6:
                    return Befischungsmethode.Stellnetz;
                case 7:
                    return Befischungsmethode.Driftnetz;
                case 8:
                    return Befischungsmethode.Uferzugnetz;
                case 9:
                    return Befischungsmethode.Bodenschleppnetz;
                case 10:
                    return Befischungsmethode.Daubel;
                case 11:
                    return Befischungsmethode.Legleinen;
                case 12:
                    return Befischungsmethode.Reuse;
                case 13:
                    return Befischungsmethode.Schnorcheln;
                case 14:
                    return Befischungsmethode.ElektrBodenschleppnetz;
                case 15:
                    return Befischungsmethode.Hydroakustik;
                default:
                    return Befischungsmethode.Unkown;
            }
        }
        /// <summary>
        /// Turns the enum back into a code and assigns the matching lookup entry as Methode, which
        /// lets FixupMethode write IdMethode.
        /// </summary>
        public void SetMethode(Befischungsmethode value, IEnumerable<MethodeLookup> lookup)
        {
            Byte nMethode;
            // Each case is the inverse of the matching case in GetMethode. For example, Reuse
            // gives 12, and GetMethode(12) returns Reuse.
            switch (value)
            {
                case Befischungsmethode.Kontrollbefischung:
                    nMethode = 1;
                    break;
                case Befischungsmethode.Wiederholungsbefischung:
                    nMethode = 2;
                    break;
                case Befischungsmethode.Nullfang:
                    nMethode = 4;
                    break;
                case Befischungsmethode.BiologischeBonitierung:
                    nMethode = 5;
                    break;
                case Befischungsmethode.FangWiederfang:
                    nMethode = 3;
                    break;
                case Befischungsmethode.Stellnetz:
                    nMethode = 6;
                    break;
                case Befischungsmethode.Driftnetz:
                    nMethode = 7;
                    break;
                case Befischungsmethode.Uferzugnetz:
                    nMethode = 8;
                    break;
                case Befischungsmethode.Bodenschleppnetz:
                    nMethode = 9;
                    break;
                case Befischungsmethode.Daubel:
                    nMethode = 10;
                    break;
                case Befischungsmethode.Legleinen:
                    nMethode = 11;
                    break;
                case Befischungsmethode.Reuse:
                    nMethode = 12;
                    break;
                case Befischungsmethode.Schnorcheln:
                    nMethode = 13;
                    break;
                case Befischungsmethode.ElektrBodenschleppnetz:
                    nMethode = 14;
                    break;
                case Befischungsmethode.Hydroakustik:
                    nMethode = 15;
                    break;
                // Befischungsmethode.EBefischung, Unkown and any other value all land here and
                // become code 0.
                default:
                    nMethode = 0;
                    break;
            }
            // Looks up an entry only when no Methode is set or the code differs. For example, with
            // Methode set and IdMethode 6, passing Stellnetz does nothing. With Methode null, the
            // lookup runs even if IdMethode already matches, so the navigation value gets filled.
            if (Methode == null || IdMethode != nMethode)
            {
                // Single throws InvalidOperationException when the list has no entry with this
                // code or more than one, and in that case Methode is left unchanged.
                Methode = lookup.Single(x => x.Code == nMethode);
            }
        }
    }

}

/*
 * Represents one recorded fish row as an entity. All of its values live in PropertyItem objects
 * kept in the base class's m_properties dictionary, keyed by column name, and IdFisch is the only
 * entry in m_keys. The constructor registers every column and then three navigation properties,
 * each linked both ways to the foreign-key column it mirrors: FischArt through ArtCode, Durchgang
 * through IdDurchgang and Fisch through IdFisch. The typed properties only read and write the
 * matching item, and every item's change events go to the entity's shared handlers. When a related
 * entity is assigned, its fixup copies that entity's key into the local foreign-key column.
 */
using System.Data.Common;
using System.Diagnostics;
#pragma warning disable 1591

namespace Dralatia.FDA.Common.ObjectModel
{
    /// <summary>
    /// The debugger shows the key IdFisch and the entity State, so rows of this view can be told
    /// apart while stepping.
    /// </summary>
    [DebuggerDisplay("[FischView] IdFisch={IdFisch}, State={State}")]
    public class FischView : EntityBase
    {
        #region ctors

        /// <summary>
        /// Every column must be registered here before any typed property is used, because each
        /// accessor finds its item by the same string name. A column added to the class but not
        /// registered here has no item to find.
        /// </summary>
        public FischView()
            : base()
        {
            // One local is reused for each column, and each item is fully wired and stored in the
            // dictionary before the variable is reassigned.
            PropertyItem pi;

            // The item takes the owning entity, the column name, its CLR type and three flags.
            // Across these classes the first flag is set only on items that are also added to
            // m_keys.
            pi = new PropertyItem(this, "IdGewaesser", typeof(int), false, true, false);
            // Forwarding both events lets the entity see every column edit before and after it
            // happens. A new column that skips these two lines would change without the entity's
            // handlers seeing it.
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("IdGewaesser", pi);

            pi = new PropertyItem(this, "IdStrecke", typeof(int), false, true, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("IdStrecke", pi);

            pi = new PropertyItem(this, "IdAufnahme", typeof(int), false, true, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("IdAufnahme", pi);

            pi = new PropertyItem(this, "IdHabitattyp", typeof(int), false, true, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("IdHabitattyp", pi);

            pi = new PropertyItem(this, "IdBefischung", typeof(int), false, true, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("IdBefischung", pi);

            // Unlike the columns above, this one sets the third flag. In the shown code that flag
            // is set exactly on key columns and on columns that back a navigation property, as
            // IdDurchgang backs Durchgang.
            pi = new PropertyItem(this, "IdDurchgang", typeof(int), false, true, true);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("IdDurchgang", pi);

            // IdFisch is the primary key of this entity and also the foreign key of the Fisch
            // navigation, so each view row matches one Fisch row through the same number.
            pi = new PropertyItem(this, "IdFisch", typeof(int), true, true, true);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_keys.Add(pi);
            m_properties.Add("IdFisch", pi);

            // ArtCode is a string foreign key, so the species link is matched by code text rather
            // than by a number.
            pi = new PropertyItem(this, "ArtCode", typeof(string), false, true, true);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("ArtCode", pi);

            // The getter unboxes to short, so the item must hold a boxed short. The typed setter
            // ensures that, but storing a boxed int such as 3 directly through the item would make
            // the cast throw InvalidCastException.
            pi = new PropertyItem(this, "Anzahl", typeof(short), false, true, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Anzahl", pi);

            // Laenge, Gewicht, KF and FangW are float? and are the only columns here created with
            // the second flag cleared. A null in the item comes back as null through the (float?)
            // cast rather than throwing.
            pi = new PropertyItem(this, "Laenge", typeof(float?), false, false, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Laenge", pi);

            pi = new PropertyItem(this, "Gewicht", typeof(float?), false, false, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Gewicht", pi);

            // LaengeBerechnet and GewichtBerechnet are separate bool columns, and nothing in this
            // class sets them when Laenge or Gewicht changes.
            pi = new PropertyItem(this, "LaengeBerechnet", typeof(bool), false, true, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("LaengeBerechnet", pi);

            pi = new PropertyItem(this, "GewichtBerechnet", typeof(bool), false, true, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("GewichtBerechnet", pi);

            pi = new PropertyItem(this, "WissName", typeof(string), false, true, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("WissName", pi);

            pi = new PropertyItem(this, "KF", typeof(float?), false, false, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("KF", pi);

            pi = new PropertyItem(this, "FangW", typeof(float?), false, false, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("FangW", pi);

            pi = new PropertyItem(this, "Markiert", typeof(bool), false, true, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Markiert", pi);

            pi = new PropertyItem(this, "Verletzt", typeof(bool), false, true, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Verletzt", pi);

            pi = new PropertyItem(this, "Fehler", typeof(bool), false, true, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Fehler", pi);

            // Each navigation item is created with a fixup delegate, linked to its foreign-key
            // item in both directions, given the shared navigation handlers and only then stored
            // by name.
            NavigationPropertyItemBase nav;

            // FixupFischArt is passed in as the delegate, and it is the only place where assigning
            // a species feeds back into ArtCode.
            nav = new NavigationPropertyItemEntity<FischArt>(this, "FischArt", new FixupMethod<FischArt>(FixupFischArt), false);

            // The column records the navigation and the navigation records the column, so each
            // side holds a reference to the other. The same pair of calls is repeated for
            // Durchgang and Fisch.
            m_properties["ArtCode"].AddNavigationPropertyReference(nav);
            nav.AddForeignKeyReference(m_properties["ArtCode"]);

            nav.PropertyChanging += OnNavigationPropertyChanging;
            nav.PropertyChanged += OnNavigationPropertyChanged;

            // This name must match the lookup string used in the FischArt property accessor, or
            // the cast there finds no item.
            m_navProperties.Add("FischArt", nav);

            nav = new NavigationPropertyItemEntity<Durchgang>(this, "Durchgang", new FixupMethod<Durchgang>(FixupDurchgang), false);

            m_properties["IdDurchgang"].AddNavigationPropertyReference(nav);
            nav.AddForeignKeyReference(m_properties["IdDurchgang"]);

            nav.PropertyChanging += OnNavigationPropertyChanging;
            nav.PropertyChanged += OnNavigationPropertyChanged;

            m_navProperties.Add("Durchgang", nav);

            nav = new NavigationPropertyItemEntity<Fisch>(this, "Fisch", new FixupMethod<Fisch>(FixupFisch), false);

            m_properties["IdFisch"].AddNavigationPropertyReference(nav);
            nav.AddForeignKeyReference(m_properties["IdFisch"]);

            nav.PropertyChanging += OnNavigationPropertyChanging;
            nav.PropertyChanged += OnNavigationPropertyChanged;

            m_navProperties.Add("Fisch", nav);

        }
        #endregion

        #region Properties
        /// <summary>
        /// All typed properties follow this pattern: the getter unboxes the item's Value to the
        /// declared type, and the setter hands the value to the item. The entity keeps no backing
        /// field, so every write passes through the item that the change events were wired to.
        /// </summary>
        public int IdGewaesser
        {
            get
            {
                return (int)m_properties["IdGewaesser"].Value;
            }
            set
            {
                m_properties["IdGewaesser"].Value = value;
            }
        }

        public int IdStrecke
        {
            get
            {
                return (int)m_properties["IdStrecke"].Value;
            }
            set
            {
                m_properties["IdStrecke"].Value = value;
            }
        }

        public int IdAufnahme
        {
            get
            {
                return (int)m_properties["IdAufnahme"].Value;
            }
            set
            {
                m_properties["IdAufnahme"].Value = value;
            }
        }

        public int IdHabitattyp
        {
            get
            {
                return (int)m_properties["IdHabitattyp"].Value;
            }
            set
            {
                m_properties["IdHabitattyp"].Value = value;
            }
        }

        public int IdBefischung
        {
            get
            {
                return (int)m_properties["IdBefischung"].Value;
            }
            set
            {
                m_properties["IdBefischung"].Value = value;
            }
        }

        public int IdDurchgang
        {
            get
            {
                return (int)m_properties["IdDurchgang"].Value;
            }
            set
            {
                m_properties["IdDurchgang"].Value = value;
            }
        }

        /// <summary>
        /// IdFisch is both the key and the foreign key of Fisch, so FixupFisch can overwrite the
        /// entity's own key when a Fisch is assigned.
        /// </summary>
        public int IdFisch
        {
            get
            {
                return (int)m_properties["IdFisch"].Value;
            }
            set
            {
                m_properties["IdFisch"].Value = value;
            }
        }

        public string ArtCode
        {
            get
            {
                return (string)m_properties["ArtCode"].Value;
            }
            set
            {
                m_properties["ArtCode"].Value = value;
            }
        }

        public short Anzahl
        {
            get
            {
                return (short)m_properties["Anzahl"].Value;
            }
            set
            {
                m_properties["Anzahl"].Value = value;
            }
        }

        public float? Laenge
        {
            get
            {
                return (float?)m_properties["Laenge"].Value;
            }
            set
            {
                m_properties["Laenge"].Value = value;
            }
        }

        public float? Gewicht
        {
            get
            {
                return (float?)m_properties["Gewicht"].Value;
            }
            set
            {
                m_properties["Gewicht"].Value = value;
            }
        }

        public bool LaengeBerechnet
        {
            get
            {
                return (bool)m_properties["LaengeBerechnet"].Value;
            }
            set
            {
                m_properties["LaengeBerechnet"].Value = value;
            }
        }

        public bool GewichtBerechnet
        {
            get
            {
                return (bool)m_properties["GewichtBerechnet"].Value;
            }
            set
            {
                m_properties["GewichtBerechnet"].Value = value;
            }
        }

        public string WissName
        {
            get
            {
                return (string)m_properties["WissName"].Value;
            }
            set
            {
                m_properties["WissName"].Value = value;
            }
        }

        public float? KF
        {
            get
            {
                return (float?)m_properties["KF"].Value;
            }
            set
            {
                m_properties["KF"].Value = value;
            }
        }

        public float? FangW
        {
            get
            {
                return (float?)m_properties["FangW"].Value;
            }
            set
            {
                m_properties["FangW"].Value = value;
            }
        }

        public bool Markiert
        {
            get
            {
                return (bool)m_properties["Markiert"].Value;
            }
            set
            {
                m_properties["Markiert"].Value = value;
            }
        }

        public bool Verletzt
        {
            get
            {
                return (bool)m_properties["Verletzt"].Value;
            }
            set
            {
                m_properties["Verletzt"].Value = value;
            }
        }

        public bool Fehler
        {
            get
            {
                return (bool)m_properties["Fehler"].Value;
            }
            set
            {
                m_properties["Fehler"].Value = value;
            }
        }

        /// <summary>
        /// Hidden from debugger variable windows, so expanding a FischView there does not run this
        /// getter. The same applies to Durchgang and Fisch.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FischArt FischArt
        {
            get
            {
                // The dictionary holds the item as NavigationPropertyItemBase, so it is cast back
                // to the generic subtype. The cast succeeds only because the constructor stored a
                // NavigationPropertyItemEntity<FischArt> under this name.
                return ((NavigationPropertyItemEntity<FischArt>)(m_navProperties["FischArt"])).ValueTyped;
            }
            set
            {
                ((NavigationPropertyItemEntity<FischArt>)(m_navProperties["FischArt"])).ValueTyped = value;
            }
        }

        /// <summary>
        /// Copies the species code of the newly related FischArt into ArtCode. previousValue is not
        /// used, and assigning null leaves ArtCode at its old value. For example, assigning a
        /// FischArt whose ArtCode is "B" sets this row's ArtCode to "B".
        /// </summary>
        private void FixupFischArt(FischArt previousValue)
        {
            if (FischArt != null)
            {
                ArtCode = FischArt.ArtCode;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Durchgang Durchgang
        {
            get
            {
                return ((NavigationPropertyItemEntity<Durchgang>)(m_navProperties["Durchgang"])).ValueTyped;
            }
            set
            {
                ((NavigationPropertyItemEntity<Durchgang>)(m_navProperties["Durchgang"])).ValueTyped = value;
            }
        }

        /// <summary>
        /// Keeps IdDurchgang equal to the assigned Durchgang's key. For a pass whose IdDurchgang is
        /// 12 the column becomes 12, while clearing the navigation keeps the last number.
        /// </summary>
        private void FixupDurchgang(Durchgang previousValue)
        {
            if (Durchgang != null)
            {
                IdDurchgang = Durchgang.IdDurchgang;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Fisch Fisch
        {
            get
            {
                return ((NavigationPropertyItemEntity<Fisch>)(m_navProperties["Fisch"])).ValueTyped;
            }
            set
            {
                ((NavigationPropertyItemEntity<Fisch>)(m_navProperties["Fisch"])).ValueTyped = value;
            }
        }

        /// <summary>
        /// Writes the related Fisch's IdFisch into this entity's own key, so assigning a Fisch
        /// whose IdFisch is 7 changes the identity of this view row to 7.
        /// </summary>
        private void FixupFisch(Fisch previousValue)
        {
            if (Fisch != null)
            {
                IdFisch = Fisch.IdFisch;
            }
        }
        #endregion

    }
}
#pragma warning restore 1591

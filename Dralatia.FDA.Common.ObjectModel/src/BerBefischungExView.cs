/*
 * Holds one row of per-species survey results as a change-tracked entity. The constructor
 * registers a named PropertyItem for every column in m_properties, hooks each item's change events
 * to handlers inherited from EntityBase, and puts IdAufnahme, IdBefischung and ArtCode into m_keys
 * as a composite key. It then links three navigation items (FischArt, Habitat, Befischung) to
 * their foreign key items. Every typed property reads and writes the stored value by name through
 * m_properties. The fixup callbacks copy the key of a newly assigned related entity back into the
 * matching foreign key property.
 */
namespace Dralatia.FDA.Common.ObjectModel
{
    /// <summary>
    /// The debugger summary shows the three composite key members plus State, which EntityBase
    /// supplies.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("[BerBefischungExView] IdAufnahme={IdAufnahme}, IdBefischung={IdBefischung}, ArtCode={ArtCode}, State={State}")]
    public class BerBefischungExView : Dralatia.FDA.Common.ObjectModel.EntityBase
    {
        /// <summary>
        /// Create a new BerBefischungExView object.
        /// </summary>
        public BerBefischungExView()
        {
            // IdAufnahme is created first, and because it is also added to m_keys first, it leads
            // the key list. The key list's order is IdAufnahme, IdBefischung, ArtCode, which is
            // the order the m_keys.Add calls run.
            Dralatia.FDA.Common.ObjectModel.PropertyItem propertyIdAufnahme = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "IdAufnahme", typeof(int), true, true, true);
            // Every item in this constructor is wired the same way: its changing and changed
            // events go to the inherited handlers, so the base class sees every value change made
            // through any typed setter.
            propertyIdAufnahme.PropertyChanging += OnPropertyItemValueChanging;
            propertyIdAufnahme.PropertyChanged += OnPropertyItemValueChanged;
            
            // Only properties added to m_keys take part in identity. Adding or removing a call
            // here changes which fields identify the row.
            m_keys.Add(propertyIdAufnahme);
            // The string given to Add must exactly match the name passed to the PropertyItem and
            // the name used later by the accessor below. A mismatch only shows up at run time,
            // when the property is read or written.
            m_properties.Add("IdAufnahme", propertyIdAufnahme);
            
            // IdHabitat is stored but left out of m_keys. Unlike the key items, it gets the flag
            // pattern false, true, true. It later serves as the foreign key behind the Habitat
            // navigation.
            Dralatia.FDA.Common.ObjectModel.PropertyItem propertyIdHabitat = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "IdHabitat", typeof(int), false, true, true);
            propertyIdHabitat.PropertyChanging += OnPropertyItemValueChanging;
            propertyIdHabitat.PropertyChanged += OnPropertyItemValueChanged;
            
            m_properties.Add("IdHabitat", propertyIdHabitat);
            
            // IdBefischung is both a key member and the foreign key of the Befischung navigation,
            // so setting that navigation can change this entity's identity.
            Dralatia.FDA.Common.ObjectModel.PropertyItem propertyIdBefischung = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "IdBefischung", typeof(int), true, true, true);
            propertyIdBefischung.PropertyChanging += OnPropertyItemValueChanging;
            propertyIdBefischung.PropertyChanged += OnPropertyItemValueChanged;
            
            m_keys.Add(propertyIdBefischung);
            m_properties.Add("IdBefischung", propertyIdBefischung);
            
            // ArtCode is the only string key member, and it is also the foreign key of the
            // FischArt navigation.
            Dralatia.FDA.Common.ObjectModel.PropertyItem propertyArtCode = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "ArtCode", typeof(string), true, true, true);
            propertyArtCode.PropertyChanging += OnPropertyItemValueChanging;
            propertyArtCode.PropertyChanged += OnPropertyItemValueChanged;
            
            m_keys.Add(propertyArtCode);
            m_properties.Add("ArtCode", propertyArtCode);
            
            // Methode is a non-nullable byte that is not a key. It is registered with the flags
            // false, true, false, a pattern used by no other item in this class.
            Dralatia.FDA.Common.ObjectModel.PropertyItem propertyMethode = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "Methode", typeof(byte), false, true, false);
            propertyMethode.PropertyChanging += OnPropertyItemValueChanging;
            propertyMethode.PropertyChanged += OnPropertyItemValueChanged;
            
            m_properties.Add("Methode", propertyMethode);
            
            // Abundanz opens the run of nullable measurement columns. All of them use the flags
            // false, false, false and have no navigation attached, so they are plain stored
            // values.
            Dralatia.FDA.Common.ObjectModel.PropertyItem propertyAbundanz = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "Abundanz", typeof(float?), false, false, false);
            propertyAbundanz.PropertyChanging += OnPropertyItemValueChanging;
            propertyAbundanz.PropertyChanged += OnPropertyItemValueChanged;
            
            m_properties.Add("Abundanz", propertyAbundanz);
            
            // The raw, weighted and share variants of abundance and biomass are separate columns.
            // Nothing in this class derives one from another.
            Dralatia.FDA.Common.ObjectModel.PropertyItem propertyAbundanzGewichtet = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "AbundanzGewichtet", typeof(float?), false, false, false);
            propertyAbundanzGewichtet.PropertyChanging += OnPropertyItemValueChanging;
            propertyAbundanzGewichtet.PropertyChanged += OnPropertyItemValueChanged;
            
            m_properties.Add("AbundanzGewichtet", propertyAbundanzGewichtet);
            
            Dralatia.FDA.Common.ObjectModel.PropertyItem propertyAbundanzAnteil = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "AbundanzAnteil", typeof(float?), false, false, false);
            propertyAbundanzAnteil.PropertyChanging += OnPropertyItemValueChanging;
            propertyAbundanzAnteil.PropertyChanged += OnPropertyItemValueChanged;
            
            m_properties.Add("AbundanzAnteil", propertyAbundanzAnteil);
            
            Dralatia.FDA.Common.ObjectModel.PropertyItem propertyBiomasse = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "Biomasse", typeof(float?), false, false, false);
            propertyBiomasse.PropertyChanging += OnPropertyItemValueChanging;
            propertyBiomasse.PropertyChanged += OnPropertyItemValueChanged;
            
            m_properties.Add("Biomasse", propertyBiomasse);
            
            Dralatia.FDA.Common.ObjectModel.PropertyItem propertyBiomasseGewichtet = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "BiomasseGewichtet", typeof(float?), false, false, false);
            propertyBiomasseGewichtet.PropertyChanging += OnPropertyItemValueChanging;
            propertyBiomasseGewichtet.PropertyChanged += OnPropertyItemValueChanged;
            
            m_properties.Add("BiomasseGewichtet", propertyBiomasseGewichtet);
            
            Dralatia.FDA.Common.ObjectModel.PropertyItem propertyBiomasseAnteil = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "BiomasseAnteil", typeof(float?), false, false, false);
            propertyBiomasseAnteil.PropertyChanging += OnPropertyItemValueChanging;
            propertyBiomasseAnteil.PropertyChanged += OnPropertyItemValueChanged;
            
            m_properties.Add("BiomasseAnteil", propertyBiomasseAnteil);
            
            Dralatia.FDA.Common.ObjectModel.PropertyItem propertyLGRelationA = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "LGRelationA", typeof(float?), false, false, false);
            propertyLGRelationA.PropertyChanging += OnPropertyItemValueChanging;
            propertyLGRelationA.PropertyChanged += OnPropertyItemValueChanged;
            
            m_properties.Add("LGRelationA", propertyLGRelationA);
            
            Dralatia.FDA.Common.ObjectModel.PropertyItem propertyLGRelationB = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "LGRelationB", typeof(float?), false, false, false);
            propertyLGRelationB.PropertyChanging += OnPropertyItemValueChanging;
            propertyLGRelationB.PropertyChanged += OnPropertyItemValueChanged;
            
            m_properties.Add("LGRelationB", propertyLGRelationB);
            
            // Varianz, Standardfehler, Varianzkoeffizient and Konfidenzlimit are stored as given.
            // This class does no statistical calculation on them.
            Dralatia.FDA.Common.ObjectModel.PropertyItem propertyVarianz = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "Varianz", typeof(float?), false, false, false);
            propertyVarianz.PropertyChanging += OnPropertyItemValueChanging;
            propertyVarianz.PropertyChanged += OnPropertyItemValueChanged;
            
            m_properties.Add("Varianz", propertyVarianz);
            
            Dralatia.FDA.Common.ObjectModel.PropertyItem propertyStandardfehler = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "Standardfehler", typeof(float?), false, false, false);
            propertyStandardfehler.PropertyChanging += OnPropertyItemValueChanging;
            propertyStandardfehler.PropertyChanged += OnPropertyItemValueChanged;
            
            m_properties.Add("Standardfehler", propertyStandardfehler);
            
            Dralatia.FDA.Common.ObjectModel.PropertyItem propertyVarianzkoeffizient = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "Varianzkoeffizient", typeof(float?), false, false, false);
            propertyVarianzkoeffizient.PropertyChanging += OnPropertyItemValueChanging;
            propertyVarianzkoeffizient.PropertyChanged += OnPropertyItemValueChanged;
            
            m_properties.Add("Varianzkoeffizient", propertyVarianzkoeffizient);
            
            Dralatia.FDA.Common.ObjectModel.PropertyItem propertyKonfidenzlimit = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "Konfidenzlimit", typeof(float?), false, false, false);
            propertyKonfidenzlimit.PropertyChanging += OnPropertyItemValueChanging;
            propertyKonfidenzlimit.PropertyChanged += OnPropertyItemValueChanged;
            
            m_properties.Add("Konfidenzlimit", propertyKonfidenzlimit);
            
            // AnzahlIndividuen is the only nullable int. Its type here must match the int? cast in
            // its accessor.
            Dralatia.FDA.Common.ObjectModel.PropertyItem propertyAnzahlIndividuen = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "AnzahlIndividuen", typeof(int?), false, false, false);
            propertyAnzahlIndividuen.PropertyChanging += OnPropertyItemValueChanging;
            propertyAnzahlIndividuen.PropertyChanged += OnPropertyItemValueChanged;
            
            m_properties.Add("AnzahlIndividuen", propertyAnzahlIndividuen);
            
            Dralatia.FDA.Common.ObjectModel.PropertyItem propertyGesamtGewicht = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "GesamtGewicht", typeof(float?), false, false, false);
            propertyGesamtGewicht.PropertyChanging += OnPropertyItemValueChanging;
            propertyGesamtGewicht.PropertyChanged += OnPropertyItemValueChanged;
            
            m_properties.Add("GesamtGewicht", propertyGesamtGewicht);
            
            Dralatia.FDA.Common.ObjectModel.PropertyItem propertyMittlKF = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "MittlKF", typeof(float?), false, false, false);
            propertyMittlKF.PropertyChanging += OnPropertyItemValueChanging;
            propertyMittlKF.PropertyChanged += OnPropertyItemValueChanged;
            
            m_properties.Add("MittlKF", propertyMittlKF);
            
            Dralatia.FDA.Common.ObjectModel.PropertyItem propertyMittlLaenge = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "MittlLaenge", typeof(float?), false, false, false);
            propertyMittlLaenge.PropertyChanging += OnPropertyItemValueChanging;
            propertyMittlLaenge.PropertyChanged += OnPropertyItemValueChanged;
            
            m_properties.Add("MittlLaenge", propertyMittlLaenge);
            
            Dralatia.FDA.Common.ObjectModel.PropertyItem propertyMittlGewicht = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "MittlGewicht", typeof(float?), false, false, false);
            propertyMittlGewicht.PropertyChanging += OnPropertyItemValueChanging;
            propertyMittlGewicht.PropertyChanged += OnPropertyItemValueChanged;
            
            m_properties.Add("MittlGewicht", propertyMittlGewicht);
            
            // ProzentGewichtung is the only double-typed column, while every other measurement is
            // float. Code that copies values between these properties must convert explicitly.
            Dralatia.FDA.Common.ObjectModel.PropertyItem propertyProzentGewichtung = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "ProzentGewichtung", typeof(double?), false, false, false);
            propertyProzentGewichtung.PropertyChanging += OnPropertyItemValueChanging;
            propertyProzentGewichtung.PropertyChanged += OnPropertyItemValueChanged;
            
            m_properties.Add("ProzentGewichtung", propertyProzentGewichtung);
            
            Dralatia.FDA.Common.ObjectModel.PropertyItem propertyFangW = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "FangW", typeof(float?), false, false, false);
            propertyFangW.PropertyChanging += OnPropertyItemValueChanging;
            propertyFangW.PropertyChanged += OnPropertyItemValueChanged;
            
            m_properties.Add("FangW", propertyFangW);
            
            // MoranUsed and DeluryUsed are nullable flags, so they can hold true, false or no
            // value at all.
            Dralatia.FDA.Common.ObjectModel.PropertyItem propertyMoranUsed = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "MoranUsed", typeof(bool?), false, false, false);
            propertyMoranUsed.PropertyChanging += OnPropertyItemValueChanging;
            propertyMoranUsed.PropertyChanged += OnPropertyItemValueChanged;
            
            m_properties.Add("MoranUsed", propertyMoranUsed);
            
            Dralatia.FDA.Common.ObjectModel.PropertyItem propertyDeluryUsed = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "DeluryUsed", typeof(bool?), false, false, false);
            propertyDeluryUsed.PropertyChanging += OnPropertyItemValueChanging;
            propertyDeluryUsed.PropertyChanged += OnPropertyItemValueChanged;
            
            m_properties.Add("DeluryUsed", propertyDeluryUsed);
            
            // Timestamp is a byte array and carries the same flags as IdHabitat. It is not part of
            // m_keys, so it does not take part in the entity's identity.
            Dralatia.FDA.Common.ObjectModel.PropertyItem propertyTimestamp = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "Timestamp", typeof(byte[]), false, true, true);
            propertyTimestamp.PropertyChanging += OnPropertyItemValueChanging;
            propertyTimestamp.PropertyChanged += OnPropertyItemValueChanged;
            
            m_properties.Add("Timestamp", propertyTimestamp);
            
            // MinLaenge, MaxLaenge, MinKF and MaxKF are stored independently of each other. Any
            // relation between a minimum and its maximum comes from whoever fills them.
            Dralatia.FDA.Common.ObjectModel.PropertyItem propertyMinLaenge = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "MinLaenge", typeof(float?), false, false, false);
            propertyMinLaenge.PropertyChanging += OnPropertyItemValueChanging;
            propertyMinLaenge.PropertyChanged += OnPropertyItemValueChanged;
            
            m_properties.Add("MinLaenge", propertyMinLaenge);
            
            Dralatia.FDA.Common.ObjectModel.PropertyItem propertyMaxLaenge = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "MaxLaenge", typeof(float?), false, false, false);
            propertyMaxLaenge.PropertyChanging += OnPropertyItemValueChanging;
            propertyMaxLaenge.PropertyChanged += OnPropertyItemValueChanged;
            
            m_properties.Add("MaxLaenge", propertyMaxLaenge);
            
            Dralatia.FDA.Common.ObjectModel.PropertyItem propertyMinKF = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "MinKF", typeof(float?), false, false, false);
            propertyMinKF.PropertyChanging += OnPropertyItemValueChanging;
            propertyMinKF.PropertyChanged += OnPropertyItemValueChanged;
            
            m_properties.Add("MinKF", propertyMinKF);
            
            Dralatia.FDA.Common.ObjectModel.PropertyItem propertyMaxKF = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "MaxKF", typeof(float?), false, false, false);
            propertyMaxKF.PropertyChanging += OnPropertyItemValueChanging;
            propertyMaxKF.PropertyChanged += OnPropertyItemValueChanged;
            
            m_properties.Add("MaxKF", propertyMaxKF);
            
            // GesamtGewichtKg and BiomasseKg are separate columns from GesamtGewicht and Biomasse.
            // This class does no unit conversion between them, so each pair must be filled
            // consistently by the caller.
            Dralatia.FDA.Common.ObjectModel.PropertyItem propertyGesamtGewichtKg = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "GesamtGewichtKg", typeof(float?), false, false, false);
            propertyGesamtGewichtKg.PropertyChanging += OnPropertyItemValueChanging;
            propertyGesamtGewichtKg.PropertyChanged += OnPropertyItemValueChanged;
            
            m_properties.Add("GesamtGewichtKg", propertyGesamtGewichtKg);
            
            Dralatia.FDA.Common.ObjectModel.PropertyItem propertyBiomasseKg = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "BiomasseKg", typeof(float?), false, false, false);
            propertyBiomasseKg.PropertyChanging += OnPropertyItemValueChanging;
            propertyBiomasseKg.PropertyChanged += OnPropertyItemValueChanged;
            
            m_properties.Add("BiomasseKg", propertyBiomasseKg);
            
            Dralatia.FDA.Common.ObjectModel.PropertyItem propertyKonfidenzBiomasse = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "KonfidenzBiomasse", typeof(float?), false, false, false);
            propertyKonfidenzBiomasse.PropertyChanging += OnPropertyItemValueChanging;
            propertyKonfidenzBiomasse.PropertyChanged += OnPropertyItemValueChanged;
            
            m_properties.Add("KonfidenzBiomasse", propertyKonfidenzBiomasse);
            
            // Navigation items are created only after all PropertyItems are registered, because
            // the next lines look up m_properties["ArtCode"] and that lookup needs the entry to
            // exist. FixupFischArt is handed over as the callback the navigation item invokes.
            Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemBase navFischArt = new Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<Dralatia.FDA.Common.ObjectModel.FischArt>(this, "FischArt", FixupFischArt, false);
            // The link is made in both directions. The key property knows which navigation depends
            // on it, and the navigation knows which property holds its key. Both calls are needed
            // to keep the pair connected.
            m_properties["ArtCode"].AddNavigationPropertyReference(navFischArt);
            navFischArt.AddForeignKeyReference(m_properties["ArtCode"]);
            // Navigation items raise their change events through the inherited navigation
            // handlers, which are separate from the handlers used for plain property items.
            navFischArt.PropertyChanging += OnNavigationPropertyChanging;
            navFischArt.PropertyChanged += OnNavigationPropertyChanged;
            
            // The name registered here must match the string used by the FischArt accessor and the
            // cast type there, NavigationPropertyItemEntity of FischArt.
            m_navProperties.Add("FischArt", navFischArt);
            
            // The Habitat navigation is tied to IdHabitat the same way FischArt is tied to
            // ArtCode. It is the only navigation whose foreign key is not part of the composite
            // key.
            Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemBase navHabitat = new Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<Dralatia.FDA.Common.ObjectModel.Habitat>(this, "Habitat", FixupHabitat, false);
            m_properties["IdHabitat"].AddNavigationPropertyReference(navHabitat);
            navHabitat.AddForeignKeyReference(m_properties["IdHabitat"]);
            navHabitat.PropertyChanging += OnNavigationPropertyChanging;
            navHabitat.PropertyChanged += OnNavigationPropertyChanged;
            
            m_navProperties.Add("Habitat", navHabitat);
            
            // Because IdBefischung belongs to the composite key, assigning a Befischung through
            // this navigation can rewrite part of the entity's identity via FixupBefischung.
            Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemBase navBefischung = new Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<Dralatia.FDA.Common.ObjectModel.Befischung>(this, "Befischung", FixupBefischung, false);
            m_properties["IdBefischung"].AddNavigationPropertyReference(navBefischung);
            navBefischung.AddForeignKeyReference(m_properties["IdBefischung"]);
            navBefischung.PropertyChanging += OnNavigationPropertyChanging;
            navBefischung.PropertyChanged += OnNavigationPropertyChanged;
            
            m_navProperties.Add("Befischung", navBefischung);
            
        }
        
        /// <summary>
        /// Key accessors use non-nullable value types. If the stored Value is still null, the
        /// unboxing cast (int) throws NullReferenceException.
        /// </summary>
        public int IdAufnahme
        {
            get
            {
                // The unboxing cast needs the boxed value to be exactly an int. A value of another
                // numeric type stored through the item directly would throw InvalidCastException.
                return (int)m_properties["IdAufnahme"].Value;
            }
            set
            {
                // Writing goes through the PropertyItem, not a field, so the changing and changed
                // handlers wired in the constructor run for every assignment.
                m_properties["IdAufnahme"].Value = value;
            }
        }
        
        public int IdHabitat
        {
            get
            {
                return (int)m_properties["IdHabitat"].Value;
            }
            set
            {
                m_properties["IdHabitat"].Value = value;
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
        
        /// <summary>
        /// ArtCode is a reference type, so a null stored value passes through the cast and is
        /// returned as null.
        /// </summary>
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
        
        /// <summary>
        /// Like the integer keys, the byte cast on Methode throws if the stored value is null or is
        /// not a boxed byte.
        /// </summary>
        public byte Methode
        {
            get
            {
                return (byte)m_properties["Methode"].Value;
            }
            set
            {
                m_properties["Methode"].Value = value;
            }
        }
        
        /// <summary>
        /// For a nullable float, a null stored value comes back as null, and a boxed float comes
        /// back with its value. Setting null stores null rather than zero.
        /// </summary>
        public float? Abundanz
        {
            get
            {
                return (float?)m_properties["Abundanz"].Value;
            }
            set
            {
                m_properties["Abundanz"].Value = value;
            }
        }
        
        public float? AbundanzGewichtet
        {
            get
            {
                return (float?)m_properties["AbundanzGewichtet"].Value;
            }
            set
            {
                m_properties["AbundanzGewichtet"].Value = value;
            }
        }
        
        public float? AbundanzAnteil
        {
            get
            {
                return (float?)m_properties["AbundanzAnteil"].Value;
            }
            set
            {
                m_properties["AbundanzAnteil"].Value = value;
            }
        }
        
        public float? Biomasse
        {
            get
            {
                return (float?)m_properties["Biomasse"].Value;
            }
            set
            {
                m_properties["Biomasse"].Value = value;
            }
        }
        
        public float? BiomasseGewichtet
        {
            get
            {
                return (float?)m_properties["BiomasseGewichtet"].Value;
            }
            set
            {
                m_properties["BiomasseGewichtet"].Value = value;
            }
        }
        
        public float? BiomasseAnteil
        {
            get
            {
                return (float?)m_properties["BiomasseAnteil"].Value;
            }
            set
            {
                m_properties["BiomasseAnteil"].Value = value;
            }
        }
        
        public float? LGRelationA
        {
            get
            {
                return (float?)m_properties["LGRelationA"].Value;
            }
            set
            {
                m_properties["LGRelationA"].Value = value;
            }
        }
        
        public float? LGRelationB
        {
            get
            {
                return (float?)m_properties["LGRelationB"].Value;
            }
            set
            {
                m_properties["LGRelationB"].Value = value;
            }
        }
        
        public float? Varianz
        {
            get
            {
                return (float?)m_properties["Varianz"].Value;
            }
            set
            {
                m_properties["Varianz"].Value = value;
            }
        }
        
        public float? Standardfehler
        {
            get
            {
                return (float?)m_properties["Standardfehler"].Value;
            }
            set
            {
                m_properties["Standardfehler"].Value = value;
            }
        }
        
        public float? Varianzkoeffizient
        {
            get
            {
                return (float?)m_properties["Varianzkoeffizient"].Value;
            }
            set
            {
                m_properties["Varianzkoeffizient"].Value = value;
            }
        }
        
        public float? Konfidenzlimit
        {
            get
            {
                return (float?)m_properties["Konfidenzlimit"].Value;
            }
            set
            {
                m_properties["Konfidenzlimit"].Value = value;
            }
        }
        
        /// <summary>
        /// The int? cast accepts only null or a boxed int. A boxed long or short stored through the
        /// item directly would throw InvalidCastException.
        /// </summary>
        public int? AnzahlIndividuen
        {
            get
            {
                return (int?)m_properties["AnzahlIndividuen"].Value;
            }
            set
            {
                m_properties["AnzahlIndividuen"].Value = value;
            }
        }
        
        public float? GesamtGewicht
        {
            get
            {
                return (float?)m_properties["GesamtGewicht"].Value;
            }
            set
            {
                m_properties["GesamtGewicht"].Value = value;
            }
        }
        
        public float? MittlKF
        {
            get
            {
                return (float?)m_properties["MittlKF"].Value;
            }
            set
            {
                m_properties["MittlKF"].Value = value;
            }
        }
        
        public float? MittlLaenge
        {
            get
            {
                return (float?)m_properties["MittlLaenge"].Value;
            }
            set
            {
                m_properties["MittlLaenge"].Value = value;
            }
        }
        
        public float? MittlGewicht
        {
            get
            {
                return (float?)m_properties["MittlGewicht"].Value;
            }
            set
            {
                m_properties["MittlGewicht"].Value = value;
            }
        }
        
        /// <summary>
        /// The setter boxes a double, or null, so the getter's double? cast matches what it reads.
        /// Storing a boxed float through the item directly would make this getter throw.
        /// </summary>
        public double? ProzentGewichtung
        {
            get
            {
                return (double?)m_properties["ProzentGewichtung"].Value;
            }
            set
            {
                m_properties["ProzentGewichtung"].Value = value;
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
        
        public bool? MoranUsed
        {
            get
            {
                return (bool?)m_properties["MoranUsed"].Value;
            }
            set
            {
                m_properties["MoranUsed"].Value = value;
            }
        }
        
        public bool? DeluryUsed
        {
            get
            {
                return (bool?)m_properties["DeluryUsed"].Value;
            }
            set
            {
                m_properties["DeluryUsed"].Value = value;
            }
        }
        
        /// <summary>
        /// Timestamp is returned as the array reference held by the item, and a null value is
        /// returned as null.
        /// </summary>
        public byte[] Timestamp
        {
            get
            {
                return (byte[])m_properties["Timestamp"].Value;
            }
            set
            {
                m_properties["Timestamp"].Value = value;
            }
        }
        
        public float? MinLaenge
        {
            get
            {
                return (float?)m_properties["MinLaenge"].Value;
            }
            set
            {
                m_properties["MinLaenge"].Value = value;
            }
        }
        
        public float? MaxLaenge
        {
            get
            {
                return (float?)m_properties["MaxLaenge"].Value;
            }
            set
            {
                m_properties["MaxLaenge"].Value = value;
            }
        }
        
        public float? MinKF
        {
            get
            {
                return (float?)m_properties["MinKF"].Value;
            }
            set
            {
                m_properties["MinKF"].Value = value;
            }
        }
        
        public float? MaxKF
        {
            get
            {
                return (float?)m_properties["MaxKF"].Value;
            }
            set
            {
                m_properties["MaxKF"].Value = value;
            }
        }
        
        public float? GesamtGewichtKg
        {
            get
            {
                return (float?)m_properties["GesamtGewichtKg"].Value;
            }
            set
            {
                m_properties["GesamtGewichtKg"].Value = value;
            }
        }
        
        public float? BiomasseKg
        {
            get
            {
                return (float?)m_properties["BiomasseKg"].Value;
            }
            set
            {
                m_properties["BiomasseKg"].Value = value;
            }
        }
        
        public float? KonfidenzBiomasse
        {
            get
            {
                return (float?)m_properties["KonfidenzBiomasse"].Value;
            }
            set
            {
                m_properties["KonfidenzBiomasse"].Value = value;
            }
        }
        
        /// <summary>
        /// Hidden from debugger variable views, so inspecting the entity does not show this related
        /// object there.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public Dralatia.FDA.Common.ObjectModel.FischArt FischArt
        {
            get
            {
                // The cast must name the same generic type the constructor created for "FischArt".
                // ValueTyped then returns the related entity, or null when none is set.
                return ((Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<Dralatia.FDA.Common.ObjectModel.FischArt>)m_navProperties["FischArt"]).ValueTyped;
            }
            set
            {
                ((Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<Dralatia.FDA.Common.ObjectModel.FischArt>)m_navProperties["FischArt"]).ValueTyped = value;
            }
        }
        
        /// <summary>
        /// Runs only when the navigation item invokes it, since it is private and handed over only
        /// as a delegate. When the new FischArt is non-null, its ArtCode is copied into this
        /// entity's key column. When it is null, ArtCode keeps its old value, so clearing the
        /// navigation does not clear the key.
        /// </summary>
        private void FixupFischArt(Dralatia.FDA.Common.ObjectModel.FischArt previousValue)
        {
            if (this.FischArt != null)
            {
                // The copy goes through the ArtCode setter, so the key change raises the same
                // events as a direct assignment.
                this.ArtCode = this.FischArt.ArtCode;
            }
        }
        
        /// <summary>
        /// Hidden from the debugger like FischArt. The value comes from the "Habitat" navigation
        /// item registered in the constructor.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public Dralatia.FDA.Common.ObjectModel.Habitat Habitat
        {
            get
            {
                return ((Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<Dralatia.FDA.Common.ObjectModel.Habitat>)m_navProperties["Habitat"]).ValueTyped;
            }
            set
            {
                ((Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<Dralatia.FDA.Common.ObjectModel.Habitat>)m_navProperties["Habitat"]).ValueTyped = value;
            }
        }
        
        /// <summary>
        /// Copies the related Habitat's IdHabitat into this entity. For example, assigning a
        /// Habitat whose IdHabitat is 7 sets IdHabitat to 7, while assigning null leaves the
        /// previous id in place.
        /// </summary>
        private void FixupHabitat(Dralatia.FDA.Common.ObjectModel.Habitat previousValue)
        {
            if (this.Habitat != null)
            {
                this.IdHabitat = this.Habitat.IdHabitat;
            }
        }
        
        /// <summary>
        /// Hidden from the debugger. This getter and setter reach the "Befischung" navigation item
        /// through the same cast pattern as the other two navigations.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public Dralatia.FDA.Common.ObjectModel.Befischung Befischung
        {
            get
            {
                return ((Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<Dralatia.FDA.Common.ObjectModel.Befischung>)m_navProperties["Befischung"]).ValueTyped;
            }
            set
            {
                ((Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<Dralatia.FDA.Common.ObjectModel.Befischung>)m_navProperties["Befischung"]).ValueTyped = value;
            }
        }
        
        /// <summary>
        /// For example, assigning a Befischung whose IdBefischung is 42 sets this.IdBefischung to
        /// 42 and so changes one of the three key members. Assigning null leaves IdBefischung
        /// unchanged.
        /// </summary>
        private void FixupBefischung(Dralatia.FDA.Common.ObjectModel.Befischung previousValue)
        {
            if (this.Befischung != null)
            {
                // The copy goes through the property setter, so the change is reported through the
                // key item's events.
                this.IdBefischung = this.Befischung.IdBefischung;
            }
        }
    }
}

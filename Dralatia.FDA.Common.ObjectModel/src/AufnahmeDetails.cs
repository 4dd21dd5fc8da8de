/*
 * Holds one editable record whose scalar fields each live in a named PropertyItem inside the
 * inherited m_properties dictionary, and whose links each live in a NavigationPropertyItemEntity
 * inside m_navProperties. The typed properties only cast and forward to those entries. The
 * constructor registers every item, wires all of them to the same inherited changing and changed
 * handlers, and ties each lookup link to its Id field in both directions. When a lookup link is
 * set, its fixup method copies the lookup's Code into the matching Id field, or clears that field
 * for null. The AufnahmeInfo link instead keeps a back-reference on the other object, and Delete
 * removes that linked record before handing this one to the data provider.
 */
namespace Dralatia.FDA.Common.ObjectModel;
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

/// <summary>
/// There are no comments for AufnahmeDetails in the schema.
/// </summary>
[DebuggerDisplay("[AufnahmeDetails] IdAufnahme={IdAufnahme}, State={State}")]
public class AufnahmeDetails : EditableEntityBase, IValidateableObject
{

    #region Constructors
    /// <summary>
    /// Initialize a new AufnahmeDetails object.
    /// </summary>
    public AufnahmeDetails()
    {
        // One variable is reused for every scalar field. Each block creates the item, attaches
        // both inherited handlers, then files it under a string that the matching property
        // accessor later looks up. If a name were spelled differently in the two places, the
        // accessor would throw KeyNotFoundException on first use, not at construction.
        PropertyItem item = null;
        // IdAufnahme is the only item built with all three flags true. The second flag is true
        // here and for every non-nullable Boolean field below, and false for every nullable or
        // string field.
        item = new PropertyItem(this, "IdAufnahme", typeof(System.Int32),true, true, true);
        // Changing is subscribed before Changed, and every item gets the same two inherited
        // handlers. Edits to any field therefore reach one pair of base methods, whichever field
        // moved.
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        // Only this item goes into m_keys, so IdAufnahme alone forms the key. The same instance is
        // then also filed in m_properties, so the key list and the dictionary share one object and
        // see the same value.
        m_keys.Add(item);
        m_properties.Add("IdAufnahme", item);
        // The third flag is true here, on every other Id field that a lookup link below refers to,
        // and on the key. All plain data fields pass false.
        item = new PropertyItem(this, "IdMaxWassertiefe", typeof(System.Byte?),false, false, true);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("IdMaxWassertiefe", item);
        // Free-text fields are stored as String with all three flags false. Their getters use a
        // reference cast, so both null and any string pass through unchanged.
        item = new PropertyItem(this, "Niederschlag", typeof(System.String),false, false, false);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("Niederschlag", item);
        item = new PropertyItem(this, "Windstaerke", typeof(System.String),false, false, false);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("Windstaerke", item);
        // This is a non-nullable Boolean. Its getter unboxes with a plain cast, so the entry must
        // hold a boxed bool before it is read, and a null Value would make the getter throw.
        item = new PropertyItem(this, "BerichtGesendet", typeof(System.Boolean),false, true, false);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("BerichtGesendet", item);
        item = new PropertyItem(this, "Bewoelkung", typeof(System.String),false, false, false);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("Bewoelkung", item);
        item = new PropertyItem(this, "FRevier", typeof(System.String),false, false, false);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("FRevier", item);
        // ShannonWiener, Aequitaet and FRIgesamt are Double?, while the other measured and index
        // values are Single?. The Type given here must match the getter's cast, because unboxing a
        // boxed float as double? throws InvalidCastException.
        item = new PropertyItem(this, "ShannonWiener", typeof(System.Double?),false, false, false);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("ShannonWiener", item);
        item = new PropertyItem(this, "Verein", typeof(System.String),false, false, false);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("Verein", item);
        item = new PropertyItem(this, "IdMittlWassertiefe", typeof(System.Byte?),false, false, true);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("IdMittlWassertiefe", item);
        item = new PropertyItem(this, "IdTruebung", typeof(System.Byte?),false, false, true);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("IdTruebung", item);
        item = new PropertyItem(this, "JahrNeuVerpachtung", typeof(System.String),false, false, false);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("JahrNeuVerpachtung", item);
        item = new PropertyItem(this, "IdAktFischRegion", typeof(System.Byte?),false, false, true);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("IdAktFischRegion", item);
        item = new PropertyItem(this, "AktBreite", typeof(System.Single?),false, false, false);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("AktBreite", item);
        item = new PropertyItem(this, "AktFischRegBem", typeof(System.String),false, false, false);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("AktFischRegBem", item);
        // WeitergabeFDB, Freigegeben and GZUEV are nullable Booleans. Unlike the plain Boolean
        // flags, their getters return null for an unset value instead of throwing.
        item = new PropertyItem(this, "WeitergabeFDB", typeof(System.Boolean?),false, false, false);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("WeitergabeFDB", item);
        item = new PropertyItem(this, "BenetzteBreite", typeof(System.Single?),false, false, false);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("BenetzteBreite", item);
        item = new PropertyItem(this, "Sichttiefe", typeof(System.Single?),false, false, false);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("Sichttiefe", item);
        // IdWasserFuehrung is the only lookup key typed as String. Its fixup therefore clears it
        // with default(string), which is null.
        item = new PropertyItem(this, "IdWasserFuehrung", typeof(System.String),false, false, true);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("IdWasserFuehrung", item);
        item = new PropertyItem(this, "Aequitaet", typeof(System.Double?),false, false, false);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("Aequitaet", item);
        item = new PropertyItem(this, "HyAkBioAbweichung", typeof(System.Single?),false, false, false);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("HyAkBioAbweichung", item);
        item = new PropertyItem(this, "IdBefischbarkeit", typeof(System.Byte?),false, false, true);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("IdBefischbarkeit", item);
        item = new PropertyItem(this, "FRIgesamt", typeof(System.Double?),false, false, false);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("FRIgesamt", item);
        // IdDatenquelle, IdFDAFDBAuftraggeber and IdErhebungsGrund are Int16?, while the other
        // lookup keys are Byte?. Each fixup assigns the lookup's Code straight into these, so Code
        // has to convert implicitly to the matching type for the assignment to compile.
        item = new PropertyItem(this, "IdDatenquelle", typeof(System.Int16?),false, false, true);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("IdDatenquelle", item);
        item = new PropertyItem(this, "HyAkBiomasse", typeof(System.Single?),false, false, false);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("HyAkBiomasse", item);
        item = new PropertyItem(this, "Bemerkung", typeof(System.String),false, false, false);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("Bemerkung", item);
        // Berechnet, Bewertet, BewertetEFI, DSKontrolliert, Datenschutz and BerichtNeuerstellen
        // follow the same pattern as BerichtGesendet: non-nullable Boolean with the second flag
        // true.
        item = new PropertyItem(this, "Berechnet", typeof(System.Boolean),false, true, false);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("Berechnet", item);
        item = new PropertyItem(this, "DiskussionBAWIGF", typeof(System.String),false, false, false);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("DiskussionBAWIGF", item);
        item = new PropertyItem(this, "Bewertet", typeof(System.Boolean),false, true, false);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("Bewertet", item);
        // This is another Id field with the third flag true. Its link FDAFDBAuftraggeber is wired
        // to it further down, after all scalar items exist.
        item = new PropertyItem(this, "IdFDAFDBAuftraggeber", typeof(System.Int16?),false, false, true);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("IdFDAFDBAuftraggeber", item);
        item = new PropertyItem(this, "BewertetEFI", typeof(System.Boolean),false, true, false);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("BewertetEFI", item);
        item = new PropertyItem(this, "Freigegeben", typeof(System.Boolean?),false, false, false);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("Freigegeben", item);
        item = new PropertyItem(this, "DiskussionBearbeiter", typeof(System.String),false, false, false);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("DiskussionBearbeiter", item);
        item = new PropertyItem(this, "DSKontrolliert", typeof(System.Boolean),false, true, false);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("DSKontrolliert", item);
        item = new PropertyItem(this, "HyAkAbuAbweichung", typeof(System.Single?),false, false, false);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("HyAkAbuAbweichung", item);
        item = new PropertyItem(this, "KommentarSchaetzung", typeof(System.String),false, false, false);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("KommentarSchaetzung", item);
        item = new PropertyItem(this, "Datenschutz", typeof(System.Boolean),false, true, false);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("Datenschutz", item);
        // The WRRL values, SchaetzungZustand and the HyAk values are all Single?. Assigning a
        // double through the typed setter needs an explicit cast in the caller, because the
        // property type is float?.
        item = new PropertyItem(this, "WRRLGesamt", typeof(System.Single?),false, false, false);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("WRRLGesamt", item);
        item = new PropertyItem(this, "HyAkAbundanz", typeof(System.Single?),false, false, false);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("HyAkAbundanz", item);
        item = new PropertyItem(this, "WRRLPhytoBenthos", typeof(System.Single?),false, false, false);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("WRRLPhytoBenthos", item);
        item = new PropertyItem(this, "SchaetzungZustand", typeof(System.Single?),false, false, false);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("SchaetzungZustand", item);
        item = new PropertyItem(this, "WRRLMakroZooBenthos", typeof(System.Single?),false, false, false);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("WRRLMakroZooBenthos", item);
        item = new PropertyItem(this, "WRRLChemie", typeof(System.Single?),false, false, false);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("WRRLChemie", item);
        // IdErhebungsGrund is created late in the list, but it still precedes the navigation
        // section that indexes it by name.
        item = new PropertyItem(this, "IdErhebungsGrund", typeof(System.Int16?),false, false, true);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("IdErhebungsGrund", item);
        item = new PropertyItem(this, "WRRLMakroPhyten", typeof(System.Single?),false, false, false);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("WRRLMakroPhyten", item);
        item = new PropertyItem(this, "BemerkungIntern", typeof(System.String),false, false, false);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("BemerkungIntern", item);
        item = new PropertyItem(this, "FIAfinalBegruendung", typeof(System.String),false, false, false);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("FIAfinalBegruendung", item);
        item = new PropertyItem(this, "BerichtNeuerstellen", typeof(System.Boolean),false, true, false);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("BerichtNeuerstellen", item);
        // TransferAG and TransferIGF are nullable DateTime. A null Value therefore casts to a null
        // DateTime? instead of throwing.
        item = new PropertyItem(this, "TransferAG", typeof(System.DateTime?),false, false, false);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("TransferAG", item);
        item = new PropertyItem(this, "TransferIGF", typeof(System.DateTime?),false, false, false);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("TransferIGF", item);
        item = new PropertyItem(this, "GZUEV", typeof(System.Boolean?),false, false, false);
        item.PropertyChanging += OnPropertyItemValueChanging;
        item.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("GZUEV", item);
        // Navigation items are created only after every scalar item exists, because each lookup
        // block indexes m_properties for its Id field. Moving this section earlier would throw
        // KeyNotFoundException during construction.
        NavigationPropertyItemBase navItem = null;
        // AufnahmeInfo is the only link built with false as its last argument, and the only one
        // given no foreign-key field. Its fixup keeps a back-reference on the other object instead
        // of copying a code into an Id field.
        navItem = new NavigationPropertyItemEntity<AufnahmeInfo>(this, "AufnahmeInfo", FixupAufnahmeInfo, false);
        navItem.PropertyChanging += OnNavigationPropertyChanging;
        navItem.PropertyChanged += OnNavigationPropertyChanged;
        m_navProperties.Add("AufnahmeInfo", navItem);
        // Each lookup link is registered in both directions. The Id item is told which link refers
        // to it, and the link is told which Id item is its foreign key. Both calls name the same
        // dictionary entry, so the pair stays consistent.
        navItem = new NavigationPropertyItemEntity<DatenquelleLookup>(this, "Datenquelle", FixupDatenquelle, true);
        m_properties["IdDatenquelle"].AddNavigationPropertyReference(navItem);
        navItem.AddForeignKeyReference(m_properties["IdDatenquelle"]);
        navItem.PropertyChanging += OnNavigationPropertyChanging;
        navItem.PropertyChanged += OnNavigationPropertyChanged;
        m_navProperties.Add("Datenquelle", navItem);
        // The pattern repeats for ErhebungsGrund with IdErhebungsGrund. The fixup passed here is
        // the method that rewrites that Id field.
        navItem = new NavigationPropertyItemEntity<ErhebungsGrundLookup>(this, "ErhebungsGrund", FixupErhebungsGrund, true);
        m_properties["IdErhebungsGrund"].AddNavigationPropertyReference(navItem);
        navItem.AddForeignKeyReference(m_properties["IdErhebungsGrund"]);
        navItem.PropertyChanging += OnNavigationPropertyChanging;
        navItem.PropertyChanged += OnNavigationPropertyChanged;
        m_navProperties.Add("ErhebungsGrund", navItem);
        // WasserFuehrung is paired with the string key IdWasserFuehrung. The wiring is identical
        // to the numeric keys; only the key type differs.
        navItem = new NavigationPropertyItemEntity<WasserFuehrungLookup>(this, "WasserFuehrung", FixupWasserFuehrung, true);
        m_properties["IdWasserFuehrung"].AddNavigationPropertyReference(navItem);
        navItem.AddForeignKeyReference(m_properties["IdWasserFuehrung"]);
        navItem.PropertyChanging += OnNavigationPropertyChanging;
        navItem.PropertyChanged += OnNavigationPropertyChanged;
        m_navProperties.Add("WasserFuehrung", navItem);
        // Befischbarkeit is paired with IdBefischbarkeit, a Byte? field.
        navItem = new NavigationPropertyItemEntity<BefischbarkeitLookup>(this, "Befischbarkeit", FixupBefischbarkeit, true);
        m_properties["IdBefischbarkeit"].AddNavigationPropertyReference(navItem);
        navItem.AddForeignKeyReference(m_properties["IdBefischbarkeit"]);
        navItem.PropertyChanging += OnNavigationPropertyChanging;
        navItem.PropertyChanged += OnNavigationPropertyChanged;
        m_navProperties.Add("Befischbarkeit", navItem);
        // Truebung is paired with IdTruebung, a Byte? field.
        navItem = new NavigationPropertyItemEntity<TruebungLookup>(this, "Truebung", FixupTruebung, true);
        m_properties["IdTruebung"].AddNavigationPropertyReference(navItem);
        navItem.AddForeignKeyReference(m_properties["IdTruebung"]);
        navItem.PropertyChanging += OnNavigationPropertyChanging;
        navItem.PropertyChanged += OnNavigationPropertyChanged;
        m_navProperties.Add("Truebung", navItem);
        // MittlWassertiefe and MaxWassertiefe share the WassertiefeLookup type but have separate
        // items, fixups and Id fields. Setting one depth link therefore rewrites only its own key
        // and leaves the other untouched.
        navItem = new NavigationPropertyItemEntity<WassertiefeLookup>(this, "MittlWassertiefe", FixupMittlWassertiefe, true);
        m_properties["IdMittlWassertiefe"].AddNavigationPropertyReference(navItem);
        navItem.AddForeignKeyReference(m_properties["IdMittlWassertiefe"]);
        navItem.PropertyChanging += OnNavigationPropertyChanging;
        navItem.PropertyChanged += OnNavigationPropertyChanged;
        m_navProperties.Add("MittlWassertiefe", navItem);
        // Max depth has its own entry name and key IdMaxWassertiefe. Reusing the MittlWassertiefe
        // name would throw, because Dictionary.Add rejects duplicate keys.
        navItem = new NavigationPropertyItemEntity<WassertiefeLookup>(this, "MaxWassertiefe", FixupMaxWassertiefe, true);
        m_properties["IdMaxWassertiefe"].AddNavigationPropertyReference(navItem);
        navItem.AddForeignKeyReference(m_properties["IdMaxWassertiefe"]);
        navItem.PropertyChanging += OnNavigationPropertyChanging;
        navItem.PropertyChanged += OnNavigationPropertyChanged;
        m_navProperties.Add("MaxWassertiefe", navItem);
        // FDAFDBAuftraggeber is paired with IdFDAFDBAuftraggeber, an Int16? field.
        navItem = new NavigationPropertyItemEntity<FDAFDBAuftraggeberLookup>(this, "FDAFDBAuftraggeber", FixupFDAFDBAuftraggeber, true);
        m_properties["IdFDAFDBAuftraggeber"].AddNavigationPropertyReference(navItem);
        navItem.AddForeignKeyReference(m_properties["IdFDAFDBAuftraggeber"]);
        navItem.PropertyChanging += OnNavigationPropertyChanging;
        navItem.PropertyChanged += OnNavigationPropertyChanged;
        m_navProperties.Add("FDAFDBAuftraggeber", navItem);
        // This link is named FischRegion, but its foreign key is IdAktFischRegion. The name pair
        // here and the assignment in FixupFischRegion must change together.
        navItem = new NavigationPropertyItemEntity<FischRegionLookup>(this, "FischRegion", FixupFischRegion, true);
        m_properties["IdAktFischRegion"].AddNavigationPropertyReference(navItem);
        navItem.AddForeignKeyReference(m_properties["IdAktFischRegion"]);
        navItem.PropertyChanging += OnNavigationPropertyChanging;
        navItem.PropertyChanged += OnNavigationPropertyChanged;
        m_navProperties.Add("FischRegion", navItem);
    }
    #endregion
    
    
    #region Simple Properties
        /// <summary>
        /// There are no comments for IdAufnahme in the schema.
        /// </summary>
        public System.Int32 IdAufnahme
        {
            // Every accessor does a string lookup in m_properties and then casts the stored
            // object. This key uses a non-nullable Int32 cast, so Value must hold a boxed int, and
            // a null would throw.
            get { return (System.Int32)m_properties["IdAufnahme"].Value; }
            set { m_properties["IdAufnahme"].Value = value; }
        }
        /// <summary>
        /// There are no comments for IdMaxWassertiefe in the schema.
        /// </summary>
        public System.Byte? IdMaxWassertiefe
        {
            // Casting to Byte? unboxes a boxed byte, or yields null for a null Value. A boxed
            // value of another numeric type, such as an int, would throw InvalidCastException
            // rather than convert.
            get { return (System.Byte?)m_properties["IdMaxWassertiefe"].Value; }
            set { m_properties["IdMaxWassertiefe"].Value = value; }
        }
        /// <summary>
        /// There are no comments for Niederschlag in the schema.
        /// </summary>
        public System.String Niederschlag
        {
            get { return (System.String)m_properties["Niederschlag"].Value; }
            set { m_properties["Niederschlag"].Value = value; }
        }
        /// <summary>
        /// There are no comments for Windstaerke in the schema.
        /// </summary>
        public System.String Windstaerke
        {
            get { return (System.String)m_properties["Windstaerke"].Value; }
            set { m_properties["Windstaerke"].Value = value; }
        }
        /// <summary>
        /// There are no comments for BerichtGesendet in the schema.
        /// </summary>
        public System.Boolean BerichtGesendet
        {
            // The setter boxes the bool into the shared item. The getter then needs exactly a
            // boxed Boolean back.
            get { return (System.Boolean)m_properties["BerichtGesendet"].Value; }
            set { m_properties["BerichtGesendet"].Value = value; }
        }
        /// <summary>
        /// There are no comments for Bewoelkung in the schema.
        /// </summary>
        public System.String Bewoelkung
        {
            get { return (System.String)m_properties["Bewoelkung"].Value; }
            set { m_properties["Bewoelkung"].Value = value; }
        }
        /// <summary>
        /// There are no comments for FRevier in the schema.
        /// </summary>
        public System.String FRevier
        {
            get { return (System.String)m_properties["FRevier"].Value; }
            set { m_properties["FRevier"].Value = value; }
        }
        /// <summary>
        /// There are no comments for ShannonWiener in the schema.
        /// </summary>
        public System.Double? ShannonWiener
        {
            // The getter unboxes to Double?, so a value stored as a boxed float would throw here,
            // even though float converts to double in ordinary code.
            get { return (System.Double?)m_properties["ShannonWiener"].Value; }
            set { m_properties["ShannonWiener"].Value = value; }
        }
        /// <summary>
        /// There are no comments for Verein in the schema.
        /// </summary>
        public System.String Verein
        {
            get { return (System.String)m_properties["Verein"].Value; }
            set { m_properties["Verein"].Value = value; }
        }
        /// <summary>
        /// There are no comments for IdMittlWassertiefe in the schema.
        /// </summary>
        public System.Byte? IdMittlWassertiefe
        {
            get { return (System.Byte?)m_properties["IdMittlWassertiefe"].Value; }
            set { m_properties["IdMittlWassertiefe"].Value = value; }
        }
        /// <summary>
        /// There are no comments for IdTruebung in the schema.
        /// </summary>
        public System.Byte? IdTruebung
        {
            get { return (System.Byte?)m_properties["IdTruebung"].Value; }
            set { m_properties["IdTruebung"].Value = value; }
        }
        /// <summary>
        /// There are no comments for JahrNeuVerpachtung in the schema.
        /// </summary>
        public System.String JahrNeuVerpachtung
        {
            get { return (System.String)m_properties["JahrNeuVerpachtung"].Value; }
            set { m_properties["JahrNeuVerpachtung"].Value = value; }
        }
        /// <summary>
        /// There are no comments for IdAktFischRegion in the schema.
        /// </summary>
        public System.Byte? IdAktFischRegion
        {
            get { return (System.Byte?)m_properties["IdAktFischRegion"].Value; }
            set { m_properties["IdAktFischRegion"].Value = value; }
        }
        /// <summary>
        /// There are no comments for AktBreite in the schema.
        /// </summary>
        public System.Single? AktBreite
        {
            get { return (System.Single?)m_properties["AktBreite"].Value; }
            set { m_properties["AktBreite"].Value = value; }
        }
        /// <summary>
        /// There are no comments for AktFischRegBem in the schema.
        /// </summary>
        public System.String AktFischRegBem
        {
            get { return (System.String)m_properties["AktFischRegBem"].Value; }
            set { m_properties["AktFischRegBem"].Value = value; }
        }
        /// <summary>
        /// There are no comments for WeitergabeFDB in the schema.
        /// </summary>
        public System.Boolean? WeitergabeFDB
        {
            get { return (System.Boolean?)m_properties["WeitergabeFDB"].Value; }
            set { m_properties["WeitergabeFDB"].Value = value; }
        }
        /// <summary>
        /// There are no comments for BenetzteBreite in the schema.
        /// </summary>
        public System.Single? BenetzteBreite
        {
            get { return (System.Single?)m_properties["BenetzteBreite"].Value; }
            set { m_properties["BenetzteBreite"].Value = value; }
        }
        /// <summary>
        /// There are no comments for Sichttiefe in the schema.
        /// </summary>
        public System.Single? Sichttiefe
        {
            get { return (System.Single?)m_properties["Sichttiefe"].Value; }
            set { m_properties["Sichttiefe"].Value = value; }
        }
        /// <summary>
        /// There are no comments for IdWasserFuehrung in the schema.
        /// </summary>
        public System.String IdWasserFuehrung
        {
            // This string key is read with a reference cast. The value written by
            // FixupWasserFuehrung comes back unchanged, including null.
            get { return (System.String)m_properties["IdWasserFuehrung"].Value; }
            set { m_properties["IdWasserFuehrung"].Value = value; }
        }
        /// <summary>
        /// There are no comments for Aequitaet in the schema.
        /// </summary>
        public System.Double? Aequitaet
        {
            get { return (System.Double?)m_properties["Aequitaet"].Value; }
            set { m_properties["Aequitaet"].Value = value; }
        }
        /// <summary>
        /// There are no comments for HyAkBioAbweichung in the schema.
        /// </summary>
        public System.Single? HyAkBioAbweichung
        {
            get { return (System.Single?)m_properties["HyAkBioAbweichung"].Value; }
            set { m_properties["HyAkBioAbweichung"].Value = value; }
        }
        /// <summary>
        /// There are no comments for IdBefischbarkeit in the schema.
        /// </summary>
        public System.Byte? IdBefischbarkeit
        {
            get { return (System.Byte?)m_properties["IdBefischbarkeit"].Value; }
            set { m_properties["IdBefischbarkeit"].Value = value; }
        }
        /// <summary>
        /// There are no comments for FRIgesamt in the schema.
        /// </summary>
        public System.Double? FRIgesamt
        {
            get { return (System.Double?)m_properties["FRIgesamt"].Value; }
            set { m_properties["FRIgesamt"].Value = value; }
        }
        /// <summary>
        /// There are no comments for IdDatenquelle in the schema.
        /// </summary>
        public System.Int16? IdDatenquelle
        {
            // This field is also written by FixupDatenquelle. Setting it directly changes only
            // this item; the shown code does not touch the Datenquelle link from here.
            get { return (System.Int16?)m_properties["IdDatenquelle"].Value; }
            set { m_properties["IdDatenquelle"].Value = value; }
        }
        /// <summary>
        /// There are no comments for HyAkBiomasse in the schema.
        /// </summary>
        public System.Single? HyAkBiomasse
        {
            get { return (System.Single?)m_properties["HyAkBiomasse"].Value; }
            set { m_properties["HyAkBiomasse"].Value = value; }
        }
        /// <summary>
        /// There are no comments for Bemerkung in the schema.
        /// </summary>
        public System.String Bemerkung
        {
            get { return (System.String)m_properties["Bemerkung"].Value; }
            set { m_properties["Bemerkung"].Value = value; }
        }
        /// <summary>
        /// There are no comments for Berechnet in the schema.
        /// </summary>
        public System.Boolean Berechnet
        {
            get { return (System.Boolean)m_properties["Berechnet"].Value; }
            set { m_properties["Berechnet"].Value = value; }
        }
        /// <summary>
        /// There are no comments for DiskussionBAWIGF in the schema.
        /// </summary>
        public System.String DiskussionBAWIGF
        {
            get { return (System.String)m_properties["DiskussionBAWIGF"].Value; }
            set { m_properties["DiskussionBAWIGF"].Value = value; }
        }
        /// <summary>
        /// There are no comments for Bewertet in the schema.
        /// </summary>
        public System.Boolean Bewertet
        {
            get { return (System.Boolean)m_properties["Bewertet"].Value; }
            set { m_properties["Bewertet"].Value = value; }
        }
        /// <summary>
        /// There are no comments for IdFDAFDBAuftraggeber in the schema.
        /// </summary>
        public System.Int16? IdFDAFDBAuftraggeber
        {
            get { return (System.Int16?)m_properties["IdFDAFDBAuftraggeber"].Value; }
            set { m_properties["IdFDAFDBAuftraggeber"].Value = value; }
        }
        /// <summary>
        /// There are no comments for BewertetEFI in the schema.
        /// </summary>
        public System.Boolean BewertetEFI
        {
            get { return (System.Boolean)m_properties["BewertetEFI"].Value; }
            set { m_properties["BewertetEFI"].Value = value; }
        }
        /// <summary>
        /// There are no comments for Freigegeben in the schema.
        /// </summary>
        public System.Boolean? Freigegeben
        {
            get { return (System.Boolean?)m_properties["Freigegeben"].Value; }
            set { m_properties["Freigegeben"].Value = value; }
        }
        /// <summary>
        /// There are no comments for DiskussionBearbeiter in the schema.
        /// </summary>
        public System.String DiskussionBearbeiter
        {
            get { return (System.String)m_properties["DiskussionBearbeiter"].Value; }
            set { m_properties["DiskussionBearbeiter"].Value = value; }
        }
        /// <summary>
        /// There are no comments for DSKontrolliert in the schema.
        /// </summary>
        public System.Boolean DSKontrolliert
        {
            get { return (System.Boolean)m_properties["DSKontrolliert"].Value; }
            set { m_properties["DSKontrolliert"].Value = value; }
        }
        /// <summary>
        /// There are no comments for HyAkAbuAbweichung in the schema.
        /// </summary>
        public System.Single? HyAkAbuAbweichung
        {
            get { return (System.Single?)m_properties["HyAkAbuAbweichung"].Value; }
            set { m_properties["HyAkAbuAbweichung"].Value = value; }
        }
        /// <summary>
        /// There are no comments for KommentarSchaetzung in the schema.
        /// </summary>
        public System.String KommentarSchaetzung
        {
            get { return (System.String)m_properties["KommentarSchaetzung"].Value; }
            set { m_properties["KommentarSchaetzung"].Value = value; }
        }
        /// <summary>
        /// There are no comments for Datenschutz in the schema.
        /// </summary>
        public System.Boolean Datenschutz
        {
            get { return (System.Boolean)m_properties["Datenschutz"].Value; }
            set { m_properties["Datenschutz"].Value = value; }
        }
        /// <summary>
        /// There are no comments for WRRLGesamt in the schema.
        /// </summary>
        public System.Single? WRRLGesamt
        {
            get { return (System.Single?)m_properties["WRRLGesamt"].Value; }
            set { m_properties["WRRLGesamt"].Value = value; }
        }
        /// <summary>
        /// There are no comments for HyAkAbundanz in the schema.
        /// </summary>
        public System.Single? HyAkAbundanz
        {
            get { return (System.Single?)m_properties["HyAkAbundanz"].Value; }
            set { m_properties["HyAkAbundanz"].Value = value; }
        }
        /// <summary>
        /// There are no comments for WRRLPhytoBenthos in the schema.
        /// </summary>
        public System.Single? WRRLPhytoBenthos
        {
            get { return (System.Single?)m_properties["WRRLPhytoBenthos"].Value; }
            set { m_properties["WRRLPhytoBenthos"].Value = value; }
        }
        /// <summary>
        /// There are no comments for SchaetzungZustand in the schema.
        /// </summary>
        public System.Single? SchaetzungZustand
        {
            get { return (System.Single?)m_properties["SchaetzungZustand"].Value; }
            set { m_properties["SchaetzungZustand"].Value = value; }
        }
        /// <summary>
        /// There are no comments for WRRLMakroZooBenthos in the schema.
        /// </summary>
        public System.Single? WRRLMakroZooBenthos
        {
            get { return (System.Single?)m_properties["WRRLMakroZooBenthos"].Value; }
            set { m_properties["WRRLMakroZooBenthos"].Value = value; }
        }
        /// <summary>
        /// There are no comments for WRRLChemie in the schema.
        /// </summary>
        public System.Single? WRRLChemie
        {
            get { return (System.Single?)m_properties["WRRLChemie"].Value; }
            set { m_properties["WRRLChemie"].Value = value; }
        }
        /// <summary>
        /// There are no comments for IdErhebungsGrund in the schema.
        /// </summary>
        public System.Int16? IdErhebungsGrund
        {
            get { return (System.Int16?)m_properties["IdErhebungsGrund"].Value; }
            set { m_properties["IdErhebungsGrund"].Value = value; }
        }
        /// <summary>
        /// There are no comments for WRRLMakroPhyten in the schema.
        /// </summary>
        public System.Single? WRRLMakroPhyten
        {
            get { return (System.Single?)m_properties["WRRLMakroPhyten"].Value; }
            set { m_properties["WRRLMakroPhyten"].Value = value; }
        }
        /// <summary>
        /// There are no comments for BemerkungIntern in the schema.
        /// </summary>
        public System.String BemerkungIntern
        {
            get { return (System.String)m_properties["BemerkungIntern"].Value; }
            set { m_properties["BemerkungIntern"].Value = value; }
        }
        /// <summary>
        /// There are no comments for FIAfinalBegruendung in the schema.
        /// </summary>
        public System.String FIAfinalBegruendung
        {
            get { return (System.String)m_properties["FIAfinalBegruendung"].Value; }
            set { m_properties["FIAfinalBegruendung"].Value = value; }
        }
        /// <summary>
        /// There are no comments for BerichtNeuerstellen in the schema.
        /// </summary>
        public System.Boolean BerichtNeuerstellen
        {
            get { return (System.Boolean)m_properties["BerichtNeuerstellen"].Value; }
            set { m_properties["BerichtNeuerstellen"].Value = value; }
        }
        /// <summary>
        /// There are no comments for TransferAG in the schema.
        /// </summary>
        public System.DateTime? TransferAG
        {
            get { return (System.DateTime?)m_properties["TransferAG"].Value; }
            set { m_properties["TransferAG"].Value = value; }
        }
        /// <summary>
        /// There are no comments for TransferIGF in the schema.
        /// </summary>
        public System.DateTime? TransferIGF
        {
            get { return (System.DateTime?)m_properties["TransferIGF"].Value; }
            set { m_properties["TransferIGF"].Value = value; }
        }
        /// <summary>
        /// There are no comments for GZUEV in the schema.
        /// </summary>
        public System.Boolean? GZUEV
        {
            get { return (System.Boolean?)m_properties["GZUEV"].Value; }
            set { m_properties["GZUEV"].Value = value; }
        }
    #endregion

    #region Navigation Properties
    /// <summary>
    /// There are no comments for AufnahmeInfo in the schema.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public AufnahmeInfo AufnahmeInfo
    {
        // The as cast relies on the entry under this name being a NavigationPropertyItemEntity of
        // AufnahmeInfo. With any other type, as would yield null and reading ValueTyped would
        // throw NullReferenceException.
        get { return (m_navProperties["AufnahmeInfo"] as NavigationPropertyItemEntity<AufnahmeInfo>).ValueTyped; }
        set
        {
            (m_navProperties["AufnahmeInfo"] as NavigationPropertyItemEntity<AufnahmeInfo>).ValueTyped = value;
        }
    }
    /// <summary>
    /// This method is handed to the AufnahmeInfo navigation item in the constructor and receives
    /// the previously linked value. It keeps the partner's AufnahmeDetails reference in line with
    /// this link.
    /// </summary>
    void FixupAufnahmeInfo(AufnahmeInfo previousValue)
    {
        // The old partner is cleared only while it still points at this object. Example: if old
        // partner X points here, X.AufnahmeDetails becomes null; if X has since been tied to
        // record B, it keeps pointing at B.
        if (previousValue != null && previousValue.AufnahmeDetails == this)
        {
            previousValue.AufnahmeDetails = null;
        }
        // This reads the current link, not the argument. After a set to null nothing is attached,
        // and only the clearing step above has any effect.
        if (AufnahmeInfo != null)
        {
            // The new partner is made to point at this record, so navigating from either side
            // reaches the other.
            AufnahmeInfo.AufnahmeDetails = this;
        }
    }

    /// <summary>
    /// There are no comments for Datenquelle in the schema.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public DatenquelleLookup Datenquelle
    {
        get { return (m_navProperties["Datenquelle"] as NavigationPropertyItemEntity<DatenquelleLookup>).ValueTyped; }
        set
        {
            (m_navProperties["Datenquelle"] as NavigationPropertyItemEntity<DatenquelleLookup>).ValueTyped = value;
        }
    }
    /// <summary>
    /// The current lookup's Code is copied into IdDatenquelle; previousValue is not read, because
    /// the key depends only on the new link. Example: linking a lookup whose Code is 5 sets
    /// IdDatenquelle to 5.
    /// </summary>
    void FixupDatenquelle(DatenquelleLookup previousValue)
    {
        if (Datenquelle != null)
        {
            this.IdDatenquelle = Datenquelle.Code;
        }
        else
        {
            // default(Int16?) is null, so removing the link leaves no stale code in the key.
            this.IdDatenquelle = default(System.Int16?);
        }
    }

    /// <summary>
    /// There are no comments for ErhebungsGrund in the schema.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public ErhebungsGrundLookup ErhebungsGrund
    {
        get { return (m_navProperties["ErhebungsGrund"] as NavigationPropertyItemEntity<ErhebungsGrundLookup>).ValueTyped; }
        set
        {
            (m_navProperties["ErhebungsGrund"] as NavigationPropertyItemEntity<ErhebungsGrundLookup>).ValueTyped = value;
        }
    }
    /// <summary>
    /// Same rule for ErhebungsGrund. The new link's Code becomes IdErhebungsGrund, and a null link
    /// clears it to null.
    /// </summary>
    void FixupErhebungsGrund(ErhebungsGrundLookup previousValue)
    {
        if (ErhebungsGrund != null)
        {
            this.IdErhebungsGrund = ErhebungsGrund.Code;
        }
        else
        {
            this.IdErhebungsGrund = default(System.Int16?);
        }
    }

    /// <summary>
    /// There are no comments for WasserFuehrung in the schema.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public WasserFuehrungLookup WasserFuehrung
    {
        get { return (m_navProperties["WasserFuehrung"] as NavigationPropertyItemEntity<WasserFuehrungLookup>).ValueTyped; }
        set
        {
            (m_navProperties["WasserFuehrung"] as NavigationPropertyItemEntity<WasserFuehrungLookup>).ValueTyped = value;
        }
    }
    /// <summary>
    /// The string Code is copied by reference into IdWasserFuehrung, so the key and the lookup's
    /// Code refer to the same string instance afterwards.
    /// </summary>
    void FixupWasserFuehrung(WasserFuehrungLookup previousValue)
    {
        if (WasserFuehrung != null)
        {
            this.IdWasserFuehrung = WasserFuehrung.Code;
        }
        else
        {
            // default(string) is null, so unlinking clears the key to null rather than to an empty
            // string.
            this.IdWasserFuehrung = default(System.String);
        }
    }

    /// <summary>
    /// There are no comments for Befischbarkeit in the schema.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public BefischbarkeitLookup Befischbarkeit
    {
        get { return (m_navProperties["Befischbarkeit"] as NavigationPropertyItemEntity<BefischbarkeitLookup>).ValueTyped; }
        set
        {
            (m_navProperties["Befischbarkeit"] as NavigationPropertyItemEntity<BefischbarkeitLookup>).ValueTyped = value;
        }
    }
    /// <summary>
    /// Befischbarkeit drives IdBefischbarkeit. Example: linking a lookup whose Code is 2 sets the
    /// key to 2, and null sets it to null.
    /// </summary>
    void FixupBefischbarkeit(BefischbarkeitLookup previousValue)
    {
        if (Befischbarkeit != null)
        {
            this.IdBefischbarkeit = Befischbarkeit.Code;
        }
        else
        {
            this.IdBefischbarkeit = default(System.Byte?);
        }
    }

    /// <summary>
    /// There are no comments for Truebung in the schema.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public TruebungLookup Truebung
    {
        get { return (m_navProperties["Truebung"] as NavigationPropertyItemEntity<TruebungLookup>).ValueTyped; }
        set
        {
            (m_navProperties["Truebung"] as NavigationPropertyItemEntity<TruebungLookup>).ValueTyped = value;
        }
    }
    /// <summary>
    /// Truebung drives IdTruebung in the same way, through a Byte? key.
    /// </summary>
    void FixupTruebung(TruebungLookup previousValue)
    {
        if (Truebung != null)
        {
            this.IdTruebung = Truebung.Code;
        }
        else
        {
            this.IdTruebung = default(System.Byte?);
        }
    }

    /// <summary>
    /// There are no comments for MittlWassertiefe in the schema.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public WassertiefeLookup MittlWassertiefe
    {
        get { return (m_navProperties["MittlWassertiefe"] as NavigationPropertyItemEntity<WassertiefeLookup>).ValueTyped; }
        set
        {
            (m_navProperties["MittlWassertiefe"] as NavigationPropertyItemEntity<WassertiefeLookup>).ValueTyped = value;
        }
    }
    /// <summary>
    /// This fixup writes only IdMittlWassertiefe, even though MaxWassertiefe uses the same lookup
    /// type.
    /// </summary>
    void FixupMittlWassertiefe(WassertiefeLookup previousValue)
    {
        if (MittlWassertiefe != null)
        {
            this.IdMittlWassertiefe = MittlWassertiefe.Code;
        }
        else
        {
            this.IdMittlWassertiefe = default(System.Byte?);
        }
    }

    /// <summary>
    /// There are no comments for MaxWassertiefe in the schema.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public WassertiefeLookup MaxWassertiefe
    {
        get { return (m_navProperties["MaxWassertiefe"] as NavigationPropertyItemEntity<WassertiefeLookup>).ValueTyped; }
        set
        {
            (m_navProperties["MaxWassertiefe"] as NavigationPropertyItemEntity<WassertiefeLookup>).ValueTyped = value;
        }
    }
    /// <summary>
    /// This fixup writes only IdMaxWassertiefe, which keeps the two depth keys independent.
    /// </summary>
    void FixupMaxWassertiefe(WassertiefeLookup previousValue)
    {
        if (MaxWassertiefe != null)
        {
            this.IdMaxWassertiefe = MaxWassertiefe.Code;
        }
        else
        {
            this.IdMaxWassertiefe = default(System.Byte?);
        }
    }

    /// <summary>
    /// There are no comments for FDAFDBAuftraggeber in the schema.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FDAFDBAuftraggeberLookup FDAFDBAuftraggeber
    {
        get { return (m_navProperties["FDAFDBAuftraggeber"] as NavigationPropertyItemEntity<FDAFDBAuftraggeberLookup>).ValueTyped; }
        set
        {
            (m_navProperties["FDAFDBAuftraggeber"] as NavigationPropertyItemEntity<FDAFDBAuftraggeberLookup>).ValueTyped = value;
        }
    }
    /// <summary>
    /// FDAFDBAuftraggeber drives IdFDAFDBAuftraggeber. A null link clears the Int16? key to null.
    /// </summary>
    void FixupFDAFDBAuftraggeber(FDAFDBAuftraggeberLookup previousValue)
    {
        if (FDAFDBAuftraggeber != null)
        {
            this.IdFDAFDBAuftraggeber = FDAFDBAuftraggeber.Code;
        }
        else
        {
            this.IdFDAFDBAuftraggeber = default(System.Int16?);
        }
    }

    /// <summary>
    /// There are no comments for FischRegion in the schema.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FischRegionLookup FischRegion
    {
        get { return (m_navProperties["FischRegion"] as NavigationPropertyItemEntity<FischRegionLookup>).ValueTyped; }
        set
        {
            (m_navProperties["FischRegion"] as NavigationPropertyItemEntity<FischRegionLookup>).ValueTyped = value;
        }
    }
    /// <summary>
    /// The FischRegion link writes IdAktFischRegion, the only key whose name differs from its
    /// link's name.
    /// </summary>
    void FixupFischRegion(FischRegionLookup previousValue)
    {
        if (FischRegion != null)
        {
            this.IdAktFischRegion = FischRegion.Code;
        }
        else
        {
            this.IdAktFischRegion = default(System.Byte?);
        }
    }
        #endregion
    #region State Management
    /// <summary>
    /// This reentrancy guard for Delete is true only while a Delete call on this object is running.
    /// </summary>
    bool m_deleting;

    /// <summary>
    /// The linked AufnahmeInfo is deleted while this record is still registered with the provider,
    /// and this record is removed only afterwards.
    /// </summary>
    public override void Delete()
    {
        // A nested call made while the first is still running returns at once. If the linked
        // record's own Delete leads back here, the cycle therefore ends instead of recursing.
        if (m_deleting) return;

        // The finally block resets the flag even when a step throws. A failed delete therefore
        // does not block later Delete calls on this object.
        try
        {
            // The flag is set before any outside call, so reentry during AufnahmeInfo.Delete or
            // RemoveEntity is caught.
            m_deleting = true;
            // With no linked AufnahmeInfo, the null-conditional skips this step, and deletion goes
            // straight on to the provider.
            AufnahmeInfo?.Delete();
            // With no data provider, nothing is removed and the call ends without error. The
            // finally block still resets the guard.
            m_dataProvider?.RemoveEntity(this);
        }
        finally { m_deleting = false; }
    }
    #endregion
}

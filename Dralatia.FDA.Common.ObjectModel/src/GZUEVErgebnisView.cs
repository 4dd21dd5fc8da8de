/*
 * Represents one result row per survey, keyed on the single integer IdAufnahme, as a set of named
 * slots in the property store inherited from EntityBase. The constructor registers one
 * PropertyItem per column under its name, routes each item's changing and changed events to the
 * base handlers, and marks IdAufnahme as the key. Every public property then reads and writes its
 * value by looking up that same name and casting. No property keeps its own field, so a getter or
 * setter only works for a name the constructor has registered, and the name strings must match
 * exactly in both places.
 */
using System;

namespace Dralatia.FDA.Common.ObjectModel
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Diagnostics.DebuggerDisplay("[GZUEVErgebnisView] IdAufnahme={IdAufnahme}, State={State}")]
    public class GZUEVErgebnisView : EntityBase
    {
        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public GZUEVErgebnisView()
        {
            // One local is reused for every registration, and each block overwrites it with a new
            // item. Each item stays reachable only through m_properties (and m_keys for the key),
            // so the local holds nothing of use once the constructor ends.
            var initializedItem = default(PropertyItem);

            // Properties Initialization
            initializedItem = new PropertyItem(this, "Messstellen_Nr", typeof(System.String), false, false, false);
            // These subscriptions make every change to the item pass through the base class's
            // OnPropertyItemValueChanging and OnPropertyItemValueChanged. A registration without
            // these two lines would still store values, but those handlers would never see its
            // changes.
            initializedItem.PropertyChanging += OnPropertyItemValueChanging;
            initializedItem.PropertyChanged += OnPropertyItemValueChanged;
            // The same string is passed to the PropertyItem constructor, to Add, and to the
            // lookups in the getter and setter below. All of them must match character for
            // character, including umlauts in names such as Gewässername, or the lookup finds no
            // entry.
            m_properties.Add("Messstellen_Nr", initializedItem);
            // Gewässername, StreckenName, Datum and ko_Krit are registered with true as the second
            // flag, and the other non-key entries with false. When adding a column, copy the flag
            // pattern deliberately rather than taking it from whichever block is nearest.
            initializedItem = new PropertyItem(this, "Gewässername", typeof(System.String), false, true, false);
            initializedItem.PropertyChanging += OnPropertyItemValueChanging;
            initializedItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Gewässername", initializedItem);
            initializedItem = new PropertyItem(this, "StreckenName", typeof(System.String), false, true, false);
            initializedItem.PropertyChanging += OnPropertyItemValueChanging;
            initializedItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("StreckenName", initializedItem);
            initializedItem = new PropertyItem(this, "Route_ID", typeof(System.String), false, false, false);
            initializedItem.PropertyChanging += OnPropertyItemValueChanging;
            initializedItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Route_ID", initializedItem);
            // The registered type must agree with the cast in the getter: Station is registered as
            // float? and read back as Nullable<Single>. Both a boxed float and a null unbox to
            // float?, so a stored null reads back as null rather than throwing.
            initializedItem = new PropertyItem(this, "Station", typeof(float?), false, false, false);
            initializedItem.PropertyChanging += OnPropertyItemValueChanging;
            initializedItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Station", initializedItem);
            initializedItem = new PropertyItem(this, "Bemerkung", typeof(System.String), false, false, false);
            initializedItem.PropertyChanging += OnPropertyItemValueChanging;
            initializedItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Bemerkung", initializedItem);
            initializedItem = new PropertyItem(this, "Proben_Nr", typeof(System.String), false, false, false);
            initializedItem.PropertyChanging += OnPropertyItemValueChanging;
            initializedItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Proben_Nr", initializedItem);
            // Datum and IdAufnahme are the only non-nullable value types in this class. Every
            // other numeric and boolean column is registered with a nullable type, and the text
            // columns are strings.
            initializedItem = new PropertyItem(this, "Datum", typeof(System.DateTime), false, true, false);
            initializedItem.PropertyChanging += OnPropertyItemValueChanging;
            initializedItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Datum", initializedItem);
            // IdAufnahme is the only entry with all three flags set to true and the only one
            // passed to m_keys, so the entity's identity is this single integer. The class's
            // DebuggerDisplay shows the same value.
            initializedItem = new PropertyItem(this, "IdAufnahme", typeof(System.Int32), true, true, true);
            initializedItem.PropertyChanging += OnPropertyItemValueChanging;
            initializedItem.PropertyChanged += OnPropertyItemValueChanged;
            // The same PropertyItem instance goes into both m_keys and m_properties. A value set
            // through the IdAufnahme property is therefore exactly the value the key list holds.
            m_keys.Add(initializedItem);
            m_properties.Add("IdAufnahme", initializedItem);
            initializedItem = new PropertyItem(this, "Fischbioregion", typeof(System.String), false, false, false);
            initializedItem.PropertyChanging += OnPropertyItemValueChanging;
            initializedItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Fischbioregion", initializedItem);
            initializedItem = new PropertyItem(this, "Fischregion", typeof(System.String), false, false, false);
            initializedItem.PropertyChanging += OnPropertyItemValueChanging;
            initializedItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Fischregion", initializedItem);
            // FRI_Lb is stored as float?, while FRI_akt, registered next, is double?. Comparing
            // them widens the float: for example, 0.1f becomes 0.100000001490116 as a double, so
            // an equality test between the two columns can fail for values that print alike.
            initializedItem = new PropertyItem(this, "FRI_Lb", typeof(float?), false, false, false);
            initializedItem.PropertyChanging += OnPropertyItemValueChanging;
            initializedItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("FRI_Lb", initializedItem);
            // The registered type, the getter's cast and the property's declared type are each
            // written out separately, and nothing checks them against each other. When editing any
            // one of them, change all three together.
            initializedItem = new PropertyItem(this, "FRI_akt", typeof(double?), false, false, false);
            initializedItem.PropertyChanging += OnPropertyItemValueChanging;
            initializedItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("FRI_akt", initializedItem);
            initializedItem = new PropertyItem(this, "FÖZ_Einschätzung", typeof(float?), false, false, false);
            initializedItem.PropertyChanging += OnPropertyItemValueChanging;
            initializedItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("FÖZ_Einschätzung", initializedItem);
            initializedItem = new PropertyItem(this, "FIA_tats", typeof(float?), false, false, false);
            initializedItem.PropertyChanging += OnPropertyItemValueChanging;
            initializedItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("FIA_tats", initializedItem);
            // ko_Krit is a string column, while koKritBiomasse and koKritFRI further down are
            // nullable booleans. Nothing in this class keeps the string and the two flags
            // consistent with each other.
            initializedItem = new PropertyItem(this, "ko_Krit", typeof(System.String), false, true, false);
            initializedItem.PropertyChanging += OnPropertyItemValueChanging;
            initializedItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("ko_Krit", initializedItem);
            initializedItem = new PropertyItem(this, "FIA_ohne_ko", typeof(double?), false, false, false);
            initializedItem.PropertyChanging += OnPropertyItemValueChanging;
            initializedItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("FIA_ohne_ko", initializedItem);
            initializedItem = new PropertyItem(this, "Abu_Bewertung", typeof(double?), false, false, false);
            initializedItem.PropertyChanging += OnPropertyItemValueChanging;
            initializedItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Abu_Bewertung", initializedItem);
            initializedItem = new PropertyItem(this, "Biom_Bewertung", typeof(double?), false, false, false);
            initializedItem.PropertyChanging += OnPropertyItemValueChanging;
            initializedItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Biom_Bewertung", initializedItem);
            initializedItem = new PropertyItem(this, "EFI_score", typeof(double?), false, false, false);
            initializedItem.PropertyChanging += OnPropertyItemValueChanging;
            initializedItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("EFI_score", initializedItem);
            initializedItem = new PropertyItem(this, "EFI_class", typeof(System.String), false, false, false);
            initializedItem.PropertyChanging += OnPropertyItemValueChanging;
            initializedItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("EFI_class", initializedItem);
            initializedItem = new PropertyItem(this, "Bundesland", typeof(System.String), false, false, false);
            initializedItem.PropertyChanging += OnPropertyItemValueChanging;
            initializedItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Bundesland", initializedItem);
            // Qualitativ, koKritBiomasse and koKritFRI are bool?, so each has three states: true,
            // false and null. A test such as view.Qualitativ == true treats null the same as
            // false.
            initializedItem = new PropertyItem(this, "Qualitativ", typeof(bool?), false, false, false);
            initializedItem.PropertyChanging += OnPropertyItemValueChanging;
            initializedItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Qualitativ", initializedItem);
            initializedItem = new PropertyItem(this, "Turnus", typeof(System.String), false, false, false);
            initializedItem.PropertyChanging += OnPropertyItemValueChanging;
            initializedItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Turnus", initializedItem);
            initializedItem = new PropertyItem(this, "koKritBiomasse", typeof(bool?), false, false, false);
            initializedItem.PropertyChanging += OnPropertyItemValueChanging;
            initializedItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("koKritBiomasse", initializedItem);
            initializedItem = new PropertyItem(this, "koKritFRI", typeof(bool?), false, false, false);
            initializedItem.PropertyChanging += OnPropertyItemValueChanging;
            initializedItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("koKritFRI", initializedItem);
            // ErhebungsGrund is registered as short?. The getter's unbox to Nullable<Int16>
            // succeeds only if the stored object is a boxed Int16 or null, so an int written into
            // the item's Value elsewhere would make the getter throw InvalidCastException. Writing
            // through the typed setter always stores a short or null.
            initializedItem = new PropertyItem(this, "ErhebungsGrund", typeof(short?), false, false, false);
            initializedItem.PropertyChanging += OnPropertyItemValueChanging;
            initializedItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("ErhebungsGrund", initializedItem);
            initializedItem = new PropertyItem(this, "DiskussionBAWIGF", typeof(System.String), false, false, false);
            initializedItem.PropertyChanging += OnPropertyItemValueChanging;
            initializedItem.PropertyChanged += OnPropertyItemValueChanged;
            // DiskussionBAWIGF is the last registration. The order of the Add calls only fixes the
            // order in which m_properties is filled; no accessor here depends on it, because all
            // access is by name.
            m_properties.Add("DiskussionBAWIGF", initializedItem);
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "emgen")]
        public string Messstellen_Nr
        {
            // Every getter in this class has the same shape: look up the item by name and cast its
            // Value to the declared property type. There is no caching and no fallback, so each
            // read costs one keyed lookup and one cast.
            get
            {
                // A cast to String is a reference conversion, not an unbox: a null Value returns
                // null, and a Value of any other type throws InvalidCastException.
                return (global::System.String)m_properties["Messstellen_Nr"].Value;
            }
            set
            {
                // Setters do no validation of their own. The value, including null for strings, is
                // handed straight to the PropertyItem, and any notification comes from the events
                // wired in the constructor.
                m_properties["Messstellen_Nr"].Value = value;
            }
        
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "emgen")]
        public string Gewässername
        {
            get
            {
                return (global::System.String)m_properties["Gewässername"].Value;
            }
            set
            {
                m_properties["Gewässername"].Value = value;
            }
        
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "emgen")]
        public string StreckenName
        {
            get
            {
                return (global::System.String)m_properties["StreckenName"].Value;
            }
            set
            {
                m_properties["StreckenName"].Value = value;
            }
        
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "emgen")]
        public string Route_ID
        {
            get
            {
                return (global::System.String)m_properties["Route_ID"].Value;
            }
            set
            {
                m_properties["Route_ID"].Value = value;
            }
        
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "emgen")]
        public Nullable<global::System.Single> Station
        {
            get
            {
                return (global::System.Nullable<global::System.Single>)m_properties["Station"].Value;
            }
            set
            {
                m_properties["Station"].Value = value;
            }
        
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "emgen")]
        public string Bemerkung
        {
            get
            {
                return (global::System.String)m_properties["Bemerkung"].Value;
            }
            set
            {
                m_properties["Bemerkung"].Value = value;
            }
        
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "emgen")]
        public string Proben_Nr
        {
            get
            {
                return (global::System.String)m_properties["Proben_Nr"].Value;
            }
            set
            {
                m_properties["Proben_Nr"].Value = value;
            }
        
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "emgen")]
        public global::System.DateTime Datum
        {
            get
            {
                // Unlike the nullable columns, this unbox has no null case: a null Value throws
                // NullReferenceException here. Code that reads Datum must therefore run only after
                // a date has been stored.
                return (global::System.DateTime)m_properties["Datum"].Value;
            }
            set
            {
                m_properties["Datum"].Value = value;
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
                // Like Datum, this unbox to Int32 has no null case. It also needs the stored
                // object to be exactly a boxed Int32, so a boxed long with the same number would
                // throw InvalidCastException.
                return (global::System.Int32)m_properties["IdAufnahme"].Value;
            }
            set
            {
                // Writing the key goes through the same PropertyItem that m_keys holds, so
                // changing IdAufnahme changes the entity's key in place rather than adding a
                // second key entry.
                m_properties["IdAufnahme"].Value = value;
            }
        
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "emgen")]
        public string Fischbioregion
        {
            get
            {
                return (global::System.String)m_properties["Fischbioregion"].Value;
            }
            set
            {
                m_properties["Fischbioregion"].Value = value;
            }
        
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "emgen")]
        public string Fischregion
        {
            get
            {
                return (global::System.String)m_properties["Fischregion"].Value;
            }
            set
            {
                m_properties["Fischregion"].Value = value;
            }
        
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "emgen")]
        public Nullable<global::System.Single> FRI_Lb
        {
            get
            {
                return (global::System.Nullable<global::System.Single>)m_properties["FRI_Lb"].Value;
            }
            set
            {
                m_properties["FRI_Lb"].Value = value;
            }
        
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "emgen")]
        public Nullable<global::System.Double> FRI_akt
        {
            get
            {
                // FRI_akt, FIA_ohne_ko, Abu_Bewertung, Biom_Bewertung and EFI_score are double?,
                // whereas FRI_Lb, FÖZ_Einschätzung and FIA_tats are float?. Each cast must keep
                // the exact registered type: a boxed float does not unbox to double?, even though
                // float converts to double implicitly.
                return (global::System.Nullable<global::System.Double>)m_properties["FRI_akt"].Value;
            }
            set
            {
                m_properties["FRI_akt"].Value = value;
            }
        
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "emgen")]
        public Nullable<global::System.Single> FÖZ_Einschätzung
        {
            get
            {
                return (global::System.Nullable<global::System.Single>)m_properties["FÖZ_Einschätzung"].Value;
            }
            set
            {
                m_properties["FÖZ_Einschätzung"].Value = value;
            }
        
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "emgen")]
        public Nullable<global::System.Single> FIA_tats
        {
            get
            {
                return (global::System.Nullable<global::System.Single>)m_properties["FIA_tats"].Value;
            }
            set
            {
                m_properties["FIA_tats"].Value = value;
            }
        
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "emgen")]
        public string ko_Krit
        {
            get
            {
                return (global::System.String)m_properties["ko_Krit"].Value;
            }
            set
            {
                m_properties["ko_Krit"].Value = value;
            }
        
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "emgen")]
        public Nullable<global::System.Double> FIA_ohne_ko
        {
            get
            {
                return (global::System.Nullable<global::System.Double>)m_properties["FIA_ohne_ko"].Value;
            }
            set
            {
                m_properties["FIA_ohne_ko"].Value = value;
            }
        
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "emgen")]
        public Nullable<global::System.Double> Abu_Bewertung
        {
            get
            {
                return (global::System.Nullable<global::System.Double>)m_properties["Abu_Bewertung"].Value;
            }
            set
            {
                m_properties["Abu_Bewertung"].Value = value;
            }
        
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "emgen")]
        public Nullable<global::System.Double> Biom_Bewertung
        {
            get
            {
                return (global::System.Nullable<global::System.Double>)m_properties["Biom_Bewertung"].Value;
            }
            set
            {
                m_properties["Biom_Bewertung"].Value = value;
            }
        
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "emgen")]
        public Nullable<global::System.Double> EFI_score
        {
            get
            {
                return (global::System.Nullable<global::System.Double>)m_properties["EFI_score"].Value;
            }
            set
            {
                m_properties["EFI_score"].Value = value;
            }
        
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "emgen")]
        public string EFI_class
        {
            get
            {
                // EFI_class is held as text next to the numeric EFI_score. No code here derives
                // one from the other, so the two can disagree if only one of them is set.
                return (global::System.String)m_properties["EFI_class"].Value;
            }
            set
            {
                m_properties["EFI_class"].Value = value;
            }
        
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "emgen")]
        public string Bundesland
        {
            get
            {
                return (global::System.String)m_properties["Bundesland"].Value;
            }
            set
            {
                m_properties["Bundesland"].Value = value;
            }
        
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "emgen")]
        public Nullable<global::System.Boolean> Qualitativ
        {
            get
            {
                return (global::System.Nullable<global::System.Boolean>)m_properties["Qualitativ"].Value;
            }
            set
            {
                m_properties["Qualitativ"].Value = value;
            }
        
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "emgen")]
        public string Turnus
        {
            get
            {
                return (global::System.String)m_properties["Turnus"].Value;
            }
            set
            {
                m_properties["Turnus"].Value = value;
            }
        
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "emgen")]
        public Nullable<global::System.Boolean> koKritBiomasse
        {
            get
            {
                return (global::System.Nullable<global::System.Boolean>)m_properties["koKritBiomasse"].Value;
            }
            set
            {
                m_properties["koKritBiomasse"].Value = value;
            }
        
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "emgen")]
        public Nullable<global::System.Boolean> koKritFRI
        {
            get
            {
                return (global::System.Nullable<global::System.Boolean>)m_properties["koKritFRI"].Value;
            }
            set
            {
                m_properties["koKritFRI"].Value = value;
            }
        
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "emgen")]
        public Nullable<global::System.Int16> ErhebungsGrund
        {
            get
            {
                return (global::System.Nullable<global::System.Int16>)m_properties["ErhebungsGrund"].Value;
            }
            set
            {
                // The short? setter boxes a non-null value as Int16, which is exactly what the
                // getter's cast expects, and stores null as null.
                m_properties["ErhebungsGrund"].Value = value;
            }
        
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "emgen")]
        public string DiskussionBAWIGF
        {
            get
            {
                return (global::System.String)m_properties["DiskussionBAWIGF"].Value;
            }
            set
            {
                // A property added after this one needs both a matching constructor registration
                // and a getter-setter pair like this, because there is no backing field to fall
                // back on.
                m_properties["DiskussionBAWIGF"].Value = value;
            }
        
        }
    
    	#endregion
    }
}

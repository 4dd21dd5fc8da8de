/*
 * Defines an editable entity whose values are not plain C# fields but named PropertyItem entries
 * created in the constructor, each wired to the base class change handlers. The typed properties
 * read and write those entries by name and cast the stored object back to the declared type. Seven
 * navigation items tie lookup objects or the parent FliessGewaesser to their foreign-key items,
 * and each has a fixup callback that copies the related object's code or id into the key value
 * when the reference changes. The parent fixup also keeps the parent's WanderhindernisSet in step,
 * and Delete detaches the entity from that set and passes it to the data provider, with a flag
 * blocking reentry.
 */
namespace Dralatia.FDA.Common.ObjectModel
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics;

    /// <summary>
    /// The debugger shows the key value and the State member in its summary line instead of the
    /// type name.
    /// </summary>
    [DebuggerDisplay("[Wanderhindernis] IdWanderhindernis={IdWanderhindernis}, State={State}")]
    public class Wanderhindernis : EditableEntityBase, IValidateableObject
    {
        /// <summary>
        /// Reentry guard for Delete. It is true only while Delete is running, so a nested Delete
        /// call made during the parent-set removal or the provider call returns at once instead of
        /// running the removal again.
        /// </summary>
        private bool m_deleting;

        #region Constructor

        /// <summary>
        /// Builds every value slot and relationship. Order matters: all simple PropertyItems must
        /// be in m_properties before the navigation section, because that section looks up the
        /// foreign-key items by name and would find nothing if it ran first.
        /// </summary>
        public Wanderhindernis()
        {
            // Simple properties

            var item = new PropertyItem(this, "IdWanderhindernis", typeof(System.Int32), isKey: true, true, true);
            // Every item, this one included, forwards its changing and changed events to the same
            // two base handlers. A new column therefore needs both subscriptions, or its edits
            // will not reach the entity's change tracking.
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            // Only IdWanderhindernis goes into m_keys; it is created with isKey true, and every
            // other item passes false.
            m_keys.Add(item);
            // The string given here must match the one used in the property accessors and
            // navigation wiring below, since every lookup is done by that exact name.
            m_properties.Add("IdWanderhindernis", item);

            // The two trailing unnamed flags are true, true here, as for the key, IdTyp and
            // Timestamp. The coordinates and FlussKm use true, false; the nullable lookup ids use
            // false, true; all other columns use false, false.
            item = new PropertyItem(this, "IdGewaesser", typeof(System.Int32), isKey: false, true, true);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("IdGewaesser", item);

            // XKoord, YKoord and FlussKm are non-nullable value types, so their items must hold a
            // boxed value of exactly that type before the getters are read.
            item = new PropertyItem(this, "XKoord", typeof(System.Double), isKey: false, true, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("XKoord", item);

            item = new PropertyItem(this, "YKoord", typeof(System.Double), isKey: false, true, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("YKoord", item);

            item = new PropertyItem(this, "FlussKm", typeof(System.Single), isKey: false, true, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("FlussKm", item);

            // IdTyp is a non-nullable Byte, unlike the other lookup ids, which are Byte?. This
            // difference shapes FixupTyp further down.
            item = new PropertyItem(this, "IdTyp", typeof(System.Byte), isKey: false, true, true);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("IdTyp", item);

            // String items may hold null; the getter's reference cast then returns null instead of
            // throwing.
            item = new PropertyItem(this, "Funktion", typeof(System.String), isKey: false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Funktion", item);

            item = new PropertyItem(this, "Name", typeof(System.String), isKey: false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Name", item);

            // Errichtungsjahr is stored as a full DateTime? even though only a point in time is
            // kept; no part of it is trimmed here.
            item = new PropertyItem(this, "Errichtungsjahr", typeof(System.DateTime?), isKey: false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Errichtungsjahr", item);

            item = new PropertyItem(this, "Leistung", typeof(System.Double?), isKey: false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Leistung", item);

            item = new PropertyItem(this, "MaxSchluckverm", typeof(System.Double?), isKey: false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("MaxSchluckverm", item);

            item = new PropertyItem(this, "Arbeitswassermenge", typeof(System.Double?), isKey: false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Arbeitswassermenge", item);

            item = new PropertyItem(this, "LaengeStau", typeof(System.Double?), isKey: false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("LaengeStau", item);

            item = new PropertyItem(this, "DotRestwasser", typeof(System.Double?), isKey: false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("DotRestwasser", item);

            item = new PropertyItem(this, "DotRestwVonBis", typeof(System.String), isKey: false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("DotRestwVonBis", item);

            item = new PropertyItem(this, "LaengeAusleitung", typeof(System.Double?), isKey: false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("LaengeAusleitung", item);

            item = new PropertyItem(this, "LaengeRestwasser", typeof(System.Double?), isKey: false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("LaengeRestwasser", item);

            // IdMorphologieRestw, IdSeiteEinmuendung, IdFWArt, IdFWFunktion and IdFAbstiegFunktion
            // all use the false, true flag pair and are the foreign keys of the nullable lookup
            // navigations.
            item = new PropertyItem(this, "IdMorphologieRestw", typeof(System.Byte?), isKey: false, false, true);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("IdMorphologieRestw", item);

            // ZubringerRestw is an Int16?, so the item must hold a boxed short or null; a boxed
            // int would make the getter's unboxing cast throw InvalidCastException.
            item = new PropertyItem(this, "ZubringerRestw", typeof(System.Int16?), isKey: false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("ZubringerRestw", item);

            item = new PropertyItem(this, "ZubrWassermenge", typeof(System.Double?), isKey: false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("ZubrWassermenge", item);

            item = new PropertyItem(this, "IdSeiteEinmuendung", typeof(System.Byte?), isKey: false, false, true);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("IdSeiteEinmuendung", item);

            item = new PropertyItem(this, "Stabweite", typeof(System.Double?), isKey: false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Stabweite", item);

            item = new PropertyItem(this, "HoehenDiff", typeof(System.Double?), isKey: false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("HoehenDiff", item);

            item = new PropertyItem(this, "Fischwanderhilfe", typeof(System.Boolean?), isKey: false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Fischwanderhilfe", item);

            item = new PropertyItem(this, "IdFWArt", typeof(System.Byte?), isKey: false, false, true);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("IdFWArt", item);

            item = new PropertyItem(this, "FWandereArt", typeof(System.String), isKey: false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("FWandereArt", item);

            item = new PropertyItem(this, "FWErrichtungsjahr", typeof(System.DateTime?), isKey: false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("FWErrichtungsjahr", item);

            item = new PropertyItem(this, "IdFWFunktion", typeof(System.Byte?), isKey: false, false, true);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("IdFWFunktion", item);

            item = new PropertyItem(this, "FWnichtFunktUrsache", typeof(System.String), isKey: false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("FWnichtFunktUrsache", item);

            item = new PropertyItem(this, "IdFAbstiegFunktion", typeof(System.Byte?), isKey: false, false, true);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("IdFAbstiegFunktion", item);

            item = new PropertyItem(this, "FAnichtFunktUrsache", typeof(System.String), isKey: false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("FAnichtFunktUrsache", item);

            item = new PropertyItem(this, "FWDotation", typeof(System.Double?), isKey: false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("FWDotation", item);

            item = new PropertyItem(this, "FWDotationVonBis", typeof(System.String), isKey: false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("FWDotationVonBis", item);

            item = new PropertyItem(this, "SunkSchwall", typeof(System.Boolean?), isKey: false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("SunkSchwall", item);

            item = new PropertyItem(this, "SunkSchwallLaenge", typeof(System.Double?), isKey: false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("SunkSchwallLaenge", item);

            // AnzahlSchwall and DiffWasserspiegel are Byte?, limiting them to 0 through 255 or
            // null.
            item = new PropertyItem(this, "AnzahlSchwall", typeof(System.Byte?), isKey: false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("AnzahlSchwall", item);

            item = new PropertyItem(this, "DiffWasserspiegel", typeof(System.Byte?), isKey: false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("DiffWasserspiegel", item);

            // Timestamp is the last simple item and the only array-typed one. It shares the true,
            // true flags with the key and IdGewaesser.
            item = new PropertyItem(this, "Timestamp", typeof(System.Byte[]), isKey: false, true, true);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Timestamp", item);

            // Navigation properties

            NavigationPropertyItemBase navProp = new NavigationPropertyItemEntity<FWArtLookup>(this, "FWArt", FixupFWArt, isForeignKeyOrIdentifyingRelationship: true);
            // Links both ways: the foreign-key item learns about the navigation item, and the
            // navigation item records its foreign-key item. FixupFWArt is the callback that keeps
            // IdFWArt equal to the lookup's Code.
            m_properties["IdFWArt"].AddNavigationPropertyReference(navProp);
            navProp.AddForeignKeyReference(m_properties["IdFWArt"]);
            navProp.PropertyChanging += OnNavigationPropertyChanging;
            navProp.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("FWArt", navProp);

            // FWFunktion and FAbstiegFunktion both hold FWFunktionLookup objects, but each has its
            // own key item and fixup, so setting one never changes the other.
            navProp = new NavigationPropertyItemEntity<FWFunktionLookup>(this, "FWFunktion", FixupFWFunktion, isForeignKeyOrIdentifyingRelationship: true);
            m_properties["IdFWFunktion"].AddNavigationPropertyReference(navProp);
            navProp.AddForeignKeyReference(m_properties["IdFWFunktion"]);
            navProp.PropertyChanging += OnNavigationPropertyChanging;
            navProp.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("FWFunktion", navProp);

            navProp = new NavigationPropertyItemEntity<FWFunktionLookup>(this, "FAbstiegFunktion", FixupFAbstiegFunktion, isForeignKeyOrIdentifyingRelationship: true);
            // The name passed here must already be in m_properties, or the indexer lookup fails
            // when the constructor runs.
            m_properties["IdFAbstiegFunktion"].AddNavigationPropertyReference(navProp);
            navProp.AddForeignKeyReference(m_properties["IdFAbstiegFunktion"]);
            navProp.PropertyChanging += OnNavigationPropertyChanging;
            navProp.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("FAbstiegFunktion", navProp);

            navProp = new NavigationPropertyItemEntity<MorphologieRestwLookup>(this, "MorphologieRestw", FixupMorphologieRestw, isForeignKeyOrIdentifyingRelationship: true);
            m_properties["IdMorphologieRestw"].AddNavigationPropertyReference(navProp);
            navProp.AddForeignKeyReference(m_properties["IdMorphologieRestw"]);
            navProp.PropertyChanging += OnNavigationPropertyChanging;
            navProp.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("MorphologieRestw", navProp);

            navProp = new NavigationPropertyItemEntity<UferseiteLookupLookup>(this, "SeiteEinmuendung", FixupSeiteEinmuendung, isForeignKeyOrIdentifyingRelationship: true);
            m_properties["IdSeiteEinmuendung"].AddNavigationPropertyReference(navProp);
            navProp.AddForeignKeyReference(m_properties["IdSeiteEinmuendung"]);
            navProp.PropertyChanging += OnNavigationPropertyChanging;
            navProp.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("SeiteEinmuendung", navProp);

            // The Typ navigation also passes isForeignKeyOrIdentifyingRelationship true, yet its
            // key IdTyp cannot be null, so FixupTyp has no branch for clearing it.
            navProp = new NavigationPropertyItemEntity<WanderhindernisTypLookup>(this, "Typ", FixupTyp, isForeignKeyOrIdentifyingRelationship: true);
            m_properties["IdTyp"].AddNavigationPropertyReference(navProp);
            navProp.AddForeignKeyReference(m_properties["IdTyp"]);
            navProp.PropertyChanging += OnNavigationPropertyChanging;
            navProp.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("Typ", navProp);

            // The parent link is the only navigation created with
            // isForeignKeyOrIdentifyingRelationship false. Its fixup maintains the parent's
            // collection as well as IdGewaesser.
            navProp = new NavigationPropertyItemEntity<FliessGewaesser>(this, "FliessGewaesser", FixupFliessGewaesser, isForeignKeyOrIdentifyingRelationship: false);
            m_properties["IdGewaesser"].AddNavigationPropertyReference(navProp);
            navProp.AddForeignKeyReference(m_properties["IdGewaesser"]);
            navProp.PropertyChanging += OnNavigationPropertyChanging;
            navProp.PropertyChanged += OnNavigationPropertyChanged;
            // With this line the navigation dictionary holds seven entries, one for each public
            // navigation property below.
            m_navProperties.Add("FliessGewaesser", navProp);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Key property; the only item also listed in m_keys.
        /// </summary>
        public System.Int32 IdWanderhindernis
        {
            // Unboxing requires the stored object to be a boxed Int32. A null Value throws
            // NullReferenceException, and a boxed value of any other numeric type throws
            // InvalidCastException.
            get { return (System.Int32)m_properties["IdWanderhindernis"].Value; }
            set { m_properties["IdWanderhindernis"].Value = value; }
        }

        public System.Int32 IdGewaesser
        {
            get { return (System.Int32)m_properties["IdGewaesser"].Value; }
            set { m_properties["IdGewaesser"].Value = value; }
        }

        public System.Double XKoord
        {
            get { return (System.Double)m_properties["XKoord"].Value; }
            set { m_properties["XKoord"].Value = value; }
        }

        public System.Double YKoord
        {
            get { return (System.Double)m_properties["YKoord"].Value; }
            set { m_properties["YKoord"].Value = value; }
        }

        public System.Single FlussKm
        {
            // The cast is to Single, so the item must hold a float; a boxed double placed in this
            // slot would make this getter throw.
            get { return (System.Single)m_properties["FlussKm"].Value; }
            set { m_properties["FlussKm"].Value = value; }
        }

        public System.Byte IdTyp
        {
            get { return (System.Byte)m_properties["IdTyp"].Value; }
            // Writing IdTyp directly does not assign the Typ navigation here; that object changes
            // only through its own setter or the shared item wiring.
            set { m_properties["IdTyp"].Value = value; }
        }

        public System.String Funktion
        {
            get { return (System.String)m_properties["Funktion"].Value; }
            set { m_properties["Funktion"].Value = value; }
        }

        public System.String Name
        {
            get { return (System.String)m_properties["Name"].Value; }
            set { m_properties["Name"].Value = value; }
        }

        public System.DateTime? Errichtungsjahr
        {
            get { return (System.DateTime?)m_properties["Errichtungsjahr"].Value; }
            set { m_properties["Errichtungsjahr"].Value = value; }
        }

        public System.Double? Leistung
        {
            get { return (System.Double?)m_properties["Leistung"].Value; }
            set { m_properties["Leistung"].Value = value; }
        }

        public System.Double? MaxSchluckverm
        {
            get { return (System.Double?)m_properties["MaxSchluckverm"].Value; }
            set { m_properties["MaxSchluckverm"].Value = value; }
        }

        public System.Double? Arbeitswassermenge
        {
            get { return (System.Double?)m_properties["Arbeitswassermenge"].Value; }
            set { m_properties["Arbeitswassermenge"].Value = value; }
        }

        public System.Double? LaengeStau
        {
            get { return (System.Double?)m_properties["LaengeStau"].Value; }
            set { m_properties["LaengeStau"].Value = value; }
        }

        public System.Double? DotRestwasser
        {
            get { return (System.Double?)m_properties["DotRestwasser"].Value; }
            set { m_properties["DotRestwasser"].Value = value; }
        }

        public System.String DotRestwVonBis
        {
            get { return (System.String)m_properties["DotRestwVonBis"].Value; }
            set { m_properties["DotRestwVonBis"].Value = value; }
        }

        public System.Double? LaengeAusleitung
        {
            get { return (System.Double?)m_properties["LaengeAusleitung"].Value; }
            set { m_properties["LaengeAusleitung"].Value = value; }
        }

        public System.Double? LaengeRestwasser
        {
            get { return (System.Double?)m_properties["LaengeRestwasser"].Value; }
            set { m_properties["LaengeRestwasser"].Value = value; }
        }

        public System.Byte? IdMorphologieRestw
        {
            get { return (System.Byte?)m_properties["IdMorphologieRestw"].Value; }
            set { m_properties["IdMorphologieRestw"].Value = value; }
        }

        public System.Int16? ZubringerRestw
        {
            get { return (System.Int16?)m_properties["ZubringerRestw"].Value; }
            set { m_properties["ZubringerRestw"].Value = value; }
        }

        public System.Double? ZubrWassermenge
        {
            get { return (System.Double?)m_properties["ZubrWassermenge"].Value; }
            set { m_properties["ZubrWassermenge"].Value = value; }
        }

        public System.Byte? IdSeiteEinmuendung
        {
            get { return (System.Byte?)m_properties["IdSeiteEinmuendung"].Value; }
            set { m_properties["IdSeiteEinmuendung"].Value = value; }
        }

        public System.Double? Stabweite
        {
            get { return (System.Double?)m_properties["Stabweite"].Value; }
            set { m_properties["Stabweite"].Value = value; }
        }

        public System.Double? HoehenDiff
        {
            get { return (System.Double?)m_properties["HoehenDiff"].Value; }
            set { m_properties["HoehenDiff"].Value = value; }
        }

        public System.Boolean? Fischwanderhilfe
        {
            get { return (System.Boolean?)m_properties["Fischwanderhilfe"].Value; }
            set { m_properties["Fischwanderhilfe"].Value = value; }
        }

        /// <summary>
        /// IdFWArt can be set directly or derived through FixupFWArt when FWArt is assigned; both
        /// paths write the same item.
        /// </summary>
        public System.Byte? IdFWArt
        {
            get { return (System.Byte?)m_properties["IdFWArt"].Value; }
            set { m_properties["IdFWArt"].Value = value; }
        }

        public System.String FWandereArt
        {
            get { return (System.String)m_properties["FWandereArt"].Value; }
            set { m_properties["FWandereArt"].Value = value; }
        }

        public System.DateTime? FWErrichtungsjahr
        {
            get { return (System.DateTime?)m_properties["FWErrichtungsjahr"].Value; }
            set { m_properties["FWErrichtungsjahr"].Value = value; }
        }

        public System.Byte? IdFWFunktion
        {
            get { return (System.Byte?)m_properties["IdFWFunktion"].Value; }
            set { m_properties["IdFWFunktion"].Value = value; }
        }

        public System.String FWnichtFunktUrsache
        {
            get { return (System.String)m_properties["FWnichtFunktUrsache"].Value; }
            set { m_properties["FWnichtFunktUrsache"].Value = value; }
        }

        public System.Byte? IdFAbstiegFunktion
        {
            get { return (System.Byte?)m_properties["IdFAbstiegFunktion"].Value; }
            set { m_properties["IdFAbstiegFunktion"].Value = value; }
        }

        public System.String FAnichtFunktUrsache
        {
            get { return (System.String)m_properties["FAnichtFunktUrsache"].Value; }
            set { m_properties["FAnichtFunktUrsache"].Value = value; }
        }

        public System.Double? FWDotation
        {
            get { return (System.Double?)m_properties["FWDotation"].Value; }
            set { m_properties["FWDotation"].Value = value; }
        }

        public System.String FWDotationVonBis
        {
            get { return (System.String)m_properties["FWDotationVonBis"].Value; }
            set { m_properties["FWDotationVonBis"].Value = value; }
        }

        public System.Boolean? SunkSchwall
        {
            get { return (System.Boolean?)m_properties["SunkSchwall"].Value; }
            set { m_properties["SunkSchwall"].Value = value; }
        }

        public System.Double? SunkSchwallLaenge
        {
            get { return (System.Double?)m_properties["SunkSchwallLaenge"].Value; }
            set { m_properties["SunkSchwallLaenge"].Value = value; }
        }

        public System.Byte? AnzahlSchwall
        {
            get { return (System.Byte?)m_properties["AnzahlSchwall"].Value; }
            set { m_properties["AnzahlSchwall"].Value = value; }
        }

        public System.Byte? DiffWasserspiegel
        {
            get { return (System.Byte?)m_properties["DiffWasserspiegel"].Value; }
            set { m_properties["DiffWasserspiegel"].Value = value; }
        }

        public System.Byte[] Timestamp
        {
            // Reference cast: a null Timestamp is returned as null without throwing.
            get { return (System.Byte[])m_properties["Timestamp"].Value; }
            set { m_properties["Timestamp"].Value = value; }
        }

        #endregion

        #region Navigation Properties

        /// <summary>
        /// DebuggerBrowsable Never hides the navigation properties from debugger variable windows,
        /// so inspecting the entity does not walk into related objects.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FWArtLookup FWArt
        {
            // The getter casts the stored navigation item to its typed form. The item must have
            // been created with FWArtLookup as its type argument, or this cast throws.
            get { return ((NavigationPropertyItemEntity<FWArtLookup>)m_navProperties["FWArt"]).ValueTyped; }
            set { ((NavigationPropertyItemEntity<FWArtLookup>)m_navProperties["FWArt"]).ValueTyped = value; }
        }

        /// <summary>
        /// Fixup callback for FWArt. It reads the current FWArt, not previousValue. Example:
        /// assigning a lookup whose Code is 4 sets IdFWArt to 4, and assigning null sets IdFWArt to
        /// null.
        /// </summary>
        private void FixupFWArt(FWArtLookup previousValue)
        {
            if (FWArt != null)
            {
                // Goes through the IdFWArt setter, so the key item raises its changing and changed
                // events like any other edit.
                IdFWArt = FWArt.Code;
            }
            else
            {
                IdFWArt = null;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FWFunktionLookup FWFunktion
        {
            get { return ((NavigationPropertyItemEntity<FWFunktionLookup>)m_navProperties["FWFunktion"]).ValueTyped; }
            set { ((NavigationPropertyItemEntity<FWFunktionLookup>)m_navProperties["FWFunktion"]).ValueTyped = value; }
        }

        /// <summary>
        /// Same pattern as FixupFWArt: the current lookup's Code is copied into IdFWFunktion, or
        /// null when FWFunktion is cleared.
        /// </summary>
        private void FixupFWFunktion(FWFunktionLookup previousValue)
        {
            if (FWFunktion != null)
            {
                IdFWFunktion = FWFunktion.Code;
            }
            else
            {
                IdFWFunktion = null;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FWFunktionLookup FAbstiegFunktion
        {
            get { return ((NavigationPropertyItemEntity<FWFunktionLookup>)m_navProperties["FAbstiegFunktion"]).ValueTyped; }
            set { ((NavigationPropertyItemEntity<FWFunktionLookup>)m_navProperties["FAbstiegFunktion"]).ValueTyped = value; }
        }

        /// <summary>
        /// Keeps IdFAbstiegFunktion in line with FAbstiegFunktion on its own, separate from
        /// FWFunktion, which uses the same lookup type.
        /// </summary>
        private void FixupFAbstiegFunktion(FWFunktionLookup previousValue)
        {
            if (FAbstiegFunktion != null)
            {
                IdFAbstiegFunktion = FAbstiegFunktion.Code;
            }
            else
            {
                IdFAbstiegFunktion = null;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public MorphologieRestwLookup MorphologieRestw
        {
            get { return ((NavigationPropertyItemEntity<MorphologieRestwLookup>)m_navProperties["MorphologieRestw"]).ValueTyped; }
            set { ((NavigationPropertyItemEntity<MorphologieRestwLookup>)m_navProperties["MorphologieRestw"]).ValueTyped = value; }
        }

        /// <summary>
        /// Copies MorphologieRestw.Code into IdMorphologieRestw, or clears it when the reference is
        /// null.
        /// </summary>
        private void FixupMorphologieRestw(MorphologieRestwLookup previousValue)
        {
            if (MorphologieRestw != null)
            {
                IdMorphologieRestw = MorphologieRestw.Code;
            }
            else
            {
                IdMorphologieRestw = null;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public UferseiteLookupLookup SeiteEinmuendung
        {
            get { return ((NavigationPropertyItemEntity<UferseiteLookupLookup>)m_navProperties["SeiteEinmuendung"]).ValueTyped; }
            set { ((NavigationPropertyItemEntity<UferseiteLookupLookup>)m_navProperties["SeiteEinmuendung"]).ValueTyped = value; }
        }

        /// <summary>
        /// Copies the bank-side lookup's Code into IdSeiteEinmuendung, or sets it to null when the
        /// reference is removed.
        /// </summary>
        private void FixupSeiteEinmuendung(UferseiteLookupLookup previousValue)
        {
            if (SeiteEinmuendung != null)
            {
                IdSeiteEinmuendung = SeiteEinmuendung.Code;
            }
            else
            {
                IdSeiteEinmuendung = null;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public WanderhindernisTypLookup Typ
        {
            get { return ((NavigationPropertyItemEntity<WanderhindernisTypLookup>)m_navProperties["Typ"]).ValueTyped; }
            set { ((NavigationPropertyItemEntity<WanderhindernisTypLookup>)m_navProperties["Typ"]).ValueTyped = value; }
        }

        /// <summary>
        /// Only the non-null case is handled, because IdTyp is a non-nullable Byte. Setting Typ to
        /// null therefore leaves IdTyp at its last code; for example, it stays 2 after a lookup
        /// with Code 2 is cleared.
        /// </summary>
        private void FixupTyp(WanderhindernisTypLookup previousValue)
        {
            if (Typ != null)
            {
                IdTyp = Typ.Code;
            }
        }



        /// <summary>
        /// One-to-many association
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FliessGewaesser FliessGewaesser
        {
            // The setter hands the new parent to the navigation item, which in turn has
            // FixupFliessGewaesser with the old parent as previousValue.
            get { return ((NavigationPropertyItemEntity<FliessGewaesser>)m_navProperties["FliessGewaesser"]).ValueTyped; }
            set { ((NavigationPropertyItemEntity<FliessGewaesser>)m_navProperties["FliessGewaesser"]).ValueTyped = value; }
        }

        /// <summary>
        /// Moves this entity between parent collections and copies the parent key. Example: moving
        /// from a parent with IdGewaesser 3 to one with 7 removes it from the first set, adds it to
        /// the second, and sets IdGewaesser to 7.
        /// </summary>
        private void FixupFliessGewaesser(FliessGewaesser previousValue)
        {
            // The Contains check means an old parent whose set no longer holds this entity is left
            // untouched. The Internal removal variant is used here, not the public Remove that
            // Delete calls.
            if (previousValue != null && previousValue.WanderhindernisSet.Contains(this))
            {
                previousValue.WanderhindernisSet.RemoveInternal(this);
            }

            // When the new parent is null, or its set is null, nothing is added and IdGewaesser
            // keeps its previous value, since that key cannot be null.
            if (FliessGewaesser != null && FliessGewaesser.WanderhindernisSet != null)
            {
                // Guards against adding the same entity twice when the parent's set already
                // contains it.
                if (!FliessGewaesser.WanderhindernisSet.Contains(this))
                {
                    FliessGewaesser.WanderhindernisSet.AddInternal(this);
                }
                // Copied after the set has been updated, so the key follows whichever parent the
                // navigation now holds.
                IdGewaesser = FliessGewaesser.IdGewaesser;
            }
        }



        #endregion

        #region Other Methods

        /// <summary>
        /// Removes the entity from its parent's set and then from the data provider, if one is
        /// attached. Without a provider it is only detached from the parent.
        /// </summary>
        public override void Delete()
        {
            // A Delete reached again while one is running returns here, so the parent removal and
            // provider call run once.
            if (m_deleting)
            {
                return;
            }

            try
            {
                // Set before any call that could lead back into Delete, so a reentrant call sees
                // it.
                m_deleting = true;
                // The null-conditional operators skip the removal when there is no parent or the
                // parent has no set. The public Remove is used here, not RemoveInternal.
                FliessGewaesser?.WanderhindernisSet?.Remove(this);
                // Provider removal happens after the parent-set removal; with no provider the
                // entity simply stays detached.
                if (m_dataProvider != null)
                {
                    m_dataProvider.RemoveEntity(this);
                }
            }
            finally
            {
                // Reset in finally so that an exception from either removal still leaves the
                // entity able to run Delete again.
                m_deleting = false;
            }
        }
        #endregion
    }
}

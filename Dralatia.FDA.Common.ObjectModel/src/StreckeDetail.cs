/*
 * Holds one row of stretch detail data as a set of named property items and links each lookup key
 * to a typed navigation reference. The constructor builds every scalar item first and then the
 * navigation items, which look those scalar items up by name. Each public property reads or writes
 * its item's boxed Value. When a reference is assigned, its Fixup method copies the referenced
 * Code or id into the matching key column, so the key and the reference stay in step. Delete
 * passes the deletion on to the linked StreckeInfo before removing this entity from its data
 * provider, and a guard flag stops that chain from running twice.
 */
namespace Dralatia.FDA.Common.ObjectModel
{
    /// <summary>
    /// Die Klasse <b>StreckeDetail</b> repräsentiert die logische Sicht auf die Details einer Strecke.
    /// </summary>
    [global::System.Diagnostics.DebuggerDisplay("[StreckeDetail] IdStrecke={IdStrecke}, State={State}")]
    public partial class StreckeDetail : global::Dralatia.FDA.Common.ObjectModel.EditableEntityBase, global::Dralatia.FDA.Common.ObjectModel.IValidateableObject
    {
        /// <summary>Erzeugt eine Instanz der Klasse <b>StreckeDetail</b>.</summary>
        public StreckeDetail() 
        {
            // One local variable is reused for every item. Each block builds an item, subscribes
            // the base-class change handlers to it and stores it under its name, so any item added
            // later must follow the same three steps.
            global::Dralatia.FDA.Common.ObjectModel.PropertyItem newPropertyItem;
            // The key item is the only one built with all three flags set. It is also the only one
            // added to m_keys as well as to m_properties.
            newPropertyItem = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "IdStrecke", typeof(int), true, true, true);
            // Every item gets the same pair of handlers. A new item left without them would never
            // report its changes to this entity.
            newPropertyItem.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            // The changed handler is attached alongside the changing handler. Both events of every
            // item go to the same two base-class methods.
            newPropertyItem.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            // m_keys holds only this key item. Whatever the base class builds from the key list
            // rests on IdStrecke alone.
            this.m_keys.Add(newPropertyItem);
            // The string used here is the one every accessor and the navigation setup use for
            // lookups. Renaming it in one place only makes those lookups fail.
            this.m_properties.Add("IdStrecke", newPropertyItem);
            // The third flag is set exactly on the columns that later receive a navigation
            // reference, such as IdStaat here. Plain data columns like Bezirk and Gemeinde leave
            // it false.
            newPropertyItem = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "IdStaat", typeof(string), false, false, true);
            newPropertyItem.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            newPropertyItem.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("IdStaat", newPropertyItem);
            // IdBundesland is a string key that FixupBundesland fills from BundeslandLookup.Code.
            newPropertyItem = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "IdBundesland", typeof(string), false, false, true);
            newPropertyItem.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            newPropertyItem.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("IdBundesland", newPropertyItem);
            // Bezirk and Gemeinde are free text with all three flags false, and no lookup or fixup
            // touches them.
            newPropertyItem = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "Bezirk", typeof(string), false, false, false);
            newPropertyItem.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            newPropertyItem.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("Bezirk", newPropertyItem);
            newPropertyItem = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "Gemeinde", typeof(string), false, false, false);
            newPropertyItem.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            newPropertyItem.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("Gemeinde", newPropertyItem);
            // The non-nullable bool columns all pass the second flag as true, as does the int key.
            // No nullable type in this constructor sets it.
            newPropertyItem = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "EhemReferenzStelle", typeof(bool), false, true, false);
            newPropertyItem.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            newPropertyItem.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("EhemReferenzStelle", newPropertyItem);
            newPropertyItem = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "EhemEichStelle", typeof(bool), false, true, false);
            newPropertyItem.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            newPropertyItem.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("EhemEichStelle", newPropertyItem);
            newPropertyItem = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "EhemInterkalibStelle", typeof(bool), false, true, false);
            newPropertyItem.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            newPropertyItem.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("EhemInterkalibStelle", newPropertyItem);
            newPropertyItem = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "EhemWGEVStelle", typeof(bool), false, true, false);
            newPropertyItem.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            newPropertyItem.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("EhemWGEVStelle", newPropertyItem);
            // EZGGroesse is a float? value with no reference behind it. It sits apart from
            // IdEZGKlasse, which is a lookup key of its own.
            newPropertyItem = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "EZGGroesse", typeof(float?), false, false, false);
            newPropertyItem.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            newPropertyItem.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("EZGGroesse", newPropertyItem);
            // The byte? lookup keys (EZG class, bioregion, eco region, geological typology, flow
            // regime, Huet fish region) each get a navigation reference further down.
            newPropertyItem = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "IdEZGKlasse", typeof(byte?), false, false, true);
            newPropertyItem.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            newPropertyItem.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("IdEZGKlasse", newPropertyItem);
            newPropertyItem = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "IdBioregion", typeof(byte?), false, false, true);
            newPropertyItem.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            newPropertyItem.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("IdBioregion", newPropertyItem);
            newPropertyItem = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "IdOekoRegion", typeof(byte?), false, false, true);
            newPropertyItem.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            newPropertyItem.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("IdOekoRegion", newPropertyItem);
            newPropertyItem = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "IdGeolTypologie", typeof(byte?), false, false, true);
            newPropertyItem.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            newPropertyItem.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("IdGeolTypologie", newPropertyItem);
            newPropertyItem = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "IdAbflussregime", typeof(byte?), false, false, true);
            newPropertyItem.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            newPropertyItem.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("IdAbflussregime", newPropertyItem);
            newPropertyItem = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "Intermittierend", typeof(bool), false, true, false);
            newPropertyItem.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            newPropertyItem.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("Intermittierend", newPropertyItem);
            newPropertyItem = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "IdFischRegionHuet", typeof(byte?), false, false, true);
            newPropertyItem.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            newPropertyItem.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("IdFischRegionHuet", newPropertyItem);
            // IdFischBioregion is a string key, unlike IdBioregion, which is byte?. The two point
            // at different lookup types.
            newPropertyItem = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "IdFischBioregion", typeof(string), false, false, true);
            newPropertyItem.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            newPropertyItem.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("IdFischBioregion", newPropertyItem);
            // IdLeitbildStatus is a string key whose reference is typed KoppeHistorischLookup and
            // is registered under the name LeitbildStatus.
            newPropertyItem = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "IdLeitbildStatus", typeof(string), false, false, true);
            newPropertyItem.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            newPropertyItem.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("IdLeitbildStatus", newPropertyItem);
            // IdLeitbild is an int? key into LeitbildKatalog. Its fixup takes IdLeitbildkatalog
            // rather than a Code.
            newPropertyItem = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "IdLeitbild", typeof(int?), false, false, true);
            newPropertyItem.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            newPropertyItem.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("IdLeitbild", newPropertyItem);
            newPropertyItem = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "DistMuendung", typeof(float?), false, false, false);
            newPropertyItem.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            newPropertyItem.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("DistMuendung", newPropertyItem);
            newPropertyItem = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "DistQuelle", typeof(float?), false, false, false);
            newPropertyItem.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            newPropertyItem.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("DistQuelle", newPropertyItem);
            // KeinPegel is the only nullable bool here, so it can hold null besides true and
            // false. The other flags cannot.
            newPropertyItem = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "KeinPegel", typeof(bool?), false, false, false);
            newPropertyItem.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            newPropertyItem.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("KeinPegel", newPropertyItem);
            // Fischleer and the control flags after it (FIDES, ExportXML, DatenKorrigiert,
            // DSKontrolliert) are plain non-nullable bools.
            newPropertyItem = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "Fischleer", typeof(bool), false, true, false);
            newPropertyItem.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            newPropertyItem.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("Fischleer", newPropertyItem);
            newPropertyItem = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "Kategorie", typeof(string), false, false, false);
            newPropertyItem.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            newPropertyItem.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("Kategorie", newPropertyItem);
            newPropertyItem = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "FIDES", typeof(bool), false, true, false);
            newPropertyItem.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            newPropertyItem.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("FIDES", newPropertyItem);
            newPropertyItem = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "ExportXML", typeof(bool), false, true, false);
            newPropertyItem.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            newPropertyItem.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("ExportXML", newPropertyItem);
            newPropertyItem = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "DatenKorrigiert", typeof(bool), false, true, false);
            newPropertyItem.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            newPropertyItem.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("DatenKorrigiert", newPropertyItem);
            newPropertyItem = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "DSKontrolliert", typeof(bool), false, true, false);
            newPropertyItem.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            newPropertyItem.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("DSKontrolliert", newPropertyItem);
            // Basiswasserkoerper is an int? with the third flag false and no navigation reference,
            // so nothing keeps it in step with another entity.
            newPropertyItem = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "Basiswasserkoerper", typeof(int?), false, false, false);
            newPropertyItem.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            newPropertyItem.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("Basiswasserkoerper", newPropertyItem);
            // IdFlussOrdZahl's reference is registered as FlussOrdnungsZahl. The two names differ,
            // so they cannot be derived from one another.
            newPropertyItem = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "IdFlussOrdZahl", typeof(string), false, false, true);
            newPropertyItem.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            newPropertyItem.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("IdFlussOrdZahl", newPropertyItem);
            newPropertyItem = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "IdAktStreckencharakter", typeof(string), false, false, true);
            newPropertyItem.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            newPropertyItem.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("IdAktStreckencharakter", newPropertyItem);
            newPropertyItem = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "IdAktBelastungscharakter", typeof(string), false, false, true);
            newPropertyItem.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            newPropertyItem.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("IdAktBelastungscharakter", newPropertyItem);
            // Seehoehe is short?, so any stored value must fit between -32768 and 32767.
            newPropertyItem = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "Seehoehe", typeof(short?), false, false, false);
            newPropertyItem.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            newPropertyItem.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("Seehoehe", newPropertyItem);
            newPropertyItem = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "Gefaelle", typeof(float?), false, false, false);
            newPropertyItem.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            newPropertyItem.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("Gefaelle", newPropertyItem);
            newPropertyItem = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "MessStelleNummer", typeof(string), false, false, false);
            newPropertyItem.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            newPropertyItem.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("MessStelleNummer", newPropertyItem);
            // IdMessStelleArt is the key behind the MessStelleArt reference, which is typed
            // MessStelleLookup. MessStelleNummer and MessStelleStation have no reference.
            newPropertyItem = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "IdMessStelleArt", typeof(string), false, false, true);
            newPropertyItem.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            newPropertyItem.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("IdMessStelleArt", newPropertyItem);
            newPropertyItem = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "MessStelleStation", typeof(float?), false, false, false);
            newPropertyItem.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            newPropertyItem.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("MessStelleStation", newPropertyItem);
            newPropertyItem = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "Planungsraum", typeof(string), false, false, false);
            newPropertyItem.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            newPropertyItem.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("Planungsraum", newPropertyItem);
            // BemerkungIntern is the last scalar item. All navigation items must come after it,
            // because they index m_properties by key name.
            newPropertyItem = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "BemerkungIntern", typeof(string), false, false, false);
            newPropertyItem.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            newPropertyItem.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            this.m_properties.Add("BemerkungIntern", newPropertyItem);
            // From here on each block creates a navigation item, links it both ways with its key
            // item, subscribes the navigation change handlers and stores it in m_navProperties.
            global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemBase newNavProp;
            // The StreckeInfo reference is the only one created with its last argument false, and
            // its key item is the primary key IdStrecke rather than a plain lookup column.
            newNavProp = new global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<StreckeInfo>(this, "StreckeInfo", new global::Dralatia.FDA.Common.ObjectModel.FixupMethod<StreckeInfo>(this.FixupStreckeInfo), false);
            // The key item is told about its navigation item, and the next call tells the
            // navigation item about its key. Both directions are registered for every reference.
            this.m_properties["IdStrecke"].AddNavigationPropertyReference(newNavProp);
            // If this call were dropped, the navigation item would not know which scalar item
            // holds its key, although the fixup would still write IdStrecke.
            newNavProp.AddForeignKeyReference(this.m_properties["IdStrecke"]);
            // Navigation items report through their own pair of handlers, separate from the scalar
            // item handlers.
            newNavProp.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnNavigationPropertyChanging);
            newNavProp.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnNavigationPropertyChanged);
            // Each reference is stored under the name its typed property uses to read it back.
            // That name differs from the key item's name.
            this.m_navProperties.Add("StreckeInfo", newNavProp);
            // Staat is the first of the lookup references. Each one passes true as its last
            // argument and its Fixup delegate, which the reference calls with the value it is
            // replacing.
            newNavProp = new global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<StaatLookup>(this, "Staat", new global::Dralatia.FDA.Common.ObjectModel.FixupMethod<StaatLookup>(this.FixupStaat), true);
            this.m_properties["IdStaat"].AddNavigationPropertyReference(newNavProp);
            newNavProp.AddForeignKeyReference(this.m_properties["IdStaat"]);
            newNavProp.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnNavigationPropertyChanging);
            newNavProp.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnNavigationPropertyChanged);
            this.m_navProperties.Add("Staat", newNavProp);
            // Abflussregime links the byte? key IdAbflussregime to AbflussregimeLookup.
            newNavProp = new global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<AbflussregimeLookup>(this, "Abflussregime", new global::Dralatia.FDA.Common.ObjectModel.FixupMethod<AbflussregimeLookup>(this.FixupAbflussregime), true);
            this.m_properties["IdAbflussregime"].AddNavigationPropertyReference(newNavProp);
            newNavProp.AddForeignKeyReference(this.m_properties["IdAbflussregime"]);
            newNavProp.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnNavigationPropertyChanging);
            newNavProp.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnNavigationPropertyChanged);
            this.m_navProperties.Add("Abflussregime", newNavProp);
            // The nav name FlussOrdnungsZahl pairs with the key item IdFlussOrdZahl, which shows
            // the naming mismatch.
            newNavProp = new global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<FlussOrdnungsZahlLookup>(this, "FlussOrdnungsZahl", new global::Dralatia.FDA.Common.ObjectModel.FixupMethod<FlussOrdnungsZahlLookup>(this.FixupFlussOrdnungsZahl), true);
            this.m_properties["IdFlussOrdZahl"].AddNavigationPropertyReference(newNavProp);
            newNavProp.AddForeignKeyReference(this.m_properties["IdFlussOrdZahl"]);
            newNavProp.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnNavigationPropertyChanging);
            newNavProp.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnNavigationPropertyChanged);
            this.m_navProperties.Add("FlussOrdnungsZahl", newNavProp);
            newNavProp = new global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<BundeslandLookup>(this, "Bundesland", new global::Dralatia.FDA.Common.ObjectModel.FixupMethod<BundeslandLookup>(this.FixupBundesland), true);
            this.m_properties["IdBundesland"].AddNavigationPropertyReference(newNavProp);
            newNavProp.AddForeignKeyReference(this.m_properties["IdBundesland"]);
            newNavProp.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnNavigationPropertyChanging);
            newNavProp.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnNavigationPropertyChanged);
            this.m_navProperties.Add("Bundesland", newNavProp);
            newNavProp = new global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<AktStreckencharakterLookup>(this, "AktStreckencharakter", new global::Dralatia.FDA.Common.ObjectModel.FixupMethod<AktStreckencharakterLookup>(this.FixupAktStreckencharakter), true);
            this.m_properties["IdAktStreckencharakter"].AddNavigationPropertyReference(newNavProp);
            newNavProp.AddForeignKeyReference(this.m_properties["IdAktStreckencharakter"]);
            newNavProp.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnNavigationPropertyChanging);
            newNavProp.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnNavigationPropertyChanged);
            this.m_navProperties.Add("AktStreckencharakter", newNavProp);
            newNavProp = new global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<AktBelastungscharakterLookup>(this, "AktBelastungscharakter", new global::Dralatia.FDA.Common.ObjectModel.FixupMethod<AktBelastungscharakterLookup>(this.FixupAktBelastungscharakter), true);
            this.m_properties["IdAktBelastungscharakter"].AddNavigationPropertyReference(newNavProp);
            newNavProp.AddForeignKeyReference(this.m_properties["IdAktBelastungscharakter"]);
            newNavProp.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnNavigationPropertyChanging);
            newNavProp.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnNavigationPropertyChanged);
            this.m_navProperties.Add("AktBelastungscharakter", newNavProp);
            // The reference name MessStelleArt is typed MessStelleLookup, and the property of the
            // same name returns that type.
            newNavProp = new global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<MessStelleLookup>(this, "MessStelleArt", new global::Dralatia.FDA.Common.ObjectModel.FixupMethod<MessStelleLookup>(this.FixupMessStelleArt), true);
            this.m_properties["IdMessStelleArt"].AddNavigationPropertyReference(newNavProp);
            newNavProp.AddForeignKeyReference(this.m_properties["IdMessStelleArt"]);
            newNavProp.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnNavigationPropertyChanging);
            newNavProp.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnNavigationPropertyChanged);
            this.m_navProperties.Add("MessStelleArt", newNavProp);
            newNavProp = new global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<BioregionLookup>(this, "Bioregion", new global::Dralatia.FDA.Common.ObjectModel.FixupMethod<BioregionLookup>(this.FixupBioregion), true);
            this.m_properties["IdBioregion"].AddNavigationPropertyReference(newNavProp);
            newNavProp.AddForeignKeyReference(this.m_properties["IdBioregion"]);
            newNavProp.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnNavigationPropertyChanging);
            newNavProp.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnNavigationPropertyChanged);
            this.m_navProperties.Add("Bioregion", newNavProp);
            newNavProp = new global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<OekoRegionLookup>(this, "OekoRegion", new global::Dralatia.FDA.Common.ObjectModel.FixupMethod<OekoRegionLookup>(this.FixupOekoRegion), true);
            this.m_properties["IdOekoRegion"].AddNavigationPropertyReference(newNavProp);
            newNavProp.AddForeignKeyReference(this.m_properties["IdOekoRegion"]);
            newNavProp.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnNavigationPropertyChanging);
            newNavProp.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnNavigationPropertyChanged);
            this.m_navProperties.Add("OekoRegion", newNavProp);
            newNavProp = new global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<GeolTypologieLookup>(this, "GeolTypologie", new global::Dralatia.FDA.Common.ObjectModel.FixupMethod<GeolTypologieLookup>(this.FixupGeolTypologie), true);
            this.m_properties["IdGeolTypologie"].AddNavigationPropertyReference(newNavProp);
            newNavProp.AddForeignKeyReference(this.m_properties["IdGeolTypologie"]);
            newNavProp.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnNavigationPropertyChanging);
            newNavProp.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnNavigationPropertyChanged);
            this.m_navProperties.Add("GeolTypologie", newNavProp);
            newNavProp = new global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<FischRegionHuetLookup>(this, "FischRegionHuet", new global::Dralatia.FDA.Common.ObjectModel.FixupMethod<FischRegionHuetLookup>(this.FixupFischRegionHuet), true);
            this.m_properties["IdFischRegionHuet"].AddNavigationPropertyReference(newNavProp);
            newNavProp.AddForeignKeyReference(this.m_properties["IdFischRegionHuet"]);
            newNavProp.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnNavigationPropertyChanging);
            newNavProp.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnNavigationPropertyChanged);
            this.m_navProperties.Add("FischRegionHuet", newNavProp);
            newNavProp = new global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<FischBioregionLookup>(this, "FischBioregion", new global::Dralatia.FDA.Common.ObjectModel.FixupMethod<FischBioregionLookup>(this.FixupFischBioregion), true);
            this.m_properties["IdFischBioregion"].AddNavigationPropertyReference(newNavProp);
            newNavProp.AddForeignKeyReference(this.m_properties["IdFischBioregion"]);
            newNavProp.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnNavigationPropertyChanging);
            newNavProp.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnNavigationPropertyChanged);
            this.m_navProperties.Add("FischBioregion", newNavProp);
            newNavProp = new global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<EZGKlasseLookup>(this, "EZGKlasse", new global::Dralatia.FDA.Common.ObjectModel.FixupMethod<EZGKlasseLookup>(this.FixupEZGKlasse), true);
            this.m_properties["IdEZGKlasse"].AddNavigationPropertyReference(newNavProp);
            newNavProp.AddForeignKeyReference(this.m_properties["IdEZGKlasse"]);
            newNavProp.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnNavigationPropertyChanging);
            newNavProp.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnNavigationPropertyChanged);
            this.m_navProperties.Add("EZGKlasse", newNavProp);
            // Leitbild points to a LeitbildKatalog, and its fixup also maintains that catalog's
            // StreckeDetailSet collection.
            newNavProp = new global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<LeitbildKatalog>(this, "Leitbild", new global::Dralatia.FDA.Common.ObjectModel.FixupMethod<LeitbildKatalog>(this.FixupLeitbild), true);
            this.m_properties["IdLeitbild"].AddNavigationPropertyReference(newNavProp);
            newNavProp.AddForeignKeyReference(this.m_properties["IdLeitbild"]);
            newNavProp.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnNavigationPropertyChanging);
            newNavProp.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnNavigationPropertyChanged);
            this.m_navProperties.Add("Leitbild", newNavProp);
            // The LeitbildStatus reference uses KoppeHistorischLookup with key IdLeitbildStatus. A
            // mismatch between this generic type and the typed property's cast would fail at the
            // first read.
            newNavProp = new global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<KoppeHistorischLookup>(this, "LeitbildStatus", new global::Dralatia.FDA.Common.ObjectModel.FixupMethod<KoppeHistorischLookup>(this.FixupLeitbildStatus), true);
            this.m_properties["IdLeitbildStatus"].AddNavigationPropertyReference(newNavProp);
            newNavProp.AddForeignKeyReference(this.m_properties["IdLeitbildStatus"]);
            newNavProp.PropertyChanging += new global::System.ComponentModel.PropertyChangingEventHandler(OnNavigationPropertyChanging);
            newNavProp.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(OnNavigationPropertyChanged);
            // Once construction ends, m_properties holds every scalar column and m_navProperties
            // holds every reference. Every accessor below expects its name to be present.
            this.m_navProperties.Add("LeitbildStatus", newNavProp);
        }
        /// <summary>Die Eigenschaft <b>IdStrecke</b> ist Bestandteil des Primärschlüssels der Klasse StreckeDetail.</summary>
        public int IdStrecke
        {
            // The getter unboxes the stored object to int. A null or a non-int value in the key
            // item would make the unboxing throw.
            get
            {
                // Unboxing needs exactly a boxed int. Any code that writes the item directly, and
                // not through this property, must store an int.
                return (int) this.m_properties["IdStrecke"].Value;
            }
            set
            {
                // The setter goes through the item's Value, to whose change events the constructor
                // subscribed. FixupStreckeInfo also writes here when it copies the key from
                // StreckeInfo.
                this.m_properties["IdStrecke"].Value = value;
            }
        }
        
        /// <summary>Die Eigenschaft <b>IdStaat</b>.</summary>
        public string IdStaat
        {
            get
            {
                // Returns null when no state code is set. FixupStaat writes null here when the
                // Staat reference is cleared.
                return (string) this.m_properties["IdStaat"].Value;
            }
            set
            {
                // Setting the code directly does not assign the Staat reference. Only the
                // reference's fixup writes in the other direction.
                this.m_properties["IdStaat"].Value = value;
            }
        }
        
        /// <summary>Die Eigenschaft <b>IdBundesland</b>.</summary>
        public string IdBundesland
        {
            get
            {
                // FixupBundesland keeps this string equal to Bundesland.Code while a reference is
                // assigned.
                return (string) this.m_properties["IdBundesland"].Value;
            }
            set
            {
                this.m_properties["IdBundesland"].Value = value;
            }
        }
        
        /// <summary>Die Eigenschaft <b>Bezirk</b>.</summary>
        public string Bezirk
        {
            get
            {
                // A plain string column with no lookup behind it, so null and any text pass
                // through unchanged.
                return (string) this.m_properties["Bezirk"].Value;
            }
            set
            {
                this.m_properties["Bezirk"].Value = value;
            }
        }
        
        /// <summary>Die Eigenschaft <b>Gemeinde</b>.</summary>
        public string Gemeinde
        {
            get
            {
                // Like Bezirk, Gemeinde has no reference and no fixup writing to it.
                return (string) this.m_properties["Gemeinde"].Value;
            }
            set
            {
                this.m_properties["Gemeinde"].Value = value;
            }
        }
        
        /// <summary>Die Eigenschaft <b>EhemReferenzStelle</b>.</summary>
        public bool EhemReferenzStelle
        {
            get
            {
                // Unboxing to non-nullable bool throws if the item holds null, so this flag needs
                // a stored bool before it is read.
                return (bool) this.m_properties["EhemReferenzStelle"].Value;
            }
            set
            {
                this.m_properties["EhemReferenzStelle"].Value = value;
            }
        }
        
        /// <summary>Die Eigenschaft <b>EhemEichStelle</b>.</summary>
        public bool EhemEichStelle
        {
            get
            {
                // Same unboxing rule as the other non-nullable flags: the item must hold a boxed
                // bool.
                return (bool) this.m_properties["EhemEichStelle"].Value;
            }
            set
            {
                this.m_properties["EhemEichStelle"].Value = value;
            }
        }
        
        /// <summary>Die Eigenschaft <b>EhemInterkalibStelle</b>.</summary>
        public bool EhemInterkalibStelle
        {
            get
            {
                // The item must hold a boxed bool, because the getter has no null fallback.
                return (bool) this.m_properties["EhemInterkalibStelle"].Value;
            }
            set
            {
                this.m_properties["EhemInterkalibStelle"].Value = value;
            }
        }
        
        /// <summary>Die Eigenschaft <b>EhemWGEVStelle</b>.</summary>
        public bool EhemWGEVStelle
        {
            get
            {
                // A bool flag with no relation to other members of this class.
                return (bool) this.m_properties["EhemWGEVStelle"].Value;
            }
            set
            {
                this.m_properties["EhemWGEVStelle"].Value = value;
            }
        }
        
        /// <summary>Die Eigenschaft <b>EZGGroesse</b>.</summary>
        public float? EZGGroesse
        {
            get
            {
                // A nullable float unboxes from either null or a boxed float. A boxed double would
                // not unbox here, so direct writers must store float.
                return (float?) this.m_properties["EZGGroesse"].Value;
            }
            set
            {
                this.m_properties["EZGGroesse"].Value = value;
            }
        }
        
        /// <summary>Die Eigenschaft <b>IdEZGKlasse</b>.</summary>
        public byte? IdEZGKlasse
        {
            get
            {
                // FixupEZGKlasse sets this from EZGKlasse.Code, so that Code must convert to
                // byte?. For example, Code 4 yields IdEZGKlasse 4.
                return (byte?) this.m_properties["IdEZGKlasse"].Value;
            }
            set
            {
                // Assigning a key here does not load or replace the EZGKlasse reference. The
                // reference and the key come back into line only when the reference is assigned.
                this.m_properties["IdEZGKlasse"].Value = value;
            }
        }
        
        /// <summary>Die Eigenschaft <b>IdBioregion</b>.</summary>
        public byte? IdBioregion
        {
            get
            {
                // Written by FixupBioregion. A Bioregion whose Code is 3 leaves 3 here, and
                // clearing the reference leaves null.
                return (byte?) this.m_properties["IdBioregion"].Value;
            }
            set
            {
                this.m_properties["IdBioregion"].Value = value;
            }
        }
        
        /// <summary>Die Eigenschaft <b>IdOekoRegion</b>.</summary>
        public byte? IdOekoRegion
        {
            get
            {
                // Mirrors OekoRegion.Code while that reference is set, and is null once it is
                // cleared.
                return (byte?) this.m_properties["IdOekoRegion"].Value;
            }
            set
            {
                this.m_properties["IdOekoRegion"].Value = value;
            }
        }
        
        /// <summary>Die Eigenschaft <b>IdGeolTypologie</b>.</summary>
        public byte? IdGeolTypologie
        {
            get
            {
                // FixupGeolTypologie writes either GeolTypologie.Code or null here.
                return (byte?) this.m_properties["IdGeolTypologie"].Value;
            }
            set
            {
                this.m_properties["IdGeolTypologie"].Value = value;
            }
        }
        
        /// <summary>Die Eigenschaft <b>IdAbflussregime</b>.</summary>
        public byte? IdAbflussregime
        {
            get
            {
                // FixupAbflussregime writes either Abflussregime.Code or null here. Values outside
                // 0 to 255 cannot be stored as byte?.
                return (byte?) this.m_properties["IdAbflussregime"].Value;
            }
            set
            {
                this.m_properties["IdAbflussregime"].Value = value;
            }
        }
        
        /// <summary>Die Eigenschaft <b>Intermittierend</b>.</summary>
        public bool Intermittierend
        {
            get
            {
                // A non-nullable flag: an unset item would throw on read.
                return (bool) this.m_properties["Intermittierend"].Value;
            }
            set
            {
                this.m_properties["Intermittierend"].Value = value;
            }
        }
        
        /// <summary>Die Eigenschaft <b>IdFischRegionHuet</b>.</summary>
        public byte? IdFischRegionHuet
        {
            get
            {
                // Set from FischRegionHuet.Code by its fixup. Like the other byte? keys, it allows
                // 0 to 255 or null.
                return (byte?) this.m_properties["IdFischRegionHuet"].Value;
            }
            set
            {
                this.m_properties["IdFischRegionHuet"].Value = value;
            }
        }
        
        /// <summary>Die Eigenschaft <b>IdFischBioregion</b>.</summary>
        public string IdFischBioregion
        {
            get
            {
                // A string key, unlike the byte? IdBioregion. FixupFischBioregion copies
                // FischBioregionLookup.Code into it.
                return (string) this.m_properties["IdFischBioregion"].Value;
            }
            set
            {
                this.m_properties["IdFischBioregion"].Value = value;
            }
        }
        
        /// <summary>Die Eigenschaft <b>IdLeitbildStatus</b>.</summary>
        public string IdLeitbildStatus
        {
            get
            {
                // Holds KoppeHistorischLookup.Code, copied in by FixupLeitbildStatus.
                return (string) this.m_properties["IdLeitbildStatus"].Value;
            }
            set
            {
                this.m_properties["IdLeitbildStatus"].Value = value;
            }
        }
        
        /// <summary>Die Eigenschaft <b>IdLeitbild</b>.</summary>
        public int? IdLeitbild
        {
            get
            {
                // Holds the catalog's IdLeitbildkatalog, not a Code. It is null whenever
                // FixupLeitbild takes its else branch.
                return (int?) this.m_properties["IdLeitbild"].Value;
            }
            set
            {
                this.m_properties["IdLeitbild"].Value = value;
            }
        }
        
        /// <summary>Die Eigenschaft <b>DistMuendung</b>.</summary>
        public float? DistMuendung
        {
            get
            {
                // Nullable float with no reference. The item has to hold a float or null for this
                // cast to work.
                return (float?) this.m_properties["DistMuendung"].Value;
            }
            set
            {
                this.m_properties["DistMuendung"].Value = value;
            }
        }
        
        /// <summary>Die Eigenschaft <b>DistQuelle</b>.</summary>
        public float? DistQuelle
        {
            get
            {
                // Same storage rule as DistMuendung: a boxed float or null.
                return (float?) this.m_properties["DistQuelle"].Value;
            }
            set
            {
                this.m_properties["DistQuelle"].Value = value;
            }
        }
        
        /// <summary>Die Eigenschaft <b>KeinPegel</b>.</summary>
        public bool? KeinPegel
        {
            get
            {
                // Three states are possible here: null, true or false. The nullable cast accepts a
                // null item without throwing.
                return (bool?) this.m_properties["KeinPegel"].Value;
            }
            set
            {
                this.m_properties["KeinPegel"].Value = value;
            }
        }
        
        /// <summary>Die Eigenschaft <b>Fischleer</b>.</summary>
        public bool Fischleer
        {
            get
            {
                // Plain bool. Reading it before any value is stored throws if the item still holds
                // null.
                return (bool) this.m_properties["Fischleer"].Value;
            }
            set
            {
                this.m_properties["Fischleer"].Value = value;
            }
        }
        
        /// <summary>Die Eigenschaft <b>Kategorie</b>.</summary>
        public string Kategorie
        {
            get
            {
                // Free text, so null passes through.
                return (string) this.m_properties["Kategorie"].Value;
            }
            set
            {
                this.m_properties["Kategorie"].Value = value;
            }
        }
        
        /// <summary>Die Eigenschaft <b>FIDES</b>.</summary>
        public bool FIDES
        {
            get
            {
                // Non-nullable bool with no reference.
                return (bool) this.m_properties["FIDES"].Value;
            }
            set
            {
                this.m_properties["FIDES"].Value = value;
            }
        }
        
        /// <summary>Die Eigenschaft <b>ExportXML</b>.</summary>
        public bool ExportXML
        {
            get
            {
                // Non-nullable bool. The getter's unboxing rule applies.
                return (bool) this.m_properties["ExportXML"].Value;
            }
            set
            {
                this.m_properties["ExportXML"].Value = value;
            }
        }
        
        /// <summary>Die Eigenschaft <b>DatenKorrigiert</b>.</summary>
        public bool DatenKorrigiert
        {
            get
            {
                // Non-nullable bool. The getter's unboxing rule applies.
                return (bool) this.m_properties["DatenKorrigiert"].Value;
            }
            set
            {
                this.m_properties["DatenKorrigiert"].Value = value;
            }
        }
        
        /// <summary>Die Eigenschaft <b>DSKontrolliert</b>.</summary>
        public bool DSKontrolliert
        {
            get
            {
                // Non-nullable bool. The getter's unboxing rule applies.
                return (bool) this.m_properties["DSKontrolliert"].Value;
            }
            set
            {
                this.m_properties["DSKontrolliert"].Value = value;
            }
        }
        
        /// <summary>Die Eigenschaft <b>Basiswasserkoerper</b>.</summary>
        public int? Basiswasserkoerper
        {
            get
            {
                // An int? with no navigation reference, so nothing in this class writes it except
                // this setter.
                return (int?) this.m_properties["Basiswasserkoerper"].Value;
            }
            set
            {
                this.m_properties["Basiswasserkoerper"].Value = value;
            }
        }
        
        /// <summary>Die Eigenschaft <b>IdFlussOrdZahl</b>.</summary>
        public string IdFlussOrdZahl
        {
            get
            {
                // Kept equal to FlussOrdnungsZahl.Code by its fixup.
                return (string) this.m_properties["IdFlussOrdZahl"].Value;
            }
            set
            {
                this.m_properties["IdFlussOrdZahl"].Value = value;
            }
        }
        
        /// <summary>Die Eigenschaft <b>IdAktStreckencharakter</b>.</summary>
        public string IdAktStreckencharakter
        {
            get
            {
                // Kept equal to AktStreckencharakter.Code by its fixup, or set to null when that
                // reference is cleared.
                return (string) this.m_properties["IdAktStreckencharakter"].Value;
            }
            set
            {
                this.m_properties["IdAktStreckencharakter"].Value = value;
            }
        }
        
        /// <summary>Die Eigenschaft <b>IdAktBelastungscharakter</b>.</summary>
        public string IdAktBelastungscharakter
        {
            get
            {
                // FixupAktBelastungscharakter writes the lookup's Code or null here.
                return (string) this.m_properties["IdAktBelastungscharakter"].Value;
            }
            set
            {
                this.m_properties["IdAktBelastungscharakter"].Value = value;
            }
        }
        
        /// <summary>Die Eigenschaft <b>Seehoehe</b>.</summary>
        public short? Seehoehe
        {
            get
            {
                // The short? cast needs a boxed short. A boxed int holding the same number would
                // not unbox.
                return (short?) this.m_properties["Seehoehe"].Value;
            }
            set
            {
                this.m_properties["Seehoehe"].Value = value;
            }
        }
        
        /// <summary>Die Eigenschaft <b>Gefaelle</b>.</summary>
        public float? Gefaelle
        {
            get
            {
                // Nullable float with no reference. Direct writers must store float.
                return (float?) this.m_properties["Gefaelle"].Value;
            }
            set
            {
                this.m_properties["Gefaelle"].Value = value;
            }
        }
        
        /// <summary>Die Eigenschaft <b>MessStelleNummer</b>.</summary>
        public string MessStelleNummer
        {
            get
            {
                // Free text with no reference. It is separate from IdMessStelleArt, which has one.
                return (string) this.m_properties["MessStelleNummer"].Value;
            }
            set
            {
                this.m_properties["MessStelleNummer"].Value = value;
            }
        }
        
        /// <summary>Die Eigenschaft <b>IdMessStelleArt</b>.</summary>
        public string IdMessStelleArt
        {
            get
            {
                // Kept equal to MessStelleArt.Code by FixupMessStelleArt.
                return (string) this.m_properties["IdMessStelleArt"].Value;
            }
            set
            {
                this.m_properties["IdMessStelleArt"].Value = value;
            }
        }
        
        /// <summary>Die Eigenschaft <b>MessStelleStation</b>.</summary>
        public float? MessStelleStation
        {
            get
            {
                // Float or null. Nothing in this class derives it from another member.
                return (float?) this.m_properties["MessStelleStation"].Value;
            }
            set
            {
                this.m_properties["MessStelleStation"].Value = value;
            }
        }
        
        /// <summary>Die Eigenschaft <b>Planungsraum</b>.</summary>
        public string Planungsraum
        {
            get
            {
                // Free text with no lookup.
                return (string) this.m_properties["Planungsraum"].Value;
            }
            set
            {
                this.m_properties["Planungsraum"].Value = value;
            }
        }
        
        /// <summary>Die Eigenschaft <b>BemerkungIntern</b>.</summary>
        public string BemerkungIntern
        {
            get
            {
                // The last scalar accessor. Like the others, it depends on the name registered in
                // the constructor.
                return (string) this.m_properties["BemerkungIntern"].Value;
            }
            set
            {
                this.m_properties["BemerkungIntern"].Value = value;
            }
        }
        
        /// <summary>Referenzeigenschaft zur Navigation von <b>StreckeDetail</b> nach <b>StreckeInfo</b>.</summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public global::Dralatia.FDA.Common.ObjectModel.StreckeInfo StreckeInfo
        {
            get
            {
                // Reads the typed value held by the navigation item registered as StreckeInfo. The
                // cast must match the generic type used at construction.
                return ((global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<StreckeInfo>) this.m_navProperties["StreckeInfo"]).ValueTyped;
            }
            // Assigning goes to the navigation item. According to its summary, FixupStreckeInfo is
            // then called with the value being replaced.
            set
            {
                ((global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<StreckeInfo>) this.m_navProperties["StreckeInfo"]).ValueTyped = value;
            }
        }
        
        /// <summary>Wird von der Referenzeigenschaft <b>StreckeInfo</b> aufgerufen, um Fixups vorzunehmen.</summary>
        /// <param name="previousValue"> Der vorherige Wert der Referenzeigenschaft.</param> 
        private void FixupStreckeInfo(StreckeInfo previousValue)
        {
            // Only unlinks the previous StreckeInfo if it still points back at this detail. An
            // info already attached to another detail is left alone.
            if ((previousValue != null) && (previousValue.StreckeDetail == this))
            {
                // Clearing the back-reference keeps the old StreckeInfo from pointing at a detail
                // that no longer references it.
                previousValue.StreckeDetail = null;
            }
            
            // A null assignment stops after the unlinking step. IdStrecke keeps its last value
            // because nothing here resets it.
            if (this.StreckeInfo != null)
            {
                // Sets the reverse link so that both sides point at each other after the
                // assignment.
                this.StreckeInfo.StreckeDetail = this;
                // The key is copied only when the StreckeInfo has a data provider. An info that
                // has none leaves IdStrecke untouched.
                if (this.StreckeInfo.DataProvider != null)
                {
                    // For example, attaching a StreckeInfo with IdStrecke 17 that has a data
                    // provider sets this detail's key to 17 as well.
                    this.IdStrecke = this.StreckeInfo.IdStrecke;
                }
            }
        }
        
        /// <summary>Referenzeigenschaft zur Navigation von <b>StreckeDetail</b> nach <b>StaatLookup</b>.</summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public global::Dralatia.FDA.Common.ObjectModel.StaatLookup Staat
        {
            get
            {
                // Reads the StaatLookup held by the navigation item registered as Staat.
                return ((global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<StaatLookup>) this.m_navProperties["Staat"]).ValueTyped;
            }
            // Assigning here leads to FixupStaat, which updates IdStaat.
            set
            {
                ((global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<StaatLookup>) this.m_navProperties["Staat"]).ValueTyped = value;
            }
        }
        
        /// <summary>Wird von der Referenzeigenschaft <b>Staat</b> aufgerufen, um Fixups vorzunehmen.</summary>
        /// <param name="previousValue"> Der vorherige Wert der Referenzeigenschaft.</param> 
        private void FixupStaat(StaatLookup previousValue)
        {
            // The old value is not used. The key follows only the newly assigned reference.
            if (this.Staat != null)
            {
                // For example, a Staat whose Code is "X1" leaves IdStaat as "X1".
                this.IdStaat = this.Staat.Code;
            }
            else
            {
                // Clearing the reference clears the key too, so the two never disagree after an
                // assignment.
                this.IdStaat = null;
            }
        }
        
        /// <summary>Referenzeigenschaft zur Navigation von <b>StreckeDetail</b> nach <b>AbflussregimeLookup</b>.</summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public global::Dralatia.FDA.Common.ObjectModel.AbflussregimeLookup Abflussregime
        {
            get
            {
                // Reads the AbflussregimeLookup held by the Abflussregime navigation item.
                return ((global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<AbflussregimeLookup>) this.m_navProperties["Abflussregime"]).ValueTyped;
            }
            set
            {
                ((global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<AbflussregimeLookup>) this.m_navProperties["Abflussregime"]).ValueTyped = value;
            }
        }
        
        /// <summary>Wird von der Referenzeigenschaft <b>Abflussregime</b> aufgerufen, um Fixups vorzunehmen.</summary>
        /// <param name="previousValue"> Der vorherige Wert der Referenzeigenschaft.</param> 
        private void FixupAbflussregime(AbflussregimeLookup previousValue)
        {
            if (this.Abflussregime != null)
            {
                // A lookup with Code 2 leaves IdAbflussregime at 2. That Code must fit byte?.
                this.IdAbflussregime = this.Abflussregime.Code;
            }
            else
            {
                this.IdAbflussregime = null;
            }
        }
        
        /// <summary>Referenzeigenschaft zur Navigation von <b>StreckeDetail</b> nach <b>FlussOrdnungsZahlLookup</b>.</summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public global::Dralatia.FDA.Common.ObjectModel.FlussOrdnungsZahlLookup FlussOrdnungsZahl
        {
            get
            {
                // Reads the reference registered as FlussOrdnungsZahl, which backs IdFlussOrdZahl.
                return ((global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<FlussOrdnungsZahlLookup>) this.m_navProperties["FlussOrdnungsZahl"]).ValueTyped;
            }
            set
            {
                ((global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<FlussOrdnungsZahlLookup>) this.m_navProperties["FlussOrdnungsZahl"]).ValueTyped = value;
            }
        }
        
        /// <summary>Wird von der Referenzeigenschaft <b>FlussOrdnungsZahl</b> aufgerufen, um Fixups vorzunehmen.</summary>
        /// <param name="previousValue"> Der vorherige Wert der Referenzeigenschaft.</param> 
        private void FixupFlussOrdnungsZahl(FlussOrdnungsZahlLookup previousValue)
        {
            if (this.FlussOrdnungsZahl != null)
            {
                // Copies the string Code into IdFlussOrdZahl. Assigning null instead runs the else
                // branch, which clears it.
                this.IdFlussOrdZahl = this.FlussOrdnungsZahl.Code;
            }
            else
            {
                this.IdFlussOrdZahl = null;
            }
        }
        
        /// <summary>Referenzeigenschaft zur Navigation von <b>StreckeDetail</b> nach <b>BundeslandLookup</b>.</summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public global::Dralatia.FDA.Common.ObjectModel.BundeslandLookup Bundesland
        {
            get
            {
                // Reads the BundeslandLookup held by the Bundesland navigation item.
                return ((global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<BundeslandLookup>) this.m_navProperties["Bundesland"]).ValueTyped;
            }
            set
            {
                ((global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<BundeslandLookup>) this.m_navProperties["Bundesland"]).ValueTyped = value;
            }
        }
        
        /// <summary>Wird von der Referenzeigenschaft <b>Bundesland</b> aufgerufen, um Fixups vorzunehmen.</summary>
        /// <param name="previousValue"> Der vorherige Wert der Referenzeigenschaft.</param> 
        private void FixupBundesland(BundeslandLookup previousValue)
        {
            if (this.Bundesland != null)
            {
                // Copies the state code, so IdBundesland always matches the assigned lookup.
                this.IdBundesland = this.Bundesland.Code;
            }
            else
            {
                this.IdBundesland = null;
            }
        }
        
        /// <summary>Referenzeigenschaft zur Navigation von <b>StreckeDetail</b> nach <b>AktStreckencharakterLookup</b>.</summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public global::Dralatia.FDA.Common.ObjectModel.AktStreckencharakterLookup AktStreckencharakter
        {
            get
            {
                // Reads the AktStreckencharakterLookup held by its navigation item.
                return ((global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<AktStreckencharakterLookup>) this.m_navProperties["AktStreckencharakter"]).ValueTyped;
            }
            set
            {
                ((global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<AktStreckencharakterLookup>) this.m_navProperties["AktStreckencharakter"]).ValueTyped = value;
            }
        }
        
        /// <summary>Wird von der Referenzeigenschaft <b>AktStreckencharakter</b> aufgerufen, um Fixups vorzunehmen.</summary>
        /// <param name="previousValue"> Der vorherige Wert der Referenzeigenschaft.</param> 
        private void FixupAktStreckencharakter(AktStreckencharakterLookup previousValue)
        {
            if (this.AktStreckencharakter != null)
            {
                // Copies the lookup's string Code into the key column.
                this.IdAktStreckencharakter = this.AktStreckencharakter.Code;
            }
            else
            {
                this.IdAktStreckencharakter = null;
            }
        }
        
        /// <summary>Referenzeigenschaft zur Navigation von <b>StreckeDetail</b> nach <b>AktBelastungscharakterLookup</b>.</summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public global::Dralatia.FDA.Common.ObjectModel.AktBelastungscharakterLookup AktBelastungscharakter
        {
            get
            {
                // Reads the AktBelastungscharakterLookup held by its navigation item.
                return ((global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<AktBelastungscharakterLookup>) this.m_navProperties["AktBelastungscharakter"]).ValueTyped;
            }
            set
            {
                ((global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<AktBelastungscharakterLookup>) this.m_navProperties["AktBelastungscharakter"]).ValueTyped = value;
            }
        }
        
        /// <summary>Wird von der Referenzeigenschaft <b>AktBelastungscharakter</b> aufgerufen, um Fixups vorzunehmen.</summary>
        /// <param name="previousValue"> Der vorherige Wert der Referenzeigenschaft.</param> 
        private void FixupAktBelastungscharakter(AktBelastungscharakterLookup previousValue)
        {
            if (this.AktBelastungscharakter != null)
            {
                // Copies Code so the key matches the newly assigned lookup.
                this.IdAktBelastungscharakter = this.AktBelastungscharakter.Code;
            }
            else
            {
                this.IdAktBelastungscharakter = null;
            }
        }
        
        /// <summary>Referenzeigenschaft zur Navigation von <b>StreckeDetail</b> nach <b>MessStelleLookup</b>.</summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public global::Dralatia.FDA.Common.ObjectModel.MessStelleLookup MessStelleArt
        {
            get
            {
                // Returns the MessStelleLookup held under the name MessStelleArt.
                return ((global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<MessStelleLookup>) this.m_navProperties["MessStelleArt"]).ValueTyped;
            }
            set
            {
                ((global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<MessStelleLookup>) this.m_navProperties["MessStelleArt"]).ValueTyped = value;
            }
        }
        
        /// <summary>Wird von der Referenzeigenschaft <b>MessStelleArt</b> aufgerufen, um Fixups vorzunehmen.</summary>
        /// <param name="previousValue"> Der vorherige Wert der Referenzeigenschaft.</param> 
        private void FixupMessStelleArt(MessStelleLookup previousValue)
        {
            if (this.MessStelleArt != null)
            {
                // Copies MessStelleLookup.Code into IdMessStelleArt, or clears it in the else
                // branch.
                this.IdMessStelleArt = this.MessStelleArt.Code;
            }
            else
            {
                this.IdMessStelleArt = null;
            }
        }
        
        /// <summary>Referenzeigenschaft zur Navigation von <b>StreckeDetail</b> nach <b>BioregionLookup</b>.</summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public global::Dralatia.FDA.Common.ObjectModel.BioregionLookup Bioregion
        {
            get
            {
                // Reads the BioregionLookup held by the Bioregion navigation item.
                return ((global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<BioregionLookup>) this.m_navProperties["Bioregion"]).ValueTyped;
            }
            set
            {
                ((global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<BioregionLookup>) this.m_navProperties["Bioregion"]).ValueTyped = value;
            }
        }
        
        /// <summary>Wird von der Referenzeigenschaft <b>Bioregion</b> aufgerufen, um Fixups vorzunehmen.</summary>
        /// <param name="previousValue"> Der vorherige Wert der Referenzeigenschaft.</param> 
        private void FixupBioregion(BioregionLookup previousValue)
        {
            if (this.Bioregion != null)
            {
                // The Code goes into the byte? IdBioregion. FischBioregion is handled by its own
                // fixup.
                this.IdBioregion = this.Bioregion.Code;
            }
            else
            {
                this.IdBioregion = null;
            }
        }
        
        /// <summary>Referenzeigenschaft zur Navigation von <b>StreckeDetail</b> nach <b>OekoRegionLookup</b>.</summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public global::Dralatia.FDA.Common.ObjectModel.OekoRegionLookup OekoRegion
        {
            get
            {
                // Reads the OekoRegionLookup held by its navigation item.
                return ((global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<OekoRegionLookup>) this.m_navProperties["OekoRegion"]).ValueTyped;
            }
            set
            {
                ((global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<OekoRegionLookup>) this.m_navProperties["OekoRegion"]).ValueTyped = value;
            }
        }
        
        /// <summary>Wird von der Referenzeigenschaft <b>OekoRegion</b> aufgerufen, um Fixups vorzunehmen.</summary>
        /// <param name="previousValue"> Der vorherige Wert der Referenzeigenschaft.</param> 
        private void FixupOekoRegion(OekoRegionLookup previousValue)
        {
            if (this.OekoRegion != null)
            {
                // Copies Code into IdOekoRegion.
                this.IdOekoRegion = this.OekoRegion.Code;
            }
            else
            {
                this.IdOekoRegion = null;
            }
        }
        
        /// <summary>Referenzeigenschaft zur Navigation von <b>StreckeDetail</b> nach <b>GeolTypologieLookup</b>.</summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public global::Dralatia.FDA.Common.ObjectModel.GeolTypologieLookup GeolTypologie
        {
            get
            {
                // Reads the GeolTypologieLookup held by its navigation item.
                return ((global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<GeolTypologieLookup>) this.m_navProperties["GeolTypologie"]).ValueTyped;
            }
            set
            {
                ((global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<GeolTypologieLookup>) this.m_navProperties["GeolTypologie"]).ValueTyped = value;
            }
        }
        
        /// <summary>Wird von der Referenzeigenschaft <b>GeolTypologie</b> aufgerufen, um Fixups vorzunehmen.</summary>
        /// <param name="previousValue"> Der vorherige Wert der Referenzeigenschaft.</param> 
        private void FixupGeolTypologie(GeolTypologieLookup previousValue)
        {
            if (this.GeolTypologie != null)
            {
                // Copies Code into IdGeolTypologie.
                this.IdGeolTypologie = this.GeolTypologie.Code;
            }
            else
            {
                this.IdGeolTypologie = null;
            }
        }
        
        /// <summary>Referenzeigenschaft zur Navigation von <b>StreckeDetail</b> nach <b>FischRegionHuetLookup</b>.</summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public global::Dralatia.FDA.Common.ObjectModel.FischRegionHuetLookup FischRegionHuet
        {
            get
            {
                // Reads the FischRegionHuetLookup held by its navigation item.
                return ((global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<FischRegionHuetLookup>) this.m_navProperties["FischRegionHuet"]).ValueTyped;
            }
            set
            {
                ((global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<FischRegionHuetLookup>) this.m_navProperties["FischRegionHuet"]).ValueTyped = value;
            }
        }
        
        /// <summary>Wird von der Referenzeigenschaft <b>FischRegionHuet</b> aufgerufen, um Fixups vorzunehmen.</summary>
        /// <param name="previousValue"> Der vorherige Wert der Referenzeigenschaft.</param> 
        private void FixupFischRegionHuet(FischRegionHuetLookup previousValue)
        {
            if (this.FischRegionHuet != null)
            {
                // Copies the byte Code into IdFischRegionHuet.
                this.IdFischRegionHuet = this.FischRegionHuet.Code;
            }
            else
            {
                this.IdFischRegionHuet = null;
            }
        }
        
        /// <summary>Referenzeigenschaft zur Navigation von <b>StreckeDetail</b> nach <b>FischBioregionLookup</b>.</summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public global::Dralatia.FDA.Common.ObjectModel.FischBioregionLookup FischBioregion
        {
            get
            {
                // Reads the FischBioregionLookup held by its navigation item.
                return ((global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<FischBioregionLookup>) this.m_navProperties["FischBioregion"]).ValueTyped;
            }
            set
            {
                ((global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<FischBioregionLookup>) this.m_navProperties["FischBioregion"]).ValueTyped = value;
            }
        }
        
        /// <summary>Wird von der Referenzeigenschaft <b>FischBioregion</b> aufgerufen, um Fixups vorzunehmen.</summary>
        /// <param name="previousValue"> Der vorherige Wert der Referenzeigenschaft.</param> 
        private void FixupFischBioregion(FischBioregionLookup previousValue)
        {
            if (this.FischBioregion != null)
            {
                // Copies the string Code into IdFischBioregion.
                this.IdFischBioregion = this.FischBioregion.Code;
            }
            else
            {
                this.IdFischBioregion = null;
            }
        }
        
        /// <summary>Referenzeigenschaft zur Navigation von <b>StreckeDetail</b> nach <b>EZGKlasseLookup</b>.</summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public global::Dralatia.FDA.Common.ObjectModel.EZGKlasseLookup EZGKlasse
        {
            get
            {
                // Reads the EZGKlasseLookup held by its navigation item.
                return ((global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<EZGKlasseLookup>) this.m_navProperties["EZGKlasse"]).ValueTyped;
            }
            set
            {
                ((global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<EZGKlasseLookup>) this.m_navProperties["EZGKlasse"]).ValueTyped = value;
            }
        }
        
        /// <summary>Wird von der Referenzeigenschaft <b>EZGKlasse</b> aufgerufen, um Fixups vorzunehmen.</summary>
        /// <param name="previousValue"> Der vorherige Wert der Referenzeigenschaft.</param> 
        private void FixupEZGKlasse(EZGKlasseLookup previousValue)
        {
            if (this.EZGKlasse != null)
            {
                // Copies Code into IdEZGKlasse. The separate EZGGroesse value is not touched.
                this.IdEZGKlasse = this.EZGKlasse.Code;
            }
            else
            {
                this.IdEZGKlasse = null;
            }
        }
        
        /// <summary>Referenzeigenschaft zur Navigation von <b>StreckeDetail</b> nach <b>LeitbildKatalog</b>.</summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public global::Dralatia.FDA.Common.ObjectModel.LeitbildKatalog Leitbild
        {
            get
            {
                // Reads the LeitbildKatalog held under the name Leitbild.
                return ((global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<LeitbildKatalog>) this.m_navProperties["Leitbild"]).ValueTyped;
            }
            set
            {
                ((global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<LeitbildKatalog>) this.m_navProperties["Leitbild"]).ValueTyped = value;
            }
        }
        
        /// <summary>Wird von der Referenzeigenschaft <b>Leitbild</b> aufgerufen, um Fixups vorzunehmen.</summary>
        /// <param name="previousValue"> Der vorherige Wert der Referenzeigenschaft.</param> 
        private void FixupLeitbild(LeitbildKatalog previousValue)
        {
            // Unlike the lookup fixups, this one also maintains the catalog's collection. First
            // this detail is taken out of the previous catalog's StreckeDetailSet, if it is there.
            if ((previousValue != null) && (previousValue.StreckeDetailSet.Contains(this)))
            {
                // The internal remove is used for this step. The catalog's collection is updated
                // directly from this side of the link.
                previousValue.StreckeDetailSet.RemoveInternal(this);
            }
            
            // The collection and the key are updated only when the new catalog exists and has a
            // StreckeDetailSet. Otherwise the else branch runs.
            if ((this.Leitbild != null) && (this.Leitbild.StreckeDetailSet != null))
            {
                // The Contains check keeps this detail from being added twice when the same
                // catalog is assigned again.
                if (!this.Leitbild.StreckeDetailSet.Contains(this))
                {
                    // Adds this detail to the new catalog's collection, so the catalog lists the
                    // detail after the assignment.
                    this.Leitbild.StreckeDetailSet.AddInternal(this);
                }
                
                // The key comes from IdLeitbildkatalog. For example, catalog 12 gives IdLeitbild
                // 12.
                this.IdLeitbild = this.Leitbild.IdLeitbildkatalog;
            }
            else
            {
                // Taken when no catalog is assigned, or when the assigned catalog has no
                // StreckeDetailSet. In both cases the key is set to null.
                this.IdLeitbild = null;
            }
        }
        
        /// <summary>Referenzeigenschaft zur Navigation von <b>StreckeDetail</b> nach <b>KoppeHistorischLookup</b>.</summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public global::Dralatia.FDA.Common.ObjectModel.KoppeHistorischLookup LeitbildStatus
        {
            get
            {
                // Reads the KoppeHistorischLookup held by the LeitbildStatus navigation item.
                return ((global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<KoppeHistorischLookup>) this.m_navProperties["LeitbildStatus"]).ValueTyped;
            }
            set
            {
                ((global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<KoppeHistorischLookup>) this.m_navProperties["LeitbildStatus"]).ValueTyped = value;
            }
        }
        
        /// <summary>Wird von der Referenzeigenschaft <b>LeitbildStatus</b> aufgerufen, um Fixups vorzunehmen.</summary>
        /// <param name="previousValue"> Der vorherige Wert der Referenzeigenschaft.</param> 
        private void FixupLeitbildStatus(KoppeHistorischLookup previousValue)
        {
            if (this.LeitbildStatus != null)
            {
                // Copies the string Code into IdLeitbildStatus.
                this.IdLeitbildStatus = this.LeitbildStatus.Code;
            }
            else
            {
                this.IdLeitbildStatus = null;
            }
        }
        /// <summary>
        /// Set only while Delete runs. A call that reaches Delete again on this instance during
        /// that time returns at once.
        /// </summary>
        private bool m_deleting;
        /// <inheritdoc />
        public override void Delete() 
        {
            // Re-entry guard: if deleting StreckeInfo leads back to this detail, the nested call
            // ends here and does not repeat the work.
            if (m_deleting) return;
            // The try and finally pair makes sure the flag is reset even if a nested delete
            // throws.
            try
            {
                // The flag is raised before anything else, so any call back into Delete is stopped
                // from the first step on.
                m_deleting = true;
                // The reference is read once into a local. The null check and the Delete call then
                // use the same object, even if deleting it changes the navigation property.
                StreckeInfo cp_StreckeInfo = this.StreckeInfo;
                if (cp_StreckeInfo != null)
                {
                    // The linked StreckeInfo is deleted first. Deleting a detail always takes its
                    // main record with it.
                    cp_StreckeInfo.Delete();
                }
                // Without a data provider there is nothing to remove this entity from, so only the
                // cascade runs.
                if (m_dataProvider != null)
                {
                    // Removal from the provider comes after the cascade, so StreckeInfo is handled
                    // while this detail is still registered.
                    m_dataProvider.RemoveEntity(this);
                }
            }
            finally
            {
                // Resetting the flag lets a later Delete call on the same instance run normally.
                m_deleting = false;
            }
        }
    }
}

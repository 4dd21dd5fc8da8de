/*
 * Defines the fish species entity, whose column values live in named property descriptors rather
 * than in fields, so every read and write goes through the descriptor registered for that name.
 * The constructor first registers one descriptor per column and wires its change events, with
 * ArtCode as the only key. It then creates the navigation items for the lookup tables, the
 * LeitbildArt collection and the EFI record, linking each lookup item both ways with its
 * foreign-key column. When a navigation value changes, the fixup method handed to that item copies
 * the lookup's Code into the matching Id column, or keeps the back-reference on the related object
 * in step. Delete cascades to the assigned LeitbildArt entries before removing this entity from
 * its data provider.
 */
using System.Collections.Specialized;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Dralatia.FDA.Common.ObjectModel;

/// <summary>
/// Fischart mit Artcode, Namen sowie Gilden- und Gefährdungszuordnungen.
/// </summary>
[DebuggerDisplay("[FischArt] ArtCode={ArtCode}, State={State}")]
public class FischArt : EditableEntityBase, IValidateableObject
{
    /// <summary>
    /// Re-entry guard for Delete: while a delete of this entity is running, a nested Delete call on
    /// it returns at once instead of cascading a second time.
    /// </summary>
    private bool m_deleting;

    /// <summary>
    /// Order matters here: every scalar descriptor must be in m_properties before the navigation
    /// section, because that section looks the foreign-key descriptors up by name. Each property
    /// getter and setter below also relies on its name having been registered here, so a new column
    /// needs a descriptor added in this constructor as well as a property.
    /// </summary>
    public FischArt()
    {
        // ArtCode is the only descriptor added to m_keys, so it alone forms the entity key. It is
        // also flagged mandatory and read-only.
        var descriptorartCode = new PropertyItem(this, nameof(ArtCode), typeof(string), isKey: true, isMandatoryField: true, isReadonly: true);
        // Subscribing both events routes every value change of this column through the shared
        // handlers of the base class, which is how the entity observes edits. Each later
        // descriptor repeats this wiring.
        descriptorartCode.PropertyChanging += OnPropertyItemValueChanging;
        descriptorartCode.PropertyChanged += OnPropertyItemValueChanged;
        m_keys.Add(descriptorartCode);
        m_properties.Add(nameof(ArtCode), descriptorartCode);

        var descriptorwissName = new PropertyItem(this, nameof(WissName), typeof(string), isKey: false, isMandatoryField: true, isReadonly: false);
        descriptorwissName.PropertyChanging += OnPropertyItemValueChanging;
        descriptorwissName.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(WissName), descriptorwissName);

        // This is the only foreign-key column declared as a non-nullable byte and mandatory. That
        // matches FixupWissFamilie, which never clears it.
        var descriptoridWissFamilie = new PropertyItem(this, nameof(IdWissFamilie), typeof(byte), isKey: false, isMandatoryField: true, isReadonly: true);
        descriptoridWissFamilie.PropertyChanging += OnPropertyItemValueChanging;
        descriptoridWissFamilie.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(IdWissFamilie), descriptoridWissFamilie);

        var descriptorgenus = new PropertyItem(this, nameof(Genus), typeof(string), isKey: false, isMandatoryField: false, isReadonly: false);
        descriptorgenus.PropertyChanging += OnPropertyItemValueChanging;
        descriptorgenus.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(Genus), descriptorgenus);

        var descriptornameDt = new PropertyItem(this, nameof(NameDt), typeof(string), isKey: false, isMandatoryField: false, isReadonly: false);
        descriptornameDt.PropertyChanging += OnPropertyItemValueChanging;
        descriptornameDt.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(NameDt), descriptornameDt);

        var descriptorhistNamenDt = new PropertyItem(this, nameof(HistNamenDt), typeof(string), isKey: false, isMandatoryField: false, isReadonly: false);
        descriptorhistNamenDt.PropertyChanging += OnPropertyItemValueChanging;
        descriptorhistNamenDt.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(HistNamenDt), descriptorhistNamenDt);

        var descriptornameEngl = new PropertyItem(this, nameof(NameEngl), typeof(string), isKey: false, isMandatoryField: false, isReadonly: false);
        descriptornameEngl.PropertyChanging += OnPropertyItemValueChanging;
        descriptornameEngl.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(NameEngl), descriptornameEngl);

        var descriptorweitereNamen = new PropertyItem(this, nameof(WeitereNamen), typeof(string), isKey: false, isMandatoryField: false, isReadonly: false);
        descriptorweitereNamen.PropertyChanging += OnPropertyItemValueChanging;
        descriptorweitereNamen.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(WeitereNamen), descriptorweitereNamen);

        // Declared as float? so the index may be left empty; the getter casts back to the same
        // nullable type.
        var descriptorfischregionsindex = new PropertyItem(this, nameof(Fischregionsindex), typeof(float?), isKey: false, isMandatoryField: false, isReadonly: false);
        descriptorfischregionsindex.PropertyChanging += OnPropertyItemValueChanging;
        descriptorfischregionsindex.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(Fischregionsindex), descriptorfischregionsindex);

        // The guild, tolerance and endangerment Id columns are flagged read-only, but the fixup
        // methods further down write them through their setters whenever the matching lookup
        // navigation changes.
        var descriptoridStroemungsgilde = new PropertyItem(this, nameof(IdStroemungsgilde), typeof(byte?), isKey: false, isMandatoryField: false, isReadonly: true);
        descriptoridStroemungsgilde.PropertyChanging += OnPropertyItemValueChanging;
        descriptoridStroemungsgilde.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(IdStroemungsgilde), descriptoridStroemungsgilde);

        var descriptoridNahrungsgilde = new PropertyItem(this, nameof(IdNahrungsgilde), typeof(byte?), isKey: false, isMandatoryField: false, isReadonly: true);
        descriptoridNahrungsgilde.PropertyChanging += OnPropertyItemValueChanging;
        descriptoridNahrungsgilde.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(IdNahrungsgilde), descriptoridNahrungsgilde);

        var descriptoridLaichgilde = new PropertyItem(this, nameof(IdLaichgilde), typeof(byte?), isKey: false, isMandatoryField: false, isReadonly: true);
        descriptoridLaichgilde.PropertyChanging += OnPropertyItemValueChanging;
        descriptoridLaichgilde.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(IdLaichgilde), descriptoridLaichgilde);

        var descriptoridLaichgildeFIA = new PropertyItem(this, nameof(IdLaichgildeFIA), typeof(byte?), isKey: false, isMandatoryField: false, isReadonly: true);
        descriptoridLaichgildeFIA.PropertyChanging += OnPropertyItemValueChanging;
        descriptoridLaichgildeFIA.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(IdLaichgildeFIA), descriptoridLaichgildeFIA);

        var descriptoridToleranz = new PropertyItem(this, nameof(IdToleranz), typeof(byte?), isKey: false, isMandatoryField: false, isReadonly: true);
        descriptoridToleranz.PropertyChanging += OnPropertyItemValueChanging;
        descriptoridToleranz.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(IdToleranz), descriptoridToleranz);

        var descriptoridHistGefaehrdung = new PropertyItem(this, nameof(IdHistGefaehrdung), typeof(byte?), isKey: false, isMandatoryField: false, isReadonly: true);
        descriptoridHistGefaehrdung.PropertyChanging += OnPropertyItemValueChanging;
        descriptoridHistGefaehrdung.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(IdHistGefaehrdung), descriptoridHistGefaehrdung);

        // Unlike the byte? Id columns, IdAktGefaehrdung holds a string, so FixupAktGefaehrdung
        // copies AktGefaehrdungLookup.Code into it as a string.
        var descriptoridAktGefaehrdung = new PropertyItem(this, nameof(IdAktGefaehrdung), typeof(string), isKey: false, isMandatoryField: false, isReadonly: true);
        descriptoridAktGefaehrdung.PropertyChanging += OnPropertyItemValueChanging;
        descriptoridAktGefaehrdung.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(IdAktGefaehrdung), descriptoridAktGefaehrdung);

        var descriptorfFH = new PropertyItem(this, nameof(FFH), typeof(string), isKey: false, isMandatoryField: false, isReadonly: false);
        descriptorfFH.PropertyChanging += OnPropertyItemValueChanging;
        descriptorfFH.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(FFH), descriptorfFH);

        // IdIUCN is a second string column that refers to the same AktGefaehrdungLookup type as
        // IdAktGefaehrdung, through its own navigation item IUCN.
        var descriptoridIUCN = new PropertyItem(this, nameof(IdIUCN), typeof(string), isKey: false, isMandatoryField: false, isReadonly: true);
        descriptoridIUCN.PropertyChanging += OnPropertyItemValueChanging;
        descriptoridIUCN.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(IdIUCN), descriptoridIUCN);

        var descriptorneozoa = new PropertyItem(this, nameof(Neozoa), typeof(string), isKey: false, isMandatoryField: false, isReadonly: false);
        descriptorneozoa.PropertyChanging += OnPropertyItemValueChanging;
        descriptorneozoa.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(Neozoa), descriptorneozoa);

        // SpeciesCode is mandatory like WissName, but unlike ArtCode it is neither a key nor
        // read-only.
        var descriptorspeciesCode = new PropertyItem(this, nameof(SpeciesCode), typeof(string), isKey: false, isMandatoryField: true, isReadonly: false);
        descriptorspeciesCode.PropertyChanging += OnPropertyItemValueChanging;
        descriptorspeciesCode.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(SpeciesCode), descriptorspeciesCode);

        var descriptornameKottelat = new PropertyItem(this, nameof(NameKottelat), typeof(string), isKey: false, isMandatoryField: false, isReadonly: false);
        descriptornameKottelat.PropertyChanging += OnPropertyItemValueChanging;
        descriptornameKottelat.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(NameKottelat), descriptornameKottelat);

        var descriptornameFAME = new PropertyItem(this, nameof(NameFAME), typeof(string), isKey: false, isMandatoryField: false, isReadonly: false);
        descriptornameFAME.PropertyChanging += OnPropertyItemValueChanging;
        descriptornameFAME.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(NameFAME), descriptornameFAME);

        var descriptornameFIA = new PropertyItem(this, nameof(NameFIA), typeof(string), isKey: false, isMandatoryField: false, isReadonly: false);
        descriptornameFIA.PropertyChanging += OnPropertyItemValueChanging;
        descriptornameFIA.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(NameFIA), descriptornameFIA);

        // Timestamp is mandatory and read-only, and it is stored as a byte array.
        var descriptortimestamp = new PropertyItem(this, nameof(Timestamp), typeof(byte[]), isKey: false, isMandatoryField: true, isReadonly: true);
        descriptortimestamp.PropertyChanging += OnPropertyItemValueChanging;
        descriptortimestamp.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(Timestamp), descriptortimestamp);

        var descriptornameCZ = new PropertyItem(this, nameof(NameCZ), typeof(string), isKey: false, isMandatoryField: false, isReadonly: false);
        descriptornameCZ.PropertyChanging += OnPropertyItemValueChanging;
        descriptornameCZ.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(NameCZ), descriptornameCZ);

        var descriptornameSK = new PropertyItem(this, nameof(NameSK), typeof(string), isKey: false, isMandatoryField: false, isReadonly: false);
        descriptornameSK.PropertyChanging += OnPropertyItemValueChanging;
        descriptornameSK.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(NameSK), descriptornameSK);

        var descriptornameHU = new PropertyItem(this, nameof(NameHU), typeof(string), isKey: false, isMandatoryField: false, isReadonly: false);
        descriptornameHU.PropertyChanging += OnPropertyItemValueChanging;
        descriptornameHU.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(NameHU), descriptornameHU);

        var descriptornameRO = new PropertyItem(this, nameof(NameRO), typeof(string), isKey: false, isMandatoryField: false, isReadonly: false);
        descriptornameRO.PropertyChanging += OnPropertyItemValueChanging;
        descriptornameRO.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(NameRO), descriptornameRO);

        var descriptornameEFIplus = new PropertyItem(this, nameof(NameEFIplus), typeof(string), isKey: false, isMandatoryField: false, isReadonly: false);
        descriptornameEFIplus.PropertyChanging += OnPropertyItemValueChanging;
        descriptornameEFIplus.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(NameEFIplus), descriptornameEFIplus);

        var descriptorneozI = new PropertyItem(this, nameof(NeozI), typeof(string), isKey: false, isMandatoryField: false, isReadonly: false);
        descriptorneozI.PropertyChanging += OnPropertyItemValueChanging;
        descriptorneozI.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(NeozI), descriptorneozI);

        var descriptorneozII = new PropertyItem(this, nameof(NeozII), typeof(string), isKey: false, isMandatoryField: false, isReadonly: false);
        descriptorneozII.PropertyChanging += OnPropertyItemValueChanging;
        descriptorneozII.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(NeozII), descriptorneozII);

        var descriptorneozIII = new PropertyItem(this, nameof(NeozIII), typeof(string), isKey: false, isMandatoryField: false, isReadonly: false);
        descriptorneozIII.PropertyChanging += OnPropertyItemValueChanging;
        descriptorneozIII.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add(nameof(NeozIII), descriptorneozIII);

        // Each lookup navigation is linked in both directions: the foreign-key descriptor learns
        // its navigation item, and the item learns its foreign-key descriptor. Both sides must be
        // registered for the pairing to be complete. FixupAktGefaehrdung is handed over as the
        // callback that keeps the Id column in step.
        var navPropertyAktGefaehrdung = new NavigationPropertyItemEntity<AktGefaehrdungLookup>(this, nameof(AktGefaehrdung), FixupAktGefaehrdung, isForeignKeyOrIdentifyingRelationship: true);
        m_properties[nameof(IdAktGefaehrdung)].AddNavigationPropertyReference(navPropertyAktGefaehrdung);
        navPropertyAktGefaehrdung.AddForeignKeyReference(m_properties[nameof(IdAktGefaehrdung)]);
        navPropertyAktGefaehrdung.PropertyChanging += OnNavigationPropertyChanging;
        navPropertyAktGefaehrdung.PropertyChanged += OnNavigationPropertyChanged;
        m_navProperties.Add(nameof(AktGefaehrdung), navPropertyAktGefaehrdung);

        // IUCN uses the same lookup type as AktGefaehrdung but has its own dictionary entry and
        // foreign-key column. Setting one of them leaves the other unchanged.
        var navPropertyIUCN = new NavigationPropertyItemEntity<AktGefaehrdungLookup>(this, nameof(IUCN), FixupIUCN, isForeignKeyOrIdentifyingRelationship: true);
        m_properties[nameof(IdIUCN)].AddNavigationPropertyReference(navPropertyIUCN);
        navPropertyIUCN.AddForeignKeyReference(m_properties[nameof(IdIUCN)]);
        navPropertyIUCN.PropertyChanging += OnNavigationPropertyChanging;
        navPropertyIUCN.PropertyChanged += OnNavigationPropertyChanged;
        m_navProperties.Add(nameof(IUCN), navPropertyIUCN);

        var navPropertyHistGefaehrdung = new NavigationPropertyItemEntity<HistGefaehrdungLookup>(this, nameof(HistGefaehrdung), FixupHistGefaehrdung, isForeignKeyOrIdentifyingRelationship: true);
        m_properties[nameof(IdHistGefaehrdung)].AddNavigationPropertyReference(navPropertyHistGefaehrdung);
        navPropertyHistGefaehrdung.AddForeignKeyReference(m_properties[nameof(IdHistGefaehrdung)]);
        navPropertyHistGefaehrdung.PropertyChanging += OnNavigationPropertyChanging;
        navPropertyHistGefaehrdung.PropertyChanged += OnNavigationPropertyChanged;
        m_navProperties.Add(nameof(HistGefaehrdung), navPropertyHistGefaehrdung);

        var navPropertyLaichgilde = new NavigationPropertyItemEntity<LaichgildeLookup>(this, nameof(Laichgilde), FixupLaichgilde, isForeignKeyOrIdentifyingRelationship: true);
        m_properties[nameof(IdLaichgilde)].AddNavigationPropertyReference(navPropertyLaichgilde);
        navPropertyLaichgilde.AddForeignKeyReference(m_properties[nameof(IdLaichgilde)]);
        navPropertyLaichgilde.PropertyChanging += OnNavigationPropertyChanging;
        navPropertyLaichgilde.PropertyChanged += OnNavigationPropertyChanged;
        m_navProperties.Add(nameof(Laichgilde), navPropertyLaichgilde);

        var navPropertyLaichgildeFIA = new NavigationPropertyItemEntity<LaichgildeFIALookup>(this, nameof(LaichgildeFIA), FixupLaichgildeFIA, isForeignKeyOrIdentifyingRelationship: true);
        m_properties[nameof(IdLaichgildeFIA)].AddNavigationPropertyReference(navPropertyLaichgildeFIA);
        navPropertyLaichgildeFIA.AddForeignKeyReference(m_properties[nameof(IdLaichgildeFIA)]);
        navPropertyLaichgildeFIA.PropertyChanging += OnNavigationPropertyChanging;
        navPropertyLaichgildeFIA.PropertyChanged += OnNavigationPropertyChanged;
        m_navProperties.Add(nameof(LaichgildeFIA), navPropertyLaichgildeFIA);

        var navPropertyNahrungsgilde = new NavigationPropertyItemEntity<NahrungsgildeLookup>(this, nameof(Nahrungsgilde), FixupNahrungsgilde, isForeignKeyOrIdentifyingRelationship: true);
        m_properties[nameof(IdNahrungsgilde)].AddNavigationPropertyReference(navPropertyNahrungsgilde);
        navPropertyNahrungsgilde.AddForeignKeyReference(m_properties[nameof(IdNahrungsgilde)]);
        navPropertyNahrungsgilde.PropertyChanging += OnNavigationPropertyChanging;
        navPropertyNahrungsgilde.PropertyChanged += OnNavigationPropertyChanged;
        m_navProperties.Add(nameof(Nahrungsgilde), navPropertyNahrungsgilde);

        var navPropertyStroemungsgilde = new NavigationPropertyItemEntity<StroemungsgildeLookup>(this, nameof(Stroemungsgilde), FixupStroemungsgilde, isForeignKeyOrIdentifyingRelationship: true);
        m_properties[nameof(IdStroemungsgilde)].AddNavigationPropertyReference(navPropertyStroemungsgilde);
        navPropertyStroemungsgilde.AddForeignKeyReference(m_properties[nameof(IdStroemungsgilde)]);
        navPropertyStroemungsgilde.PropertyChanging += OnNavigationPropertyChanging;
        navPropertyStroemungsgilde.PropertyChanged += OnNavigationPropertyChanged;
        m_navProperties.Add(nameof(Stroemungsgilde), navPropertyStroemungsgilde);

        var navPropertyToleranz = new NavigationPropertyItemEntity<ToleranzLookup>(this, nameof(Toleranz), FixupToleranz, isForeignKeyOrIdentifyingRelationship: true);
        m_properties[nameof(IdToleranz)].AddNavigationPropertyReference(navPropertyToleranz);
        navPropertyToleranz.AddForeignKeyReference(m_properties[nameof(IdToleranz)]);
        navPropertyToleranz.PropertyChanging += OnNavigationPropertyChanging;
        navPropertyToleranz.PropertyChanged += OnNavigationPropertyChanged;
        m_navProperties.Add(nameof(Toleranz), navPropertyToleranz);

        var navPropertyWissFamilie = new NavigationPropertyItemEntity<WissFamilieLookup>(this, nameof(WissFamilie), FixupWissFamilie, isForeignKeyOrIdentifyingRelationship: true);
        m_properties[nameof(IdWissFamilie)].AddNavigationPropertyReference(navPropertyWissFamilie);
        navPropertyWissFamilie.AddForeignKeyReference(m_properties[nameof(IdWissFamilie)]);
        navPropertyWissFamilie.PropertyChanging += OnNavigationPropertyChanging;
        navPropertyWissFamilie.PropertyChanged += OnNavigationPropertyChanged;
        m_navProperties.Add(nameof(WissFamilie), navPropertyWissFamilie);

        // No foreign-key descriptor is linked for this collection. The relation is kept on each
        // LeitbildArt through its FischArt property, which FixupLeitbildArtSet sets and clears.
        var navPropertyLeitbildArtSet = new NavigationPropertyItemCollection<LeitbildArt>(this, nameof(LeitbildArtSet), FixupLeitbildArtSet, isForeignKeyOrIdentifyingRelationship: false);
        navPropertyLeitbildArtSet.PropertyChanging += OnNavigationPropertyChanging;
        navPropertyLeitbildArtSet.PropertyChanged += OnNavigationPropertyChanged;
        m_navProperties.Add(nameof(LeitbildArtSet), navPropertyLeitbildArtSet);

        // The EFI record is linked without a foreign-key descriptor on this side. FixupFischArtEFI
        // keeps the back-reference in FischArtEFI.FischArt instead.
        var navPropertyFischArtEFI = new NavigationPropertyItemEntity<FischArtEFI>(this, nameof(FischArtEFI), FixupFischArtEFI, isForeignKeyOrIdentifyingRelationship: false);
        navPropertyFischArtEFI.PropertyChanging += OnNavigationPropertyChanging;
        navPropertyFischArtEFI.PropertyChanged += OnNavigationPropertyChanged;
        m_navProperties.Add(nameof(FischArtEFI), navPropertyFischArtEFI);
    }

    /// <summary>
    /// Artcode (Schlüssel der Fischart).
    /// </summary>
    public string ArtCode
    {
        // The getter only casts whatever object the descriptor holds, so the stored value must be
        // a string or null.
        get => (string)m_properties[nameof(ArtCode)].Value;
        // Writing through the descriptor rather than a field makes the registered change events
        // fire for this column.
        set => m_properties[nameof(ArtCode)].Value = value;
    }

    /// <summary>
    /// Wissenschaftlicher Name der Art
    /// </summary>
    public string WissName
    {
        get => (string)m_properties[nameof(WissName)].Value;
        set => m_properties[nameof(WissName)].Value = value;
    }

    /// <summary>
    /// Schlüssel der Familie in der die Art eingeordnet wird.
    /// </summary>
    public byte IdWissFamilie
    {
        // Unboxing to a non-nullable byte needs the descriptor to hold a boxed byte of exactly
        // that type. A null value fails, and so does a boxed int 3, even though 3 fits in a byte.
        // The byte? Id properties below accept null.
        get => (byte)m_properties[nameof(IdWissFamilie)].Value;
        set => m_properties[nameof(IdWissFamilie)].Value = value;
    }

    /// <summary>
    /// Wissenschaftlicher Gattungsname/Genus der Art
    /// </summary>
    public string Genus
    {
        get => (string)m_properties[nameof(Genus)].Value;
        set => m_properties[nameof(Genus)].Value = value;
    }

    /// <summary>
    /// Deutscher Name der Art
    /// </summary>
    public string NameDt
    {
        get => (string)m_properties[nameof(NameDt)].Value;
        set => m_properties[nameof(NameDt)].Value = value;
    }

    /// <summary>
    /// Historische deutsche Namen der Art.
    /// </summary>
    public string HistNamenDt
    {
        get => (string)m_properties[nameof(HistNamenDt)].Value;
        set => m_properties[nameof(HistNamenDt)].Value = value;
    }

    /// <summary>
    /// Englischer Name der Art.
    /// </summary>
    public string NameEngl
    {
        get => (string)m_properties[nameof(NameEngl)].Value;
        set => m_properties[nameof(NameEngl)].Value = value;
    }

    /// <summary>
    /// Weitere Namen der Art.
    /// </summary>
    public string WeitereNamen
    {
        get => (string)m_properties[nameof(WeitereNamen)].Value;
        set => m_properties[nameof(WeitereNamen)].Value = value;
    }

    /// <summary>
    /// Fischregionsindex der Art.
    /// </summary>
    public float? Fischregionsindex
    {
        // The nullable cast lets an empty value come back as null instead of failing.
        get => (float?)m_properties[nameof(Fischregionsindex)].Value;
        set => m_properties[nameof(Fischregionsindex)].Value = value;
    }

    /// <summary>
    /// Verweis auf die Strömungsgilde der Art.
    /// </summary>
    public byte? IdStroemungsgilde
    {
        // The nullable cast returns null while no Stroemungsgilde is assigned.
        // FixupStroemungsgilde writes this column.
        get => (byte?)m_properties[nameof(IdStroemungsgilde)].Value;
        set => m_properties[nameof(IdStroemungsgilde)].Value = value;
    }

    /// <summary>
    /// Verweis auf die Nahrungsgilde der Art.
    /// </summary>
    public byte? IdNahrungsgilde
    {
        get => (byte?)m_properties[nameof(IdNahrungsgilde)].Value;
        set => m_properties[nameof(IdNahrungsgilde)].Value = value;
    }

    /// <summary>
    /// Verweis auf die Laichgilde der Art.
    /// </summary>
    public byte? IdLaichgilde
    {
        get => (byte?)m_properties[nameof(IdLaichgilde)].Value;
        set => m_properties[nameof(IdLaichgilde)].Value = value;
    }

    /// <summary>
    /// Verweis auf die Laichgilde der Art nach FIA.
    /// </summary>
    public byte? IdLaichgildeFIA
    {
        get => (byte?)m_properties[nameof(IdLaichgildeFIA)].Value;
        set => m_properties[nameof(IdLaichgildeFIA)].Value = value;
    }

    /// <summary>
    /// Verweis auf die Toleranz der Art.
    /// </summary>
    public byte? IdToleranz
    {
        get => (byte?)m_properties[nameof(IdToleranz)].Value;
        set => m_properties[nameof(IdToleranz)].Value = value;
    }

    /// <summary>
    /// Verweis auf die historische Gefährdung der Art.
    /// </summary>
    public byte? IdHistGefaehrdung
    {
        get => (byte?)m_properties[nameof(IdHistGefaehrdung)].Value;
        set => m_properties[nameof(IdHistGefaehrdung)].Value = value;
    }

    /// <summary>
    /// Verweis auf die aktuelle Gefährdung der Art.
    /// </summary>
    public string IdAktGefaehrdung
    {
        // This column is written by FixupAktGefaehrdung whenever AktGefaehrdung changes.
        get => (string)m_properties[nameof(IdAktGefaehrdung)].Value;
        set => m_properties[nameof(IdAktGefaehrdung)].Value = value;
    }

    /// <summary>
    /// Merkmal der FFH-Richtlinie.
    /// </summary>
    public string FFH
    {
        get => (string)m_properties[nameof(FFH)].Value;
        set => m_properties[nameof(FFH)].Value = value;
    }

    /// <summary>
    /// Verweis auf den IUCN Gefährdungsstatus der Art.
    /// </summary>
    public string IdIUCN
    {
        // This column is written by FixupIUCN from IUCN.Code, or set to null when IUCN is cleared.
        get => (string)m_properties[nameof(IdIUCN)].Value;
        set => m_properties[nameof(IdIUCN)].Value = value;
    }

    /// <summary>
    /// Neozoen
    /// </summary>
    public string Neozoa
    {
        get => (string)m_properties[nameof(Neozoa)].Value;
        set => m_properties[nameof(Neozoa)].Value = value;
    }

    /// <summary>
    /// Species Code der Art.
    /// </summary>
    public string SpeciesCode
    {
        get => (string)m_properties[nameof(SpeciesCode)].Value;
        set => m_properties[nameof(SpeciesCode)].Value = value;
    }

    public string NameKottelat
    {
        get => (string)m_properties[nameof(NameKottelat)].Value;
        set => m_properties[nameof(NameKottelat)].Value = value;
    }

    /// <summary>
    /// Name nach FAME.
    /// </summary>
    public string NameFAME
    {
        get => (string)m_properties[nameof(NameFAME)].Value;
        set => m_properties[nameof(NameFAME)].Value = value;
    }

    /// <summary>
    /// Name nach FIA.
    /// </summary>
    public string NameFIA
    {
        get => (string)m_properties[nameof(NameFIA)].Value;
        set => m_properties[nameof(NameFIA)].Value = value;
    }

    /// <summary>
    /// Zeitstempel für die Änderungsverfolgung.
    /// </summary>
    public byte[] Timestamp
    {
        // The value is returned exactly as the descriptor holds it, cast to byte[].
        get => (byte[])m_properties[nameof(Timestamp)].Value;
        set => m_properties[nameof(Timestamp)].Value = value;
    }

    /// <summary>
    /// Tschechischer Name der Art.
    /// </summary>
    public string NameCZ
    {
        get => (string)m_properties[nameof(NameCZ)].Value;
        set => m_properties[nameof(NameCZ)].Value = value;
    }

    /// <summary>
    /// Slowakischer Name der Art.
    /// </summary>
    public string NameSK
    {
        get => (string)m_properties[nameof(NameSK)].Value;
        set => m_properties[nameof(NameSK)].Value = value;
    }

    /// <summary>
    /// Ungarischer Name der Art.
    /// </summary>
    public string NameHU
    {
        get => (string)m_properties[nameof(NameHU)].Value;
        set => m_properties[nameof(NameHU)].Value = value;
    }

    /// <summary>
    /// Rumänischer Name der Art.
    /// </summary>
    public string NameRO
    {
        get => (string)m_properties[nameof(NameRO)].Value;
        set => m_properties[nameof(NameRO)].Value = value;
    }

    /// <summary>
    /// Name der Art nach EFI plus.
    /// </summary>
    public string NameEFIplus
    {
        get => (string)m_properties[nameof(NameEFIplus)].Value;
        set => m_properties[nameof(NameEFIplus)].Value = value;
    }

    /// <summary>
    /// Neozoen Kategorie I.
    /// </summary>
    public string NeozI
    {
        get => (string)m_properties[nameof(NeozI)].Value;
        set => m_properties[nameof(NeozI)].Value = value;
    }

    /// <summary>
    /// Neozoen Kategorie II.
    /// </summary>
    public string NeozII
    {
        get => (string)m_properties[nameof(NeozII)].Value;
        set => m_properties[nameof(NeozII)].Value = value;
    }

    /// <summary>
    /// Neozoen Kategorie III.
    /// </summary>
    public string NeozIII
    {
        get => (string)m_properties[nameof(NeozIII)].Value;
        set => m_properties[nameof(NeozIII)].Value = value;
    }

    /// <summary>
    /// Aktuelle Gefährdung der Art.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public AktGefaehrdungLookup AktGefaehrdung
    {
        // The stored navigation item is cast back to the generic type used in the constructor, so
        // that type and this cast must stay in step. ValueTyped then gives the lookup object or
        // null.
        get => ((NavigationPropertyItemEntity<AktGefaehrdungLookup>)m_navProperties[nameof(AktGefaehrdung)]).ValueTyped;
        set => ((NavigationPropertyItemEntity<AktGefaehrdungLookup>)m_navProperties[nameof(AktGefaehrdung)]).ValueTyped = value;
    }

    /// <summary>
    /// Keeps IdAktGefaehrdung equal to the Code of the assigned lookup. It reads the current value
    /// back through the AktGefaehrdung property and ignores previousValue. For example, assigning
    /// null to AktGefaehrdung sets IdAktGefaehrdung to null.
    /// </summary>
    private void FixupAktGefaehrdung(AktGefaehrdungLookup previousValue)
    {
        if (AktGefaehrdung is not null)
        {
            // The assignment goes through the IdAktGefaehrdung setter, so the descriptor's change
            // events fire for the foreign-key column too.
            IdAktGefaehrdung = AktGefaehrdung.Code;
        }
        else
        {
            IdAktGefaehrdung = null;
        }
    }

    /// <summary>
    /// IUCN Gefährdungsstatus der Art.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public AktGefaehrdungLookup IUCN
    {
        get => ((NavigationPropertyItemEntity<AktGefaehrdungLookup>)m_navProperties[nameof(IUCN)]).ValueTyped;
        set => ((NavigationPropertyItemEntity<AktGefaehrdungLookup>)m_navProperties[nameof(IUCN)]).ValueTyped = value;
    }

    /// <summary>
    /// Same pattern as FixupAktGefaehrdung, but writes only the separate IdIUCN column, so the two
    /// references to the same lookup type stay independent.
    /// </summary>
    private void FixupIUCN(AktGefaehrdungLookup previousValue)
    {
        if (IUCN is not null)
        {
            IdIUCN = IUCN.Code;
        }
        else
        {
            IdIUCN = null;
        }
    }

    /// <summary>
    /// Historische Gefährdung der Art.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public HistGefaehrdungLookup HistGefaehrdung
    {
        get => ((NavigationPropertyItemEntity<HistGefaehrdungLookup>)m_navProperties[nameof(HistGefaehrdung)]).ValueTyped;
        set => ((NavigationPropertyItemEntity<HistGefaehrdungLookup>)m_navProperties[nameof(HistGefaehrdung)]).ValueTyped = value;
    }

    /// <summary>
    /// Copies the Code of the assigned historical endangerment lookup into IdHistGefaehrdung, or
    /// clears that column when no lookup is assigned. The previous value is not used.
    /// </summary>
    private void FixupHistGefaehrdung(HistGefaehrdungLookup previousValue)
    {
        if (HistGefaehrdung is not null)
        {
            IdHistGefaehrdung = HistGefaehrdung.Code;
        }
        else
        {
            IdHistGefaehrdung = null;
        }
    }

    /// <summary>
    /// Laichgilde der Art.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public LaichgildeLookup Laichgilde
    {
        get => ((NavigationPropertyItemEntity<LaichgildeLookup>)m_navProperties[nameof(Laichgilde)]).ValueTyped;
        set => ((NavigationPropertyItemEntity<LaichgildeLookup>)m_navProperties[nameof(Laichgilde)]).ValueTyped = value;
    }

    /// <summary>
    /// Mirrors Laichgilde into IdLaichgilde. For example, a lookup whose Code is 4 makes
    /// IdLaichgilde 4, and null then makes it null.
    /// </summary>
    private void FixupLaichgilde(LaichgildeLookup previousValue)
    {
        if (Laichgilde is not null)
        {
            IdLaichgilde = Laichgilde.Code;
        }
        else
        {
            IdLaichgilde = null;
        }
    }

    /// <summary>
    /// Laichgilde der Art nach FIA.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public LaichgildeFIALookup LaichgildeFIA
    {
        get => ((NavigationPropertyItemEntity<LaichgildeFIALookup>)m_navProperties[nameof(LaichgildeFIA)]).ValueTyped;
        set => ((NavigationPropertyItemEntity<LaichgildeFIALookup>)m_navProperties[nameof(LaichgildeFIA)]).ValueTyped = value;
    }

    /// <summary>
    /// Keeps IdLaichgildeFIA in step with LaichgildeFIA, independently of the plain Laichgilde pair
    /// above.
    /// </summary>
    private void FixupLaichgildeFIA(LaichgildeFIALookup previousValue)
    {
        if (LaichgildeFIA is not null)
        {
            IdLaichgildeFIA = LaichgildeFIA.Code;
        }
        else
        {
            IdLaichgildeFIA = null;
        }
    }

    /// <summary>
    /// Nahrungsgilde der Art.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public NahrungsgildeLookup Nahrungsgilde
    {
        get => ((NavigationPropertyItemEntity<NahrungsgildeLookup>)m_navProperties[nameof(Nahrungsgilde)]).ValueTyped;
        set => ((NavigationPropertyItemEntity<NahrungsgildeLookup>)m_navProperties[nameof(Nahrungsgilde)]).ValueTyped = value;
    }

    /// <summary>
    /// Copies Nahrungsgilde.Code into IdNahrungsgilde; an unassigned lookup clears the column.
    /// </summary>
    private void FixupNahrungsgilde(NahrungsgildeLookup previousValue)
    {
        if (Nahrungsgilde is not null)
        {
            IdNahrungsgilde = Nahrungsgilde.Code;
        }
        else
        {
            IdNahrungsgilde = null;
        }
    }

    /// <summary>
    /// Strömungsgilde der Art.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public StroemungsgildeLookup Stroemungsgilde
    {
        get => ((NavigationPropertyItemEntity<StroemungsgildeLookup>)m_navProperties[nameof(Stroemungsgilde)]).ValueTyped;
        set => ((NavigationPropertyItemEntity<StroemungsgildeLookup>)m_navProperties[nameof(Stroemungsgilde)]).ValueTyped = value;
    }

    /// <summary>
    /// Copies Stroemungsgilde.Code into IdStroemungsgilde; an unassigned lookup clears the column.
    /// </summary>
    private void FixupStroemungsgilde(StroemungsgildeLookup previousValue)
    {
        if (Stroemungsgilde is not null)
        {
            IdStroemungsgilde = Stroemungsgilde.Code;
        }
        else
        {
            IdStroemungsgilde = null;
        }
    }

    /// <summary>
    /// Toleranz der Art.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public ToleranzLookup Toleranz
    {
        get => ((NavigationPropertyItemEntity<ToleranzLookup>)m_navProperties[nameof(Toleranz)]).ValueTyped;
        set => ((NavigationPropertyItemEntity<ToleranzLookup>)m_navProperties[nameof(Toleranz)]).ValueTyped = value;
    }

    /// <summary>
    /// Copies Toleranz.Code into IdToleranz; an unassigned lookup clears the column.
    /// </summary>
    private void FixupToleranz(ToleranzLookup previousValue)
    {
        if (Toleranz is not null)
        {
            IdToleranz = Toleranz.Code;
        }
        else
        {
            IdToleranz = null;
        }
    }

    /// <summary>
    /// Wissenschaftliche Familie der Art.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public WissFamilieLookup WissFamilie
    {
        get => ((NavigationPropertyItemEntity<WissFamilieLookup>)m_navProperties[nameof(WissFamilie)]).ValueTyped;
        set => ((NavigationPropertyItemEntity<WissFamilieLookup>)m_navProperties[nameof(WissFamilie)]).ValueTyped = value;
    }

    /// <summary>
    /// Unlike the other lookup fixups, this one has no null branch, because IdWissFamilie is a
    /// non-nullable mandatory byte. For example, after a family with Code 7 is assigned and
    /// WissFamilie is then set to null, IdWissFamilie stays 7.
    /// </summary>
    private void FixupWissFamilie(WissFamilieLookup previousValue)
    {
        if (WissFamilie is not null)
        {
            IdWissFamilie = WissFamilie.Code;
        }
    }

    /// <summary>
    /// Leitbildarten, die dieser Fischart zugeordnet sind.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [SuppressMessage("Design", "CA1711:Identifiers should not have incorrect suffix", Justification = "Name entspricht Tabellennamen")]
    public TrackableCollection<LeitbildArt> LeitbildArtSet
    {
        // The collection object comes from the navigation item. The setter is internal, so only
        // code in this assembly can replace the whole collection; other callers change its
        // contents.
        get => ((NavigationPropertyItemCollection<LeitbildArt>)m_navProperties[nameof(LeitbildArtSet)]).ValueCollection;
        internal set => ((NavigationPropertyItemCollection<LeitbildArt>)m_navProperties[nameof(LeitbildArtSet)]).ValueCollection = value;
    }

    /// <summary>
    /// Collection-changed handler that keeps each LeitbildArt's FischArt back-reference in step
    /// with membership in LeitbildArtSet.
    /// </summary>
    private void FixupLeitbildArtSet(object sender, NotifyCollectionChangedEventArgs e)
    {
        // For a Reset notification both NewItems and OldItems are null, so no back-references
        // change in that case.
        if (e.NewItems is not null)
        {
            // The typed loop variable casts each element, so an added object that is not a
            // LeitbildArt would throw InvalidCastException here.
            foreach (LeitbildArt item in e.NewItems)
            {
                item.FischArt = this;
            }
        }

        if (e.OldItems is not null)
        {
            // An item is only detached if it still points at this entity. Example: an item moves
            // from species A to species B. If A's removal is handled first, FischArt becomes null
            // and then B's add sets it to B. If B's add comes first, A's removal sees B and leaves
            // it alone. Both orders end with B.
            foreach (LeitbildArt item in e.OldItems)
            {
                if (ReferenceEquals(item.FischArt, this))
                {
                    item.FischArt = null;
                }
            }
        }
    }

    /// <summary>
    /// Der dieser Fischart zugeordnete EFI-Datensatz.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FischArtEFI? FischArtEFI
    {
        // Nullable because a species may have no EFI record; the typed navigation item returns
        // null in that case.
        get => ((NavigationPropertyItemEntity<FischArtEFI>)m_navProperties[nameof(FischArtEFI)]).ValueTyped;
        set => ((NavigationPropertyItemEntity<FischArtEFI>)m_navProperties[nameof(FischArtEFI)]).ValueTyped = value;
    }

    /// <summary>
    /// Keeps the one-to-one back-reference in FischArtEFI.FischArt correct. The old record is
    /// released first, and only if it still points here, then the current record is bound. If the
    /// same record is assigned again, it is first cleared and then set back to this entity, so it
    /// ends up pointing here.
    /// </summary>
    private void FixupFischArtEFI(FischArtEFI? previousValue)
    {
        if (previousValue is not null && ReferenceEquals(previousValue.FischArt, this))
        {
            previousValue.FischArt = null;
        }

        if (FischArtEFI is not null)
        {
            FischArtEFI.FischArt = this;
        }
    }

    /// <summary>
    /// Removes this species together with its LeitbildArt entries: first each assigned entry is
    /// deleted, then this entity is removed from its data provider.
    /// </summary>
    public override void Delete()
    {
        // A nested call that arrives while the cascade is running returns here instead of deleting
        // the entries again.
        if (m_deleting)
        {
            return;
        }
        try
        {
            // The flag is set before the cascade, so any call back into this method during
            // item.Delete is already blocked.
            m_deleting = true;
            if (LeitbildArtSet is not null)
            {
                // ToArray takes a snapshot, because item.Delete may change LeitbildArtSet while
                // the loop runs. Changing a collection during a foreach over it would otherwise
                // break the enumeration.
                foreach (var item in LeitbildArtSet.ToArray())
                {
                    item.Delete();
                }
            }

            // Without a data provider, only the cascade runs and nothing is removed for this
            // entity itself.
            m_dataProvider?.RemoveEntity(this);
        }
        finally
        {
            // Resetting the flag in finally means an exception from one item.Delete does not leave
            // the entity marked as deleting. If the flag stayed set, every later Delete call would
            // silently do nothing.
            m_deleting = false;
        }
    }
}

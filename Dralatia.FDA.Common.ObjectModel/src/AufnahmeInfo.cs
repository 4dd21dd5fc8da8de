/*
 * Represents one survey record as named value slots and link slots, held in the base-class
 * dictionaries m_properties and m_navProperties, so each typed property below is a thin read or
 * write through a string key. The constructor registers every slot, routes its change events to
 * the base handlers, and pairs six link slots with the id slot they mirror. Each link slot is
 * handed one of the Fixup methods as a callback; the Fixup updates the other side of the link and
 * copies ids across, so both ends agree without the caller doing it. Delete walks the owned
 * children and then deregisters the record from its data provider. AllFischarten reads the nested
 * catch data to collect species, one per code.
 */
namespace Dralatia.FDA.Common.ObjectModel
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ComponentModel;

    /// <summary>
    /// The debugger shows the key and the State value from the base class, rather than expanding
    /// the many link properties.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("[AufnahmeInfo] IdAufnahme={IdAufnahme}, State={State}")]
    public class AufnahmeInfo : EditableEntityBase, IValidateableObject
    {
        /// <summary>
        /// Set for the whole run of Delete and cleared in its finally block; while it is true, any
        /// further call to Delete on this instance returns at once, so a child whose own deletion
        /// reaches back here cannot start a second pass over the children.
        /// </summary>
        private bool m_deleting = false;
    
        /// <summary>
        /// Every slot must be registered here before any property is used, because each getter and
        /// setter looks its slot up by the same string key; a key spelled differently in a property
        /// than here fails at first access. Scalar slots are created first so that the link slots
        /// further down can find their id slots by key.
        /// </summary>
        public AufnahmeInfo()
        {
            PropertyItem propertyItem;
            // IdAufnahme is the only slot added to m_keys as well as to m_properties; the three
            // flags passed to each PropertyItem differ from slot to slot and are interpreted by
            // PropertyItem itself.
            propertyItem = new PropertyItem(this, "IdAufnahme", typeof(int), true, true, true);
            // Both the changing and the changed event of every slot go to the shared base
            // handlers; a new scalar slot needs both lines, or edits to it will not reach those
            // handlers.
            propertyItem.PropertyChanging += new PropertyChangingEventHandler(this.OnPropertyItemValueChanging);
            propertyItem.PropertyChanged += new PropertyChangedEventHandler(this.OnPropertyItemValueChanged);
            // This is a key
            m_keys.Add(propertyItem);
            m_properties.Add("IdAufnahme", propertyItem);
            // IdStrecke is created before the StreckeInfo link slot, which looks it up by key
            // further down to pair the two.
            propertyItem = new PropertyItem(this, "IdStrecke", typeof(int), false, true, true);
            propertyItem.PropertyChanging += new PropertyChangingEventHandler(this.OnPropertyItemValueChanging);
            propertyItem.PropertyChanged += new PropertyChangedEventHandler(this.OnPropertyItemValueChanged);
            m_properties.Add("IdStrecke", propertyItem);
            propertyItem = new PropertyItem(this, "Datum", typeof(System.DateTime), false, true, false);
            propertyItem.PropertyChanging += new PropertyChangingEventHandler(this.OnPropertyItemValueChanging);
            propertyItem.PropertyChanged += new PropertyChangedEventHandler(this.OnPropertyItemValueChanged);
            m_properties.Add("Datum", propertyItem);
            propertyItem = new PropertyItem(this, "Turnus", typeof(string), false, false, false);
            propertyItem.PropertyChanging += new PropertyChangingEventHandler(this.OnPropertyItemValueChanging);
            propertyItem.PropertyChanged += new PropertyChangedEventHandler(this.OnPropertyItemValueChanged);
            m_properties.Add("Turnus", propertyItem);
            propertyItem = new PropertyItem(this, "Probennummer", typeof(string), false, false, false);
            propertyItem.PropertyChanging += new PropertyChangingEventHandler(this.OnPropertyItemValueChanging);
            propertyItem.PropertyChanged += new PropertyChangedEventHandler(this.OnPropertyItemValueChanged);
            m_properties.Add("Probennummer", propertyItem);
            // IdUrheber is a plain int slot that the Urheber link is later paired with.
            propertyItem = new PropertyItem(this, "IdUrheber", typeof(int), false, true, true);
            propertyItem.PropertyChanging += new PropertyChangingEventHandler(this.OnPropertyItemValueChanging);
            propertyItem.PropertyChanged += new PropertyChangedEventHandler(this.OnPropertyItemValueChanged);
            m_properties.Add("IdUrheber", propertyItem);
            // The nullable slot types let their getters return null for an unset value, whereas
            // the int and DateTime slots are unboxed directly and need a value to be present.
            propertyItem = new PropertyItem(this, "IdErhebungsTyp", typeof(System.Nullable<byte>), false, false, true);
            propertyItem.PropertyChanging += new PropertyChangingEventHandler(this.OnPropertyItemValueChanging);
            propertyItem.PropertyChanged += new PropertyChangedEventHandler(this.OnPropertyItemValueChanged);
            m_properties.Add("IdErhebungsTyp", propertyItem);
    
            // WRRLFiOekFunkt, FIAfinal and Qualitativ get no link slot and no Fixup; nothing in
            // this class computes or checks them.
            propertyItem = new PropertyItem(this, "WRRLFiOekFunkt", typeof(System.Nullable<float>), false, false, false);
            propertyItem.PropertyChanging += new PropertyChangingEventHandler(this.OnPropertyItemValueChanging);
            propertyItem.PropertyChanged += new PropertyChangedEventHandler(this.OnPropertyItemValueChanged);
            m_properties.Add("WRRLFiOekFunkt", propertyItem);
            propertyItem = new PropertyItem(this, "FIAfinal", typeof(System.Nullable<float>), false, false, false);
            propertyItem.PropertyChanging += new PropertyChangingEventHandler(this.OnPropertyItemValueChanging);
            propertyItem.PropertyChanged += new PropertyChangedEventHandler(this.OnPropertyItemValueChanged);
            m_properties.Add("FIAfinal", propertyItem);
            propertyItem = new PropertyItem(this, "Qualitativ", typeof(System.Nullable<bool>), false, false, false);
            propertyItem.PropertyChanging += new PropertyChangingEventHandler(this.OnPropertyItemValueChanging);
            propertyItem.PropertyChanged += new PropertyChangedEventHandler(this.OnPropertyItemValueChanged);
            m_properties.Add("Qualitativ", propertyItem);
            propertyItem = new PropertyItem(this, "IdAnzeigebild", typeof(System.Nullable<int>), false, false, true);
            propertyItem.PropertyChanging += new PropertyChangingEventHandler(this.OnPropertyItemValueChanging);
            propertyItem.PropertyChanged += new PropertyChangedEventHandler(this.OnPropertyItemValueChanged);
            m_properties.Add("IdAnzeigebild", propertyItem);
            // Timestamp is registered like any other slot and is not added to m_keys; nothing in
            // this class reads it besides its property.
            propertyItem = new PropertyItem(this, "Timestamp", typeof(byte[]), false, true, true);
            propertyItem.PropertyChanging += new PropertyChangingEventHandler(this.OnPropertyItemValueChanging);
            propertyItem.PropertyChanged += new PropertyChangedEventHandler(this.OnPropertyItemValueChanged);
            m_properties.Add("Timestamp", propertyItem);
    
            // Link slots come in two kinds: an entity slot holds one related object and calls its
            // Fixup with the previous value, while a collection slot holds a TrackableCollection
            // and calls its Fixup with the collection change arguments.
            NavigationPropertyItemBase navItem;
            navItem = new NavigationPropertyItemEntity<StreckeInfo>(this, "StreckeInfo", FixupStreckeInfo, false);
            // The link and its id slot are made to reference each other in both directions,
            // pairing StreckeInfo with IdStrecke; the same pairing is made below for Urheber,
            // ErhebungsTyp and AnzeigeBild with their own id slots.
            m_properties["IdStrecke"].AddNavigationPropertyReference(navItem);
            navItem.AddForeignKeyReference(m_properties["IdStrecke"]);
            navItem.PropertyChanging += new PropertyChangingEventHandler(this.OnNavigationPropertyChanging);
            navItem.PropertyChanged += new PropertyChangedEventHandler(this.OnNavigationPropertyChanged);
            m_navProperties.Add("StreckeInfo", navItem);
            // AufnahmePersonen, like Oekomporphologie and BewertungEFI, is not paired with any id
            // slot, so its sync runs only through its Fixup method and the back-reference that
            // method sets.
            navItem = new NavigationPropertyItemEntity<AufnahmePersonen>(this, "AufnahmePersonen", FixupAufnahmePersonen, true);
            navItem.PropertyChanging += new PropertyChangingEventHandler(this.OnNavigationPropertyChanging);
            navItem.PropertyChanged += new PropertyChangedEventHandler(this.OnNavigationPropertyChanged);
            m_navProperties.Add("AufnahmePersonen", navItem);
            navItem = new NavigationPropertyItemEntity<AufnahmeChemie>(this, "AufnahmeChemie", FixupAufnahmeChemie, true);
            // AufnahmeChemie and AufnahmeDetails are both paired with this record's own key
            // IdAufnahme rather than with a separate id, so the record and these two children
            // share one key value.
            m_properties["IdAufnahme"].AddNavigationPropertyReference(navItem);
            navItem.AddForeignKeyReference(m_properties["IdAufnahme"]);
            navItem.PropertyChanging += new PropertyChangingEventHandler(this.OnNavigationPropertyChanging);
            navItem.PropertyChanged += new PropertyChangedEventHandler(this.OnNavigationPropertyChanged);
            m_navProperties.Add("AufnahmeChemie", navItem);
            navItem = new NavigationPropertyItemEntity<AufnahmeDetails>(this, "AufnahmeDetails", FixupAufnahmeDetails, true);
            m_properties["IdAufnahme"].AddNavigationPropertyReference(navItem);
            navItem.AddForeignKeyReference(m_properties["IdAufnahme"]);
            navItem.PropertyChanging += new PropertyChangingEventHandler(this.OnNavigationPropertyChanging);
            navItem.PropertyChanged += new PropertyChangedEventHandler(this.OnNavigationPropertyChanged);
            m_navProperties.Add("AufnahmeDetails", navItem);
            // The Urheber link holds a Kontakt and is paired with IdUrheber; its Fixup copies only
            // the id and sets nothing on the Kontakt.
            navItem = new NavigationPropertyItemEntity<Kontakt>(this, "Urheber", FixupUrheber, false);
            m_properties["IdUrheber"].AddNavigationPropertyReference(navItem);
            navItem.AddForeignKeyReference(m_properties["IdUrheber"]);
            navItem.PropertyChanging += new PropertyChangingEventHandler(this.OnNavigationPropertyChanging);
            navItem.PropertyChanged += new PropertyChangedEventHandler(this.OnNavigationPropertyChanged);
            m_navProperties.Add("Urheber", navItem);
            navItem = new NavigationPropertyItemEntity<Oekomporphologie>(this, "Oekomporphologie", FixupOekomporphologie, true);
            navItem.PropertyChanging += new PropertyChangingEventHandler(this.OnNavigationPropertyChanging);
            navItem.PropertyChanged += new PropertyChangedEventHandler(this.OnNavigationPropertyChanged);
            m_navProperties.Add("Oekomporphologie", navItem);
            // Collection slots are never paired with an id slot; each item carries its own link
            // back to this record, which the matching Fixup sets and clears.
            navItem = new NavigationPropertyItemCollection<Habitat>(this, "HabitatSet", FixupHabitatSet, true);
            navItem.PropertyChanging += new PropertyChangingEventHandler(this.OnNavigationPropertyChanging);
            navItem.PropertyChanged += new PropertyChangedEventHandler(this.OnNavigationPropertyChanged);
            m_navProperties.Add("HabitatSet", navItem);
            // The ErhebungsTyp link is paired with the nullable IdErhebungsTyp, so clearing the
            // link can also clear the id.
            navItem = new NavigationPropertyItemEntity<ErhebungsTypLookup>(this, "ErhebungsTyp", FixupErhebungsTyp, true);
            m_properties["IdErhebungsTyp"].AddNavigationPropertyReference(navItem);
            navItem.AddForeignKeyReference(m_properties["IdErhebungsTyp"]);
            navItem.PropertyChanging += new PropertyChangingEventHandler(this.OnNavigationPropertyChanging);
            navItem.PropertyChanged += new PropertyChangedEventHandler(this.OnNavigationPropertyChanged);
            m_navProperties.Add("ErhebungsTyp", navItem);
            navItem = new NavigationPropertyItemCollection<Gildenanteil>(this, "GildenanteilSet", FixupGildenanteilSet, true);
            navItem.PropertyChanging += new PropertyChangingEventHandler(this.OnNavigationPropertyChanging);
            navItem.PropertyChanged += new PropertyChangedEventHandler(this.OnNavigationPropertyChanged);
            m_navProperties.Add("GildenanteilSet", navItem);
            navItem = new NavigationPropertyItemCollection<StatusFDAFDB>(this, "StatusFDAFDBSet", FixupStatusFDAFDBSet, true);
            navItem.PropertyChanging += new PropertyChangingEventHandler(this.OnNavigationPropertyChanging);
            navItem.PropertyChanged += new PropertyChangedEventHandler(this.OnNavigationPropertyChanged);
            m_navProperties.Add("StatusFDAFDBSet", navItem);
            navItem = new NavigationPropertyItemCollection<BewAltersstruktur>(this, "BewAltersstrukturSet", FixupBewAltersstrukturSet, true);
            navItem.PropertyChanging += new PropertyChangingEventHandler(this.OnNavigationPropertyChanging);
            navItem.PropertyChanged += new PropertyChangedEventHandler(this.OnNavigationPropertyChanged);
            m_navProperties.Add("BewAltersstrukturSet", navItem);
            navItem = new NavigationPropertyItemEntity<BewertungEFI>(this, "BewertungEFI", FixupBewertungEFI, true);
            navItem.PropertyChanging += new PropertyChangingEventHandler(this.OnNavigationPropertyChanging);
            navItem.PropertyChanged += new PropertyChangedEventHandler(this.OnNavigationPropertyChanged);
            m_navProperties.Add("BewertungEFI", navItem);
            navItem = new NavigationPropertyItemCollection<BewertungFIA>(this, "BewertungFIASet", FixupBewertungFIASet, true);
            navItem.PropertyChanging += new PropertyChangingEventHandler(this.OnNavigationPropertyChanging);
            navItem.PropertyChanged += new PropertyChangedEventHandler(this.OnNavigationPropertyChanged);
            m_navProperties.Add("BewertungFIASet", navItem);
            // ProfilSet, Reports and AufnahmeAnhangSet are kept linked like the other collections
            // but are not deleted by Delete.
            navItem = new NavigationPropertyItemCollection<Profil>(this, "ProfilSet", FixupProfilSet, false);
            navItem.PropertyChanging += new PropertyChangingEventHandler(this.OnNavigationPropertyChanging);
            navItem.PropertyChanged += new PropertyChangedEventHandler(this.OnNavigationPropertyChanged);
            m_navProperties.Add("ProfilSet", navItem);
            navItem = new NavigationPropertyItemCollection<BerAufnahme>(this, "BerAufnahmeSet", FixupBerAufnahmeSet, true);
            navItem.PropertyChanging += new PropertyChangingEventHandler(this.OnNavigationPropertyChanging);
            navItem.PropertyChanged += new PropertyChangedEventHandler(this.OnNavigationPropertyChanged);
            m_navProperties.Add("BerAufnahmeSet", navItem);
            navItem = new NavigationPropertyItemCollection<BerBefischung>(this, "BerBefischungSet", FixupBerBefischungSet, true);
            navItem.PropertyChanging += new PropertyChangingEventHandler(this.OnNavigationPropertyChanging);
            navItem.PropertyChanged += new PropertyChangedEventHandler(this.OnNavigationPropertyChanged);
            m_navProperties.Add("BerBefischungSet", navItem);
            navItem = new NavigationPropertyItemCollection<BerHabitattyp>(this, "BerHabitattypSet", FixupBerHabitattypSet, true);
            navItem.PropertyChanging += new PropertyChangingEventHandler(this.OnNavigationPropertyChanging);
            navItem.PropertyChanged += new PropertyChangedEventHandler(this.OnNavigationPropertyChanged);
            m_navProperties.Add("BerHabitattypSet", navItem);
            navItem = new NavigationPropertyItemCollection<Report>(this, "Reports", FixupReports, false);
            navItem.PropertyChanging += new PropertyChangingEventHandler(this.OnNavigationPropertyChanging);
            navItem.PropertyChanged += new PropertyChangedEventHandler(this.OnNavigationPropertyChanged);
            m_navProperties.Add("Reports", navItem);
            navItem = new NavigationPropertyItemCollection<AufnahmeAnhang>(this, "AufnahmeAnhangSet", FixupAufnahmeAnhangSet, false);
            navItem.PropertyChanging += new PropertyChangingEventHandler(this.OnNavigationPropertyChanging);
            navItem.PropertyChanged += new PropertyChangedEventHandler(this.OnNavigationPropertyChanged);
            m_navProperties.Add("AufnahmeAnhangSet", navItem);
            // BildOrderSet holds AufnahmeBildOrder items, which Delete does delete, unlike the
            // Bild held in AnzeigeBild.
            navItem = new NavigationPropertyItemCollection<AufnahmeBildOrder>(this, "BildOrderSet", FixupBildOrderSet, true);
            navItem.PropertyChanging += new PropertyChangingEventHandler(this.OnNavigationPropertyChanging);
            navItem.PropertyChanged += new PropertyChangedEventHandler(this.OnNavigationPropertyChanged);
            m_navProperties.Add("BildOrderSet", navItem);
            // AnzeigeBild is registered last and paired with IdAnzeigebild, the last id slot
            // created above.
            navItem = new NavigationPropertyItemEntity<Bild>(this, "AnzeigeBild", FixupAnzeigeBild, false);
            m_properties["IdAnzeigebild"].AddNavigationPropertyReference(navItem);
            navItem.AddForeignKeyReference(m_properties["IdAnzeigebild"]);
            navItem.PropertyChanging += new PropertyChangingEventHandler(this.OnNavigationPropertyChanging);
            navItem.PropertyChanged += new PropertyChangedEventHandler(this.OnNavigationPropertyChanged);
            m_navProperties.Add("AnzeigeBild", navItem);
        }
    
        /// <summary>
        /// Scalar properties have no backing fields; they read and write the slot, so the handlers
        /// wired in the constructor see every write made through them.
        /// </summary>
        public int IdAufnahme
        {
            get
            {
                // The cast unboxes the stored object; it needs the slot to hold a boxed int, and a
                // null there would throw here.
                return (int)(m_properties["IdAufnahme"].Value);
            }
            set
            {
                // Writing goes through the slot's Value, so whatever change events the slot raises
                // reach the base handlers wired in the constructor.
                m_properties["IdAufnahme"].Value = value;
            }
        }
        /// <summary>
        /// IdStrecke is also written by FixupStreckeInfo, which copies the linked StreckeInfo's
        /// IdStrecke into it.
        /// </summary>
        public int IdStrecke
        {
            get
            {
                return (int)(m_properties["IdStrecke"].Value);
            }
            set
            {
                m_properties["IdStrecke"].Value = value;
            }
        }
        /// <summary>
        /// The DateTime cast unboxes like the int properties and needs a value in the slot.
        /// </summary>
        public System.DateTime Datum
        {
            get
            {
                return (System.DateTime)(m_properties["Datum"].Value);
            }
            set
            {
                m_properties["Datum"].Value = value;
            }
        }
        public string Turnus
        {
            get
            {
                return (string)(m_properties["Turnus"].Value);
            }
            set
            {
                m_properties["Turnus"].Value = value;
            }
        }
        public string Probennummer
        {
            get
            {
                return (string)(m_properties["Probennummer"].Value);
            }
            set
            {
                m_properties["Probennummer"].Value = value;
            }
        }
        /// <summary>
        /// FixupUrheber writes the linked Kontakt's IdKontakt into this property.
        /// </summary>
        public int IdUrheber
        {
            get
            {
                return (int)(m_properties["IdUrheber"].Value);
            }
            set
            {
                m_properties["IdUrheber"].Value = value;
            }
        }
        /// <summary>
        /// Written by FixupErhebungsTyp from the lookup's Code, and set to no value when that link
        /// is set to null.
        /// </summary>
        public System.Nullable<byte> IdErhebungsTyp
        {
            get
            {
                return (System.Nullable<byte>)(m_properties["IdErhebungsTyp"].Value);
            }
            set
            {
                m_properties["IdErhebungsTyp"].Value = value;
            }
        }
        public System.Nullable<float> WRRLFiOekFunkt
        {
            get
            {
                return (System.Nullable<float>)(m_properties["WRRLFiOekFunkt"].Value);
            }
            set
            {
                m_properties["WRRLFiOekFunkt"].Value = value;
            }
        }
        public System.Nullable<float> FIAfinal
        {
            get
            {
                return (System.Nullable<float>)(m_properties["FIAfinal"].Value);
            }
            set
            {
                m_properties["FIAfinal"].Value = value;
            }
        }
        public System.Nullable<bool> Qualitativ
        {
            get
            {
                return (System.Nullable<bool>)(m_properties["Qualitativ"].Value);
            }
            set
            {
                m_properties["Qualitativ"].Value = value;
            }
        }
        /// <summary>
        /// Written by FixupAnzeigeBild from the Bild's IdBild, and set to no value when that link
        /// is cleared.
        /// </summary>
        public System.Nullable<int> IdAnzeigebild
        {
            get
            {
                return (System.Nullable<int>)(m_properties["IdAnzeigebild"].Value);
            }
            set
            {
                m_properties["IdAnzeigebild"].Value = value;
            }
        }
        public byte[] Timestamp
        {
            get
            {
                return (byte[])(m_properties["Timestamp"].Value);
            }
            set
            {
                m_properties["Timestamp"].Value = value;
            }
        }
        /// <summary>
        /// Hidden from debugger variable windows so that inspecting a record does not expand every
        /// linked object; each link property below carries the same attribute.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public StreckeInfo StreckeInfo
        {
            get
            {
                // The as-cast would give null for a slot of another type and the member access
                // would then throw; the constructor registers a NavigationPropertyItemEntity of
                // StreckeInfo under this key.
                return (m_navProperties["StreckeInfo"] as NavigationPropertyItemEntity<StreckeInfo>).ValueTyped;
            }
            // Assignment goes to the link slot, which was given FixupStreckeInfo as its callback
            // in the constructor.
            set
            {
                (m_navProperties["StreckeInfo"] as NavigationPropertyItemEntity<StreckeInfo>).ValueTyped = value;
            }
        }
    
        /// <summary>
        /// Keeps the StreckeInfo side's AufnahmeInfoSet in step with this link and copies its id.
        /// Example: moving the record from a StreckeInfo with IdStrecke 7 to one with IdStrecke 9
        /// removes it from the first set, adds it once to the second, and sets IdStrecke to 9.
        /// </summary>
        void FixupStreckeInfo(StreckeInfo previousValue)
        {
            // The previous owner's set is only touched when it still contains this record, so a
            // set that has already dropped it is left alone.
            if (previousValue != null && previousValue.AufnahmeInfoSet.Contains(this))
            {
                previousValue.AufnahmeInfoSet.RemoveInternal(this);
            }
            // When the link is cleared, or the new StreckeInfo has no set, IdStrecke keeps its old
            // value; only this branch writes it.
            if (this.StreckeInfo != null && this.StreckeInfo.AufnahmeInfoSet != null)
            {
                // The Contains check keeps the record from being added twice when the other side
                // has already added it.
                if (!this.StreckeInfo.AufnahmeInfoSet.Contains(this))
                {
                    this.StreckeInfo.AufnahmeInfoSet.AddInternal(this);
                }
                this.IdStrecke = this.StreckeInfo.IdStrecke;
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public AufnahmePersonen AufnahmePersonen
        {
            get
            {
                return (m_navProperties["AufnahmePersonen"] as NavigationPropertyItemEntity<AufnahmePersonen>).ValueTyped;
            }
            set
            {
                (m_navProperties["AufnahmePersonen"] as NavigationPropertyItemEntity<AufnahmePersonen>).ValueTyped = value;
            }
        }
    
        /// <summary>
        /// Links the single AufnahmePersonen back to this record. The previous object is detached
        /// only if it still points here, so one already reassigned to another record keeps that
        /// link; the new object then gets this record as its AufnahmeInfo. No id is copied because
        /// this link has no id slot.
        /// </summary>
        void FixupAufnahmePersonen(AufnahmePersonen previousValue)
        {
            if (previousValue != null && previousValue.AufnahmeInfo == this)
            {
                previousValue.AufnahmeInfo = null;
            }
            if (this.AufnahmePersonen != null)
            {
                this.AufnahmePersonen.AufnahmeInfo = this;
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public AufnahmeChemie AufnahmeChemie
        {
            get
            {
                return (m_navProperties["AufnahmeChemie"] as NavigationPropertyItemEntity<AufnahmeChemie>).ValueTyped;
            }
            set
            {
                (m_navProperties["AufnahmeChemie"] as NavigationPropertyItemEntity<AufnahmeChemie>).ValueTyped = value;
            }
        }
    
        /// <summary>
        /// Same back-link handling as FixupAufnahmePersonen, plus a key copy in which the record
        /// takes its IdAufnahme from the child, not the other way round.
        /// </summary>
        void FixupAufnahmeChemie(AufnahmeChemie previousValue)
        {
            if (previousValue != null && previousValue.AufnahmeInfo == this)
            {
                previousValue.AufnahmeInfo = null;
            }
            if (this.AufnahmeChemie != null)
            {
                this.AufnahmeChemie.AufnahmeInfo = this;
                // The key is copied only when the child has a data provider; a child without one
                // is linked without changing IdAufnahme. Example: linking an AufnahmeChemie with a
                // provider and IdAufnahme 42 sets this record's IdAufnahme to 42.
                if (this.AufnahmeChemie.DataProvider != null)
                {
                    this.IdAufnahme = this.AufnahmeChemie.IdAufnahme;
                }
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public AufnahmeDetails AufnahmeDetails
        {
            get
            {
                return (m_navProperties["AufnahmeDetails"] as NavigationPropertyItemEntity<AufnahmeDetails>).ValueTyped;
            }
            set
            {
                (m_navProperties["AufnahmeDetails"] as NavigationPropertyItemEntity<AufnahmeDetails>).ValueTyped = value;
            }
        }
    
        /// <summary>
        /// Mirrors FixupAufnahmeChemie for AufnahmeDetails.
        /// </summary>
        void FixupAufnahmeDetails(AufnahmeDetails previousValue)
        {
            if (previousValue != null && previousValue.AufnahmeInfo == this)
            {
                previousValue.AufnahmeInfo = null;
            }
            if (this.AufnahmeDetails != null)
            {
                this.AufnahmeDetails.AufnahmeInfo = this;
                // If AufnahmeChemie and AufnahmeDetails both have providers and carry different
                // IdAufnahme values, whichever link is set last decides this record's key.
                if (this.AufnahmeDetails.DataProvider != null)
                {
                    this.IdAufnahme = this.AufnahmeDetails.IdAufnahme;
                }
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Kontakt Urheber
        {
            get
            {
                return (m_navProperties["Urheber"] as NavigationPropertyItemEntity<Kontakt>).ValueTyped;
            }
            set
            {
                (m_navProperties["Urheber"] as NavigationPropertyItemEntity<Kontakt>).ValueTyped = value;
            }
        }
    
        /// <summary>
        /// Only the id follows the link: the previous Kontakt is not touched and no back-reference
        /// is set on the contact. Clearing Urheber leaves IdUrheber at its old value, unlike the
        /// ErhebungsTyp and AnzeigeBild links.
        /// </summary>
        void FixupUrheber(Kontakt previousValue)
        {
            if (this.Urheber != null)
            {
                this.IdUrheber = this.Urheber.IdKontakt;
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Oekomporphologie Oekomporphologie
        {
            get
            {
                return (m_navProperties["Oekomporphologie"] as NavigationPropertyItemEntity<Oekomporphologie>).ValueTyped;
            }
            set
            {
                (m_navProperties["Oekomporphologie"] as NavigationPropertyItemEntity<Oekomporphologie>).ValueTyped = value;
            }
        }
    
        /// <summary>
        /// Same shape as FixupAufnahmePersonen, except that the back-reference on Oekomporphologie
        /// is the property named Aufnahme.
        /// </summary>
        void FixupOekomporphologie(Oekomporphologie previousValue)
        {
            if (previousValue != null && previousValue.Aufnahme == this)
            {
                previousValue.Aufnahme = null;
            }
            if (this.Oekomporphologie != null)
            {
                this.Oekomporphologie.Aufnahme = this;
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public TrackableCollection<Habitat> HabitatSet
        {
            get
            {
                return (m_navProperties["HabitatSet"] as NavigationPropertyItemCollection<Habitat>).ValueCollection;
            }
            // The setter is internal, so code outside this assembly can change the items but
            // cannot replace the collection itself; the same holds for every collection property
            // below.
            internal set
            {
                (m_navProperties["HabitatSet"] as NavigationPropertyItemCollection<Habitat>).ValueCollection = value;
            }
        }
    
        /// <summary>
        /// Called with HabitatSet's change arguments. Added habitats are pointed at this record;
        /// removed ones are cleared only when they still point here, so a habitat that already
        /// belongs to another record keeps that owner. For a replace, NewItems is handled before
        /// OldItems. A Reset change carries neither list, so it updates no back-links.
        /// </summary>
        void FixupHabitatSet(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (Habitat item in e.NewItems)
                {
                    item.AufnahmeInfo = this;
                }
            }
            if (e.OldItems != null)
            {
                foreach (Habitat item in e.OldItems)
                {
                    if (item.AufnahmeInfo == this)
                    {
                        item.AufnahmeInfo = null;
                    }
                }
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public ErhebungsTypLookup ErhebungsTyp
        {
            get
            {
                return (m_navProperties["ErhebungsTyp"] as NavigationPropertyItemEntity<ErhebungsTypLookup>).ValueTyped;
            }
            set
            {
                (m_navProperties["ErhebungsTyp"] as NavigationPropertyItemEntity<ErhebungsTypLookup>).ValueTyped = value;
            }
        }
    
        /// <summary>
        /// The id follows the lookup's Code and, unlike IdStrecke and IdUrheber, is cleared when
        /// the link is set to null. Example: a lookup with Code 3 gives IdErhebungsTyp 3, while
        /// null gives an IdErhebungsTyp with no value.
        /// </summary>
        void FixupErhebungsTyp(ErhebungsTypLookup previousValue)
        {
            if (this.ErhebungsTyp != null)
            {
                this.IdErhebungsTyp = new System.Nullable<byte>(this.ErhebungsTyp.Code);
                
            }
            else
            {
                this.IdErhebungsTyp = new System.Nullable<byte>();
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public TrackableCollection<Gildenanteil> GildenanteilSet
        {
            get
            {
                return (m_navProperties["GildenanteilSet"] as NavigationPropertyItemCollection<Gildenanteil>).ValueCollection;
            }
            internal set
            {
                (m_navProperties["GildenanteilSet"] as NavigationPropertyItemCollection<Gildenanteil>).ValueCollection = value;
            }
        }
    
        /// <summary>
        /// Same add-then-remove handling as FixupHabitatSet, applied to Gildenanteil items and
        /// their AufnahmeInfo link.
        /// </summary>
        void FixupGildenanteilSet(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (Gildenanteil item in e.NewItems)
                {
                    item.AufnahmeInfo = this;
                }
            }
            if (e.OldItems != null)
            {
                foreach (Gildenanteil item in e.OldItems)
                {
                    if (item.AufnahmeInfo == this)
                    {
                        item.AufnahmeInfo = null;
                    }
                }
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public TrackableCollection<StatusFDAFDB> StatusFDAFDBSet
        {
            get
            {
                return (m_navProperties["StatusFDAFDBSet"] as NavigationPropertyItemCollection<StatusFDAFDB>).ValueCollection;
            }
            internal set
            {
                (m_navProperties["StatusFDAFDBSet"] as NavigationPropertyItemCollection<StatusFDAFDB>).ValueCollection = value;
            }
        }
    
        /// <summary>
        /// Same handling as FixupHabitatSet, but the back-reference on StatusFDAFDB items is the
        /// property named Aufnahme.
        /// </summary>
        void FixupStatusFDAFDBSet(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (StatusFDAFDB item in e.NewItems)
                {
                    item.Aufnahme = this;
                }
            }
            if (e.OldItems != null)
            {
                foreach (StatusFDAFDB item in e.OldItems)
                {
                    if (item.Aufnahme == this)
                    {
                        item.Aufnahme = null;
                    }
                }
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public TrackableCollection<BewAltersstruktur> BewAltersstrukturSet
        {
            get
            {
                return (m_navProperties["BewAltersstrukturSet"] as NavigationPropertyItemCollection<BewAltersstruktur>).ValueCollection;
            }
            internal set
            {
                (m_navProperties["BewAltersstrukturSet"] as NavigationPropertyItemCollection<BewAltersstruktur>).ValueCollection = value;
            }
        }
    
        /// <summary>
        /// Same handling as FixupHabitatSet for BewAltersstruktur items.
        /// </summary>
        void FixupBewAltersstrukturSet(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (BewAltersstruktur item in e.NewItems)
                {
                    item.AufnahmeInfo = this;
                }
            }
            if (e.OldItems != null)
            {
                foreach (BewAltersstruktur item in e.OldItems)
                {
                    if (item.AufnahmeInfo == this)
                    {
                        item.AufnahmeInfo = null;
                    }
                }
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public BewertungEFI BewertungEFI
        {
            get
            {
                return (m_navProperties["BewertungEFI"] as NavigationPropertyItemEntity<BewertungEFI>).ValueTyped;
            }
            set
            {
                (m_navProperties["BewertungEFI"] as NavigationPropertyItemEntity<BewertungEFI>).ValueTyped = value;
            }
        }
    
        /// <summary>
        /// Single-object version of the collection fixups: the previous BewertungEFI is detached
        /// only if it still points here, and the new one is pointed at this record; no id is
        /// copied.
        /// </summary>
        void FixupBewertungEFI(BewertungEFI previousValue)
        {
            if (previousValue != null && previousValue.AufnahmeInfo == this)
            {
                previousValue.AufnahmeInfo = null;
            }
            if (this.BewertungEFI != null)
            {
                this.BewertungEFI.AufnahmeInfo = this;
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public TrackableCollection<BewertungFIA> BewertungFIASet
        {
            get
            {
                return (m_navProperties["BewertungFIASet"] as NavigationPropertyItemCollection<BewertungFIA>).ValueCollection;
            }
            internal set
            {
                (m_navProperties["BewertungFIASet"] as NavigationPropertyItemCollection<BewertungFIA>).ValueCollection = value;
            }
        }
    
        /// <summary>
        /// Same handling as FixupHabitatSet for BewertungFIA items.
        /// </summary>
        void FixupBewertungFIASet(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (BewertungFIA item in e.NewItems)
                {
                    item.AufnahmeInfo = this;
                }
            }
            if (e.OldItems != null)
            {
                foreach (BewertungFIA item in e.OldItems)
                {
                    if (item.AufnahmeInfo == this)
                    {
                        item.AufnahmeInfo = null;
                    }
                }
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public TrackableCollection<Profil> ProfilSet
        {
            get
            {
                return (m_navProperties["ProfilSet"] as NavigationPropertyItemCollection<Profil>).ValueCollection;
            }
            internal set
            {
                (m_navProperties["ProfilSet"] as NavigationPropertyItemCollection<Profil>).ValueCollection = value;
            }
        }
    
        /// <summary>
        /// Same handling for Profil items; because Delete does not cascade to ProfilSet, profiles
        /// keep this record in AufnahmeInfo after Delete unless they are removed from the set.
        /// </summary>
        void FixupProfilSet(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (Profil item in e.NewItems)
                {
                    item.AufnahmeInfo = this;
                }
            }
            if (e.OldItems != null)
            {
                foreach (Profil item in e.OldItems)
                {
                    if (item.AufnahmeInfo == this)
                    {
                        item.AufnahmeInfo = null;
                    }
                }
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public TrackableCollection<BerAufnahme> BerAufnahmeSet
        {
            get
            {
                return (m_navProperties["BerAufnahmeSet"] as NavigationPropertyItemCollection<BerAufnahme>).ValueCollection;
            }
            internal set
            {
                (m_navProperties["BerAufnahmeSet"] as NavigationPropertyItemCollection<BerAufnahme>).ValueCollection = value;
            }
        }
    
        /// <summary>
        /// Same handling as FixupHabitatSet for BerAufnahme items.
        /// </summary>
        void FixupBerAufnahmeSet(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (BerAufnahme item in e.NewItems)
                {
                    item.AufnahmeInfo = this;
                }
            }
            if (e.OldItems != null)
            {
                foreach (BerAufnahme item in e.OldItems)
                {
                    if (item.AufnahmeInfo == this)
                    {
                        item.AufnahmeInfo = null;
                    }
                }
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public TrackableCollection<BerBefischung> BerBefischungSet
        {
            get
            {
                return (m_navProperties["BerBefischungSet"] as NavigationPropertyItemCollection<BerBefischung>).ValueCollection;
            }
            internal set
            {
                (m_navProperties["BerBefischungSet"] as NavigationPropertyItemCollection<BerBefischung>).ValueCollection = value;
            }
        }
    
        /// <summary>
        /// Same handling as FixupHabitatSet for BerBefischung items.
        /// </summary>
        void FixupBerBefischungSet(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (BerBefischung item in e.NewItems)
                {
                    item.AufnahmeInfo = this;
                }
            }
            if (e.OldItems != null)
            {
                foreach (BerBefischung item in e.OldItems)
                {
                    if (item.AufnahmeInfo == this)
                    {
                        item.AufnahmeInfo = null;
                    }
                }
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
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
        /// Same handling as FixupHabitatSet for BerHabitattyp items.
        /// </summary>
        void FixupBerHabitattypSet(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (BerHabitattyp item in e.NewItems)
                {
                    item.AufnahmeInfo = this;
                }
            }
            if (e.OldItems != null)
            {
                foreach (BerHabitattyp item in e.OldItems)
                {
                    if (item.AufnahmeInfo == this)
                    {
                        item.AufnahmeInfo = null;
                    }
                }
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public TrackableCollection<Report> Reports
        {
            get
            {
                return (m_navProperties["Reports"] as NavigationPropertyItemCollection<Report>).ValueCollection;
            }
            internal set
            {
                (m_navProperties["Reports"] as NavigationPropertyItemCollection<Report>).ValueCollection = value;
            }
        }
    
        /// <summary>
        /// Reports are linked through their property named Aufnahme; Delete leaves them in place,
        /// still pointing at this record.
        /// </summary>
        void FixupReports(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (Report item in e.NewItems)
                {
                    item.Aufnahme = this;
                }
            }
            if (e.OldItems != null)
            {
                foreach (Report item in e.OldItems)
                {
                    if (item.Aufnahme == this)
                    {
                        item.Aufnahme = null;
                    }
                }
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public TrackableCollection<AufnahmeAnhang> AufnahmeAnhangSet
        {
            get
            {
                return (m_navProperties["AufnahmeAnhangSet"] as NavigationPropertyItemCollection<AufnahmeAnhang>).ValueCollection;
            }
            internal set
            {
                (m_navProperties["AufnahmeAnhangSet"] as NavigationPropertyItemCollection<AufnahmeAnhang>).ValueCollection = value;
            }
        }
    
        /// <summary>
        /// AufnahmeAnhang items are linked through Aufnahme and, like Reports, are not deleted with
        /// the record.
        /// </summary>
        void FixupAufnahmeAnhangSet(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (AufnahmeAnhang item in e.NewItems)
                {
                    item.Aufnahme = this;
                }
            }
            if (e.OldItems != null)
            {
                foreach (AufnahmeAnhang item in e.OldItems)
                {
                    if (item.Aufnahme == this)
                    {
                        item.Aufnahme = null;
                    }
                }
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public TrackableCollection<AufnahmeBildOrder> BildOrderSet
        {
            get
            {
                return (m_navProperties["BildOrderSet"] as NavigationPropertyItemCollection<AufnahmeBildOrder>).ValueCollection;
            }
            internal set
            {
                (m_navProperties["BildOrderSet"] as NavigationPropertyItemCollection<AufnahmeBildOrder>).ValueCollection = value;
            }
        }
    
        /// <summary>
        /// Same handling as FixupHabitatSet for AufnahmeBildOrder items.
        /// </summary>
        void FixupBildOrderSet(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (AufnahmeBildOrder item in e.NewItems)
                {
                    item.AufnahmeInfo = this;
                }
            }
            if (e.OldItems != null)
            {
                foreach (AufnahmeBildOrder item in e.OldItems)
                {
                    if (item.AufnahmeInfo == this)
                    {
                        item.AufnahmeInfo = null;
                    }
                }
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Bild AnzeigeBild
        {
            get
            {
                return (m_navProperties["AnzeigeBild"] as NavigationPropertyItemEntity<Bild>).ValueTyped;
            }
            set
            {
                (m_navProperties["AnzeigeBild"] as NavigationPropertyItemEntity<Bild>).ValueTyped = value;
            }
        }
    
        /// <summary>
        /// The id follows the Bild's IdBild and is cleared when the link is set to null. Example: a
        /// Bild with IdBild 15 gives IdAnzeigebild 15, while null gives an IdAnzeigebild with no
        /// value.
        /// </summary>
        void FixupAnzeigeBild(Bild previousValue)
        {
            if (this.AnzeigeBild != null)
            {
                this.IdAnzeigebild = new System.Nullable<int>(this.AnzeigeBild.IdBild);
                
            }
            else
            {
                this.IdAnzeigebild = new System.Nullable<int>();
            }
        }
        /// <summary>
        /// Cascades deletion down the owned children, then removes the record from its data
        /// provider. The StreckeInfo, Urheber, ErhebungsTyp, Oekomporphologie, BewertungEFI and
        /// AnzeigeBild links, and the items in ProfilSet, Reports and AufnahmeAnhangSet, are not
        /// deleted here.
        /// </summary>
        public override void Delete()
        {
            // Deletion indicator to break circular deletion
            if (m_deleting)
                { return; }
            // The finally block clears m_deleting even if a child's Delete throws, so a later
            // Delete on this record is not silently skipped.
            try
            {
                m_deleting = true;
                StreckeInfo selfTmpStreckeInfo = this.StreckeInfo;

                // The single children are read into locals before anything is removed, so the
                // later steps still reach them even if leaving the StreckeInfo set changes this
                // record's links.
                AufnahmePersonen selfTmpAufnahmePersonen = this.AufnahmePersonen;
                
                AufnahmeChemie selfTmpAufnahmeChemie = this.AufnahmeChemie;
                
                AufnahmeDetails selfTmpAufnahmeDetails = this.AufnahmeDetails;

                // The record leaves its StreckeInfo's set, when one is linked, before any of its
                // children are deleted.
                if (selfTmpStreckeInfo != null)
                {
                    selfTmpStreckeInfo.AufnahmeInfoSet.Remove(this);
                }
                // Each single child is deleted only when one is linked; a missing child is
                // skipped.
                if (selfTmpAufnahmePersonen != null)
                {
                    selfTmpAufnahmePersonen.Delete();
                }
                if (selfTmpAufnahmeChemie != null)
                {
                    selfTmpAufnahmeChemie.Delete();
                }
                if (selfTmpAufnahmeDetails != null)
                {
                    selfTmpAufnahmeDetails.Delete();
                }
                // ToArray takes a snapshot, so the loop is unaffected if a habitat's Delete
                // removes it from HabitatSet; enumerating the live collection while it shrank
                // would fail. Every collection below is handled the same way.
                if (this.HabitatSet != null)
                {
                    foreach (Habitat item in this.HabitatSet.ToArray())
                    {
                        item.Delete();
                    }
                }
                // Each collection is checked for null first, so a record whose collection slot
                // holds no collection still deletes.
                if (this.GildenanteilSet != null)
                {
                    foreach (Gildenanteil item in this.GildenanteilSet.ToArray())
                    {
                        item.Delete();
                    }
                }
                if (this.StatusFDAFDBSet != null)
                {
                    foreach (StatusFDAFDB item in this.StatusFDAFDBSet.ToArray())
                    {
                        item.Delete();
                    }
                }
                if (this.BewAltersstrukturSet != null)
                {
                    foreach (BewAltersstruktur item in this.BewAltersstrukturSet.ToArray())
                    {
                        item.Delete();
                    }
                }
                if (this.BewertungFIASet != null)
                {
                    foreach (BewertungFIA item in this.BewertungFIASet.ToArray())
                    {
                        item.Delete();
                    }
                }

                if (this.BerAufnahmeSet != null)
                {
                    foreach (BerAufnahme item in this.BerAufnahmeSet.ToArray())
                    {
                        item.Delete();
                    }
                }
                if (this.BerBefischungSet != null)
                {
                    foreach (BerBefischung item in this.BerBefischungSet.ToArray())
                    {
                        item.Delete();
                    }
                }
                if (this.BerHabitattypSet != null)
                {
                    foreach (BerHabitattyp item in this.BerHabitattypSet.ToArray())
                    {
                        item.Delete();
                    }
                }
                // Only the AufnahmeBildOrder items are deleted here; the Bild referenced by
                // AnzeigeBild stays.
                if (this.BildOrderSet != null)
                {
                    foreach (AufnahmeBildOrder item in this.BildOrderSet.ToArray())
                    {
                        item.Delete();
                    }
                }


                // De-register entity with data provider
                if (m_dataProvider != null)
                {
                    // Deregistration comes last, after every child has been handled; a record with
                    // no provider skips it, and its deletion then consists only of the unlinking
                    // and child deletes above.
                    m_dataProvider.RemoveEntity(this);
                }
            }
            finally
            {
                m_deleting = false;
            }
        }

        /// <summary>
        /// Builds a fresh list on each read by walking the habitats, then their Befischung entries,
        /// then their Durchgang entries, then their fish, keeping the first FischArt seen for each
        /// ArtCode. Example: fish with codes A, B and A spread over two habitats give two entries,
        /// the FischArt of the first A fish and that of the B fish. An empty HabitatSet gives an
        /// empty list.
        /// </summary>
        public IList<FischArt> AllFischarten
        {
            get
            {
                // Keyed by ArtCode so that repeated codes are dropped; a null ArtCode would make
                // the Dictionary throw ArgumentNullException.
                Dictionary<string, FischArt> fischarten = new Dictionary<string, FischArt>();

                // HabitatSet is read without the null check that Delete uses, so the collection
                // must exist here, and so must the nested BefischungSet, DurchgangSet and FischSet
                // of each item.
                foreach(Habitat hab in this.HabitatSet)
                {
                    foreach(Befischung bef in hab.BefischungSet)
                    {
                        foreach(Durchgang durch in bef.DurchgangSet)
                        {
                            foreach(Fisch fish in durch.FischSet)
                            {
                                if (!fischarten.ContainsKey(fish.ArtCode))
                                {
                                    // The species object comes from the first fish with that code;
                                    // later fish with the same code are not compared, so a
                                    // different FischArt on one of them is ignored.
                                    fischarten.Add(fish.ArtCode, fish.FischArt);
                                }
                            }
                        }
                    }
                }

                // The result is a new list in the Dictionary's enumeration order, not a sorted
                // one, and changing it does not affect the record or its fish.
                return fischarten.Values.ToList();
            }
        }
    }
}

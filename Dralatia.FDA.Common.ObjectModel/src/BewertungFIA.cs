/*
 * Holds one fish-based assessment record as a set of named property items kept in tables inherited
 * from the base class, rather than in fields, so every read and write goes through an item whose
 * changing and changed events are wired to this object's handlers. The constructor must register
 * every item before any property is touched, because each accessor looks up its item by name and
 * casts the stored value. Two integer key items also act as foreign keys and are paired with
 * navigation items. When a related sample or catalogue is assigned, a fixup callback moves this
 * record between the related objects' collections and copies the related key back. Delete unlinks
 * the record from its sample and from its data provider, guarded against re-entry.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace Dralatia.FDA.Common.ObjectModel
{
    /// <summary>
    /// The debugger shows the two key values and the inherited State. Each name in braces must
    /// match a member the debugger can read, otherwise that slot shows an evaluation error instead
    /// of a value.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("[BewertungFIA] IdAufnahme={IdAufnahme}, IdLeitbildkatalog={IdLeitbildkatalog}, State={State}")]
    public class BewertungFIA : EditableEntityBase, IValidateableObject
    {
    
    	/// <summary>
    	/// True only while Delete runs, so a nested call to Delete during the removal steps returns
    	/// at once instead of removing the record a second time. The finally block in Delete resets
    	/// it.
    	/// </summary>
    	private bool m_deleting;

    #region C'tor
        /// <summary>
        /// Builds the whole property table in one pass. For each column it creates an item,
        /// subscribes this object's two change handlers to it and stores it under its name. Each
        /// accessor below looks up its item with the same string, so renaming a column here means
        /// renaming it in the accessor too, and no name may be added twice.
        /// </summary>
        public BewertungFIA() : base()
	    {
            // Reused for every registration below. Each new assignment only replaces the local
            // reference; the item already stored in the table keeps its own subscriptions.
            Dralatia.FDA.Common.ObjectModel.PropertyItem property;
            Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemBase navProperty;
            // The three trailing flags are true, true, true only for the two key columns. When
            // adding a column, copy the flag pattern of a comparable column. Subscribing both
            // events here is what routes every later write of IdAufnahme to this object's change
            // handling.
            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "IdAufnahme", typeof(int), true, true, true);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            // Only the two ID items go into the key list: IdAufnahme here and IdLeitbildkatalog
            // next. The record's key is therefore the pair of both, in that order, and no other
            // item is ever added to the list.
            m_keys.Add(property);
            m_properties.Add("IdAufnahme", property);

            // Registered the same way as IdAufnahme. It must also be in the table before the
            // navigation pairing at the end of the constructor reads it by name.
            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "IdLeitbildkatalog", typeof(int), true, true, true);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_keys.Add(property);
            m_properties.Add("IdLeitbildkatalog", property);

            // Unlike the nullable columns that follow, this boolean passes true as its second
            // flag, the same as the keys and Timestamp. Its getter unboxes to plain bool, so the
            // item has to hold a boxed bool before the first read.
            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "BewAdaptiertesLB", typeof(bool), false, true, false);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("BewAdaptiertesLB", property);

            // From here on almost every column is nullable and passes all-false flags. The
            // accessor casts to the same nullable type given here, and that unboxing only works
            // for exactly that type or null: a boxed double 2.5 read through float? throws
            // InvalidCastException, while a boxed 2.5f works.
            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "SummeAbundanz", typeof(System.Nullable<float>), false, false, false);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("SummeAbundanz", property);

            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "SummeBiomasse", typeof(System.Nullable<float>), false, false, false);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("SummeBiomasse", property);

            // lLeitbild and lAktuell form a pair: the count from the reference community and the
            // count in the sample. As byte? each holds 0 to 255 or null.
            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "lLeitbild", typeof(System.Nullable<byte>), false, false, false);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("lLeitbild", property);

            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "lAktuell", typeof(System.Nullable<byte>), false, false, false);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("lAktuell", property);

            // The share is a separate stored item. Nothing in this class derives it from lLeitbild
            // and lAktuell, so whoever fills the record has to keep the three values consistent.
            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "AnteilLeitarten", typeof(System.Nullable<float>), false, false, false);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("AnteilLeitarten", property);

            // The partial score is also an independent item, and setting it never touches the
            // share or the counts above.
            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "TeilbewertungLeitarten", typeof(System.Nullable<float>), false, false, false);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("TeilbewertungLeitarten", property);

            // The companion-species block repeats the pattern of the lead-species block: two byte?
            // counts, a float? share and a float? partial score.
            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "bLeitbild", typeof(System.Nullable<byte>), false, false, false);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("bLeitbild", property);

            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "bAktuell", typeof(System.Nullable<byte>), false, false, false);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("bAktuell", property);

            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "AnteilBegleitarten", typeof(System.Nullable<float>), false, false, false);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("AnteilBegleitarten", property);

            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "TeilbewertungBegleitarten", typeof(System.Nullable<float>), false, false, false);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("TeilbewertungBegleitarten", property);

            // The rare companion species follow the same four-item layout of counts, share and
            // partial score.
            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "sLeitbild", typeof(System.Nullable<byte>), false, false, false);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("sLeitbild", property);

            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "sAktuell", typeof(System.Nullable<byte>), false, false, false);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("sAktuell", property);

            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "AnteilSelteneBegleitarten", typeof(System.Nullable<float>), false, false, false);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("AnteilSelteneBegleitarten", property);

            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "TeilbewertungSelteneBegleitarten", typeof(System.Nullable<float>), false, false, false);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("TeilbewertungSelteneBegleitarten", property);

            // The current-flow guild counts use byte?, like the species counts.
            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "StroemungsgildeLeitbild", typeof(System.Nullable<byte>), false, false, false);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("StroemungsgildeLeitbild", property);

            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "StroemungsgildeAktuell", typeof(System.Nullable<byte>), false, false, false);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("StroemungsgildeAktuell", property);

            // DiffStroemungsgilde is registered as byte?, while DiffLaichgilde below is float?.
            // This type decides which values the item can hold, so the flow-guild difference stays
            // within 0 to 255 and has no negative values or fractions.
            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "DiffStroemungsgilde", typeof(System.Nullable<byte>), false, false, false);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("DiffStroemungsgilde", property);

            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "TeilbewertungStroemungsgilde", typeof(System.Nullable<float>), false, false, false);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("TeilbewertungStroemungsgilde", property);

            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "LaichgildeLeitbild", typeof(System.Nullable<byte>), false, false, false);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("LaichgildeLeitbild", property);

            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "LaichgildeAktuell", typeof(System.Nullable<byte>), false, false, false);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("LaichgildeAktuell", property);

            // Registered as float?, so this difference can hold negative and fractional values,
            // unlike the byte? difference for the flow guilds.
            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "DiffLaichgilde", typeof(System.Nullable<float>), false, false, false);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("DiffLaichgilde", property);

            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "TeilbewertungLaichgilde", typeof(System.Nullable<float>), false, false, false);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("TeilbewertungLaichgilde", property);

            // The FRI values are float?, which keeps fractional index values. DiffFRI is a third
            // stored item and is not recomputed when either FRI value changes.
            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "FRILeitbild", typeof(System.Nullable<float>), false, false, false);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("FRILeitbild", property);

            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "FRIAktuell", typeof(System.Nullable<float>), false, false, false);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("FRIAktuell", property);

            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "DiffFRI", typeof(System.Nullable<float>), false, false, false);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("DiffFRI", property);

            // The two reproduction counts are byte? like the other counts. Each is paired with a
            // float? share and a float? partial score registered right after.
            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "lPopReproduzierend", typeof(System.Nullable<byte>), false, false, false);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("lPopReproduzierend", property);

            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "bPopReproduzierend", typeof(System.Nullable<byte>), false, false, false);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("bPopReproduzierend", property);

            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "AnteilPopLeitarten", typeof(System.Nullable<float>), false, false, false);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("AnteilPopLeitarten", property);

            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "TeilbewertungPopLeitarten", typeof(System.Nullable<float>), false, false, false);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("TeilbewertungPopLeitarten", property);

            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "AnteilPopBegleitarten", typeof(System.Nullable<float>), false, false, false);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("AnteilPopBegleitarten", property);

            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "TeilbewertungPopBegleitarten", typeof(System.Nullable<float>), false, false, false);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("TeilbewertungPopBegleitarten", property);

            // ErgebnisBestandsdaten is the only result registered as string. The five Ergebnis
            // columns that follow are float?.
            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "ErgebnisBestandsdaten", typeof(string), false, false, false);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("ErgebnisBestandsdaten", property);

            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "ErgebnisArten", typeof(System.Nullable<float>), false, false, false);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("ErgebnisArten", property);

            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "ErgebnisGilden", typeof(System.Nullable<float>), false, false, false);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("ErgebnisGilden", property);

            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "ErgebnisArtenzusammensetzung", typeof(System.Nullable<float>), false, false, false);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("ErgebnisArtenzusammensetzung", property);

            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "ErgebnisDominanz", typeof(System.Nullable<float>), false, false, false);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("ErgebnisDominanz", property);

            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "ErgebnisPopulationsstruktur", typeof(System.Nullable<float>), false, false, false);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("ErgebnisPopulationsstruktur", property);

            // The two knock-out items are bool?, so callers see three states: true, false and
            // null. A test such as koKritBiomasse == true treats null the same as false.
            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "koKritBiomasse", typeof(System.Nullable<bool>), false, false, false);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("koKritBiomasse", property);

            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "koKritFRI", typeof(System.Nullable<bool>), false, false, false);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("koKritFRI", property);

            // The overall score is stored like the partial results. Nothing here combines them, so
            // it changes only when it is written directly.
            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "BewertungZustand", typeof(System.Nullable<float>), false, false, false);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("BewertungZustand", property);

            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "Bearbeiter", typeof(string), false, false, false);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("Bearbeiter", property);

            // DatumBewertung is nullable, so a record without an assessment date reads as null
            // rather than DateTime.MinValue.
            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "DatumBewertung", typeof(System.Nullable<System.DateTime>), false, false, false);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("DatumBewertung", property);

            // Timestamp passes false, true, true, sharing the last two flags with the keys. It is
            // the only array-typed column.
            property = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "Timestamp", typeof(byte[]), false, true, true);
            property.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            property.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("Timestamp", property);

            // Pairs the AufnahmeInfo navigation item with the IdAufnahme key item in both
            // directions: the key item records the navigation item, and the navigation item
            // records the key item. FixupAufnahmeInfo is handed over as the callback and receives
            // the previously related sample. Both key items must already be in the table at this
            // point, because they are read here by name.
            navProperty = new Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<Dralatia.FDA.Common.ObjectModel.AufnahmeInfo>(this, "AufnahmeInfo", FixupAufnahmeInfo, false);
            m_properties["IdAufnahme"].AddNavigationPropertyReference(navProperty);
            navProperty.AddForeignKeyReference(m_properties["IdAufnahme"]);
            navProperty.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnNavigationPropertyChanging);
            navProperty.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnNavigationPropertyChanged);
            m_navProperties.Add("AufnahmeInfo", navProperty);

            // Same pairing for the catalogue. The navigation name is spelled Leitbildkatalog while
            // the type is LeitbildKatalog, and the accessors below use the name string exactly as
            // registered here.
            navProperty = new Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<Dralatia.FDA.Common.ObjectModel.LeitbildKatalog>(this, "Leitbildkatalog", FixupLeitbildkatalog, false);
            m_properties["IdLeitbildkatalog"].AddNavigationPropertyReference(navProperty);
            navProperty.AddForeignKeyReference(m_properties["IdLeitbildkatalog"]);
            navProperty.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnNavigationPropertyChanging);
            navProperty.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnNavigationPropertyChanged);
            m_navProperties.Add("Leitbildkatalog", navProperty);

	    }
    #endregion

    #region Properties
        #region PKs
            /// <summary>
            /// There are no comments for IdAufnahme in the schema.
            /// </summary>
            public int IdAufnahme
            {
                // Unboxes the stored value to int, so the key item must hold a boxed int before
                // the first read. A null value throws NullReferenceException, and a value of any
                // other type throws InvalidCastException.
                get { return (int)m_properties["IdAufnahme"].Value; }
                
                // The write goes to the item, whose changing and changed events were wired to this
                // object's handlers in the constructor. FixupAufnahmeInfo also writes through this
                // setter, so the key follows the linked sample.
                set { m_properties["IdAufnahme"].Value = value; }
            }

            /// <summary>
            /// There are no comments for IdLeitbildkatalog in the schema.
            /// </summary>
            public int IdLeitbildkatalog
            {
                // Same unboxing rule as IdAufnahme: it needs a boxed int, and null or another type
                // throws.
                get { return (int)m_properties["IdLeitbildkatalog"].Value; }
                
                // FixupLeitbildkatalog writes through this setter with the linked catalogue's key.
                set { m_properties["IdLeitbildkatalog"].Value = value; }
            }
        #endregion
        #region Attributes
            /// <summary>
            /// Information über die Anwendung eines adapierten Leitbildes.
            /// </summary>
            public bool BewAdaptiertesLB
            {
                // Plain bool unboxing: it throws if the item holds null, so a value has to be
                // stored before the first read.
                get { return (bool)m_properties["BewAdaptiertesLB"].Value; }
                
                set { m_properties["BewAdaptiertesLB"].Value = value; }
            }

            /// <summary>
            /// Summe der Abundanzen über alle Arten.
            /// </summary>
            public float? SummeAbundanz
            {
                // Returns null when nothing is stored. A stored 12.5f comes back as 12.5, while
                // any stored type other than float or null throws InvalidCastException.
                get { return (float?)m_properties["SummeAbundanz"].Value; }
                
                set { m_properties["SummeAbundanz"].Value = value; }
            }

            /// <summary>
            /// Summe Biomasse im Muster (kg/ha).
            /// </summary>
            public float? SummeBiomasse
            {
                get { return (float?)m_properties["SummeBiomasse"].Value; }
                
                set { m_properties["SummeBiomasse"].Value = value; }
            }

            /// <summary>
            /// Anzahl der Leitarten gemäß Leitbild.
            /// </summary>
            public byte? lLeitbild
            {
                // As byte? the count is limited to 0 to 255. A larger count forced through an
                // unchecked cast wraps around, so 300 becomes 44.
                get { return (byte?)m_properties["lLeitbild"].Value; }
                
                set { m_properties["lLeitbild"].Value = value; }
            }

            /// <summary>
            /// Anzahl der Leitarten im Probemuster.
            /// </summary>
            public byte? lAktuell
            {
                get { return (byte?)m_properties["lAktuell"].Value; }
                
                set { m_properties["lAktuell"].Value = value; }
            }

            /// <summary>
            /// Anteil der nachgewiesenen Leitarten an der Gesamtanzahl Leitarten gemäß Leitbild.
            /// </summary>
            public float? AnteilLeitarten
            {
                // Returns the stored share as it is; no value is derived or range-checked here.
                get { return (float?)m_properties["AnteilLeitarten"].Value; }
                
                set { m_properties["AnteilLeitarten"].Value = value; }
            }

            /// <summary>
            /// Teilbewertung der Anteils der Leitarten (Zeile 1).
            /// Gilt auch für die Kriterien - Leitarten (pop)
            /// </summary>
            public float? TeilbewertungLeitarten
            {
                // Independent of TeilbewertungPopLeitarten: both are separate items, and writing
                // one leaves the other unchanged.
                get { return (float?)m_properties["TeilbewertungLeitarten"].Value; }
                
                set { m_properties["TeilbewertungLeitarten"].Value = value; }
            }

            /// <summary>
            /// Anzahl der Begleitarten gemäß Leitbild.
            /// </summary>
            public byte? bLeitbild
            {
                get { return (byte?)m_properties["bLeitbild"].Value; }
                
                set { m_properties["bLeitbild"].Value = value; }
            }

            /// <summary>
            /// Anzahl der Begleitarten im Probemuster.
            /// </summary>
            public byte? bAktuell
            {
                get { return (byte?)m_properties["bAktuell"].Value; }
                
                set { m_properties["bAktuell"].Value = value; }
            }

            /// <summary>
            /// Anteil der nachgewiesenen Begleitarten an der Gesamtanzahl Begleitarten gemäß Leitbild.
            /// </summary>
            public float? AnteilBegleitarten
            {
                get { return (float?)m_properties["AnteilBegleitarten"].Value; }
                
                set { m_properties["AnteilBegleitarten"].Value = value; }
            }

            /// <summary>
            /// Teilbewertung des Anteils der Begleitarten (Zeile 2).
            /// Gilt auch für die Kriterien - Begleitarten (pop)
            /// </summary>
            public float? TeilbewertungBegleitarten
            {
                // Independent of TeilbewertungPopBegleitarten, in the same way as the lead-species
                // pair.
                get { return (float?)m_properties["TeilbewertungBegleitarten"].Value; }
                
                set { m_properties["TeilbewertungBegleitarten"].Value = value; }
            }

            /// <summary>
            /// Anzahl der seltenen Begleitarten gemäß Leitbild.
            /// </summary>
            public byte? sLeitbild
            {
                get { return (byte?)m_properties["sLeitbild"].Value; }
                
                set { m_properties["sLeitbild"].Value = value; }
            }

            /// <summary>
            /// Anzahl der seltenen Begleitarten im Probemuster.
            /// </summary>
            public byte? sAktuell
            {
                get { return (byte?)m_properties["sAktuell"].Value; }
                
                set { m_properties["sAktuell"].Value = value; }
            }

            /// <summary>
            /// Anteil der nachgewiesenen seltenen Begleitarten an der Gesamtanzahl seltener Begleitarten gemäß Leitbild.
            /// </summary>
            public float? AnteilSelteneBegleitarten
            {
                get { return (float?)m_properties["AnteilSelteneBegleitarten"].Value; }
                
                set { m_properties["AnteilSelteneBegleitarten"].Value = value; }
            }

            /// <summary>
            /// Teilbewertung des Anteils der seltenen Begleitarten (Zeile 3) .
            /// </summary>
            public float? TeilbewertungSelteneBegleitarten
            {
                get { return (float?)m_properties["TeilbewertungSelteneBegleitarten"].Value; }
                
                set { m_properties["TeilbewertungSelteneBegleitarten"].Value = value; }
            }

            /// <summary>
            /// Anzahl der Strömungsgilden gemäß Leitbild.
            /// </summary>
            public byte? StroemungsgildeLeitbild
            {
                get { return (byte?)m_properties["StroemungsgildeLeitbild"].Value; }
                
                set { m_properties["StroemungsgildeLeitbild"].Value = value; }
            }

            /// <summary>
            /// Anzahl der Strömungsgilden im Probemuster .
            /// </summary>
            public byte? StroemungsgildeAktuell
            {
                get { return (byte?)m_properties["StroemungsgildeAktuell"].Value; }
                
                set { m_properties["StroemungsgildeAktuell"].Value = value; }
            }

            /// <summary>
            /// Differenz Strömungsgilden.
            /// </summary>
            public byte? DiffStroemungsgilde
            {
                // The getter returns byte?, so a caller that computes the difference as an int
                // must cast it, and a negative result cannot be stored here.
                get { return (byte?)m_properties["DiffStroemungsgilde"].Value; }
                
                set { m_properties["DiffStroemungsgilde"].Value = value; }
            }

            /// <summary>
            /// Teilbewertung der Anteils der Strömungsgilden (Zeile 4).
            /// Gilt auch für die Kriterien - Gilden (Gilden)
            /// </summary>
            public float? TeilbewertungStroemungsgilde
            {
                get { return (float?)m_properties["TeilbewertungStroemungsgilde"].Value; }
                
                set { m_properties["TeilbewertungStroemungsgilde"].Value = value; }
            }

            /// <summary>
            /// Anzahl der Laichgilden gemäß Leitbild.
            /// </summary>
            public byte? LaichgildeLeitbild
            {
                get { return (byte?)m_properties["LaichgildeLeitbild"].Value; }
                
                set { m_properties["LaichgildeLeitbild"].Value = value; }
            }

            /// <summary>
            /// Anzahl der Laichgilden im Probemuster .
            /// </summary>
            public byte? LaichgildeAktuell
            {
                get { return (byte?)m_properties["LaichgildeAktuell"].Value; }
                
                set { m_properties["LaichgildeAktuell"].Value = value; }
            }

            /// <summary>
            /// Differenz Laichgilden.
            /// </summary>
            public float? DiffLaichgilde
            {
                // float?, so this difference keeps its sign and any fraction.
                get { return (float?)m_properties["DiffLaichgilde"].Value; }
                
                set { m_properties["DiffLaichgilde"].Value = value; }
            }

            /// <summary>
            /// Teilbewertung der Anteils der Laichgilden (Zeile 5) .
            /// </summary>
            public float? TeilbewertungLaichgilde
            {
                get { return (float?)m_properties["TeilbewertungLaichgilde"].Value; }
                
                set { m_properties["TeilbewertungLaichgilde"].Value = value; }
            }

            /// <summary>
            /// FRI im Leitbild (0 - )
            /// </summary>
            public float? FRILeitbild
            {
                // Stored as given; nothing here checks the value against a range.
                get { return (float?)m_properties["FRILeitbild"].Value; }
                
                set { m_properties["FRILeitbild"].Value = value; }
            }

            /// <summary>
            /// FRI im Probemuster (0-14).
            /// </summary>
            public float? FRIAktuell
            {
                get { return (float?)m_properties["FRIAktuell"].Value; }
                
                set { m_properties["FRIAktuell"].Value = value; }
            }

            /// <summary>
            /// Differenz FRI.
            /// </summary>
            public float? DiffFRI
            {
                // Not kept in step with FRILeitbild and FRIAktuell: it changes only when written
                // directly.
                get { return (float?)m_properties["DiffFRI"].Value; }
                
                set { m_properties["DiffFRI"].Value = value; }
            }

            /// <summary>
            /// Anzahl der reproduzierenden Leitarten gemäß Leitbild.
            /// </summary>
            public byte? lPopReproduzierend
            {
                get { return (byte?)m_properties["lPopReproduzierend"].Value; }
                
                set { m_properties["lPopReproduzierend"].Value = value; }
            }

            /// <summary>
            /// Anzahl der reproduzierenden Begleitarten gemäß Leitbild.
            /// </summary>
            public byte? bPopReproduzierend
            {
                get { return (byte?)m_properties["bPopReproduzierend"].Value; }
                
                set { m_properties["bPopReproduzierend"].Value = value; }
            }

            /// <summary>
            /// Anteil der Leitarten mit Reproduktion im Probemuster.
            /// </summary>
            public float? AnteilPopLeitarten
            {
                // A share stored as given, like the other Anteil values.
                get { return (float?)m_properties["AnteilPopLeitarten"].Value; }
                
                set { m_properties["AnteilPopLeitarten"].Value = value; }
            }

            /// <summary>
            /// Teilbewertung der Anteils der Leitarten (Leitarten (pop))
            /// </summary>
            public float? TeilbewertungPopLeitarten
            {
                get { return (float?)m_properties["TeilbewertungPopLeitarten"].Value; }
                
                set { m_properties["TeilbewertungPopLeitarten"].Value = value; }
            }

            /// <summary>
            /// Anteil der Begleitarten mit Reproduktion im Probemuster.
            /// </summary>
            public float? AnteilPopBegleitarten
            {
                get { return (float?)m_properties["AnteilPopBegleitarten"].Value; }
                
                set { m_properties["AnteilPopBegleitarten"].Value = value; }
            }

            /// <summary>
            /// Teilbewertung der Anteils der Begleitarten (Begleitarten (pop))
            /// </summary>
            public float? TeilbewertungPopBegleitarten
            {
                get { return (float?)m_properties["TeilbewertungPopBegleitarten"].Value; }
                
                set { m_properties["TeilbewertungPopBegleitarten"].Value = value; }
            }

            /// <summary>
            /// Ergebnis der Teilkomponente Bestandsdaten.
            /// </summary>
            public string ErgebnisBestandsdaten
            {
                // A reference cast: null passes through as null, and only a non-string value would
                // throw.
                get { return (string)m_properties["ErgebnisBestandsdaten"].Value; }
                
                set { m_properties["ErgebnisBestandsdaten"].Value = value; }
            }

            /// <summary>
            /// Ergebnis der Teilkomponente Arten.
            /// </summary>
            public float? ErgebnisArten
            {
                get { return (float?)m_properties["ErgebnisArten"].Value; }
                
                set { m_properties["ErgebnisArten"].Value = value; }
            }

            /// <summary>
            /// Ergebnis der Teilkomponente Gilden.
            /// </summary>
            public float? ErgebnisGilden
            {
                get { return (float?)m_properties["ErgebnisGilden"].Value; }
                
                set { m_properties["ErgebnisGilden"].Value = value; }
            }

            /// <summary>
            /// Ergebnis der Teilkomponente Artenzusammensetzung.
            /// </summary>
            public float? ErgebnisArtenzusammensetzung
            {
                get { return (float?)m_properties["ErgebnisArtenzusammensetzung"].Value; }
                
                set { m_properties["ErgebnisArtenzusammensetzung"].Value = value; }
            }

            /// <summary>
            /// Ergebnis der Teilkomponente Dominanz.
            /// </summary>
            public float? ErgebnisDominanz
            {
                get { return (float?)m_properties["ErgebnisDominanz"].Value; }
                
                set { m_properties["ErgebnisDominanz"].Value = value; }
            }

            /// <summary>
            /// Ergebnis der Teilkomponente Populationsstruktur.
            /// </summary>
            public float? ErgebnisPopulationsstruktur
            {
                get { return (float?)m_properties["ErgebnisPopulationsstruktur"].Value; }
                
                set { m_properties["ErgebnisPopulationsstruktur"].Value = value; }
            }

            /// <summary>
            /// K.O.-Kriterium Gesamtbiomasse
            /// TRUE: K.O. (Zustand S)
            /// FALSE/null: kein K.O.
            /// </summary>
            public bool? koKritBiomasse
            {
                // null reads as no knock-out according to the summary, so compare with true rather
                // than testing HasValue.
                get { return (bool?)m_properties["koKritBiomasse"].Value; }
                
                set { m_properties["koKritBiomasse"].Value = value; }
            }

            /// <summary>
            /// K.O.-Kriterium Fischregionsindex
            /// TRUE: K.O. (Zustand S)
            /// FALSE/null: kein K.O.
            /// </summary>
            public bool? koKritFRI
            {
                get { return (bool?)m_properties["koKritFRI"].Value; }
                
                set { m_properties["koKritFRI"].Value = value; }
            }

            /// <summary>
            /// Aus dem Ergebnis der 5 Teilkomponenten errechneter Einzelwert für die Bewertung des hydromorphologischen Zustands.
            /// </summary>
            public float? BewertungZustand
            {
                // Stored as given; the five partial results are not combined here when they
                // change.
                get { return (float?)m_properties["BewertungZustand"].Value; }
                
                set { m_properties["BewertungZustand"].Value = value; }
            }

            /// <summary>
            /// Bearbeiter
            /// </summary>
            public string Bearbeiter
            {
                // A reference cast like ErgebnisBestandsdaten: null means no assessor has been
                // set.
                get { return (string)m_properties["Bearbeiter"].Value; }
                
                set { m_properties["Bearbeiter"].Value = value; }
            }

            /// <summary>
            /// Bewertungsdatum
            /// </summary>
            public System.DateTime? DatumBewertung
            {
                // Unboxes to DateTime?, so only a boxed DateTime or null may be stored.
                get { return (System.DateTime?)m_properties["DatumBewertung"].Value; }
                
                set { m_properties["DatumBewertung"].Value = value; }
            }

            /// <summary>
            /// Der Zeitstempel des Datensatzes.
            /// </summary>
            public byte[] Timestamp
            {
                // A reference cast: null passes through, and only a value that is not a byte array
                // would throw.
                get { return (byte[])m_properties["Timestamp"].Value; }
                
                set { m_properties["Timestamp"].Value = value; }
            }
        #endregion
    #endregion

    #region Navigation Properties
        /// <summary>
        /// Hidden from the debugger's variable views, so inspecting a record does not expand the
        /// linked sample. The getter still runs when it is named in a watch expression.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Dralatia.FDA.Common.ObjectModel.AufnahmeInfo AufnahmeInfo
        {
            // The as-cast gives null if the item stored under this name is of another generic
            // type, and the member access would then throw NullReferenceException. The constructor
            // registers exactly NavigationPropertyItemEntity<AufnahmeInfo> under this name, so the
            // cast matches.
            get { return (m_navProperties["AufnahmeInfo"] as Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<Dralatia.FDA.Common.ObjectModel.AufnahmeInfo>).ValueTyped; }
            // Assigning goes through ValueTyped on the navigation item, which was given
            // FixupAufnahmeInfo as its callback in the constructor.
            set { (m_navProperties["AufnahmeInfo"] as Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<Dralatia.FDA.Common.ObjectModel.AufnahmeInfo>).ValueTyped = value; }
        }
        /// <summary>
        /// Keeps both sides of the sample link consistent. For example, a record linked to sample A
        /// (IdAufnahme 7) is assigned sample B (IdAufnahme 9): this method removes it from A's
        /// BewertungFIASet, adds it to B's set and writes 9 into IdAufnahme. Assigning null only
        /// removes the record from A's set and leaves IdAufnahme at 7.
        /// </summary>
        private void FixupAufnahmeInfo(Dralatia.FDA.Common.ObjectModel.AufnahmeInfo previousValue)
        {
            // The Contains test skips the removal when the old sample's set no longer holds this
            // record. The removal uses RemoveInternal, while Delete uses the public Remove.
            if (previousValue != null && previousValue.BewertungFIASet.Contains(this))
            {
                previousValue.BewertungFIASet.RemoveInternal(this);
            }
            
            // Reads the current value through the property. Since previousValue was unlinked just
            // above, this is the sample the record is being moved to.
            if (this.AufnahmeInfo != null)
            {
                // If the sample's set is null, neither the add nor the key copy happens, so
                // IdAufnahme keeps whatever value it had.
                if (this.AufnahmeInfo.BewertungFIASet != null)
                {
                    // The Contains test keeps the record from appearing twice in the sample's set.
                    if (!this.AufnahmeInfo.BewertungFIASet.Contains(this))
                    {
                        this.AufnahmeInfo.BewertungFIASet.AddInternal(this);
                    }
                    // Runs even when the record was already in the set, so after this line
                    // IdAufnahme equals the linked sample's IdAufnahme.
                    IdAufnahme = this.AufnahmeInfo.IdAufnahme;
                }
            }
        }
        /// <summary>
        /// Hidden from the debugger's variable views, like AufnahmeInfo.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Dralatia.FDA.Common.ObjectModel.LeitbildKatalog Leitbildkatalog
        {
            // The cast matches the NavigationPropertyItemEntity<LeitbildKatalog> registered under
            // "Leitbildkatalog". A different spelling of the name in either place breaks the
            // lookup.
            get { return (m_navProperties["Leitbildkatalog"] as Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<Dralatia.FDA.Common.ObjectModel.LeitbildKatalog>).ValueTyped; }
            // Assigning triggers FixupLeitbildkatalog through the navigation item.
            set { (m_navProperties["Leitbildkatalog"] as Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<Dralatia.FDA.Common.ObjectModel.LeitbildKatalog>).ValueTyped = value; }
        }
        /// <summary>
        /// Mirrors FixupAufnahmeInfo for the catalogue, except that the catalogue's collection is
        /// named BewertungFIA. For example, moving a record from catalogue 3 to catalogue 4 removes
        /// it from catalogue 3's collection, adds it to catalogue 4's and sets IdLeitbildkatalog to
        /// 4. Assigning null leaves the key at 3.
        /// </summary>
        private void FixupLeitbildkatalog(Dralatia.FDA.Common.ObjectModel.LeitbildKatalog previousValue)
        {
            // The removal is skipped when the old catalogue no longer lists this record.
            if (previousValue != null && previousValue.BewertungFIA.Contains(this))
            {
                previousValue.BewertungFIA.RemoveInternal(this);
            }
            
            if (this.Leitbildkatalog != null)
            {
                // If the new catalogue's collection is null, the record is neither added nor
                // re-keyed.
                if (this.Leitbildkatalog.BewertungFIA != null)
                {
                    if (!this.Leitbildkatalog.BewertungFIA.Contains(this))
                    {
                        this.Leitbildkatalog.BewertungFIA.AddInternal(this);
                    }
                    // After this line IdLeitbildkatalog equals the key of the catalogue the record
                    // is now linked to.
                    IdLeitbildkatalog = this.Leitbildkatalog.IdLeitbildkatalog;
                }
            }
        }
    #endregion

    #region Functions

    #region IEntity

        /// <summary>
        /// Removes the record from its sample's BewertungFIASet with the public Remove, then passes
        /// it to the data provider when one is attached. Without a provider, only the in-memory
        /// link is dropped. The key values are not changed.
        /// </summary>
        public override void Delete()
        {
            // A call made while the flag is set returns immediately, so if the removal below leads
            // back into Delete, the nested call does nothing.
            if (m_deleting) return;
            try
            {
                // Set before either removal step, so re-entry during both of them is caught.
                m_deleting = true;
                // Skipped when no sample is linked or its BewertungFIASet is null.
                if (this.AufnahmeInfo != null && this.AufnahmeInfo.BewertungFIASet != null) this.AufnahmeInfo.BewertungFIASet.Remove(this);  
                // m_dataProvider is inherited. When it is null this step is skipped, and the
                // record stays only out of the sample's set.
                if (m_dataProvider != null) m_dataProvider.RemoveEntity(this);  
            }
            finally
            {
                // The finally block resets the flag even when a removal throws, so a later call to
                // Delete is not silently ignored.
                m_deleting = false;
            }
        }
    #endregion
    #endregion
    }
}

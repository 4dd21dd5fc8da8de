/*
 * Defines a change-tracked entity that keeps every value in a named PropertyItem instead of a
 * backing field. The constructor builds one PropertyItem per value and routes its changing and
 * changed events to the inherited handlers. It then stores the item in m_properties under its
 * name; IdAufnahme also goes into m_keys. Each public property reads and writes through
 * m_properties by that same name and unboxes the stored object to its declared type. The
 * constructor must run before any accessor, and a value's name, registered Type and getter cast
 * must agree in both places.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;

using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.ObjectModel
{
    /// <summary>
    /// The debugger shows the key together with the State inherited from EntityBase, so records in
    /// a watch window can be told apart without expanding them.
    /// </summary>
    [DebuggerDisplay("[FIAView] IdAufnahme={IdAufnahme}, State={State}")]
    public class FIAView : EntityBase
    {


        /// <summary>
        /// Registers every value in a fixed order, and each block repeats the same three steps:
        /// create, subscribe, store. Adding a value means adding all three steps here plus a
        /// matching property below that uses the identical name string and type.
        /// </summary>
        public FIAView()
        {
            // One local is reused for every item; once an item has been added to the collections,
            // reassigning pi does not remove it from them.
            PropertyItem pi;

            // IdAufnahme is the only item created with all three flags true and the only one also
            // added to m_keys, so it alone forms the key of the record.
            pi = new PropertyItem(this, "IdAufnahme", typeof(int), true, true, true);
            // Every item below is wired to the same two inherited handlers, so a change to any
            // value reaches the entity through one path no matter which property was set.
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_keys.Add(pi);
            m_properties.Add("IdAufnahme", pi);
            // Nullable value types such as this double? take false for all three flags; the flags
            // differ only for IdAufnahme and for the non-nullable int, bool and DateTime items
            // further down.
            pi = new PropertyItem(this, "SummeAbundanz", typeof(double?), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("SummeAbundanz", pi);
            pi = new PropertyItem(this, "SummeBiomasse", typeof(double?), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("SummeBiomasse", pi);
            // byte? items hold 0 through 255 or null; the Type given here must stay typeof(byte?)
            // to match the (byte?) cast in the lLeitbild getter.
            pi = new PropertyItem(this, "lLeitbild", typeof(byte?), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("lLeitbild", pi);
            pi = new PropertyItem(this, "lAktuell", typeof(byte?), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("lAktuell", pi);
            pi = new PropertyItem(this, "AnteilLeitarten", typeof(double?), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("AnteilLeitarten", pi);
            // The partial ratings for the species shares are registered as float?, while the
            // shares themselves are double?; the two are not interchangeable when a boxed value is
            // unboxed.
            pi = new PropertyItem(this, "TeilbewertungLeitarten", typeof(float?), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("TeilbewertungLeitarten", pi);
            pi = new PropertyItem(this, "bLeitbild", typeof(byte?), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("bLeitbild", pi);
            pi = new PropertyItem(this, "bAktuell", typeof(byte?), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("bAktuell", pi);
            pi = new PropertyItem(this, "AnteilBegleitarten", typeof(double?), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("AnteilBegleitarten", pi);
            pi = new PropertyItem(this, "TeilbewertungBegleitarten", typeof(float?), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("TeilbewertungBegleitarten", pi);
            pi = new PropertyItem(this, "sLeitbild", typeof(byte?), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("sLeitbild", pi);
            pi = new PropertyItem(this, "sAktuell", typeof(byte?), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("sAktuell", pi);
            pi = new PropertyItem(this, "AnteilSelteneBegleitarten", typeof(double?), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("AnteilSelteneBegleitarten", pi);
            pi = new PropertyItem(this, "TeilbewertungSelteneBegleitarten", typeof(float?), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("TeilbewertungSelteneBegleitarten", pi);
            pi = new PropertyItem(this, "StroemungsgildeLeitbild", typeof(byte?), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("StroemungsgildeLeitbild", pi);
            pi = new PropertyItem(this, "StroemungsgildeAktuell", typeof(byte?), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("StroemungsgildeAktuell", pi);
            // DiffStroemungsgilde is registered as byte?, whereas DiffLaichgilde below is float?,
            // so copying one difference into the other needs an explicit conversion.
            pi = new PropertyItem(this, "DiffStroemungsgilde", typeof(byte?), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("DiffStroemungsgilde", pi);
            pi = new PropertyItem(this, "TeilbewertungStroemungsgilde", typeof(float?), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("TeilbewertungStroemungsgilde", pi);
            pi = new PropertyItem(this, "LaichgildeLeitbild", typeof(byte?), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("LaichgildeLeitbild", pi);
            pi = new PropertyItem(this, "LaichgildeAktuell", typeof(byte?), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("LaichgildeAktuell", pi);
            // The float? type here must match the getter's cast, because a boxed double placed in
            // this item would make that getter throw.
            pi = new PropertyItem(this, "DiffLaichgilde", typeof(float?), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("DiffLaichgilde", pi);
            pi = new PropertyItem(this, "TeilbewertungLaichgilde", typeof(float?), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("TeilbewertungLaichgilde", pi);
            pi = new PropertyItem(this, "FRILeitbild", typeof(double?), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("FRILeitbild", pi);
            pi = new PropertyItem(this, "FRIAktuell", typeof(double?), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("FRIAktuell", pi);
            pi = new PropertyItem(this, "DiffFRI", typeof(double?), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("DiffFRI", pi);
            pi = new PropertyItem(this, "lPopReproduzierend", typeof(byte?), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("lPopReproduzierend", pi);
            pi = new PropertyItem(this, "bPopReproduzierend", typeof(byte?), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("bPopReproduzierend", pi);
            pi = new PropertyItem(this, "AnteilPopLeitarten", typeof(double?), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("AnteilPopLeitarten", pi);
            // From here on, the population partial ratings use double?, unlike the float? partial
            // ratings above, and each getter's cast follows its own registration.
            pi = new PropertyItem(this, "TeilbewertungPopLeitarten", typeof(double?), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("TeilbewertungPopLeitarten", pi);
            pi = new PropertyItem(this, "AnteilPopBegleitarten", typeof(double?), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("AnteilPopBegleitarten", pi);
            pi = new PropertyItem(this, "TeilbewertungPopBegleitarten", typeof(double?), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("TeilbewertungPopBegleitarten", pi);
            // ErgebnisBestandsdaten is the only result registered as a string; the other results
            // are double? or float?.
            pi = new PropertyItem(this, "ErgebnisBestandsdaten", typeof(string), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("ErgebnisBestandsdaten", pi);
            pi = new PropertyItem(this, "ErgebnisArten", typeof(double?), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("ErgebnisArten", pi);
            pi = new PropertyItem(this, "ErgebnisGilden", typeof(double?), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("ErgebnisGilden", pi);
            pi = new PropertyItem(this, "ErgebnisArtenzusammensetzung", typeof(double?), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("ErgebnisArtenzusammensetzung", pi);
            pi = new PropertyItem(this, "ErgebnisDominanz", typeof(float?), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("ErgebnisDominanz", pi);
            pi = new PropertyItem(this, "ErgebnisPopulationsstruktur", typeof(double?), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("ErgebnisPopulationsstruktur", pi);
            // The two knock-out flags are bool?, which gives three states: true, false, and null
            // for a value that has not been set.
            pi = new PropertyItem(this, "koKritBiomasse", typeof(bool?), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("koKritBiomasse", pi);
            pi = new PropertyItem(this, "koKritFRI", typeof(bool?), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("koKritFRI", pi);
            pi = new PropertyItem(this, "BewertungZustand", typeof(double?), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("BewertungZustand", pi);
            // IdLeitbildkatalog pairs a non-nullable int with a true second flag, the same
            // combination used by BewAdaptiertesLB, IdStrecke and Datum.
            pi = new PropertyItem(this, "IdLeitbildkatalog", typeof(int), false, true, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("IdLeitbildkatalog", pi);
            // string items need no nullable wrapper, because a string reference can already be
            // null.
            pi = new PropertyItem(this, "Bearbeiter", typeof(string), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("Bearbeiter", pi);
            pi = new PropertyItem(this, "BewAdaptiertesLB", typeof(bool), false, true, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("BewAdaptiertesLB", pi);
            // DatumBewertung may be null, unlike Datum at the end of the constructor, which is
            // registered as a plain DateTime.
            pi = new PropertyItem(this, "DatumBewertung", typeof(DateTime?), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("DatumBewertung", pi);
            pi = new PropertyItem(this, "FIA_tats", typeof(float?), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("FIA_tats", pi);
            pi = new PropertyItem(this, "DiskussionBearbeiter", typeof(string), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("DiskussionBearbeiter", pi);
            pi = new PropertyItem(this, "DiskussionBAWIGF", typeof(string), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("DiskussionBAWIGF", pi);
            pi = new PropertyItem(this, "SchaetzungZustand", typeof(float?), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("SchaetzungZustand", pi);
            pi = new PropertyItem(this, "KommentarSchaetzung", typeof(string), false, false, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("KommentarSchaetzung", pi);
            pi = new PropertyItem(this, "IdStrecke", typeof(int), false, true, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("IdStrecke", pi);
            // Datum is the last item registered; its getter unboxes to DateTime, so the item must
            // hold a DateTime before the value is read.
            pi = new PropertyItem(this, "Datum", typeof(DateTime), false, true, false);
            pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            pi.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("Datum", pi);
        }
        /// <summary>
        /// Casting the stored object to int unboxes it. If the item holds null, the cast throws
        /// NullReferenceException, and any other boxed type, even a long, throws
        /// InvalidCastException.
        /// </summary>
        public int IdAufnahme
        {
            get { return (int)m_properties["IdAufnahme"].Value; }
            set { m_properties["IdAufnahme"].Value = value; }
        }
        /// <summary>
        /// Unboxing to double? gives null when the item holds null and the number when it holds a
        /// boxed double; a boxed float or int in the item throws InvalidCastException instead of
        /// converting.
        /// </summary>
        public double? SummeAbundanz
        {
            get { return (double?)m_properties["SummeAbundanz"].Value; }
            set { m_properties["SummeAbundanz"].Value = value; }
        }
        /// <summary>
        /// Assigning null stores null rather than zero, so an unset total stays distinguishable
        /// from a stored 0.0.
        /// </summary>
        public double? SummeBiomasse
        {
            get { return (double?)m_properties["SummeBiomasse"].Value; }
            set { m_properties["SummeBiomasse"].Value = value; }
        }
        /// <summary>
        /// The setter accepts only 0 to 255. An int such as 300 needs an explicit cast, and an
        /// unchecked (byte)300 stores 44.
        /// </summary>
        public byte? lLeitbild
        {
            get { return (byte?)m_properties["lLeitbild"].Value; }
            set { m_properties["lLeitbild"].Value = value; }
        }
        /// <summary>
        /// Lifted comparisons between lAktuell and lLeitbild return false for &lt; and &gt;
        /// whenever either side is null, so null checks belong before any such comparison.
        /// </summary>
        public byte? lAktuell
        {
            get { return (byte?)m_properties["lAktuell"].Value; }
            set { m_properties["lAktuell"].Value = value; }
        }
        /// <summary>
        /// A double assigned here is boxed as double, which is exactly the type the getter's
        /// unboxing cast expects.
        /// </summary>
        public double? AnteilLeitarten
        {
            get { return (double?)m_properties["AnteilLeitarten"].Value; }
            set { m_properties["AnteilLeitarten"].Value = value; }
        }
        /// <summary>
        /// float? keeps about seven significant digits. A double such as 0.1 needs an explicit cast
        /// to be assigned, and the stored value reads back as about 0.100000001 when widened to
        /// double.
        /// </summary>
        public float? TeilbewertungLeitarten
        {
            get { return (float?)m_properties["TeilbewertungLeitarten"].Value; }
            set { m_properties["TeilbewertungLeitarten"].Value = value; }
        }
        /// <summary>
        /// Handled like lLeitbild: null means unset, and the getter returns the stored byte?
        /// without conversion.
        /// </summary>
        public byte? bLeitbild
        {
            get { return (byte?)m_properties["bLeitbild"].Value; }
            set { m_properties["bLeitbild"].Value = value; }
        }
        /// <summary>
        /// The getter and setter share one key string, so renaming the property alone changes
        /// nothing stored, but changing the key requires the constructor entry to change with it.
        /// </summary>
        public byte? bAktuell
        {
            get { return (byte?)m_properties["bAktuell"].Value; }
            set { m_properties["bAktuell"].Value = value; }
        }
        /// <summary>
        /// This share is double? while TeilbewertungBegleitarten is float?, so copying between them
        /// needs a narrowing cast.
        /// </summary>
        public double? AnteilBegleitarten
        {
            get { return (double?)m_properties["AnteilBegleitarten"].Value; }
            set { m_properties["AnteilBegleitarten"].Value = value; }
        }
        /// <summary>
        /// Arithmetic that mixes this float? with a double? promotes the result to double?, and
        /// null on either side makes the result null.
        /// </summary>
        public float? TeilbewertungBegleitarten
        {
            get { return (float?)m_properties["TeilbewertungBegleitarten"].Value; }
            set { m_properties["TeilbewertungBegleitarten"].Value = value; }
        }
        /// <summary>
        /// Writes go through the PropertyItem, whose events the constructor routed to the entity's
        /// handlers; there is no backing field through which a change could bypass them.
        /// </summary>
        public byte? sLeitbild
        {
            get { return (byte?)m_properties["sLeitbild"].Value; }
            set { m_properties["sLeitbild"].Value = value; }
        }
        /// <summary>
        /// Uses the same byte? unboxing as sLeitbild, so a boxed int placed in the item would throw
        /// InvalidCastException on read.
        /// </summary>
        public byte? sAktuell
        {
            get { return (byte?)m_properties["sAktuell"].Value; }
            set { m_properties["sAktuell"].Value = value; }
        }
        /// <summary>
        /// Stored as double?; a share written as 0.25 reads back as 0.25, because the accessor adds
        /// no rounding or scaling.
        /// </summary>
        public double? AnteilSelteneBegleitarten
        {
            get { return (double?)m_properties["AnteilSelteneBegleitarten"].Value; }
            set { m_properties["AnteilSelteneBegleitarten"].Value = value; }
        }
        /// <summary>
        /// Unboxing to float? accepts only a boxed float or null, so this item must not be filled
        /// with a double even though the neighbouring share is a double.
        /// </summary>
        public float? TeilbewertungSelteneBegleitarten
        {
            get { return (float?)m_properties["TeilbewertungSelteneBegleitarten"].Value; }
            set { m_properties["TeilbewertungSelteneBegleitarten"].Value = value; }
        }
        /// <summary>
        /// Byte-valued, like its Aktuell counterpart below; both must be set for a lifted
        /// comparison of the pair to give anything but null or false.
        /// </summary>
        public byte? StroemungsgildeLeitbild
        {
            get { return (byte?)m_properties["StroemungsgildeLeitbild"].Value; }
            set { m_properties["StroemungsgildeLeitbild"].Value = value; }
        }
        /// <summary>
        /// Reads back exactly the byte? last written; null stays null instead of becoming 0.
        /// </summary>
        public byte? StroemungsgildeAktuell
        {
            get { return (byte?)m_properties["StroemungsgildeAktuell"].Value; }
            set { m_properties["StroemungsgildeAktuell"].Value = value; }
        }
        /// <summary>
        /// A difference kept in a byte? cannot be negative: an unchecked (byte)(3 - 5) stores 254,
        /// so the sign of a subtraction is not preserved here.
        /// </summary>
        public byte? DiffStroemungsgilde
        {
            get { return (byte?)m_properties["DiffStroemungsgilde"].Value; }
            set { m_properties["DiffStroemungsgilde"].Value = value; }
        }
        /// <summary>
        /// float? rating for the current-flow comparison, read back without conversion and null
        /// until set.
        /// </summary>
        public float? TeilbewertungStroemungsgilde
        {
            get { return (float?)m_properties["TeilbewertungStroemungsgilde"].Value; }
            set { m_properties["TeilbewertungStroemungsgilde"].Value = value; }
        }
        /// <summary>
        /// byte? like the flow-guild pair; the getter throws if any type other than byte is boxed
        /// in the item.
        /// </summary>
        public byte? LaichgildeLeitbild
        {
            get { return (byte?)m_properties["LaichgildeLeitbild"].Value; }
            set { m_properties["LaichgildeLeitbild"].Value = value; }
        }
        /// <summary>
        /// Pairs with LaichgildeLeitbild; lifted arithmetic on the two yields null if either is
        /// unset.
        /// </summary>
        public byte? LaichgildeAktuell
        {
            get { return (byte?)m_properties["LaichgildeAktuell"].Value; }
            set { m_properties["LaichgildeAktuell"].Value = value; }
        }
        /// <summary>
        /// Because DiffLaichgilde is float?, it can hold fractions and negatives such as -1.5,
        /// unlike DiffStroemungsgilde.
        /// </summary>
        public float? DiffLaichgilde
        {
            get { return (float?)m_properties["DiffLaichgilde"].Value; }
            set { m_properties["DiffLaichgilde"].Value = value; }
        }
        /// <summary>
        /// float? partial rating; its type must match the typeof(float?) registered in the
        /// constructor.
        /// </summary>
        public float? TeilbewertungLaichgilde
        {
            get { return (float?)m_properties["TeilbewertungLaichgilde"].Value; }
            set { m_properties["TeilbewertungLaichgilde"].Value = value; }
        }
        /// <summary>
        /// double? value that is null until assigned, so a consumer must check HasValue before
        /// using .Value.
        /// </summary>
        public double? FRILeitbild
        {
            get { return (double?)m_properties["FRILeitbild"].Value; }
            set { m_properties["FRILeitbild"].Value = value; }
        }
        /// <summary>
        /// Same double? handling as FRILeitbild; reading .Value while the property is null throws
        /// InvalidOperationException.
        /// </summary>
        public double? FRIAktuell
        {
            get { return (double?)m_properties["FRIAktuell"].Value; }
            set { m_properties["FRIAktuell"].Value = value; }
        }
        /// <summary>
        /// DiffFRI as double? keeps full precision, and a lifted subtraction of the two FRI values
        /// yields null if either is null.
        /// </summary>
        public double? DiffFRI
        {
            get { return (double?)m_properties["DiffFRI"].Value; }
            set { m_properties["DiffFRI"].Value = value; }
        }
        /// <summary>
        /// byte? read and written directly; the accessor neither validates nor clamps the value.
        /// </summary>
        public byte? lPopReproduzierend
        {
            get { return (byte?)m_properties["lPopReproduzierend"].Value; }
            set { m_properties["lPopReproduzierend"].Value = value; }
        }
        /// <summary>
        /// Same byte? handling as lPopReproduzierend; any range check has to happen before the
        /// value is assigned.
        /// </summary>
        public byte? bPopReproduzierend
        {
            get { return (byte?)m_properties["bPopReproduzierend"].Value; }
            set { m_properties["bPopReproduzierend"].Value = value; }
        }
        /// <summary>
        /// double? share stored as given, with null meaning not yet set.
        /// </summary>
        public double? AnteilPopLeitarten
        {
            get { return (double?)m_properties["AnteilPopLeitarten"].Value; }
            set { m_properties["AnteilPopLeitarten"].Value = value; }
        }
        /// <summary>
        /// double?, not float? like the species partial ratings, so the getter's cast differs from
        /// theirs.
        /// </summary>
        public double? TeilbewertungPopLeitarten
        {
            get { return (double?)m_properties["TeilbewertungPopLeitarten"].Value; }
            set { m_properties["TeilbewertungPopLeitarten"].Value = value; }
        }
        /// <summary>
        /// double? share handled the same way as AnteilPopLeitarten.
        /// </summary>
        public double? AnteilPopBegleitarten
        {
            get { return (double?)m_properties["AnteilPopBegleitarten"].Value; }
            set { m_properties["AnteilPopBegleitarten"].Value = value; }
        }
        /// <summary>
        /// double? partial rating; a boxed float in the item would make this getter throw.
        /// </summary>
        public double? TeilbewertungPopBegleitarten
        {
            get { return (double?)m_properties["TeilbewertungPopBegleitarten"].Value; }
            set { m_properties["TeilbewertungPopBegleitarten"].Value = value; }
        }
        /// <summary>
        /// Returns the stored string or null; a null item casts to a string without error, while
        /// any non-string object throws InvalidCastException.
        /// </summary>
        public string ErgebnisBestandsdaten
        {
            get { return (string)m_properties["ErgebnisBestandsdaten"].Value; }
            set { m_properties["ErgebnisBestandsdaten"].Value = value; }
        }
        /// <summary>
        /// double? result; the cast gives null when nothing has been stored.
        /// </summary>
        public double? ErgebnisArten
        {
            get { return (double?)m_properties["ErgebnisArten"].Value; }
            set { m_properties["ErgebnisArten"].Value = value; }
        }
        /// <summary>
        /// double? result unboxed the same way as ErgebnisArten.
        /// </summary>
        public double? ErgebnisGilden
        {
            get { return (double?)m_properties["ErgebnisGilden"].Value; }
            set { m_properties["ErgebnisGilden"].Value = value; }
        }
        /// <summary>
        /// double? result with no conversion applied on read or write.
        /// </summary>
        public double? ErgebnisArtenzusammensetzung
        {
            get { return (double?)m_properties["ErgebnisArtenzusammensetzung"].Value; }
            set { m_properties["ErgebnisArtenzusammensetzung"].Value = value; }
        }
        /// <summary>
        /// This is the only result declared as float?, so mixing it with the double? results
        /// promotes the arithmetic to double?.
        /// </summary>
        public float? ErgebnisDominanz
        {
            get { return (float?)m_properties["ErgebnisDominanz"].Value; }
            set { m_properties["ErgebnisDominanz"].Value = value; }
        }
        /// <summary>
        /// double? result; null propagates through any lifted arithmetic that uses it.
        /// </summary>
        public double? ErgebnisPopulationsstruktur
        {
            get { return (double?)m_properties["ErgebnisPopulationsstruktur"].Value; }
            set { m_properties["ErgebnisPopulationsstruktur"].Value = value; }
        }
        /// <summary>
        /// A bool? cannot be used in an if directly; a test such as koKritBiomasse == true is false
        /// for both false and null.
        /// </summary>
        public bool? koKritBiomasse
        {
            get { return (bool?)m_properties["koKritBiomasse"].Value; }
            set { m_properties["koKritBiomasse"].Value = value; }
        }
        /// <summary>
        /// Same three-state handling as koKritBiomasse, so a null check and a false check give
        /// different answers.
        /// </summary>
        public bool? koKritFRI
        {
            get { return (bool?)m_properties["koKritFRI"].Value; }
            set { m_properties["koKritFRI"].Value = value; }
        }
        /// <summary>
        /// double? overall rating, stored as given; the accessor does not compute it from the
        /// partial results.
        /// </summary>
        public double? BewertungZustand
        {
            get { return (double?)m_properties["BewertungZustand"].Value; }
            set { m_properties["BewertungZustand"].Value = value; }
        }
        /// <summary>
        /// Non-nullable: if the item holds null, reading this int throws NullReferenceException.
        /// </summary>
        public int IdLeitbildkatalog
        {
            get { return (int)m_properties["IdLeitbildkatalog"].Value; }
            set { m_properties["IdLeitbildkatalog"].Value = value; }
        }
        /// <summary>
        /// string value, returned as stored, so it may be null.
        /// </summary>
        public string Bearbeiter
        {
            get { return (string)m_properties["Bearbeiter"].Value; }
            set { m_properties["Bearbeiter"].Value = value; }
        }
        /// <summary>
        /// The (bool) unboxing of null throws NullReferenceException, so the item needs true or
        /// false before the first read.
        /// </summary>
        public bool BewAdaptiertesLB
        {
            get { return (bool)m_properties["BewAdaptiertesLB"].Value; }
            set { m_properties["BewAdaptiertesLB"].Value = value; }
        }
        /// <summary>
        /// DateTime? may be null; when it is set, Kind is returned unchanged because the accessor
        /// does not convert it.
        /// </summary>
        public DateTime? DatumBewertung
        {
            get { return (DateTime?)m_properties["DatumBewertung"].Value; }
            set { m_properties["DatumBewertung"].Value = value; }
        }
        /// <summary>
        /// float? value; it needs an explicit cast when assigned from a double.
        /// </summary>
        public float? FIA_tats
        {
            get { return (float?)m_properties["FIA_tats"].Value; }
            set { m_properties["FIA_tats"].Value = value; }
        }
        /// <summary>
        /// Free text, returned as stored and possibly null.
        /// </summary>
        public string DiskussionBearbeiter
        {
            get { return (string)m_properties["DiskussionBearbeiter"].Value; }
            set { m_properties["DiskussionBearbeiter"].Value = value; }
        }
        /// <summary>
        /// Free text with the same string handling as DiskussionBearbeiter.
        /// </summary>
        public string DiskussionBAWIGF
        {
            get { return (string)m_properties["DiskussionBAWIGF"].Value; }
            set { m_properties["DiskussionBAWIGF"].Value = value; }
        }
        /// <summary>
        /// float? value, distinct from the double? BewertungZustand; comparing the two promotes
        /// both to double?.
        /// </summary>
        public float? SchaetzungZustand
        {
            get { return (float?)m_properties["SchaetzungZustand"].Value; }
            set { m_properties["SchaetzungZustand"].Value = value; }
        }
        /// <summary>
        /// Free text, null until assigned.
        /// </summary>
        public string KommentarSchaetzung
        {
            get { return (string)m_properties["KommentarSchaetzung"].Value; }
            set { m_properties["KommentarSchaetzung"].Value = value; }
        }
        /// <summary>
        /// Non-nullable int like IdLeitbildkatalog; reading it while the item holds null throws.
        /// </summary>
        public int IdStrecke
        {
            get { return (int)m_properties["IdStrecke"].Value; }
            set { m_properties["IdStrecke"].Value = value; }
        }
        /// <summary>
        /// Unboxed to DateTime, so a null item throws on read; the stored Kind is returned without
        /// any conversion to local time or UTC.
        /// </summary>
        public DateTime Datum
        {
            get { return (DateTime)m_properties["Datum"].Value; }
            set { m_properties["Datum"].Value = value; }
        }

    }
}

/*
 * Holds one survey record as a table of named, change-notifying property items plus four
 * navigation links, all registered in the constructor into containers inherited from EntityBase.
 * Each typed property reads and writes through the m_properties entry of the same name, so the
 * item owns the value rather than a backing field. The runs, the author contact, the two lookups
 * and the assessment result are reached through m_navProperties. When one of them is set or the
 * run collection changes, a Fixup method copies key values across so that keys and related objects
 * agree. Every accessor looks its item up by name, so the constructor must have run first.
 */
namespace Dralatia.FDA.Common.ObjectModel
{
    using System;
    using System.Diagnostics;


    /// <summary>
    /// The debugger shows the key and the State member inherited from EntityBase in place of the
    /// type name, so a record can be told apart in watch windows without expanding it.
    /// </summary>
    [DebuggerDisplay("[AufnahmeOverviewView] IdAufnahme={IdAufnahme}, State={State}")]
    public class AufnahmeOverviewView : EntityBase
    {
        /// <summary>
        /// Builds the full property table once per instance. Scalar items are registered first and
        /// navigation items after them, because the navigation section indexes m_properties for
        /// IdUrheber, IdErhebungsTyp and IdErhebungsGrund. Moving that section above the scalars
        /// would make those lookups miss. m_keys, m_properties and m_navProperties are used here
        /// without being created, so EntityBase must have set them up before this body runs.
        /// </summary>
        public AufnahmeOverviewView()
            : base()
        {
            // One variable is reused for every item. Each item is fully wired and stored in a
            // container before the variable is overwritten, so reusing it loses nothing.
            PropertyItem propertyItem;

            // Primary key
            propertyItem = new PropertyItem(this, "IdAufnahme", typeof(Int32), true, true, true);
            // Routes this item's before-change and after-change notifications to the handlers
            // inherited from EntityBase. The same two subscriptions follow every item below. An
            // item registered without them would change its value without the entity being told.
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            // Only this item goes into m_keys. It is also the only item constructed with its first
            // flag set to true; every other item passes false there.
            m_keys.Add(propertyItem);
            // The string given to Add is the key the IdAufnahme accessor looks up. Throughout the
            // class it is identical to the name passed to the PropertyItem constructor. Renaming
            // one without the other makes the accessor's lookup miss.
            m_properties.Add("IdAufnahme", propertyItem);

            // Non primary key properties 

            propertyItem = new PropertyItem(this, "IdStrecke", typeof(Int32), false, true, false);
            // Flags false, true, false. The second flag is true on exactly the non-nullable value
            // types (Int32, DateTime, Boolean) and on Timestamp, and false on every String and
            // nullable item.
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("IdStrecke", propertyItem);
            // DateTime is a non-nullable value type, so this item follows the same flag pattern as
            // IdStrecke.
            propertyItem = new PropertyItem(this, "Datum", typeof(DateTime), false, true, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("Datum", propertyItem);
            // String items pass false for the second flag, matching the nullable value types
            // rather than the non-nullable ones.
            propertyItem = new PropertyItem(this, "Turnus", typeof(String), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("Turnus", propertyItem);
            propertyItem = new PropertyItem(this, "Probennummer", typeof(String), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("Probennummer", propertyItem);
            // The third flag is true here, as it is for the key, IdErhebungsGrund, IdErhebungsTyp
            // and Timestamp. The three Id items in that set are exactly the ones tied to a
            // navigation item further down.
            propertyItem = new PropertyItem(this, "IdUrheber", typeof(Int32), false, true, true);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("IdUrheber", propertyItem);
            propertyItem = new PropertyItem(this, "Datenschutz", typeof(Boolean), false, true, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("Datenschutz", propertyItem);
            // Typed as Nullable<Int16>, so any value stored must be a short or null.
            // FixupErhebungsGrund writes null here when the lookup is cleared.
            propertyItem = new PropertyItem(this, "IdErhebungsGrund", typeof(Nullable<Int16>), false, false, true);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("IdErhebungsGrund", propertyItem);
            // Nullable<byte> allows only 0 to 255 or null. This is the key column mirrored from
            // the ErhebungsTyp lookup by FixupErhebungsTyp.
            propertyItem = new PropertyItem(this, "IdErhebungsTyp", typeof(Nullable<byte>), false, false, true);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("IdErhebungsTyp", propertyItem);
            // Unlike IdUrheber, this Int32 number is registered with all flags false and is never
            // linked to a navigation item. Nothing in this class keeps it in step with a related
            // object.
            propertyItem = new PropertyItem(this, "Auftraggeber", typeof(Nullable<Int32>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("Auftraggeber", propertyItem);
            propertyItem = new PropertyItem(this, "ProjektBearbeiter", typeof(Nullable<Int32>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("ProjektBearbeiter", propertyItem);
            // A byte-sized code. Any value put into the item must already be a byte, because the
            // accessor's unboxing cast accepts only that exact type.
            propertyItem = new PropertyItem(this, "AktFischRegion", typeof(Nullable<byte>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("AktFischRegion", propertyItem);
            propertyItem = new PropertyItem(this, "AktFischRegBem", typeof(String), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("AktFischRegBem", propertyItem);
            // Single-precision measurements start here. Values are held as float, with about seven
            // significant digits.
            propertyItem = new PropertyItem(this, "BenetzteBreite", typeof(Nullable<float>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("BenetzteBreite", propertyItem);
            propertyItem = new PropertyItem(this, "WasserFuehrung", typeof(String), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("WasserFuehrung", propertyItem);
            propertyItem = new PropertyItem(this, "WasserGuete", typeof(Nullable<byte>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("WasserGuete", propertyItem);
            propertyItem = new PropertyItem(this, "Befischbarkeit", typeof(Nullable<byte>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("Befischbarkeit", propertyItem);
            propertyItem = new PropertyItem(this, "Truebung", typeof(Nullable<byte>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("Truebung", propertyItem);
            // Water and air temperatures share the nullable float type. Null stands for a reading
            // that was not taken, as opposed to a reading of zero.
            propertyItem = new PropertyItem(this, "Temperatur", typeof(Nullable<float>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("Temperatur", propertyItem);
            propertyItem = new PropertyItem(this, "Lufttemperatur", typeof(Nullable<float>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("Lufttemperatur", propertyItem);
            propertyItem = new PropertyItem(this, "Windstaerke", typeof(String), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("Windstaerke", propertyItem);
            propertyItem = new PropertyItem(this, "Niederschlag", typeof(String), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("Niederschlag", propertyItem);
            propertyItem = new PropertyItem(this, "Bewoelkung", typeof(String), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("Bewoelkung", propertyItem);
            // The chemistry readings from here to SBV are all nullable floats with plain flags.
            // None of them is linked to navigation or key handling.
            propertyItem = new PropertyItem(this, "pH", typeof(Nullable<float>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("pH", propertyItem);
            propertyItem = new PropertyItem(this, "Leitfaehigkeit", typeof(Nullable<float>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("Leitfaehigkeit", propertyItem);
            propertyItem = new PropertyItem(this, "Phosphor", typeof(Nullable<float>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("Phosphor", propertyItem);
            propertyItem = new PropertyItem(this, "Ammonium", typeof(Nullable<float>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("Ammonium", propertyItem);
            propertyItem = new PropertyItem(this, "BSB5", typeof(Nullable<float>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("BSB5", propertyItem);
            propertyItem = new PropertyItem(this, "SBV", typeof(Nullable<float>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("SBV", propertyItem);
            propertyItem = new PropertyItem(this, "FRevier", typeof(String), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("FRevier", propertyItem);
            propertyItem = new PropertyItem(this, "Verein", typeof(String), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("Verein", propertyItem);
            // Nullable<int> is the same type as Nullable<Int32> used elsewhere. These two numbers
            // carry no navigation link.
            propertyItem = new PropertyItem(this, "FBerechtigter", typeof(Nullable<int>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("FBerechtigter", propertyItem);
            propertyItem = new PropertyItem(this, "FAusuebungsBer", typeof(Nullable<int>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("FAusuebungsBer", propertyItem);
            propertyItem = new PropertyItem(this, "JahrNeuVerpachtung", typeof(String), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("JahrNeuVerpachtung", propertyItem);
            // A non-nullable Boolean, so it takes the second flag like the other required value
            // types. It always reads as true or false.
            propertyItem = new PropertyItem(this, "BerichtGesendet", typeof(Boolean), false, true, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("BerichtGesendet", propertyItem);
            // The diversity and index scores use double, while the HyAk and WRRL values below use
            // float. Copying a double score into one of the float properties needs an explicit
            // cast and drops precision.
            propertyItem = new PropertyItem(this, "ShannonWiener", typeof(Nullable<double>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("ShannonWiener", propertyItem);
            propertyItem = new PropertyItem(this, "Aequitaet", typeof(Nullable<double>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("Aequitaet", propertyItem);
            propertyItem = new PropertyItem(this, "FRIgesamt", typeof(Nullable<double>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("FRIgesamt", propertyItem);
            // The four HyAk values are independent nullable floats. Nothing in this class derives
            // the deviations from biomass or abundance, so each must be set on its own.
            propertyItem = new PropertyItem(this, "HyAkBiomasse", typeof(Nullable<float>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("HyAkBiomasse", propertyItem);
            propertyItem = new PropertyItem(this, "HyAkAbundanz", typeof(Nullable<float>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("HyAkAbundanz", propertyItem);
            propertyItem = new PropertyItem(this, "HyAkBioAbweichung", typeof(Nullable<float>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("HyAkBioAbweichung", propertyItem);
            propertyItem = new PropertyItem(this, "HyAkAbuAbweichung", typeof(Nullable<float>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("HyAkAbuAbweichung", propertyItem);
            // The WRRL component scores and the overall score are stored side by side. No code
            // here computes WRRLGesamt from the components.
            propertyItem = new PropertyItem(this, "WRRLGesamt", typeof(Nullable<float>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("WRRLGesamt", propertyItem);
            propertyItem = new PropertyItem(this, "WRRLFiOekFunkt", typeof(Nullable<float>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("WRRLFiOekFunkt", propertyItem);
            propertyItem = new PropertyItem(this, "WRRLPhytoBenthos", typeof(Nullable<float>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("WRRLPhytoBenthos", propertyItem);
            propertyItem = new PropertyItem(this, "WRRLMakroZooBenthos", typeof(Nullable<float>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("WRRLMakroZooBenthos", propertyItem);
            propertyItem = new PropertyItem(this, "WRRLMakroPhyten", typeof(Nullable<float>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("WRRLMakroPhyten", propertyItem);
            propertyItem = new PropertyItem(this, "WRRLChemie", typeof(Nullable<float>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("WRRLChemie", propertyItem);
            propertyItem = new PropertyItem(this, "FIAfinal", typeof(Nullable<float>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("FIAfinal", propertyItem);
            propertyItem = new PropertyItem(this, "SchaetzungZustand", typeof(Nullable<float>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("SchaetzungZustand", propertyItem);
            propertyItem = new PropertyItem(this, "KommentarSchaetzung", typeof(String), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("KommentarSchaetzung", propertyItem);
            propertyItem = new PropertyItem(this, "DiskussionBearbeiter", typeof(String), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("DiskussionBearbeiter", propertyItem);
            propertyItem = new PropertyItem(this, "DiskussionPELVETRO", typeof(String), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("DiskussionPELVETRO", propertyItem);
            propertyItem = new PropertyItem(this, "Bemerkung", typeof(String), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("Bemerkung", propertyItem);
            // Qualitativ is three-state (true, false or null), unlike the required Boolean flags
            // registered further down.
            propertyItem = new PropertyItem(this, "Qualitativ", typeof(Nullable<bool>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("Qualitativ", propertyItem);
            propertyItem = new PropertyItem(this, "Datenquelle", typeof(Nullable<Int16>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("Datenquelle", propertyItem);
            // Berechnet, Bewertet, BewertetEFI and DSKontrolliert are required Booleans, each with
            // the second flag set. BewertetEFI is a plain flag and is not tied to the BewertungEFI
            // navigation item.
            propertyItem = new PropertyItem(this, "Berechnet", typeof(Boolean), false, true, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("Berechnet", propertyItem);
            propertyItem = new PropertyItem(this, "Bewertet", typeof(Boolean), false, true, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("Bewertet", propertyItem);
            propertyItem = new PropertyItem(this, "BewertetEFI", typeof(Boolean), false, true, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("BewertetEFI", propertyItem);
            propertyItem = new PropertyItem(this, "DSKontrolliert", typeof(Boolean), false, true, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("DSKontrolliert", propertyItem);
            // Freigegeben and WeitergabeFDB are nullable booleans, so "not decided" (null) is kept
            // apart from an explicit false.
            propertyItem = new PropertyItem(this, "Freigegeben", typeof(Nullable<bool>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("Freigegeben", propertyItem);
            // A Nullable<Int16> number with no navigation link. Its range is -32768 to 32767 or
            // null.
            propertyItem = new PropertyItem(this, "FDAFDBAuftraggeberID", typeof(Nullable<Int16>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("FDAFDBAuftraggeberID", propertyItem);
            propertyItem = new PropertyItem(this, "Anzeigebild", typeof(Nullable<Int32>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("Anzeigebild", propertyItem);
            propertyItem = new PropertyItem(this, "WeitergabeFDB", typeof(Nullable<bool>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("WeitergabeFDB", propertyItem);
            propertyItem = new PropertyItem(this, "Sichttiefe", typeof(Nullable<float>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("Sichttiefe", propertyItem);
            // Both water depths are byte-sized, so each holds only whole numbers from 0 to 255. A
            // depth of 2.5 cannot be stored here, unlike Sichttiefe, which is a float.
            propertyItem = new PropertyItem(this, "MittlWassertiefe", typeof(Nullable<byte>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("MittlWassertiefe", propertyItem);
            propertyItem = new PropertyItem(this, "MaxWassertiefe", typeof(Nullable<byte>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("MaxWassertiefe", propertyItem);
            propertyItem = new PropertyItem(this, "AktBreite", typeof(Nullable<float>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("AktBreite", propertyItem);
            propertyItem = new PropertyItem(this, "LufttemperaturJan", typeof(Nullable<float>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("LufttemperaturJan", propertyItem);
            propertyItem = new PropertyItem(this, "LufttemperaturJuli", typeof(Nullable<float>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("LufttemperaturJuli", propertyItem);
            // The only reference-array item. Its flags are false, true, true, the same pattern as
            // IdUrheber.
            propertyItem = new PropertyItem(this, "Timestamp", typeof(byte[]), false, true, true);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("Timestamp", propertyItem);
            // The fished area and the fished length (the last item) are doubles, while
            // BenetzteBreite and AktBreite are floats.
            propertyItem = new PropertyItem(this, "BefischteFlaeche", typeof(Nullable<double>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("BefischteFlaeche", propertyItem);
            propertyItem = new PropertyItem(this, "koKritBiomasse", typeof(Nullable<bool>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("koKritBiomasse", propertyItem);
            propertyItem = new PropertyItem(this, "koKritFRI", typeof(Nullable<bool>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("koKritFRI", propertyItem);
            // LastFIA is a double but LastFIATats is a float. Comparing the two, or copying one
            // into the other, goes through a float-to-double or double-to-float conversion.
            propertyItem = new PropertyItem(this, "LastFIA", typeof(Nullable<double>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("LastFIA", propertyItem);
            propertyItem = new PropertyItem(this, "LastFIATats", typeof(Nullable<float>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("LastFIATats", propertyItem);
            // The catalogue number sits among plain scalars with no navigation link. Setting it
            // does not load or attach any catalogue object.
            propertyItem = new PropertyItem(this, "LastFIAIdLeitbildKatalog", typeof(Nullable<Int32>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("LastFIAIdLeitbildKatalog", propertyItem);
            propertyItem = new PropertyItem(this, "BefischteLaenge", typeof(Nullable<double>), false, false, false);
            propertyItem.PropertyChanging += this.OnPropertyItemValueChanging;
            propertyItem.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add("BefischteLaenge", propertyItem);

            // Navigation Properties

            NavigationPropertyItemBase navPropertyItem;

            // The only collection-valued navigation item. Its fixup takes collection-change
            // arguments instead of a previous value. No foreign-key reference is registered for it
            // because the key sits on each Befischung, and FixupBefischungSet fills it in.
            navPropertyItem = new NavigationPropertyItemCollection<Befischung>(
                this, 
                "BefischungSet", 
                this.FixupBefischungSet,
                false);

            // Navigation items report through separate handlers from the scalar items. Both are
            // inherited from EntityBase, and every navigation item below is wired the same way.
            navPropertyItem.PropertyChanging += this.OnNavigationPropertyChanging;
            navPropertyItem.PropertyChanged += this.OnNavigationPropertyChanged;
            m_navProperties.Add("BefischungSet", navPropertyItem);
            // A single-entity link to Kontakt, keyed by IdUrheber. Its last argument is false, as
            // it is for BefischungSet and BewertungEFI.
            navPropertyItem = new NavigationPropertyItemEntity<Kontakt>(
                this,
                "Urheber", 
                this.FixupUrheber, 
                false);

            // Links the key item and the navigation item in both directions. IdUrheber records
            // which navigation item depends on it, and the navigation item records which scalar
            // holds its key. Both calls index m_properties, which is why the scalar items had to
            // be registered first.
            m_properties["IdUrheber"].AddNavigationPropertyReference(navPropertyItem);
            navPropertyItem.AddForeignKeyReference(m_properties["IdUrheber"]);
            
            navPropertyItem.PropertyChanging += this.OnNavigationPropertyChanging;
            navPropertyItem.PropertyChanged += this.OnNavigationPropertyChanged;
            m_navProperties.Add("Urheber", navPropertyItem);
            // This lookup and ErhebungsGrund pass true as the last argument, unlike the other
            // three navigation items. They are also the two whose key items are nullable.
            navPropertyItem = new NavigationPropertyItemEntity<ErhebungsTypLookup>(
                this,
                "ErhebungsTyp", 
                this.FixupErhebungsTyp, 
                true);

            // Ties IdErhebungsTyp and the ErhebungsTyp navigation item to each other in the same
            // two-way pattern as IdUrheber.
            m_properties["IdErhebungsTyp"].AddNavigationPropertyReference(navPropertyItem);
            navPropertyItem.AddForeignKeyReference(m_properties["IdErhebungsTyp"]);
            
            navPropertyItem.PropertyChanging += this.OnNavigationPropertyChanging;
            navPropertyItem.PropertyChanged += this.OnNavigationPropertyChanged;
            m_navProperties.Add("ErhebungsTyp", navPropertyItem);
            // Same shape as ErhebungsTyp: a lookup entity with its last argument set to true and a
            // nullable Int16 key.
            navPropertyItem = new NavigationPropertyItemEntity<ErhebungsGrundLookup>(
                this,
                "ErhebungsGrund", 
                this.FixupErhebungsGrund, 
                true);

            // Ties IdErhebungsGrund and the ErhebungsGrund navigation item to each other in both
            // directions.
            m_properties["IdErhebungsGrund"].AddNavigationPropertyReference(navPropertyItem);
            navPropertyItem.AddForeignKeyReference(m_properties["IdErhebungsGrund"]);
            
            navPropertyItem.PropertyChanging += this.OnNavigationPropertyChanging;
            navPropertyItem.PropertyChanged += this.OnNavigationPropertyChanged;
            m_navProperties.Add("ErhebungsGrund", navPropertyItem);
            // No foreign-key item is registered for this link. As with the run collection, the key
            // travels outward: FixupBewertungEFI writes this record's IdAufnahme into the
            // assessment object.
            navPropertyItem = new NavigationPropertyItemEntity<BewertungEFI>(
                this,
                "BewertungEFI", 
                this.FixupBewertungEFI, 
                false);

            // Last navigation wiring. After this, all five navigation entries exist, so the
            // navigation accessors below can index m_navProperties safely.
            navPropertyItem.PropertyChanging += this.OnNavigationPropertyChanging;
            navPropertyItem.PropertyChanged += this.OnNavigationPropertyChanged;
            m_navProperties.Add("BewertungEFI", navPropertyItem);
        }

        
        /// <summary>
        /// Reads and writes go through the registered item, so setting this raises the change
        /// events wired in the constructor. FixupBefischungSet and FixupBewertungEFI copy this
        /// value only when their navigation value changes. Runs or an assessment already attached
        /// keep the number copied at that moment, and no code in this class rewrites it.
        /// </summary>
        public Int32 IdAufnahme
        {
            // Unboxes to Int32. If the item holds null, this cast throws NullReferenceException
            // instead of returning 0.
            get { return (Int32)m_properties["IdAufnahme"].Value; }
            set { m_properties["IdAufnahme"].Value = value; }
        }
        
        /// <summary>
        /// A plain Int32 with no navigation item. Nothing in this class keeps it in step with a
        /// related object.
        /// </summary>
        public Int32 IdStrecke
        {
            get { return (Int32)m_properties["IdStrecke"].Value; }
            set { m_properties["IdStrecke"].Value = value; }
        }

        /// <summary>
        /// DateTime unboxing has the same precondition as the Int32 keys: a null value in the item
        /// throws on read.
        /// </summary>
        public DateTime Datum
        {
            get { return (DateTime)m_properties["Datum"].Value; }
            set { m_properties["Datum"].Value = value; }
        }

        /// <summary>
        /// A String cast is a reference conversion, so a null value reads back as null. A stored
        /// value of any other type throws InvalidCastException.
        /// </summary>
        public String Turnus
        {
            get { return (String)m_properties["Turnus"].Value; }
            set { m_properties["Turnus"].Value = value; }
        }

        public String Probennummer
        {
            get { return (String)m_properties["Probennummer"].Value; }
            set { m_properties["Probennummer"].Value = value; }
        }

        /// <summary>
        /// FixupUrheber writes this whenever Urheber is set to a contact. For example, a contact
        /// with IdKontakt 12 makes this read 12. Clearing Urheber leaves the last number in place,
        /// because Int32 has no null and the fixup acts only on a non-null contact.
        /// </summary>
        public Int32 IdUrheber
        {
            get { return (Int32)m_properties["IdUrheber"].Value; }
            set { m_properties["IdUrheber"].Value = value; }
        }

        public Boolean Datenschutz
        {
            get { return (Boolean)m_properties["Datenschutz"].Value; }
            set { m_properties["Datenschutz"].Value = value; }
        }

        /// <summary>
        /// For example, assigning an ErhebungsGrund whose Code is 3 makes this read 3, and
        /// assigning null makes it read null. The item must hold a short: a boxed int would make
        /// this cast throw InvalidCastException.
        /// </summary>
        public Nullable<Int16> IdErhebungsGrund
        {
            get { return (Nullable<Int16>)m_properties["IdErhebungsGrund"].Value; }
            set { m_properties["IdErhebungsGrund"].Value = value; }
        }

        /// <summary>
        /// Kept in step by FixupErhebungsTyp. A lookup with Code 4 yields 4, and a cleared lookup
        /// yields null.
        /// </summary>
        public Nullable<byte> IdErhebungsTyp
        {
            get { return (Nullable<byte>)m_properties["IdErhebungsTyp"].Value; }
            set { m_properties["IdErhebungsTyp"].Value = value; }
        }

        /// <summary>
        /// Unboxing into Nullable&lt;Int32&gt; turns a null item value into null and a boxed int
        /// into that number. Any other boxed type throws.
        /// </summary>
        public Nullable<Int32> Auftraggeber
        {
            get { return (Nullable<Int32>)m_properties["Auftraggeber"].Value; }
            set { m_properties["Auftraggeber"].Value = value; }
        }

        public Nullable<Int32> ProjektBearbeiter
        {
            get { return (Nullable<Int32>)m_properties["ProjektBearbeiter"].Value; }
            set { m_properties["ProjektBearbeiter"].Value = value; }
        }

        /// <summary>
        /// The unboxing cast needs an exact byte. An item holding a boxed int 3 would make this
        /// throw InvalidCastException even though 3 fits in a byte.
        /// </summary>
        public Nullable<byte> AktFischRegion
        {
            get { return (Nullable<byte>)m_properties["AktFischRegion"].Value; }
            set { m_properties["AktFischRegion"].Value = value; }
        }

        public String AktFischRegBem
        {
            get { return (String)m_properties["AktFischRegBem"].Value; }
            set { m_properties["AktFischRegBem"].Value = value; }
        }

        /// <summary>
        /// A value with fractional places, unlike the byte-sized depths further down.
        /// </summary>
        public Nullable<float> BenetzteBreite
        {
            get { return (Nullable<float>)m_properties["BenetzteBreite"].Value; }
            set { m_properties["BenetzteBreite"].Value = value; }
        }

        public String WasserFuehrung
        {
            get { return (String)m_properties["WasserFuehrung"].Value; }
            set { m_properties["WasserFuehrung"].Value = value; }
        }

        public Nullable<byte> WasserGuete
        {
            get { return (Nullable<byte>)m_properties["WasserGuete"].Value; }
            set { m_properties["WasserGuete"].Value = value; }
        }

        public Nullable<byte> Befischbarkeit
        {
            get { return (Nullable<byte>)m_properties["Befischbarkeit"].Value; }
            set { m_properties["Befischbarkeit"].Value = value; }
        }

        public Nullable<byte> Truebung
        {
            get { return (Nullable<byte>)m_properties["Truebung"].Value; }
            set { m_properties["Truebung"].Value = value; }
        }

        public Nullable<float> Temperatur
        {
            get { return (Nullable<float>)m_properties["Temperatur"].Value; }
            set { m_properties["Temperatur"].Value = value; }
        }

        public Nullable<float> Lufttemperatur
        {
            get { return (Nullable<float>)m_properties["Lufttemperatur"].Value; }
            set { m_properties["Lufttemperatur"].Value = value; }
        }

        public String Windstaerke
        {
            get { return (String)m_properties["Windstaerke"].Value; }
            set { m_properties["Windstaerke"].Value = value; }
        }

        public String Niederschlag
        {
            get { return (String)m_properties["Niederschlag"].Value; }
            set { m_properties["Niederschlag"].Value = value; }
        }

        public String Bewoelkung
        {
            get { return (String)m_properties["Bewoelkung"].Value; }
            set { m_properties["Bewoelkung"].Value = value; }
        }

        /// <summary>
        /// Read through the same nullable unboxing as the other float readings. Null means the item
        /// holds no value.
        /// </summary>
        public Nullable<float> pH
        {
            get { return (Nullable<float>)m_properties["pH"].Value; }
            set { m_properties["pH"].Value = value; }
        }

        public Nullable<float> Leitfaehigkeit
        {
            get { return (Nullable<float>)m_properties["Leitfaehigkeit"].Value; }
            set { m_properties["Leitfaehigkeit"].Value = value; }
        }

        public Nullable<float> Phosphor
        {
            get { return (Nullable<float>)m_properties["Phosphor"].Value; }
            set { m_properties["Phosphor"].Value = value; }
        }

        public Nullable<float> Ammonium
        {
            get { return (Nullable<float>)m_properties["Ammonium"].Value; }
            set { m_properties["Ammonium"].Value = value; }
        }

        public Nullable<float> BSB5
        {
            get { return (Nullable<float>)m_properties["BSB5"].Value; }
            set { m_properties["BSB5"].Value = value; }
        }

        public Nullable<float> SBV
        {
            get { return (Nullable<float>)m_properties["SBV"].Value; }
            set { m_properties["SBV"].Value = value; }
        }

        public String FRevier
        {
            get { return (String)m_properties["FRevier"].Value; }
            set { m_properties["FRevier"].Value = value; }
        }

        public String Verein
        {
            get { return (String)m_properties["Verein"].Value; }
            set { m_properties["Verein"].Value = value; }
        }

        /// <summary>
        /// Nullable&lt;int&gt; and Nullable&lt;Int32&gt; are the same type, so the cast matches the
        /// item's declared type.
        /// </summary>
        public Nullable<int> FBerechtigter
        {
            get { return (Nullable<int>)m_properties["FBerechtigter"].Value; }
            set { m_properties["FBerechtigter"].Value = value; }
        }

        public Nullable<int> FAusuebungsBer
        {
            get { return (Nullable<int>)m_properties["FAusuebungsBer"].Value; }
            set { m_properties["FAusuebungsBer"].Value = value; }
        }

        public String JahrNeuVerpachtung
        {
            get { return (String)m_properties["JahrNeuVerpachtung"].Value; }
            set { m_properties["JahrNeuVerpachtung"].Value = value; }
        }

        /// <summary>
        /// A required Boolean. The cast throws if the item ever holds null.
        /// </summary>
        public Boolean BerichtGesendet
        {
            get { return (Boolean)m_properties["BerichtGesendet"].Value; }
            set { m_properties["BerichtGesendet"].Value = value; }
        }

        /// <summary>
        /// Stored as double. A value set here is kept at full double precision, unlike the float
        /// scores.
        /// </summary>
        public Nullable<double> ShannonWiener
        {
            get { return (Nullable<double>)m_properties["ShannonWiener"].Value; }
            set { m_properties["ShannonWiener"].Value = value; }
        }

        public Nullable<double> Aequitaet
        {
            get { return (Nullable<double>)m_properties["Aequitaet"].Value; }
            set { m_properties["Aequitaet"].Value = value; }
        }

        /// <summary>
        /// No code here computes this index. It is read and written as an independent nullable
        /// double.
        /// </summary>
        public Nullable<double> FRIgesamt
        {
            get { return (Nullable<double>)m_properties["FRIgesamt"].Value; }
            set { m_properties["FRIgesamt"].Value = value; }
        }

        /// <summary>
        /// The HyAk group is float. Assigning a double needs an explicit cast at the call site.
        /// </summary>
        public Nullable<float> HyAkBiomasse
        {
            get { return (Nullable<float>)m_properties["HyAkBiomasse"].Value; }
            set { m_properties["HyAkBiomasse"].Value = value; }
        }

        public Nullable<float> HyAkAbundanz
        {
            get { return (Nullable<float>)m_properties["HyAkAbundanz"].Value; }
            set { m_properties["HyAkAbundanz"].Value = value; }
        }

        public Nullable<float> HyAkBioAbweichung
        {
            get { return (Nullable<float>)m_properties["HyAkBioAbweichung"].Value; }
            set { m_properties["HyAkBioAbweichung"].Value = value; }
        }

        public Nullable<float> HyAkAbuAbweichung
        {
            get { return (Nullable<float>)m_properties["HyAkAbuAbweichung"].Value; }
            set { m_properties["HyAkAbuAbweichung"].Value = value; }
        }

        /// <summary>
        /// Holds whatever overall value was stored. The component properties below are not combined
        /// into it by this class.
        /// </summary>
        public Nullable<float> WRRLGesamt
        {
            get { return (Nullable<float>)m_properties["WRRLGesamt"].Value; }
            set { m_properties["WRRLGesamt"].Value = value; }
        }

        public Nullable<float> WRRLFiOekFunkt
        {
            get { return (Nullable<float>)m_properties["WRRLFiOekFunkt"].Value; }
            set { m_properties["WRRLFiOekFunkt"].Value = value; }
        }

        public Nullable<float> WRRLPhytoBenthos
        {
            get { return (Nullable<float>)m_properties["WRRLPhytoBenthos"].Value; }
            set { m_properties["WRRLPhytoBenthos"].Value = value; }
        }

        public Nullable<float> WRRLMakroZooBenthos
        {
            get { return (Nullable<float>)m_properties["WRRLMakroZooBenthos"].Value; }
            set { m_properties["WRRLMakroZooBenthos"].Value = value; }
        }

        public Nullable<float> WRRLMakroPhyten
        {
            get { return (Nullable<float>)m_properties["WRRLMakroPhyten"].Value; }
            set { m_properties["WRRLMakroPhyten"].Value = value; }
        }

        public Nullable<float> WRRLChemie
        {
            get { return (Nullable<float>)m_properties["WRRLChemie"].Value; }
            set { m_properties["WRRLChemie"].Value = value; }
        }

        /// <summary>
        /// A float, while LastFIA is a double. Comparing the two widens the float first.
        /// </summary>
        public Nullable<float> FIAfinal
        {
            get { return (Nullable<float>)m_properties["FIAfinal"].Value; }
            set { m_properties["FIAfinal"].Value = value; }
        }

        public Nullable<float> SchaetzungZustand
        {
            get { return (Nullable<float>)m_properties["SchaetzungZustand"].Value; }
            set { m_properties["SchaetzungZustand"].Value = value; }
        }

        public String KommentarSchaetzung
        {
            get { return (String)m_properties["KommentarSchaetzung"].Value; }
            set { m_properties["KommentarSchaetzung"].Value = value; }
        }

        public String DiskussionBearbeiter
        {
            get { return (String)m_properties["DiskussionBearbeiter"].Value; }
            set { m_properties["DiskussionBearbeiter"].Value = value; }
        }

        public String DiskussionPELVETRO
        {
            get { return (String)m_properties["DiskussionPELVETRO"].Value; }
            set { m_properties["DiskussionPELVETRO"].Value = value; }
        }

        public String Bemerkung
        {
            get { return (String)m_properties["Bemerkung"].Value; }
            set { m_properties["Bemerkung"].Value = value; }
        }

        /// <summary>
        /// Three-state: a null here is not the same as false.
        /// </summary>
        public Nullable<bool> Qualitativ
        {
            get { return (Nullable<bool>)m_properties["Qualitativ"].Value; }
            set { m_properties["Qualitativ"].Value = value; }
        }

        public Nullable<Int16> Datenquelle
        {
            get { return (Nullable<Int16>)m_properties["Datenquelle"].Value; }
            set { m_properties["Datenquelle"].Value = value; }
        }

        /// <summary>
        /// Required Booleans read through a non-nullable unboxing cast, so a null item value throws
        /// here.
        /// </summary>
        public Boolean Berechnet
        {
            get { return (Boolean)m_properties["Berechnet"].Value; }
            set { m_properties["Berechnet"].Value = value; }
        }

        public Boolean Bewertet
        {
            get { return (Boolean)m_properties["Bewertet"].Value; }
            set { m_properties["Bewertet"].Value = value; }
        }

        public Boolean BewertetEFI
        {
            get { return (Boolean)m_properties["BewertetEFI"].Value; }
            set { m_properties["BewertetEFI"].Value = value; }
        }

        public Boolean DSKontrolliert
        {
            get { return (Boolean)m_properties["DSKontrolliert"].Value; }
            set { m_properties["DSKontrolliert"].Value = value; }
        }

        /// <summary>
        /// A nullable flag. Code that tests it must handle null separately from false.
        /// </summary>
        public Nullable<bool> Freigegeben
        {
            get { return (Nullable<bool>)m_properties["Freigegeben"].Value; }
            set { m_properties["Freigegeben"].Value = value; }
        }

        public Nullable<Int16> FDAFDBAuftraggeberID
        {
            get { return (Nullable<Int16>)m_properties["FDAFDBAuftraggeberID"].Value; }
            set { m_properties["FDAFDBAuftraggeberID"].Value = value; }
        }

        public Nullable<Int32> Anzeigebild
        {
            get { return (Nullable<Int32>)m_properties["Anzeigebild"].Value; }
            set { m_properties["Anzeigebild"].Value = value; }
        }

        public Nullable<bool> WeitergabeFDB
        {
            get { return (Nullable<bool>)m_properties["WeitergabeFDB"].Value; }
            set { m_properties["WeitergabeFDB"].Value = value; }
        }

        public Nullable<float> Sichttiefe
        {
            get { return (Nullable<float>)m_properties["Sichttiefe"].Value; }
            set { m_properties["Sichttiefe"].Value = value; }
        }

        /// <summary>
        /// Whole numbers 0 to 255 only. Assigning an int variable needs an explicit cast, and that
        /// cast wraps values above 255 unless checked.
        /// </summary>
        public Nullable<byte> MittlWassertiefe
        {
            get { return (Nullable<byte>)m_properties["MittlWassertiefe"].Value; }
            set { m_properties["MittlWassertiefe"].Value = value; }
        }

        public Nullable<byte> MaxWassertiefe
        {
            get { return (Nullable<byte>)m_properties["MaxWassertiefe"].Value; }
            set { m_properties["MaxWassertiefe"].Value = value; }
        }

        public Nullable<float> AktBreite
        {
            get { return (Nullable<float>)m_properties["AktBreite"].Value; }
            set { m_properties["AktBreite"].Value = value; }
        }

        public Nullable<float> LufttemperaturJan
        {
            get { return (Nullable<float>)m_properties["LufttemperaturJan"].Value; }
            set { m_properties["LufttemperaturJan"].Value = value; }
        }

        public Nullable<float> LufttemperaturJuli
        {
            get { return (Nullable<float>)m_properties["LufttemperaturJuli"].Value; }
            set { m_properties["LufttemperaturJuli"].Value = value; }
        }

        /// <summary>
        /// A reference cast, so a null value reads as null here, unlike the Int32 and Boolean
        /// accessors.
        /// </summary>
        public byte[] Timestamp
        {
            get { return (byte[])m_properties["Timestamp"].Value; }
            set { m_properties["Timestamp"].Value = value; }
        }

        public Nullable<double> BefischteFlaeche
        {
            get { return (Nullable<double>)m_properties["BefischteFlaeche"].Value; }
            set { m_properties["BefischteFlaeche"].Value = value; }
        }
        public Nullable<bool> koKritBiomasse
        {
            get { return (Nullable<bool>)m_properties["koKritBiomasse"].Value; }
            set { m_properties["koKritBiomasse"].Value = value; }
        }
        public Nullable<bool> koKritFRI
        {
            get { return (Nullable<bool>)m_properties["koKritFRI"].Value; }
            set { m_properties["koKritFRI"].Value = value; }
        }
        /// <summary>
        /// Double precision, unlike FIAfinal and LastFIATats.
        /// </summary>
        public Nullable<double> LastFIA
        {
            get { return (Nullable<double>)m_properties["LastFIA"].Value; }
            set { m_properties["LastFIA"].Value = value; }
        }
        public Nullable<float> LastFIATats
        {
            get { return (Nullable<float>)m_properties["LastFIATats"].Value; }
            set { m_properties["LastFIATats"].Value = value; }
        }
        /// <summary>
        /// Declared as Nullable&lt;int&gt; but cast to Nullable&lt;Int32&gt;. Both name the same
        /// type, so the declaration and the cast agree.
        /// </summary>
        public Nullable<int> LastFIAIdLeitbildKatalog
        {
            get { return (Nullable<Int32>)m_properties["LastFIAIdLeitbildKatalog"].Value; }
            set { m_properties["LastFIAIdLeitbildKatalog"].Value = value; }
        }
        /// <summary>
        /// Last scalar accessor. It matches the last item registered in the constructor.
        /// </summary>
        public Nullable<double> BefischteLaenge
        {
            get { return (Nullable<double>)m_properties["BefischteLaenge"].Value; }
            set { m_properties["BefischteLaenge"].Value = value; }
        }
        
        // Navigation Properties

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public TrackableCollection<Befischung> BefischungSet
        {
            // Casts the navigation entry to its collection type and returns the live collection it
            // holds. Adding or removing runs happens on this returned object.
            get { return ((NavigationPropertyItemCollection<Befischung>)m_navProperties["BefischungSet"]).ValueCollection; }
            // Only code in the same assembly can swap in a whole new collection. Outside callers
            // can only change the contents of the existing one.
            internal set { ((NavigationPropertyItemCollection<Befischung>)m_navProperties["BefischungSet"]).ValueCollection = value; }
        }

        /// <summary>
        /// Stamps this record's key on every run that enters the collection. For example, with
        /// IdAufnahme 57, adding two runs sets the IdAufnahme of both to 57. The value is copied at
        /// the time of the change, so runs added before IdAufnahme is set get whatever it held
        /// then.
        /// </summary>
        private void FixupBefischungSet(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // NewItems is null for changes that add nothing, such as a removal or a Reset. The
            // guard keeps the loop from dereferencing null.
            if (e.NewItems != null)
            {
                // The foreach casts each element to Befischung, so a foreign object in the list
                // would throw InvalidCastException here.
                foreach (Befischung item in e.NewItems)
                {
                    // Writing through the run's IdAufnahme setter changes that run's own key, so
                    // any change notification comes from the run, not from this record.
                    item.IdAufnahme = this.IdAufnahme;
                }
            }

            if (e.OldItems != null)
            {
                foreach (Befischung item in e.OldItems)
                {
                }
            }
        }

        /// <summary>
        /// Hides the navigation getters from debugger variable windows, so inspecting a record does
        /// not evaluate them.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Kontakt Urheber
        {
            // Both accessors work on the typed value of the Urheber navigation item. Assigning
            // here is what eventually calls FixupUrheber with the old contact.
            get { return ((NavigationPropertyItemEntity<Kontakt>)m_navProperties["Urheber"]).ValueTyped; }
            set { ((NavigationPropertyItemEntity<Kontakt>)m_navProperties["Urheber"]).ValueTyped = value; }
        }

        /// <summary>
        /// Reads the new contact through the Urheber getter rather than using previousValue, and
        /// copies its IdKontakt into IdUrheber. Setting IdUrheber raises that item's own change
        /// events, which reach the entity through the handlers wired in the constructor.
        /// </summary>
        private void FixupUrheber(Kontakt previousValue)
        {
            // With no contact, the key is left as it was, because IdUrheber is a non-nullable
            // Int32 and there is no null to write.
            if (this.Urheber != null)
            {
                this.IdUrheber = this.Urheber.IdKontakt;
            }
        }

        /// <summary>
        /// Kept out of debugger variable windows, like the other navigation properties.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public ErhebungsTypLookup ErhebungsTyp
        {
            get { return ((NavigationPropertyItemEntity<ErhebungsTypLookup>)m_navProperties["ErhebungsTyp"]).ValueTyped; }
            set { ((NavigationPropertyItemEntity<ErhebungsTypLookup>)m_navProperties["ErhebungsTyp"]).ValueTyped = value; }
        }

        /// <summary>
        /// Mirrors the lookup's Code into the nullable key in both directions of change. A lookup
        /// with Code 4 gives IdErhebungsTyp 4, and clearing the lookup gives null.
        /// </summary>
        private void FixupErhebungsTyp(ErhebungsTypLookup previousValue)
        {
            if (this.ErhebungsTyp != null)
            {
                this.IdErhebungsTyp = this.ErhebungsTyp.Code;
            }
            else
            {
                // Possible only because IdErhebungsTyp is nullable. This is why this fixup, unlike
                // FixupUrheber, also clears the key.
                this.IdErhebungsTyp = null;
            }
        }
        
        /// <summary>
        /// Typed lookup accessor. Assigning a new value replaces the entity and triggers
        /// FixupErhebungsGrund.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public ErhebungsGrundLookup ErhebungsGrund
        {
            get { return ((NavigationPropertyItemEntity<ErhebungsGrundLookup>)m_navProperties["ErhebungsGrund"]).ValueTyped; }
            set { ((NavigationPropertyItemEntity<ErhebungsGrundLookup>)m_navProperties["ErhebungsGrund"]).ValueTyped = value; }
        }

        /// <summary>
        /// Same pattern as FixupErhebungsTyp. A lookup with Code 3 makes IdErhebungsGrund 3, and
        /// null clears it.
        /// </summary>
        private void FixupErhebungsGrund(ErhebungsGrundLookup previousValue)
        {
            if (this.ErhebungsGrund != null)
            {
                this.IdErhebungsGrund = this.ErhebungsGrund.Code;
            }
            else
            {
                // Clearing the key keeps IdErhebungsGrund from pointing at a lookup that is no
                // longer attached.
                this.IdErhebungsGrund = null;
            }
        }

        /// <summary>
        /// A single related assessment whose key lives on the assessment itself, not on this
        /// record.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public BewertungEFI BewertungEFI
        {
            get { return ((NavigationPropertyItemEntity<BewertungEFI>)m_navProperties["BewertungEFI"]).ValueTyped; }
            set { ((NavigationPropertyItemEntity<BewertungEFI>)m_navProperties["BewertungEFI"]).ValueTyped = value; }
        }

        /// <summary>
        /// Works in the opposite direction to the lookup fixups: it pushes this record's key into
        /// the related object. With IdAufnahme 57, assigning an assessment sets its IdAufnahme to
        /// 57. Assigning null does nothing, and the assessment passed as previousValue keeps the
        /// key it already had.
        /// </summary>
        private void FixupBewertungEFI(BewertungEFI previousValue)
        {
            if (this.BewertungEFI != null)
            {
                // Copies the key current at assignment time. The assessment does not follow later
                // changes to IdAufnahme unless it is reassigned.
                this.BewertungEFI.IdAufnahme = this.IdAufnahme;
            }
        }
    }
}

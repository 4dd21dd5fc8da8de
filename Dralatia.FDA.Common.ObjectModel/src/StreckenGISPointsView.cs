/*
 * Holds the same 24 columns as StreckenGISLinesView, each a PropertyItem in the inherited
 * m_properties collection keyed by its column name, with IdStrecke alone in m_keys. The
 * constructor wires each item's change events to the inherited handlers before registering it.
 * Each public property then reads or writes that item's Value by key, so every assignment raises
 * the item's events. The typeof given for a column, the cast in its getter and the key literal in
 * both places have to agree, or reads fail at run time.
 */
using System;
using System.Diagnostics;

namespace Dralatia.FDA.Common.ObjectModel
{
	/// <summary>
	/// IdStrecke in this display string is read through its getter, so the object shows a failed
	/// evaluation when the item's Value is not a boxed int.
	/// </summary>
	[DebuggerDisplay("[StreckenGISPointsView] IdStrecke={IdStrecke}, State={State}")]
	public class StreckenGISPointsView : EntityBase
	{
#region Constructors
		/// <summary>
		/// Each column follows the same four steps: construct with name, type and flags; attach
		/// PropertyChanging; attach PropertyChanged; add under its key. Leaving out the two event
		/// lines for a new column would let its value change without reaching this entity's
		/// handlers.
		/// </summary>
		public StreckenGISPointsView()
		{
          // Name and StreckenName use the flags (false, true, false); every other column passes
          // false three times except IdStrecke, which passes true three times.
          PropertyItem columnName = new PropertyItem(this, @"Name", typeof(string), false, true, false);
          columnName.PropertyChanging += OnPropertyItemValueChanging;
          columnName.PropertyChanged += OnPropertyItemValueChanged;
          m_properties.Add("Name", columnName);

          PropertyItem columnRouteID = new PropertyItem(this, @"RouteID", typeof(string), false, false, false);
          columnRouteID.PropertyChanging += OnPropertyItemValueChanging;
          columnRouteID.PropertyChanged += OnPropertyItemValueChanged;
          m_properties.Add("RouteID", columnRouteID);

          // Although the local variable is called columnStreckenID, the item is registered as
          // "IdStrecke", which is the string the IdStrecke accessor looks up.
          PropertyItem columnStreckenID = new PropertyItem(this, @"IdStrecke", typeof(int), true, true, true);
          columnStreckenID.PropertyChanging += OnPropertyItemValueChanging;
          columnStreckenID.PropertyChanged += OnPropertyItemValueChanged;
          // IdStrecke is the only item added to m_keys, and the same instance also goes into
          // m_properties, so the key column and the IdStrecke property always share one value.
          m_keys.Add(columnStreckenID);
          m_properties.Add("IdStrecke", columnStreckenID);

          PropertyItem columnStreckenName = new PropertyItem(this, @"StreckenName", typeof(string), false, true, false);
          columnStreckenName.PropertyChanging += OnPropertyItemValueChanging;
          columnStreckenName.PropertyChanged += OnPropertyItemValueChanged;
          m_properties.Add("StreckenName", columnStreckenName);

          // Nullable<float> here must stay in step with the (float?) cast in FlusskmAnfang; the
          // cast accepts only null or a boxed float.
          PropertyItem columnFlusskmAnfang = new PropertyItem(this, @"FlusskmAnfang", typeof(Nullable<float>), false, false, false);
          columnFlusskmAnfang.PropertyChanging += OnPropertyItemValueChanging;
          columnFlusskmAnfang.PropertyChanged += OnPropertyItemValueChanged;
          m_properties.Add("FlusskmAnfang", columnFlusskmAnfang);

          PropertyItem columnFlusskmMitte = new PropertyItem(this, @"FlusskmMitte", typeof(Nullable<float>), false, false, false);
          columnFlusskmMitte.PropertyChanging += OnPropertyItemValueChanging;
          columnFlusskmMitte.PropertyChanged += OnPropertyItemValueChanged;
          m_properties.Add("FlusskmMitte", columnFlusskmMitte);

          PropertyItem columnFlusskmEnde = new PropertyItem(this, @"FlusskmEnde", typeof(Nullable<float>), false, false, false);
          columnFlusskmEnde.PropertyChanging += OnPropertyItemValueChanging;
          columnFlusskmEnde.PropertyChanged += OnPropertyItemValueChanged;
          m_properties.Add("FlusskmEnde", columnFlusskmEnde);

          // XMitte and YMitte are double columns, unlike the float river-kilometre columns, so a
          // boxed float placed in either item would make its getter throw InvalidCastException.
          PropertyItem columnXMitte = new PropertyItem(this, @"XMitte", typeof(Nullable<double>), false, false, false);
          columnXMitte.PropertyChanging += OnPropertyItemValueChanging;
          columnXMitte.PropertyChanged += OnPropertyItemValueChanged;
          m_properties.Add("XMitte", columnXMitte);

          PropertyItem columnYMitte = new PropertyItem(this, @"YMitte", typeof(Nullable<double>), false, false, false);
          columnYMitte.PropertyChanging += OnPropertyItemValueChanging;
          columnYMitte.PropertyChanged += OnPropertyItemValueChanged;
          m_properties.Add("YMitte", columnYMitte);

          // Seehoehe is stored as Nullable<short>; its getter cannot read back a boxed int, even
          // one that fits in a short.
          PropertyItem columnSeehoehe = new PropertyItem(this, @"Seehoehe", typeof(Nullable<short>), false, false, false);
          columnSeehoehe.PropertyChanging += OnPropertyItemValueChanging;
          columnSeehoehe.PropertyChanged += OnPropertyItemValueChanged;
          m_properties.Add("Seehoehe", columnSeehoehe);

          PropertyItem columnEZGGroesse = new PropertyItem(this, @"EZGGroesse", typeof(Nullable<float>), false, false, false);
          columnEZGGroesse.PropertyChanging += OnPropertyItemValueChanging;
          columnEZGGroesse.PropertyChanged += OnPropertyItemValueChanged;
          m_properties.Add("EZGGroesse", columnEZGGroesse);

          PropertyItem columnFischbioregion = new PropertyItem(this, @"Fischbioregion", typeof(string), false, false, false);
          columnFischbioregion.PropertyChanging += OnPropertyItemValueChanging;
          columnFischbioregion.PropertyChanged += OnPropertyItemValueChanged;
          m_properties.Add("Fischbioregion", columnFischbioregion);

          PropertyItem columnFischregion = new PropertyItem(this, @"Fischregion", typeof(string), false, false, false);
          columnFischregion.PropertyChanging += OnPropertyItemValueChanging;
          columnFischregion.PropertyChanged += OnPropertyItemValueChanged;
          m_properties.Add("Fischregion", columnFischregion);

          PropertyItem columnDatumAufnahme = new PropertyItem(this, @"DatumAufnahme", typeof(Nullable<DateTime>), false, false, false);
          columnDatumAufnahme.PropertyChanging += OnPropertyItemValueChanging;
          columnDatumAufnahme.PropertyChanged += OnPropertyItemValueChanged;
          m_properties.Add("DatumAufnahme", columnDatumAufnahme);

          PropertyItem columnAbundanz = new PropertyItem(this, @"Abundanz", typeof(Nullable<double>), false, false, false);
          columnAbundanz.PropertyChanging += OnPropertyItemValueChanging;
          columnAbundanz.PropertyChanged += OnPropertyItemValueChanged;
          m_properties.Add("Abundanz", columnAbundanz);

          PropertyItem columnBiomasse = new PropertyItem(this, @"Biomasse", typeof(Nullable<double>), false, false, false);
          columnBiomasse.PropertyChanging += OnPropertyItemValueChanging;
          columnBiomasse.PropertyChanged += OnPropertyItemValueChanged;
          m_properties.Add("Biomasse", columnBiomasse);

          PropertyItem columnBewertungAbundanz = new PropertyItem(this, @"BewertungAbundanz", typeof(Nullable<double>), false, false, false);
          columnBewertungAbundanz.PropertyChanging += OnPropertyItemValueChanging;
          columnBewertungAbundanz.PropertyChanged += OnPropertyItemValueChanged;
          m_properties.Add("BewertungAbundanz", columnBewertungAbundanz);

          PropertyItem columnBewertungBiomasse = new PropertyItem(this, @"BewertungBiomasse", typeof(Nullable<double>), false, false, false);
          columnBewertungBiomasse.PropertyChanging += OnPropertyItemValueChanging;
          columnBewertungBiomasse.PropertyChanged += OnPropertyItemValueChanged;
          m_properties.Add("BewertungBiomasse", columnBewertungBiomasse);

          // Both knockout columns are Nullable<bool>, so each can be null, true or false.
          PropertyItem columnkoKritBiomasse = new PropertyItem(this, @"koKritBiomasse", typeof(Nullable<bool>), false, false, false);
          columnkoKritBiomasse.PropertyChanging += OnPropertyItemValueChanging;
          columnkoKritBiomasse.PropertyChanged += OnPropertyItemValueChanged;
          m_properties.Add("koKritBiomasse", columnkoKritBiomasse);

          PropertyItem columnkoKritFRI = new PropertyItem(this, @"koKritFRI", typeof(Nullable<bool>), false, false, false);
          columnkoKritFRI.PropertyChanging += OnPropertyItemValueChanging;
          columnkoKritFRI.PropertyChanged += OnPropertyItemValueChanged;
          m_properties.Add("koKritFRI", columnkoKritFRI);

          PropertyItem columnBewertungZustand = new PropertyItem(this, @"BewertungZustand", typeof(Nullable<double>), false, false, false);
          columnBewertungZustand.PropertyChanging += OnPropertyItemValueChanging;
          columnBewertungZustand.PropertyChanged += OnPropertyItemValueChanged;
          m_properties.Add("BewertungZustand", columnBewertungZustand);

          // FIA_tats is float while IndexEFI below is double, so the two columns take different
          // boxed types.
          PropertyItem columnFIA_tats = new PropertyItem(this, @"FIA_tats", typeof(Nullable<float>), false, false, false);
          columnFIA_tats.PropertyChanging += OnPropertyItemValueChanging;
          columnFIA_tats.PropertyChanged += OnPropertyItemValueChanged;
          m_properties.Add("FIA_tats", columnFIA_tats);

          PropertyItem columnIndexEFI = new PropertyItem(this, @"IndexEFI", typeof(Nullable<double>), false, false, false);
          columnIndexEFI.PropertyChanging += OnPropertyItemValueChanging;
          columnIndexEFI.PropertyChanged += OnPropertyItemValueChanged;
          m_properties.Add("IndexEFI", columnIndexEFI);

          PropertyItem columnStatusEFI = new PropertyItem(this, @"StatusEFI", typeof(string), false, false, false);
          columnStatusEFI.PropertyChanging += OnPropertyItemValueChanging;
          columnStatusEFI.PropertyChanged += OnPropertyItemValueChanged;
          m_properties.Add("StatusEFI", columnStatusEFI);
		}
#endregion

#region Properties
		/// <summary>
		/// Casts Value to string: a null Value returns null, and a non-string object throws
		/// InvalidCastException.
		/// </summary>
		public string Name
		{
            get { return (string)m_properties["Name"].Value; }
            set { m_properties["Name"].Value = value; }
		}
        
		public string RouteID
		{
            get { return (string)m_properties["RouteID"].Value; }
            set { m_properties["RouteID"].Value = value; }
		}
        
		/// <summary>
		/// The getter unboxes to int with no null check: a null Value throws
		/// NullReferenceException, and a boxed value of any other numeric type throws
		/// InvalidCastException.
		/// </summary>
		public int IdStrecke
		{
            get { return (int)m_properties["IdStrecke"].Value; }
            set { m_properties["IdStrecke"].Value = value; }
		}
        
		public string StreckenName
		{
            get { return (string)m_properties["StreckenName"].Value; }
            set { m_properties["StreckenName"].Value = value; }
		}
        
		/// <summary>
		/// The float? argument is boxed when set, with null staying null and 3.25f stored as a
		/// boxed float, so the getter's cast returns exactly what was set.
		/// </summary>
		public float? FlusskmAnfang
		{
            get { return (float?)m_properties["FlusskmAnfang"].Value; }
            set { m_properties["FlusskmAnfang"].Value = value; }
		}
        
		public float? FlusskmMitte
		{
            get { return (float?)m_properties["FlusskmMitte"].Value; }
            set { m_properties["FlusskmMitte"].Value = value; }
		}
        
		public float? FlusskmEnde
		{
            get { return (float?)m_properties["FlusskmEnde"].Value; }
            set { m_properties["FlusskmEnde"].Value = value; }
		}
        
		public double? XMitte
		{
            get { return (double?)m_properties["XMitte"].Value; }
            set { m_properties["XMitte"].Value = value; }
		}
        
		public double? YMitte
		{
            get { return (double?)m_properties["YMitte"].Value; }
            set { m_properties["YMitte"].Value = value; }
		}
        
		/// <summary>
		/// Passing an int constant such as 420 converts to short? before boxing, so the item holds
		/// a boxed short that the getter can read.
		/// </summary>
		public short? Seehoehe
		{
            get { return (short?)m_properties["Seehoehe"].Value; }
            set { m_properties["Seehoehe"].Value = value; }
		}
        
		public float? EZGGroesse
		{
            get { return (float?)m_properties["EZGGroesse"].Value; }
            set { m_properties["EZGGroesse"].Value = value; }
		}
        
		public string Fischbioregion
		{
            get { return (string)m_properties["Fischbioregion"].Value; }
            set { m_properties["Fischbioregion"].Value = value; }
		}
        
		public string Fischregion
		{
            get { return (string)m_properties["Fischregion"].Value; }
            set { m_properties["Fischregion"].Value = value; }
		}
        
		/// <summary>
		/// Uses the key "DatumAufnahme", the same string registered in the constructor; if one is
		/// changed without the other, the accessor uses an item that was never registered.
		/// </summary>
		public System.DateTime? DatumAufnahme
		{
            get { return (System.DateTime?)m_properties["DatumAufnahme"].Value; }
            set { m_properties["DatumAufnahme"].Value = value; }
		}
        
		public double? Abundanz
		{
            get { return (double?)m_properties["Abundanz"].Value; }
            set { m_properties["Abundanz"].Value = value; }
		}
        
		public double? Biomasse
		{
            get { return (double?)m_properties["Biomasse"].Value; }
            set { m_properties["Biomasse"].Value = value; }
		}
        
		public double? BewertungAbundanz
		{
            get { return (double?)m_properties["BewertungAbundanz"].Value; }
            set { m_properties["BewertungAbundanz"].Value = value; }
		}
        
		public double? BewertungBiomasse
		{
            get { return (double?)m_properties["BewertungBiomasse"].Value; }
            set { m_properties["BewertungBiomasse"].Value = value; }
		}
        
		/// <summary>
		/// A null result means the flag was never set or was set to null, so callers should compare
		/// with true or false rather than reading .Value.
		/// </summary>
		public bool? koKritBiomasse
		{
            get { return (bool?)m_properties["koKritBiomasse"].Value; }
            set { m_properties["koKritBiomasse"].Value = value; }
		}
        
		public bool? koKritFRI
		{
            get { return (bool?)m_properties["koKritFRI"].Value; }
            set { m_properties["koKritFRI"].Value = value; }
		}
        
		public double? BewertungZustand
		{
            get { return (double?)m_properties["BewertungZustand"].Value; }
            set { m_properties["BewertungZustand"].Value = value; }
		}
        
		public float? FIA_tats
		{
            get { return (float?)m_properties["FIA_tats"].Value; }
            set { m_properties["FIA_tats"].Value = value; }
		}
        
		public double? IndexEFI
		{
            get { return (double?)m_properties["IndexEFI"].Value; }
            set { m_properties["IndexEFI"].Value = value; }
		}
        
		/// <summary>
		/// Last column accessor; the string cast passes null through unchanged.
		/// </summary>
		public string StatusEFI
		{
            get { return (string)m_properties["StatusEFI"].Value; }
            set { m_properties["StatusEFI"].Value = value; }
		}
#endregion
	}
}

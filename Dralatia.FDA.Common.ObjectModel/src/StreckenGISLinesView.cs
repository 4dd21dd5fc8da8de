/*
 * Holds one row of river-section data as 24 named PropertyItem columns kept in the inherited
 * m_properties collection, with IdStrecke as the single key column. The constructor creates each
 * column, hooks its PropertyChanging and PropertyChanged events to the handlers inherited from
 * EntityBase, and registers it under a string key. Every typed property reads and writes the Value
 * of the item stored under its own key, so changes always pass through the PropertyItem and its
 * events instead of a backing field. Each key string appears twice, once in the constructor and
 * once in the accessor, and the two must stay identical.
 */
using System;
using System.Diagnostics;

namespace Dralatia.FDA.Common.ObjectModel
{
	/// <summary>
	/// The debugger evaluates this display string through the IdStrecke getter and the inherited
	/// State member, so the IdStrecke unboxing rule further down also applies when the object is
	/// inspected.
	/// </summary>
	[DebuggerDisplay("[StreckenGISLinesView] IdStrecke={IdStrecke}, State={State}")]
	public class StreckenGISLinesView : EntityBase
	{
#region Constructors
		/// <summary>
		/// Builds every column in a fixed pattern: create the PropertyItem with its name, CLR type
		/// and three flags; subscribe both change events; then add it under its key. A new column
		/// needs all four steps, and its typeof argument must match the nullable type its accessor
		/// casts to.
		/// </summary>
		public StreckenGISLinesView()
		{
          // Name and StreckenName pass the flags (false, true, false). IdStrecke is the only
          // column that passes true for all three, and every other column passes false for all
          // three.
          PropertyItem columnName = new PropertyItem(this, @"Name", typeof(string), false, true, false);
          // The handlers are subscribed before the item is added, so the item already forwards its
          // change events once it can be reached through m_properties. An item added without these
          // two lines would change its value without calling this entity's handlers.
          columnName.PropertyChanging += OnPropertyItemValueChanging;
          columnName.PropertyChanged += OnPropertyItemValueChanged;
          // This key must match the literal "Name" in the Name accessor, because the accessor
          // looks the item up by that string.
          m_properties.Add("Name", columnName);

          PropertyItem columnRouteID = new PropertyItem(this, @"RouteID", typeof(string), false, false, false);
          columnRouteID.PropertyChanging += OnPropertyItemValueChanging;
          columnRouteID.PropertyChanged += OnPropertyItemValueChanged;
          m_properties.Add("RouteID", columnRouteID);

          // The local variable is named columnStreckenID, but the column name and the dictionary
          // key are both "IdStrecke", and the accessor uses the key.
          PropertyItem columnStreckenID = new PropertyItem(this, @"IdStrecke", typeof(int), true, true, true);
          columnStreckenID.PropertyChanging += OnPropertyItemValueChanging;
          columnStreckenID.PropertyChanged += OnPropertyItemValueChanged;
          // This is the only item added to m_keys, so IdStrecke alone makes up the key set. The
          // same PropertyItem instance goes into m_keys and m_properties, so a value set through
          // the IdStrecke property is the value seen in both.
          m_keys.Add(columnStreckenID);
          m_properties.Add("IdStrecke", columnStreckenID);

          PropertyItem columnStreckenName = new PropertyItem(this, @"StreckenName", typeof(string), false, true, false);
          columnStreckenName.PropertyChanging += OnPropertyItemValueChanging;
          columnStreckenName.PropertyChanged += OnPropertyItemValueChanged;
          m_properties.Add("StreckenName", columnStreckenName);

          // Declared as Nullable<float> to match the float? accessor. The getter's (float?) cast
          // succeeds only when Value is null or a boxed float.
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

          // The centre coordinates are double, while the river-kilometre columns above are float;
          // the typeof here and the cast in XMitte and YMitte have to be changed together.
          PropertyItem columnXMitte = new PropertyItem(this, @"XMitte", typeof(Nullable<double>), false, false, false);
          columnXMitte.PropertyChanging += OnPropertyItemValueChanging;
          columnXMitte.PropertyChanged += OnPropertyItemValueChanged;
          m_properties.Add("XMitte", columnXMitte);

          PropertyItem columnYMitte = new PropertyItem(this, @"YMitte", typeof(Nullable<double>), false, false, false);
          columnYMitte.PropertyChanging += OnPropertyItemValueChanging;
          columnYMitte.PropertyChanged += OnPropertyItemValueChanged;
          m_properties.Add("YMitte", columnYMitte);

          // The only short column. The Seehoehe getter's (short?) cast fails with
          // InvalidCastException if Value holds a boxed int, even a small one such as 420.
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

          // The only date column. The getter casts Value to System.DateTime?, so only null or a
          // boxed DateTime can be read back.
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

          // koKritBiomasse and koKritFRI are three-state: null, true or false, matching the bool?
          // accessors.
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

          PropertyItem columnFIA_tats = new PropertyItem(this, @"FIA_tats", typeof(Nullable<float>), false, false, false);
          columnFIA_tats.PropertyChanging += OnPropertyItemValueChanging;
          columnFIA_tats.PropertyChanged += OnPropertyItemValueChanged;
          m_properties.Add("FIA_tats", columnFIA_tats);

          PropertyItem columnIndexEFI = new PropertyItem(this, @"IndexEFI", typeof(Nullable<double>), false, false, false);
          columnIndexEFI.PropertyChanging += OnPropertyItemValueChanging;
          columnIndexEFI.PropertyChanged += OnPropertyItemValueChanged;
          m_properties.Add("IndexEFI", columnIndexEFI);

          // The last column registered. StatusEFI is a string next to the numeric IndexEFI column,
          // so no typed value conversion is involved here.
          PropertyItem columnStatusEFI = new PropertyItem(this, @"StatusEFI", typeof(string), false, false, false);
          columnStatusEFI.PropertyChanging += OnPropertyItemValueChanging;
          columnStatusEFI.PropertyChanged += OnPropertyItemValueChanged;
          m_properties.Add("StatusEFI", columnStatusEFI);
		}
#endregion

#region Properties
		/// <summary>
		/// The getter casts Value to string, so a null Value returns null, and any non-string
		/// object stored in the item throws InvalidCastException.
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
		/// The getter unboxes Value straight to int. If the item's Value is null, the unboxing
		/// throws NullReferenceException, and a boxed long or short throws InvalidCastException.
		/// Only a boxed int reads back.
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
		/// The setter boxes the float? argument: null stays null, and 12.5f is stored as a boxed
		/// float, so reading it back returns 12.5f. The same boxing round trip holds for every
		/// nullable accessor below.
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
		/// An int constant such as 420 converts implicitly to short? at the call site, so the
		/// stored value is a boxed short and the getter's cast succeeds.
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
		/// Reads and writes through the "DatumAufnahme" key, the same string registered in the
		/// constructor; renaming one without the other makes the getter and setter use an item that
		/// was never registered.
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
		/// Casts Value to bool?, so null means neither true nor false was set. Callers testing the
		/// flag must handle null, for example with == true.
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
		/// Last accessor; like the other string accessors it returns Value by reference cast with
		/// no conversion, so null stays null.
		/// </summary>
		public string StatusEFI
		{
            get { return (string)m_properties["StatusEFI"].Value; }
            set { m_properties["StatusEFI"].Value = value; }
		}
#endregion
	}
}

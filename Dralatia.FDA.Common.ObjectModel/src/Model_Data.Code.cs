/*
 * Defines entity classes that keep every column value in a named PropertyItem held in the
 * inherited m_properties collection, so each typed property is a thin wrapper that reads or writes
 * that item's Value by name and casts it. StreckenGISView and StroemungsGeschwLookup derive from
 * EntityBase and hold only scalar items. StreckePosition and StreckeSee derive from
 * EditableEntityBase and also register a StreckeInfo navigation item linked to their IdStrecke key
 * item. Each constructor subscribes the inherited change handlers to every item before storing it,
 * and items flagged as keys also go into m_keys. The fixup methods keep the StreckeInfo back
 * reference and the copied key in step, and Delete removes the related StreckeInfo before removing
 * the entity itself.
 */
namespace Dralatia.FDA.Common.ObjectModel
{
	/// <summary>
	/// There are no comments for StreckenGISView in the schema.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("[StreckenGISView] IdStrecke={IdStrecke}, KurzRID={KurzRID}, State={State}")]
	public class StreckenGISView : global::Dralatia.FDA.Common.ObjectModel.EntityBase 
	{
		/// <summary>
		/// Builds one PropertyItem per column, in a fixed order, and stores each under its column
		/// name. The three boolean flags follow a pattern: the two key columns IdStrecke and
		/// KurzRID pass true for all three. Name, StreckenName and KO_Krit pass false, true, false,
		/// and every other column passes false three times. The flags are passed to PropertyItem
		/// unchanged and are not read anywhere in this class.
		/// </summary>
		public StreckenGISView()
		{
			// One local is reused for every column. Each block creates the item, subscribes both
			// handlers and adds it before the next assignment replaces the reference, so each
			// block has to stay whole and in that order.
			global::Dralatia.FDA.Common.ObjectModel.PropertyItem pi;
			pi = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(
					this, 
					"Name", 
					typeof(string), 
					false, 
					true, 
					false);
			// Every item gets both handlers. An item stored without them would still change value,
			// but the entity's OnPropertyItemValueChanging and OnPropertyItemValueChanged would
			// not run for it.
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			// This key string must match the one the Name getter and setter look up exactly. A
			// spelling difference would leave those accessors unable to find the item.
			m_properties.Add("Name", pi);
			pi = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(
					this, 
					"IdStrecke", 
					typeof(int), 
					true, 
					true, 
					true);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			// IdStrecke is the first entry in m_keys. KurzRID is added further down, so the key
			// list ends up holding IdStrecke and then KurzRID, in that order.
			m_keys.Add(pi);
			// Key items are stored in both collections: m_keys for the key list and m_properties
			// for lookup by name like any other column.
			m_properties.Add("IdStrecke", pi);
			pi = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(
					this, 
					"StreckenName", 
					typeof(string), 
					false, 
					true, 
					false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("StreckenName", pi);
			// FlusskmAnfang, FlusskmMitte and FlusskmEnde are three independent float? items. No
			// code here derives one from the others or checks their order.
			pi = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(
					this, 
					"FlusskmAnfang", 
					typeof(float?), 
					false, 
					false, 
					false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("FlusskmAnfang", pi);
			pi = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(
					this, 
					"FlusskmMitte", 
					typeof(float?), 
					false, 
					false, 
					false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("FlusskmMitte", pi);
			pi = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(
					this, 
					"FlusskmEnde", 
					typeof(float?), 
					false, 
					false, 
					false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("FlusskmEnde", pi);
			// XMitte and YMitte are separate double? items. Nothing here requires both to be set
			// together.
			pi = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(
					this, 
					"XMitte", 
					typeof(double?), 
					false, 
					false, 
					false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("XMitte", pi);
			pi = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(
					this, 
					"YMitte", 
					typeof(double?), 
					false, 
					false, 
					false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("YMitte", pi);
			// Seehoehe is the only short? column, and its getter casts to short?. A value stored
			// in the item as another boxed numeric type, such as int, would make that cast throw.
			pi = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(
					this, 
					"Seehoehe", 
					typeof(short?), 
					false, 
					false, 
					false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Seehoehe", pi);
			pi = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(
					this, 
					"EZGGroesse", 
					typeof(float?), 
					false, 
					false, 
					false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("EZGGroesse", pi);
			pi = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(
					this, 
					"Fischbioregion", 
					typeof(string), 
					false, 
					false, 
					false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Fischbioregion", pi);
			pi = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(
					this, 
					"Fischregion", 
					typeof(string), 
					false, 
					false, 
					false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Fischregion", pi);
			// DatumAufnahme is nullable, so a view row without a recorded date reads back as null
			// rather than a default DateTime.
			pi = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(
					this, 
					"DatumAufnahme", 
					typeof(System.DateTime?), 
					false, 
					false, 
					false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("DatumAufnahme", pi);
			pi = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(
					this, 
					"Abundanz", 
					typeof(double?), 
					false, 
					false, 
					false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Abundanz", pi);
			pi = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(
					this, 
					"Biomasse", 
					typeof(double?), 
					false, 
					false, 
					false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Biomasse", pi);
			pi = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(
					this, 
					"BewertungAbundanz", 
					typeof(double?), 
					false, 
					false, 
					false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("BewertungAbundanz", pi);
			pi = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(
					this, 
					"BewertungBiomasse", 
					typeof(double?), 
					false, 
					false, 
					false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("BewertungBiomasse", pi);
			// KO_Krit is the only string column after the name columns to pass true as the middle
			// flag; the other result columns pass false there.
			pi = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(
					this, 
					"KO_Krit", 
					typeof(string), 
					false, 
					true, 
					false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("KO_Krit", pi);
			pi = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(
					this, 
					"FIA_ohne_KO", 
					typeof(double?), 
					false, 
					false, 
					false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("FIA_ohne_KO", pi);
			// FIA_tats is float? while FIA_ohne_KO is double?. Each getter casts to its own type,
			// so values must be stored with the matching boxed type.
			pi = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(
					this, 
					"FIA_tats", 
					typeof(float?), 
					false, 
					false, 
					false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("FIA_tats", pi);
			pi = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(
					this, 
					"IndexEFI", 
					typeof(double?), 
					false, 
					false, 
					false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("IndexEFI", pi);
			pi = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(
					this, 
					"StatusEFI", 
					typeof(string), 
					false, 
					false, 
					false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("StatusEFI", pi);
			pi = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(
					this, 
					"RouteId_v9", 
					typeof(string), 
					false, 
					false, 
					false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("RouteId_v9", pi);
			// KurzRID is the second key column and is a long. Its getter unboxes to long, so a
			// boxed int stored here would make that cast throw.
			pi = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(
					this, 
					"KurzRID", 
					typeof(long), 
					true, 
					true, 
					true);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_keys.Add(pi);
			m_properties.Add("KurzRID", pi);
			// MessStelleNummer is the last item registered. Its position does not matter for
			// lookup, which goes by name.
			pi = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(
					this, 
					"MessStelleNummer", 
					typeof(string), 
					false, 
					false, 
					false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("MessStelleNummer", pi);
		}

		/// <summary>
		/// There is no comment for Name in the schema.
		/// </summary>
		public string Name
		{
			get
			{
				// Reads the item by name and casts it. A cast to string lets a null Value through
				// as null.
				return (string)m_properties["Name"].Value;
			}
			set
			{
				m_properties["Name"].Value = value;
			}
		}

		/// <summary>
		/// There is no comment for IdStrecke in the schema.
		/// </summary>
		public int IdStrecke
		{
			get
			{
				// Unboxing to a non-nullable int throws if the item's Value is null. Reading
				// IdStrecke therefore requires that a value has been stored first.
				return (int)m_properties["IdStrecke"].Value;
			}
			set
			{
				m_properties["IdStrecke"].Value = value;
			}
		}

		/// <summary>
		/// There is no comment for StreckenName in the schema.
		/// </summary>
		public string StreckenName
		{
			get
			{
				return (string)m_properties["StreckenName"].Value;
			}
			set
			{
				m_properties["StreckenName"].Value = value;
			}
		}

		/// <summary>
		/// There is no comment for FlusskmAnfang in the schema.
		/// </summary>
		public float? FlusskmAnfang
		{
			get
			{
				// The cast to float? yields null when the item's Value is null, so unset kilometre
				// values read back as null without an error.
				return (float?)m_properties["FlusskmAnfang"].Value;
			}
			set
			{
				m_properties["FlusskmAnfang"].Value = value;
			}
		}

		/// <summary>
		/// There is no comment for FlusskmMitte in the schema.
		/// </summary>
		public float? FlusskmMitte
		{
			get
			{
				return (float?)m_properties["FlusskmMitte"].Value;
			}
			set
			{
				m_properties["FlusskmMitte"].Value = value;
			}
		}

		/// <summary>
		/// There is no comment for FlusskmEnde in the schema.
		/// </summary>
		public float? FlusskmEnde
		{
			get
			{
				return (float?)m_properties["FlusskmEnde"].Value;
			}
			set
			{
				m_properties["FlusskmEnde"].Value = value;
			}
		}

		/// <summary>
		/// There is no comment for XMitte in the schema.
		/// </summary>
		public double? XMitte
		{
			get
			{
				return (double?)m_properties["XMitte"].Value;
			}
			set
			{
				m_properties["XMitte"].Value = value;
			}
		}

		/// <summary>
		/// There is no comment for YMitte in the schema.
		/// </summary>
		public double? YMitte
		{
			get
			{
				return (double?)m_properties["YMitte"].Value;
			}
			set
			{
				m_properties["YMitte"].Value = value;
			}
		}

		/// <summary>
		/// There is no comment for Seehoehe in the schema.
		/// </summary>
		public short? Seehoehe
		{
			get
			{
				// Casts to short?. It returns null for an unset value and throws if a different
				// boxed numeric type was stored.
				return (short?)m_properties["Seehoehe"].Value;
			}
			set
			{
				m_properties["Seehoehe"].Value = value;
			}
		}

		/// <summary>
		/// There is no comment for EZGGroesse in the schema.
		/// </summary>
		public float? EZGGroesse
		{
			get
			{
				return (float?)m_properties["EZGGroesse"].Value;
			}
			set
			{
				m_properties["EZGGroesse"].Value = value;
			}
		}

		/// <summary>
		/// There is no comment for Fischbioregion in the schema.
		/// </summary>
		public string Fischbioregion
		{
			get
			{
				return (string)m_properties["Fischbioregion"].Value;
			}
			set
			{
				m_properties["Fischbioregion"].Value = value;
			}
		}

		/// <summary>
		/// There is no comment for Fischregion in the schema.
		/// </summary>
		public string Fischregion
		{
			get
			{
				return (string)m_properties["Fischregion"].Value;
			}
			set
			{
				m_properties["Fischregion"].Value = value;
			}
		}

		/// <summary>
		/// There is no comment for DatumAufnahme in the schema.
		/// </summary>
		public System.DateTime? DatumAufnahme
		{
			get
			{
				// Casts to DateTime?, so an empty value reads as null.
				return (System.DateTime?)m_properties["DatumAufnahme"].Value;
			}
			set
			{
				m_properties["DatumAufnahme"].Value = value;
			}
		}

		/// <summary>
		/// There is no comment for Abundanz in the schema.
		/// </summary>
		public double? Abundanz
		{
			get
			{
				return (double?)m_properties["Abundanz"].Value;
			}
			set
			{
				m_properties["Abundanz"].Value = value;
			}
		}

		/// <summary>
		/// There is no comment for Biomasse in the schema.
		/// </summary>
		public double? Biomasse
		{
			get
			{
				return (double?)m_properties["Biomasse"].Value;
			}
			set
			{
				m_properties["Biomasse"].Value = value;
			}
		}

		/// <summary>
		/// There is no comment for BewertungAbundanz in the schema.
		/// </summary>
		public double? BewertungAbundanz
		{
			get
			{
				return (double?)m_properties["BewertungAbundanz"].Value;
			}
			set
			{
				m_properties["BewertungAbundanz"].Value = value;
			}
		}

		/// <summary>
		/// There is no comment for BewertungBiomasse in the schema.
		/// </summary>
		public double? BewertungBiomasse
		{
			get
			{
				return (double?)m_properties["BewertungBiomasse"].Value;
			}
			set
			{
				m_properties["BewertungBiomasse"].Value = value;
			}
		}

		/// <summary>
		/// There is no comment for KO_Krit in the schema.
		/// </summary>
		public string KO_Krit
		{
			get
			{
				// Returns the stored string as is. No trimming or defaulting happens here.
				return (string)m_properties["KO_Krit"].Value;
			}
			set
			{
				m_properties["KO_Krit"].Value = value;
			}
		}

		/// <summary>
		/// There is no comment for FIA_ohne_KO in the schema.
		/// </summary>
		public double? FIA_ohne_KO
		{
			get
			{
				return (double?)m_properties["FIA_ohne_KO"].Value;
			}
			set
			{
				m_properties["FIA_ohne_KO"].Value = value;
			}
		}

		/// <summary>
		/// There is no comment for FIA_tats in the schema.
		/// </summary>
		public float? FIA_tats
		{
			get
			{
				// Casts to float? to match the type registered for FIA_tats in the constructor.
				return (float?)m_properties["FIA_tats"].Value;
			}
			set
			{
				m_properties["FIA_tats"].Value = value;
			}
		}

		/// <summary>
		/// There is no comment for IndexEFI in the schema.
		/// </summary>
		public double? IndexEFI
		{
			get
			{
				return (double?)m_properties["IndexEFI"].Value;
			}
			set
			{
				m_properties["IndexEFI"].Value = value;
			}
		}

		/// <summary>
		/// There is no comment for StatusEFI in the schema.
		/// </summary>
		public string StatusEFI
		{
			get
			{
				return (string)m_properties["StatusEFI"].Value;
			}
			set
			{
				m_properties["StatusEFI"].Value = value;
			}
		}

		/// <summary>
		/// There is no comment for RouteId_v9 in the schema.
		/// </summary>
		public string RouteId_v9
		{
			get
			{
				return (string)m_properties["RouteId_v9"].Value;
			}
			set
			{
				m_properties["RouteId_v9"].Value = value;
			}
		}

		/// <summary>
		/// There is no comment for KurzRID in the schema.
		/// </summary>
		public long KurzRID
		{
			get
			{
				// Unboxes to long. If KurzRID was never set, this throws in the same way as the
				// IdStrecke getter.
				return (long)m_properties["KurzRID"].Value;
			}
			set
			{
				m_properties["KurzRID"].Value = value;
			}
		}

		/// <summary>
		/// There is no comment for MessStelleNummer in the schema.
		/// </summary>
		public string MessStelleNummer
		{
			get
			{
				return (string)m_properties["MessStelleNummer"].Value;
			}
			set
			{
				// Writes go straight to the item's Value. Any change notification comes from the
				// item's PropertyChanging and PropertyChanged events that the constructor wired
				// up.
				m_properties["MessStelleNummer"].Value = value;
			}
		}

	}

	/// <summary>
	/// There are no comments for StreckePosition in the schema.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("[StreckePosition] IdStrecke={IdStrecke}, State={State}")]
	public class StreckePosition : global::Dralatia.FDA.Common.ObjectModel.EditableEntityBase, global::Dralatia.FDA.Common.ObjectModel.IValidateableObject
	{
		/// <summary>
		/// Registers the IdStrecke key and six coordinate items: start, middle and end, each with
		/// an X and a Y. It then creates the StreckeInfo navigation item and links it to the
		/// IdStrecke item.
		/// </summary>
		public StreckePosition()
		{
			global::Dralatia.FDA.Common.ObjectModel.PropertyItem pi;
			// Declared as the base navigation type so it can hold the generic entity item created
			// below and be stored in m_navProperties.
			global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemBase npi;
			pi = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(
					this, 
					"IdStrecke", 
					typeof(int), 
					true, 
					true, 
					true);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			// IdStrecke is the only key of this entity. It also serves as the foreign key item
			// tied to the StreckeInfo navigation item below.
			m_keys.Add(pi);
			m_properties.Add("IdStrecke", pi);
			// The six coordinate items are all double? with every flag false. Nothing here checks
			// that an X has a matching Y.
			pi = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(
					this, 
					"XAnfang", 
					typeof(double?), 
					false, 
					false, 
					false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("XAnfang", pi);
			pi = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(
					this, 
					"YAnfang", 
					typeof(double?), 
					false, 
					false, 
					false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("YAnfang", pi);
			pi = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(
					this, 
					"XMitte", 
					typeof(double?), 
					false, 
					false, 
					false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("XMitte", pi);
			pi = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(
					this, 
					"YMitte", 
					typeof(double?), 
					false, 
					false, 
					false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("YMitte", pi);
			pi = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(
					this, 
					"XEnde", 
					typeof(double?), 
					false, 
					false, 
					false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("XEnde", pi);
			pi = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(
					this, 
					"YEnde", 
					typeof(double?), 
					false, 
					false, 
					false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("YEnde", pi);
			// The navigation item is typed to StreckeInfo, registered under the name StreckeInfo,
			// and given FixupStreckeInfo as its callback. The trailing false is passed through as
			// is.
			npi = new global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<global::Dralatia.FDA.Common.ObjectModel.StreckeInfo>(
					this,
					"StreckeInfo",
					FixupStreckeInfo,
					false);
			// These two calls link the IdStrecke item and the navigation item in both directions,
			// so each holds a reference to the other.
			m_properties["IdStrecke"].AddNavigationPropertyReference(npi);
			npi.AddForeignKeyReference(m_properties["IdStrecke"]);
			// The navigation item gets its own handlers, OnNavigationPropertyChanging and
			// OnNavigationPropertyChanged, separate from the scalar item handlers.
			npi.PropertyChanging += OnNavigationPropertyChanging;
			npi.PropertyChanged += OnNavigationPropertyChanged;
			// The name used here must match the lookup in the StreckeInfo property. There the
			// stored item is also cast back to the generic type.
			m_navProperties.Add("StreckeInfo", npi);
		}

		/// <summary>
		/// There is no comment for IdStrecke in the schema.
		/// </summary>
		public int IdStrecke
		{
			get
			{
				// Unboxes to int, so an unset IdStrecke throws on read.
				return (int)m_properties["IdStrecke"].Value;
			}
			set
			{
				m_properties["IdStrecke"].Value = value;
			}
		}

		/// <summary>
		/// There is no comment for XAnfang in the schema.
		/// </summary>
		public double? XAnfang
		{
			get
			{
				return (double?)m_properties["XAnfang"].Value;
			}
			set
			{
				m_properties["XAnfang"].Value = value;
			}
		}

		/// <summary>
		/// There is no comment for YAnfang in the schema.
		/// </summary>
		public double? YAnfang
		{
			get
			{
				return (double?)m_properties["YAnfang"].Value;
			}
			set
			{
				m_properties["YAnfang"].Value = value;
			}
		}

		/// <summary>
		/// There is no comment for XMitte in the schema.
		/// </summary>
		public double? XMitte
		{
			get
			{
				return (double?)m_properties["XMitte"].Value;
			}
			set
			{
				m_properties["XMitte"].Value = value;
			}
		}

		/// <summary>
		/// There is no comment for YMitte in the schema.
		/// </summary>
		public double? YMitte
		{
			get
			{
				return (double?)m_properties["YMitte"].Value;
			}
			set
			{
				m_properties["YMitte"].Value = value;
			}
		}

		/// <summary>
		/// There is no comment for XEnde in the schema.
		/// </summary>
		public double? XEnde
		{
			get
			{
				return (double?)m_properties["XEnde"].Value;
			}
			set
			{
				m_properties["XEnde"].Value = value;
			}
		}

		/// <summary>
		/// There is no comment for YEnde in the schema.
		/// </summary>
		public double? YEnde
		{
			get
			{
				return (double?)m_properties["YEnde"].Value;
			}
			set
			{
				m_properties["YEnde"].Value = value;
			}
		}

		/// <summary>
		/// There are no comments for StreckeInfo in the schema.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public global::Dralatia.FDA.Common.ObjectModel.StreckeInfo StreckeInfo
		{
			get
			{
				// m_navProperties holds the base type, so the getter casts it to the
				// StreckeInfo-typed item to reach ValueTyped. Storing a different item type under
				// this name would make the cast throw.
				return ((global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<global::Dralatia.FDA.Common.ObjectModel.StreckeInfo>)m_navProperties["StreckeInfo"]).ValueTyped;
			}
			// No field on this class holds the related StreckeInfo. Both reading and writing go
			// through the navigation item's ValueTyped.
			set
			{
				((global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<global::Dralatia.FDA.Common.ObjectModel.StreckeInfo>)m_navProperties["StreckeInfo"]).ValueTyped = value;
			}
		}

		/// <summary>
		/// Passed to the navigation item in the constructor, and receives the previously related
		/// StreckeInfo. It updates the back reference on the old and new partners so the one-to-one
		/// link matches from both sides.
		/// </summary>
		private void FixupStreckeInfo(StreckeInfo previousValue)
		{
			// Clears the old partner's back reference only if it still points at this entity. An
			// old StreckeInfo that was already relinked to another StreckePosition is left
			// untouched.
			if (previousValue != null &&
				previousValue.StreckePosition == this)
			{
				previousValue.StreckePosition = null;
			}

			// Reads the current value through the property. This gives the new partner only if the
			// navigation item already holds it when the callback runs. When the new value is null,
			// only the detach step above takes effect.
			if (StreckeInfo != null)
			{
				// Points the new partner's StreckePosition back at this entity, so code that
				// starts from the StreckeInfo side finds this position.
				StreckeInfo.StreckePosition = this;

				// The key is copied only when the new StreckeInfo has a data provider. Otherwise
				// IdStrecke keeps its old value. Example: linking a provider-held StreckeInfo
				// whose IdStrecke is 42 sets this IdStrecke to 42, while linking a StreckeInfo
				// with no provider leaves IdStrecke unchanged.
				if (StreckeInfo.DataProvider != null)
				{
					IdStrecke = StreckeInfo.IdStrecke;
				}
			}

		}

		/// <summary>
		/// Deletes the related StreckeInfo first, then asks this entity's data provider to remove
		/// it.
		/// </summary>
		public override void Delete()
		{
			// m_deleting blocks re-entry. If deleting the StreckeInfo leads back into this Delete,
			// the inner call returns at once instead of recursing without end.
			if (m_deleting)
			{
				return;
			}

			try
			{
				m_deleting = true;

				// Reads the navigation item once into a local. The null check and the Delete call
				// then act on the same object even if the delete changes the link.
				var pStreckeInfo = StreckeInfo;
				if (pStreckeInfo != null)
				{
					pStreckeInfo.Delete();
				}

				// Without a data provider, only the related StreckeInfo is deleted, and this
				// entity is not removed from any provider.
				if (m_dataProvider != null)
				{
					m_dataProvider.RemoveEntity(this);
				}
			}
			finally
			{
				// The finally block resets the flag even if a delete throws, so a later Delete
				// call is not silently skipped.
				m_deleting = false;
			}
		}
		
		/// <summary>
		/// Per-instance flag. It is true only while this instance's Delete is running.
		/// </summary>
		private bool m_deleting = false;
	}

	/// <summary>
	/// There are no comments for StreckeSee in the schema.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("[StreckeSee] IdStrecke={IdStrecke}, State={State}")]
	public class StreckeSee : global::Dralatia.FDA.Common.ObjectModel.EditableEntityBase, global::Dralatia.FDA.Common.ObjectModel.IValidateableObject
	{
		/// <summary>
		/// Registers the IdStrecke key and two groups of lake items: SeeFlussauf, SeeName and
		/// DistSee, then SeeFlussab, SeeFlussabName and DistSeeFlussab. It links a StreckeInfo
		/// navigation item to IdStrecke exactly as StreckePosition does.
		/// </summary>
		public StreckeSee()
		{
			global::Dralatia.FDA.Common.ObjectModel.PropertyItem pi;
			global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemBase npi;
			pi = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(
					this, 
					"IdStrecke", 
					typeof(int), 
					true, 
					true, 
					true);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_keys.Add(pi);
			m_properties.Add("IdStrecke", pi);
			// The bool? flags are separate items from their names and distances. No code here
			// clears SeeName or DistSee when SeeFlussauf is false or null.
			pi = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(
					this, 
					"SeeFlussauf", 
					typeof(bool?), 
					false, 
					false, 
					false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("SeeFlussauf", pi);
			pi = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(
					this, 
					"SeeName", 
					typeof(string), 
					false, 
					false, 
					false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("SeeName", pi);
			pi = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(
					this, 
					"DistSee", 
					typeof(float?), 
					false, 
					false, 
					false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("DistSee", pi);
			pi = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(
					this, 
					"SeeFlussab", 
					typeof(bool?), 
					false, 
					false, 
					false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("SeeFlussab", pi);
			pi = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(
					this, 
					"SeeFlussabName", 
					typeof(string), 
					false, 
					false, 
					false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("SeeFlussabName", pi);
			pi = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(
					this, 
					"DistSeeFlussab", 
					typeof(float?), 
					false, 
					false, 
					false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("DistSeeFlussab", pi);
			// The same navigation item type and name as in StreckePosition, but the callback given
			// here updates StreckeInfo.StreckeSee instead.
			npi = new global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<global::Dralatia.FDA.Common.ObjectModel.StreckeInfo>(
					this,
					"StreckeInfo",
					FixupStreckeInfo,
					false);
			// Links the key item and the navigation item both ways, so IdStrecke is the foreign
			// key item for StreckeInfo here as well.
			m_properties["IdStrecke"].AddNavigationPropertyReference(npi);
			npi.AddForeignKeyReference(m_properties["IdStrecke"]);
			npi.PropertyChanging += OnNavigationPropertyChanging;
			npi.PropertyChanged += OnNavigationPropertyChanged;
			m_navProperties.Add("StreckeInfo", npi);
		}

		/// <summary>
		/// There is no comment for IdStrecke in the schema.
		/// </summary>
		public int IdStrecke
		{
			get
			{
				return (int)m_properties["IdStrecke"].Value;
			}
			set
			{
				m_properties["IdStrecke"].Value = value;
			}
		}

		/// <summary>
		/// There is no comment for SeeFlussauf in the schema.
		/// </summary>
		public bool? SeeFlussauf
		{
			get
			{
				// Casts to bool?, so an unset flag reads as null, which is distinct from false.
				return (bool?)m_properties["SeeFlussauf"].Value;
			}
			set
			{
				m_properties["SeeFlussauf"].Value = value;
			}
		}

		/// <summary>
		/// There is no comment for SeeName in the schema.
		/// </summary>
		public string SeeName
		{
			get
			{
				return (string)m_properties["SeeName"].Value;
			}
			set
			{
				m_properties["SeeName"].Value = value;
			}
		}

		/// <summary>
		/// There is no comment for DistSee in the schema.
		/// </summary>
		public float? DistSee
		{
			get
			{
				// DistSee is float?, and DistSeeFlussab below is float? too. The getters cast to
				// that exact type.
				return (float?)m_properties["DistSee"].Value;
			}
			set
			{
				m_properties["DistSee"].Value = value;
			}
		}

		/// <summary>
		/// There is no comment for SeeFlussab in the schema.
		/// </summary>
		public bool? SeeFlussab
		{
			get
			{
				return (bool?)m_properties["SeeFlussab"].Value;
			}
			set
			{
				m_properties["SeeFlussab"].Value = value;
			}
		}

		/// <summary>
		/// There is no comment for SeeFlussabName in the schema.
		/// </summary>
		public string SeeFlussabName
		{
			get
			{
				return (string)m_properties["SeeFlussabName"].Value;
			}
			set
			{
				m_properties["SeeFlussabName"].Value = value;
			}
		}

		/// <summary>
		/// There is no comment for DistSeeFlussab in the schema.
		/// </summary>
		public float? DistSeeFlussab
		{
			get
			{
				return (float?)m_properties["DistSeeFlussab"].Value;
			}
			set
			{
				m_properties["DistSeeFlussab"].Value = value;
			}
		}

		/// <summary>
		/// There are no comments for StreckeInfo in the schema.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public global::Dralatia.FDA.Common.ObjectModel.StreckeInfo StreckeInfo
		{
			get
			{
				// Casts the stored base item to the StreckeInfo-typed item. The name must match
				// the one registered in the constructor.
				return ((global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<global::Dralatia.FDA.Common.ObjectModel.StreckeInfo>)m_navProperties["StreckeInfo"]).ValueTyped;
			}
			set
			{
				((global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<global::Dralatia.FDA.Common.ObjectModel.StreckeInfo>)m_navProperties["StreckeInfo"]).ValueTyped = value;
			}
		}

		/// <summary>
		/// Keeps StreckeInfo.StreckeSee in step with this entity's StreckeInfo and receives the
		/// previous partner from the navigation item.
		/// </summary>
		private void FixupStreckeInfo(StreckeInfo previousValue)
		{
			// Detaches the old partner only if its StreckeSee still points at this entity.
			if (previousValue != null &&
				previousValue.StreckeSee == this)
			{
				previousValue.StreckeSee = null;
			}

			if (StreckeInfo != null)
			{
				// Sets the back reference on the new partner, so it finds this StreckeSee.
				StreckeInfo.StreckeSee = this;

				// As in StreckePosition, IdStrecke is copied only from a StreckeInfo that has a
				// data provider.
				if (StreckeInfo.DataProvider != null)
				{
					IdStrecke = StreckeInfo.IdStrecke;
				}
			}

		}

		/// <summary>
		/// Deletes the related StreckeInfo first, then removes this entity through its data
		/// provider, guarded against re-entry by m_deleting.
		/// </summary>
		public override void Delete()
		{
			if (m_deleting)
			{
				return;
			}

			try
			{
				m_deleting = true;

				// Holds the partner in a local so the check and the call use the same object.
				var pStreckeInfo = StreckeInfo;
				if (pStreckeInfo != null)
				{
					pStreckeInfo.Delete();
				}

				if (m_dataProvider != null)
				{
					// Skipped when there is no data provider, so a detached entity only deletes
					// its related StreckeInfo.
					m_dataProvider.RemoveEntity(this);
				}
			}
			finally
			{
				// Always reset, even on an exception, so the guard never stays set after Delete
				// returns.
				m_deleting = false;
			}
		}
		
		/// <summary>
		/// Separate from StreckePosition's flag. Each instance guards only its own Delete.
		/// </summary>
		private bool m_deleting = false;
	}

	/// <summary>
	/// There are no comments for StroemungsGeschw_Lookup in the schema.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("[StroemungsGeschwLookup] Code={Code}, State={State}")]
	public class StroemungsGeschwLookup : global::Dralatia.FDA.Common.ObjectModel.EntityBase 
	{
		/// <summary>
		/// Registers the byte key Code and two text columns. TextDE passes true as the middle flag
		/// while TextEN passes false. A byte key allows at most 256 distinct codes.
		/// </summary>
		public StroemungsGeschwLookup()
		{
			global::Dralatia.FDA.Common.ObjectModel.PropertyItem pi;
			pi = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(
					this, 
					"Code", 
					typeof(byte), 
					true, 
					true, 
					true);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_keys.Add(pi);
			m_properties.Add("Code", pi);
			pi = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(
					this, 
					"TextDE", 
					typeof(string), 
					false, 
					true, 
					false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("TextDE", pi);
			pi = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(
					this, 
					"TextEN", 
					typeof(string), 
					false, 
					false, 
					false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("TextEN", pi);
		}

		/// <summary>
		/// There is no comment for Code in the schema.
		/// </summary>
		public byte Code
		{
			get
			{
				// Unboxes to byte. It throws if Code is unset or was stored as a wider boxed type
				// such as int.
				return (byte)m_properties["Code"].Value;
			}
			set
			{
				m_properties["Code"].Value = value;
			}
		}

		/// <summary>
		/// There is no comment for TextDE in the schema.
		/// </summary>
		public string TextDE
		{
			get
			{
				return (string)m_properties["TextDE"].Value;
			}
			set
			{
				m_properties["TextDE"].Value = value;
			}
		}

		/// <summary>
		/// There is no comment for TextEN in the schema.
		/// </summary>
		public string TextEN
		{
			get
			{
				return (string)m_properties["TextEN"].Value;
			}
			set
			{
				m_properties["TextEN"].Value = value;
			}
		}

		/// <summary>
		/// Text has no item of its own in m_properties. It only routes reads and writes to TextDE
		/// or TextEN, so there is nothing extra for it to store.
		/// </summary>
		[global::Dralatia.FDA.Common.ObjectModel.DoNotSerialize]
		public string Text
		{
			get
			{
				// Uses the calling thread's UI culture, not CurrentCulture, so the chosen column
				// follows the UI language of whichever thread reads it.
				var uiCulture = System.Threading.Thread.CurrentThread.CurrentUICulture;

				// German is chosen when the culture's tag is de or its parent's tag is de.
				// Example: de gives TextDE through the first test, de-AT gives TextDE through its
				// parent, and en-US or fr-FR give TextEN.
				if (uiCulture.IetfLanguageTag == "de" ||
					uiCulture.Parent.IetfLanguageTag == "de")
				{
					return TextDE;
				}
				else
				{
					// Every culture that fails the German test, not only English, reads TextEN.
					return TextEN;
				}
			}
			set
			{
				var uiCulture = System.Threading.Thread.CurrentThread.CurrentUICulture;

				// Uses the same test as the getter. A value written through Text is read back by
				// Text only on a thread whose UI culture gives the same result.
				if (uiCulture.IetfLanguageTag == "de" ||
					uiCulture.Parent.IetfLanguageTag == "de")
				{
					TextDE = value;
				}
				else
				{
					// Writing through Text on a non-German thread changes only TextEN and leaves
					// TextDE unchanged.
					TextEN = value;
				}
			}
		}
	}

}

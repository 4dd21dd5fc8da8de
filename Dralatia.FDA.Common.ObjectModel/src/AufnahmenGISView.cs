/*
 * Represents one row of the VIEW_AufnahmenGIS view as an entity that keeps every column in a named
 * PropertyItem rather than in fields. The constructor creates the items in column order. It
 * connects each item's changing and changed events to the base-class handlers and files the item
 * in m_properties under its column name. IdAufnahme and KurzRID are also appended to m_keys. The
 * typed properties below hold no state of their own: each reads or writes its item through the
 * same name string and casts the boxed value back to the declared type.
 */
namespace Dralatia.FDA.Common.ObjectModel {
	using System;
	using System.ComponentModel;

	/// <summary>
	/// View object for VIEW_AufnahmenGIS
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("[AufnahmenGISView] IdAufnahme={IdAufnahme}, KurzRID={KurzRID}, State={State}")]
	public class AufnahmenGISView : EntityBase {

		/// <summary>
		/// The type passed to each PropertyItem must match the cast in the matching property. If a
		/// column's type changes in only one of these places, the unboxing cast throws
		/// InvalidCastException.
		/// </summary>
		public AufnahmenGISView() {

			// Create a PropertyItem class for each of the fields in the VIEW_AufnahmenGIS view

			PropertyItem pi;
        	
			// Create the Name PropertyItem
			pi = new PropertyItem(this, "Name", typeof(System.String), false, true, false);
			// Both events are wired before the item is stored, so whatever changing and changed
			// notifications the item raises reach the entity's OnPropertyItemValueChanging and
			// OnPropertyItemValueChanged handlers.
			pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
			pi.PropertyChanged  += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
			// Name is not added to m_keys, and neither is any other column except IdAufnahme and
			// KurzRID. Only those two items are created with true for all three flags.
			m_properties.Add("Name", pi);
        	
			// Create the IdAufnahme PropertyItem
			pi = new PropertyItem(this, "IdAufnahme", typeof(System.Int32), true, true, true);
			pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
			pi.PropertyChanged  += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
			// IdAufnahme is appended to m_keys first, and KurzRID is added last.
			m_keys.Add(pi);
			m_properties.Add("IdAufnahme", pi);
        	
			// Create the IdStrecke PropertyItem
			pi = new PropertyItem(this, "IdStrecke", typeof(System.Int32), false, true, false);
			// IdStrecke is a non-nullable Int32, so unlike the nullable columns its getter cannot
			// return null. A null Value makes the cast throw NullReferenceException.
			pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
			pi.PropertyChanged  += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
			m_properties.Add("IdStrecke", pi);
        	
			// Create the StreckenName PropertyItem
			pi = new PropertyItem(this, "StreckenName", typeof(System.String), false, true, false);
			pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
			pi.PropertyChanged  += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
			m_properties.Add("StreckenName", pi);
        	
			// Create the FlusskmAnfang PropertyItem
			pi = new PropertyItem(this, "FlusskmAnfang", typeof(System.Single?), false, false, false);
			// The three river-kilometre columns are Single? and take false for all three flags.
			// When the item holds null, their getters return null instead of throwing.
			pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
			pi.PropertyChanged  += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
			m_properties.Add("FlusskmAnfang", pi);
        	
			// Create the FlusskmMitte PropertyItem
			pi = new PropertyItem(this, "FlusskmMitte", typeof(System.Single?), false, false, false);
			pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
			pi.PropertyChanged  += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
			m_properties.Add("FlusskmMitte", pi);
        	
			// Create the FlusskmEnde PropertyItem
			pi = new PropertyItem(this, "FlusskmEnde", typeof(System.Single?), false, false, false);
			pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
			pi.PropertyChanged  += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
			m_properties.Add("FlusskmEnde", pi);
        	
			// Create the XMitte PropertyItem
			pi = new PropertyItem(this, "XMitte", typeof(System.Double?), false, false, false);
			// XMitte and YMitte use Double?, while the kilometre columns use Single?. Each
			// getter's cast must name exactly the stored type, because a boxed float cannot be
			// unboxed as double?.
			pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
			pi.PropertyChanged  += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
			m_properties.Add("XMitte", pi);
        	
			// Create the YMitte PropertyItem
			pi = new PropertyItem(this, "YMitte", typeof(System.Double?), false, false, false);
			pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
			pi.PropertyChanged  += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
			m_properties.Add("YMitte", pi);
        	
			// Create the Seehoehe PropertyItem
			pi = new PropertyItem(this, "Seehoehe", typeof(System.Int16?), false, false, false);
			// Seehoehe is an Int16?, so stored values must fit between -32768 and 32767. A boxed
			// Int32 in this item, even 500, would make the getter's cast throw
			// InvalidCastException.
			pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
			pi.PropertyChanged  += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
			m_properties.Add("Seehoehe", pi);
        	
			// Create the EZGGroesse PropertyItem
			pi = new PropertyItem(this, "EZGGroesse", typeof(System.Single?), false, false, false);
			pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
			pi.PropertyChanged  += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
			m_properties.Add("EZGGroesse", pi);
        	
			// Create the Datum PropertyItem
			pi = new PropertyItem(this, "Datum", typeof(System.DateTime), false, true, false);
			// Datum is a non-nullable DateTime with the middle flag true, the same flag pattern as
			// Name, IdStrecke and StreckenName.
			pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
			pi.PropertyChanged  += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
			m_properties.Add("Datum", pi);
        	
			// Create the Fischregion PropertyItem
			pi = new PropertyItem(this, "Fischregion", typeof(System.String), false, false, false);
			// Fischregion is a String like Name, yet its middle flag is false, so the two string
			// columns carry different flag patterns.
			pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
			pi.PropertyChanged  += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
			m_properties.Add("Fischregion", pi);
        	
			// Create the Abundanz PropertyItem
			pi = new PropertyItem(this, "Abundanz", typeof(System.Double?), false, false, false);
			pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
			pi.PropertyChanged  += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
			m_properties.Add("Abundanz", pi);
        	
			// Create the Biomasse PropertyItem
			pi = new PropertyItem(this, "Biomasse", typeof(System.Double?), false, false, false);
			pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
			pi.PropertyChanged  += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
			m_properties.Add("Biomasse", pi);
        	
			// Create the BewAbundanz PropertyItem
			pi = new PropertyItem(this, "BewAbundanz", typeof(System.Double?), false, false, false);
			pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
			pi.PropertyChanged  += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
			m_properties.Add("BewAbundanz", pi);
        	
			// Create the BewBiomasse PropertyItem
			pi = new PropertyItem(this, "BewBiomasse", typeof(System.Double?), false, false, false);
			pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
			pi.PropertyChanged  += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
			m_properties.Add("BewBiomasse", pi);
        	
			// Create the koKritBiomasse PropertyItem
			pi = new PropertyItem(this, "koKritBiomasse", typeof(System.Boolean?), false, false, false);
			// koKritBiomasse and koKritFRI are Boolean?, giving three possible states per row:
			// true, false, or null when the item holds no value.
			pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
			pi.PropertyChanged  += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
			m_properties.Add("koKritBiomasse", pi);
        	
			// Create the koKritFRI PropertyItem
			pi = new PropertyItem(this, "koKritFRI", typeof(System.Boolean?), false, false, false);
			pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
			pi.PropertyChanged  += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
			m_properties.Add("koKritFRI", pi);
        	
			// Create the BewertungZustand PropertyItem
			pi = new PropertyItem(this, "BewertungZustand", typeof(System.Double?), false, false, false);
			pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
			pi.PropertyChanged  += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
			m_properties.Add("BewertungZustand", pi);
        	
			// Create the IdLeitbildkatalog PropertyItem
			pi = new PropertyItem(this, "IdLeitbildkatalog", typeof(System.Int32?), false, false, false);
			// Here IdLeitbildkatalog is a nullable Int32 and not a key, whereas
			// AufnahmeLetzteBewertungView registers a non-nullable IdLeitbildkatalog in m_keys.
			pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
			pi.PropertyChanged  += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
			m_properties.Add("IdLeitbildkatalog", pi);
        	
			// Create the FIA_tats PropertyItem
			pi = new PropertyItem(this, "FIA_tats", typeof(System.Single?), false, false, false);
			pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
			pi.PropertyChanged  += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
			m_properties.Add("FIA_tats", pi);
        	
			// Create the RouteId PropertyItem
			pi = new PropertyItem(this, "RouteId", typeof(System.String), false, false, false);
			pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
			pi.PropertyChanged  += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
			m_properties.Add("RouteId", pi);
        	
			// Create the KurzRID PropertyItem
			pi = new PropertyItem(this, "KurzRID", typeof(System.Int64), true, true, true);
			// KurzRID is the only Int64 column and the second key. The DebuggerDisplay attribute
			// shows it together with IdAufnahme and State.
			pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
			pi.PropertyChanged  += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
			m_keys.Add(pi);
			m_properties.Add("KurzRID", pi);

		}		
		
		/// <summary>
		/// Each accessor looks up its item by a string literal that must match, character for
		/// character, the one passed to m_properties.Add in the constructor. This includes the
		/// lower-case start of koKritBiomasse and koKritFRI.
		/// </summary>
		public System.String Name {
			get { return (System.String)m_properties["Name"].Value; }
			set { m_properties["Name"].Value = value; }
		}		
		
		public System.Int32 IdAufnahme {
			get { return (System.Int32)m_properties["IdAufnahme"].Value; }
			set { m_properties["IdAufnahme"].Value = value; }
		}		
		
		public System.Int32 IdStrecke {
			get { return (System.Int32)m_properties["IdStrecke"].Value; }
			set { m_properties["IdStrecke"].Value = value; }
		}		
		
		public System.String StreckenName {
			get { return (System.String)m_properties["StreckenName"].Value; }
			set { m_properties["StreckenName"].Value = value; }
		}		
		
		public System.Single? FlusskmAnfang {
			get { return (System.Single?)m_properties["FlusskmAnfang"].Value; }
			// Assigning a Single? that has no value boxes to a null reference. The item then holds
			// null, and the getter's cast back to Single? yields null again.
			set { m_properties["FlusskmAnfang"].Value = value; }
		}		
		
		public System.Single? FlusskmMitte {
			get { return (System.Single?)m_properties["FlusskmMitte"].Value; }
			set { m_properties["FlusskmMitte"].Value = value; }
		}		
		
		public System.Single? FlusskmEnde {
			get { return (System.Single?)m_properties["FlusskmEnde"].Value; }
			set { m_properties["FlusskmEnde"].Value = value; }
		}		
		
		public System.Double? XMitte {
			get { return (System.Double?)m_properties["XMitte"].Value; }
			set { m_properties["XMitte"].Value = value; }
		}		
		
		public System.Double? YMitte {
			get { return (System.Double?)m_properties["YMitte"].Value; }
			set { m_properties["YMitte"].Value = value; }
		}		
		
		public System.Int16? Seehoehe {
			// A short such as 350 set here round-trips unchanged, because the setter boxes it as
			// Int16 and the getter unboxes it as Int16?.
			get { return (System.Int16?)m_properties["Seehoehe"].Value; }
			set { m_properties["Seehoehe"].Value = value; }
		}		
		
		public System.Single? EZGGroesse {
			get { return (System.Single?)m_properties["EZGGroesse"].Value; }
			set { m_properties["EZGGroesse"].Value = value; }
		}		
		
		public System.DateTime Datum {
			// Like IdStrecke, this getter throws NullReferenceException if the item still holds
			// null, since a DateTime cannot be unboxed from null.
			get { return (System.DateTime)m_properties["Datum"].Value; }
			set { m_properties["Datum"].Value = value; }
		}		
		
		public System.String Fischregion {
			get { return (System.String)m_properties["Fischregion"].Value; }
			set { m_properties["Fischregion"].Value = value; }
		}		
		
		public System.Double? Abundanz {
			get { return (System.Double?)m_properties["Abundanz"].Value; }
			set { m_properties["Abundanz"].Value = value; }
		}		
		
		public System.Double? Biomasse {
			get { return (System.Double?)m_properties["Biomasse"].Value; }
			set { m_properties["Biomasse"].Value = value; }
		}		
		
		public System.Double? BewAbundanz {
			get { return (System.Double?)m_properties["BewAbundanz"].Value; }
			set { m_properties["BewAbundanz"].Value = value; }
		}		
		
		public System.Double? BewBiomasse {
			get { return (System.Double?)m_properties["BewBiomasse"].Value; }
			set { m_properties["BewBiomasse"].Value = value; }
		}		
		
		public System.Boolean? koKritBiomasse {
			// Returns null, true or false exactly as stored. A Boolean? cannot be used directly as
			// an if condition, so callers must handle the null case first.
			get { return (System.Boolean?)m_properties["koKritBiomasse"].Value; }
			set { m_properties["koKritBiomasse"].Value = value; }
		}		
		
		public System.Boolean? koKritFRI {
			get { return (System.Boolean?)m_properties["koKritFRI"].Value; }
			set { m_properties["koKritFRI"].Value = value; }
		}		
		
		public System.Double? BewertungZustand {
			get { return (System.Double?)m_properties["BewertungZustand"].Value; }
			set { m_properties["BewertungZustand"].Value = value; }
		}		
		
		public System.Int32? IdLeitbildkatalog {
			// Returns null when the item holds null, unlike the key property of the same name in
			// AufnahmeLetzteBewertungView, whose getter casts to Int32.
			get { return (System.Int32?)m_properties["IdLeitbildkatalog"].Value; }
			set { m_properties["IdLeitbildkatalog"].Value = value; }
		}		
		
		public System.Single? FIA_tats {
			get { return (System.Single?)m_properties["FIA_tats"].Value; }
			set { m_properties["FIA_tats"].Value = value; }
		}		
		
		public System.String RouteId {
			get { return (System.String)m_properties["RouteId"].Value; }
			set { m_properties["RouteId"].Value = value; }
		}		
		
		public System.Int64 KurzRID {
			// The key setter writes its item exactly as the other setters write theirs; this class
			// has no separate path for key columns.
			get { return (System.Int64)m_properties["KurzRID"].Value; }
			set { m_properties["KurzRID"].Value = value; }
		}		

	}
}

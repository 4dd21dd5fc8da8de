/*
 * Maps one row of a stretch listing onto an entity whose column values are held in property items
 * stored in the inherited m_properties dictionary and reached by name. The row carries survey
 * dates, river-km positions, assessment results and a survey count. The constructor registers all
 * columns first and then one navigation link to the fish-region lookup, so it must finish before
 * any accessor runs. Item and navigation events are forwarded to handlers inherited from
 * EntityBase. When a region lookup is assigned, FixupFischRegion writes its code into
 * IdFischRegion, or null when the link is cleared.
 */
namespace Dralatia.FDA.Common.ObjectModel
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;

    /// <summary>
    /// Only IdStrecke appears in the debugger summary because it is the sole item added to m_keys.
    /// </summary>
    [DebuggerDisplay("[StreckeListView] IdStrecke={IdStrecke}, State={State}")]
    public class StreckeListView : Dralatia.FDA.Common.ObjectModel.EntityBase, System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Constructor. Provides initialization of the class StreckeListView
        /// </summary>
        public StreckeListView()
        {
            Dralatia.FDA.Common.ObjectModel.PropertyItem item;
            
            // IdStrecke is the only column with the first flag true and the only one added to
            // m_keys, so the entity is identified by this single int.
            item = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "IdStrecke", typeof(int), true, true, true);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            this.m_keys.Add(item);
            this.m_properties.Add("IdStrecke", item);

            // StreckenName, IdGewaesser and Laenge are the only non-key columns registered with
            // the second flag true. Each one is wired exactly like the other columns.
            item = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "StreckenName", typeof(string), false, true, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            this.m_properties.Add("StreckenName", item);

            item = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "MessStelleNummer", typeof(string), false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            this.m_properties.Add("MessStelleNummer", item);

            // IdGewaesser is registered as a plain int here, so its getter unboxes to int and
            // throws if the stored Value is null.
            item = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "IdGewaesser", typeof(int), false, true, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            this.m_properties.Add("IdGewaesser", item);

            // MinAufnahmeDatum and MaxAufnahmeDatum are separate nullable DateTime columns, and
            // each getter returns null when nothing is stored.
            item = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "MinAufnahmeDatum", typeof(Nullable<System.DateTime>), false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            this.m_properties.Add("MinAufnahmeDatum", item);

            item = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "MaxAufnahmeDatum", typeof(Nullable<System.DateTime>), false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            this.m_properties.Add("MaxAufnahmeDatum", item);

            // The three river-km positions are independent nullable floats, and any of them may be
            // null on its own.
            item = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "FlusskmAnfang", typeof(Nullable<float>), false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            this.m_properties.Add("FlusskmAnfang", item);

            item = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "FlusskmMitte", typeof(Nullable<float>), false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            this.m_properties.Add("FlusskmMitte", item);

            item = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "FlusskmEnde", typeof(Nullable<float>), false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            this.m_properties.Add("FlusskmEnde", item);

            // The name is spelled IdFischRegion with a capital R, and every later lookup uses that
            // exact string. This column and the key are the only items with the third flag true,
            // and it is the foreign key for the FischRegion navigation item.
            item = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "IdFischRegion", typeof(Nullable<byte>), false, false, true);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            this.m_properties.Add("IdFischRegion", item);

            // FischBioregion is a plain string column with no navigation item, so setting it links
            // to no lookup entity in this class.
            item = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "FischBioregion", typeof(string), false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            this.m_properties.Add("FischBioregion", item);

            item = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "ErgebnisBestandsdaten", typeof(string), false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            this.m_properties.Add("ErgebnisBestandsdaten", item);

            // koKritBiomasse and koKritFRI are nullable bools, so each can be true, false or
            // unset.
            item = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "koKritBiomasse", typeof(Nullable<bool>), false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            this.m_properties.Add("koKritBiomasse", item);

            item = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "koKritFRI", typeof(Nullable<bool>), false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            this.m_properties.Add("koKritFRI", item);

            // BewertungZustand is registered as Nullable<double>, while ErgebnisDominanz below is
            // Nullable<float>. The stored boxed value must match each registered type exactly, or
            // the getter's cast throws InvalidCastException.
            item = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "BewertungZustand", typeof(Nullable<double>), false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            this.m_properties.Add("BewertungZustand", item);

            item = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "ErgebnisDominanz", typeof(Nullable<float>), false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            this.m_properties.Add("ErgebnisDominanz", item);

            // Laenge is a non-nullable float, so reading it while its Value is null throws during
            // unboxing.
            item = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "Laenge", typeof(float), false, true, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            this.m_properties.Add("Laenge", item);

            item = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "DatumBewertung", typeof(Nullable<System.DateTime>), false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            this.m_properties.Add("DatumBewertung", item);

            // AufnahmeCount is a nullable int, so a row without a count reads back as null rather
            // than zero.
            item = new Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "AufnahmeCount", typeof(Nullable<int>), false, false, false);
            item.PropertyChanging += OnPropertyItemValueChanging;
            item.PropertyChanged += OnPropertyItemValueChanged;
            this.m_properties.Add("AufnahmeCount", item);


            // Navigation setup comes after every column, because it indexes m_properties for the
            // foreign-key item.
            Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemBase navProperty;

            // The region link is registered in both directions: the IdFischRegion item references
            // the navigation item, and the navigation item takes IdFischRegion as its foreign key.
            // FixupFischRegion is passed in as its callback.
            navProperty = new Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<FischRegionLookup>(this, "FischRegion", FixupFischRegion, true);
            this.m_properties["IdFischRegion"].AddNavigationPropertyReference(navProperty);
            navProperty.AddForeignKeyReference(this.m_properties["IdFischRegion"]);
            navProperty.PropertyChanging += OnNavigationPropertyChanging;
            navProperty.PropertyChanged += OnNavigationPropertyChanged;
            this.m_navProperties.Add("FischRegion", navProperty);

        }

        /// <summary>
        /// The getter unboxes the key to int, so it throws if IdStrecke has no value yet.
        /// </summary>
        public int IdStrecke
        {
            get
            {
                return (int)(this.m_properties["IdStrecke"].Value);
            }
            set
            {
                this.m_properties["IdStrecke"].Value = value;
            }
        }
        public string StreckenName
        {
            get
            {
                return (string)(this.m_properties["StreckenName"].Value);
            }
            set
            {
                this.m_properties["StreckenName"].Value = value;
            }
        }
        public string MessStelleNummer
        {
            get
            {
                return (string)(this.m_properties["MessStelleNummer"].Value);
            }
            set
            {
                this.m_properties["MessStelleNummer"].Value = value;
            }
        }
        /// <summary>
        /// Like the key, this getter casts to non-nullable int, so a null stored value throws here
        /// instead of returning null.
        /// </summary>
        public int IdGewaesser
        {
            get
            {
                return (int)(this.m_properties["IdGewaesser"].Value);
            }
            set
            {
                this.m_properties["IdGewaesser"].Value = value;
            }
        }
        public Nullable<System.DateTime> MinAufnahmeDatum
        {
            get
            {
                return (Nullable<System.DateTime>)(this.m_properties["MinAufnahmeDatum"].Value);
            }
            set
            {
                this.m_properties["MinAufnahmeDatum"].Value = value;
            }
        }
        public Nullable<System.DateTime> MaxAufnahmeDatum
        {
            get
            {
                return (Nullable<System.DateTime>)(this.m_properties["MaxAufnahmeDatum"].Value);
            }
            set
            {
                this.m_properties["MaxAufnahmeDatum"].Value = value;
            }
        }
        public Nullable<float> FlusskmAnfang
        {
            get
            {
                return (Nullable<float>)(this.m_properties["FlusskmAnfang"].Value);
            }
            set
            {
                this.m_properties["FlusskmAnfang"].Value = value;
            }
        }
        public Nullable<float> FlusskmMitte
        {
            get
            {
                return (Nullable<float>)(this.m_properties["FlusskmMitte"].Value);
            }
            set
            {
                this.m_properties["FlusskmMitte"].Value = value;
            }
        }
        public Nullable<float> FlusskmEnde
        {
            get
            {
                return (Nullable<float>)(this.m_properties["FlusskmEnde"].Value);
            }
            set
            {
                this.m_properties["FlusskmEnde"].Value = value;
            }
        }
        /// <summary>
        /// Casting a boxed null to Nullable&lt;byte&gt; returns null, so this foreign key reads
        /// safely while no region is assigned.
        /// </summary>
        public Nullable<byte> IdFischRegion
        {
            get
            {
                return (Nullable<byte>)(this.m_properties["IdFischRegion"].Value);
            }
            set
            {
                this.m_properties["IdFischRegion"].Value = value;
            }
        }
        public string FischBioregion
        {
            get
            {
                return (string)(this.m_properties["FischBioregion"].Value);
            }
            set
            {
                this.m_properties["FischBioregion"].Value = value;
            }
        }
        public string ErgebnisBestandsdaten
        {
            get
            {
                return (string)(this.m_properties["ErgebnisBestandsdaten"].Value);
            }
            set
            {
                this.m_properties["ErgebnisBestandsdaten"].Value = value;
            }
        }
        public Nullable<bool> koKritBiomasse
        {
            get
            {
                return (Nullable<bool>)(this.m_properties["koKritBiomasse"].Value);
            }
            set
            {
                this.m_properties["koKritBiomasse"].Value = value;
            }
        }
        public Nullable<bool> koKritFRI
        {
            get
            {
                return (Nullable<bool>)(this.m_properties["koKritFRI"].Value);
            }
            set
            {
                this.m_properties["koKritFRI"].Value = value;
            }
        }
        public Nullable<double> BewertungZustand
        {
            get
            {
                return (Nullable<double>)(this.m_properties["BewertungZustand"].Value);
            }
            set
            {
                this.m_properties["BewertungZustand"].Value = value;
            }
        }
        public Nullable<float> ErgebnisDominanz
        {
            get
            {
                return (Nullable<float>)(this.m_properties["ErgebnisDominanz"].Value);
            }
            set
            {
                this.m_properties["ErgebnisDominanz"].Value = value;
            }
        }
        /// <summary>
        /// The non-nullable float cast means the stored Value must be a boxed float. A boxed double
        /// or a null would make this getter throw.
        /// </summary>
        public float Laenge
        {
            get
            {
                return (float)(this.m_properties["Laenge"].Value);
            }
            set
            {
                this.m_properties["Laenge"].Value = value;
            }
        }
        public Nullable<System.DateTime> DatumBewertung
        {
            get
            {
                return (Nullable<System.DateTime>)(this.m_properties["DatumBewertung"].Value);
            }
            set
            {
                this.m_properties["DatumBewertung"].Value = value;
            }
        }
        public Nullable<int> AufnahmeCount
        {
            get
            {
                return (Nullable<int>)(this.m_properties["AufnahmeCount"].Value);
            }
            set
            {
                this.m_properties["AufnahmeCount"].Value = value;
            }
        }

        /// <summary>
        /// Hidden from the debugger's variable windows, so inspecting the entity does not evaluate
        /// the navigation getter.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FischRegionLookup FischRegion
        {
            get
            {
                // The base navigation item stored under FischRegion is cast to the typed item
                // registered in the constructor to reach ValueTyped. A name mismatch would fail
                // the lookup.
                return ((Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<FischRegionLookup>)this.m_navProperties["FischRegion"]).ValueTyped;
            }
            set
            {
                ((Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<FischRegionLookup>)this.m_navProperties["FischRegion"]).ValueTyped = value;
            }
        }

        /// <summary>
        /// Copies the linked lookup's Code into IdFischRegion. For example, a region with Code 5
        /// sets IdFischRegion to 5, and a null link sets it to null. Because the assignment goes
        /// through the property setter, it raises the column item's changing and changed events.
        /// </summary>
        private void FixupFischRegion(FischRegionLookup previousValue)
        {
            if (this.FischRegion != null)
            {
                IdFischRegion = FischRegion.Code;
            }
            else
            {
                IdFischRegion = null;
            }
        }
    }
    
}

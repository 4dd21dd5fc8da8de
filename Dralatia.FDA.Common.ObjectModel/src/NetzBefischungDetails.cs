// Known namespaces
using System.Linq;

using System.Diagnostics;
using System.ComponentModel.DataAnnotations;

using System;

namespace Dralatia.FDA.Common.ObjectModel
{
    /// <summary>
    /// Every column is stored in a PropertyItem and every relation in a navigation item, both
    /// looked up by name. The public properties below only cast and forward, so each name they use
    /// must match the name registered in the constructor exactly.
    /// </summary>
    [DebuggerDisplay("[NetzBefischungDetails] IdBefischung={IdBefischung}, State={State}")]
    public class NetzBefischungDetails : EditableEntityBase, IValidateableObject
    {

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public NetzBefischungDetails()
        {

            // Properties

            PropertyItem setupProp = null;
            // Each column is registered with its name and CLR type, and its changing and changed
            // events are routed to the entity's handlers. IdBefischung is the only column added to
            // m_keys, which makes it the sole key.
            setupProp = new PropertyItem(this, "IdBefischung", typeof(System.Int32), true, true, true);
            setupProp.PropertyChanging += OnPropertyItemValueChanging;
            setupProp.PropertyChanged += OnPropertyItemValueChanged;
            m_keys.Add(setupProp);
            m_properties.Add("IdBefischung", setupProp);
            setupProp = new PropertyItem(this, "IdNetzTyp", typeof(System.Byte), false, true, true);
            setupProp.PropertyChanging += OnPropertyItemValueChanging;
            setupProp.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("IdNetzTyp", setupProp);
            // Optional columns are declared as Nullable types, so their getters can return null.
            // IdBefischung and IdNetzTyp are the only value-type columns declared without
            // Nullable.
            setupProp = new PropertyItem(this, "IdReusenTyp", typeof(Nullable<System.Byte>), false, false, true);
            setupProp.PropertyChanging += OnPropertyItemValueChanging;
            setupProp.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("IdReusenTyp", setupProp);
            setupProp = new PropertyItem(this, "XKoord", typeof(Nullable<System.Double>), false, false, false);
            setupProp.PropertyChanging += OnPropertyItemValueChanging;
            setupProp.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("XKoord", setupProp);
            setupProp = new PropertyItem(this, "YKoord", typeof(Nullable<System.Double>), false, false, false);
            setupProp.PropertyChanging += OnPropertyItemValueChanging;
            setupProp.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("YKoord", setupProp);
            setupProp = new PropertyItem(this, "tmspBeginn", typeof(Nullable<System.DateTime>), false, false, false);
            setupProp.PropertyChanging += OnPropertyItemValueChanging;
            setupProp.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("tmspBeginn", setupProp);
            setupProp = new PropertyItem(this, "tmspEnde", typeof(Nullable<System.DateTime>), false, false, false);
            setupProp.PropertyChanging += OnPropertyItemValueChanging;
            setupProp.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("tmspEnde", setupProp);
            setupProp = new PropertyItem(this, "Laenge", typeof(Nullable<float>), false, false, false);
            setupProp.PropertyChanging += OnPropertyItemValueChanging;
            setupProp.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Laenge", setupProp);
            setupProp = new PropertyItem(this, "Hoehe", typeof(Nullable<float>), false, false, false);
            setupProp.PropertyChanging += OnPropertyItemValueChanging;
            setupProp.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Hoehe", setupProp);
            setupProp = new PropertyItem(this, "TiefeMin", typeof(Nullable<float>), false, false, false);
            setupProp.PropertyChanging += OnPropertyItemValueChanging;
            setupProp.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("TiefeMin", setupProp);
            setupProp = new PropertyItem(this, "TiefeMax", typeof(Nullable<float>), false, false, false);
            setupProp.PropertyChanging += OnPropertyItemValueChanging;
            setupProp.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("TiefeMax", setupProp);
            setupProp = new PropertyItem(this, "TiefeUeberGrund", typeof(Nullable<float>), false, false, false);
            setupProp.PropertyChanging += OnPropertyItemValueChanging;
            setupProp.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("TiefeUeberGrund", setupProp);
            setupProp = new PropertyItem(this, "IdAusrichtung", typeof(Nullable<System.Byte>), false, false, true);
            setupProp.PropertyChanging += OnPropertyItemValueChanging;
            setupProp.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("IdAusrichtung", setupProp);
            setupProp = new PropertyItem(this, "Kehlweite", typeof(Nullable<System.Int16>), false, false, false);
            setupProp.PropertyChanging += OnPropertyItemValueChanging;
            setupProp.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Kehlweite", setupProp);
            setupProp = new PropertyItem(this, "Bekoedert", typeof(Nullable<System.Boolean>), false, false, false);
            setupProp.PropertyChanging += OnPropertyItemValueChanging;
            setupProp.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Bekoedert", setupProp);
            setupProp = new PropertyItem(this, "IdReuseAusrichtung", typeof(Nullable<System.Byte>), false, false, true);
            setupProp.PropertyChanging += OnPropertyItemValueChanging;
            setupProp.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("IdReuseAusrichtung", setupProp);
            setupProp = new PropertyItem(this, "IdStroemungsRichtung", typeof(Nullable<System.Byte>), false, false, true);
            setupProp.PropertyChanging += OnPropertyItemValueChanging;
            setupProp.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("IdStroemungsRichtung", setupProp);
            setupProp = new PropertyItem(this, "Grundkontakt", typeof(Nullable<System.Boolean>), false, false, false);
            setupProp.PropertyChanging += OnPropertyItemValueChanging;
            setupProp.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Grundkontakt", setupProp);
            // Timestamp is the only reference-type column, so its getter casts without unboxing
            // and returns a stored null as null.
            setupProp = new PropertyItem(this, "Timestamp", typeof(System.Byte[]), false, true, true);
            setupProp.PropertyChanging += OnPropertyItemValueChanging;
            setupProp.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Timestamp", setupProp);
            setupProp = new PropertyItem(this, "Rahmenhoehe", typeof(Nullable<float>), false, false, false);
            setupProp.PropertyChanging += OnPropertyItemValueChanging;
            setupProp.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Rahmenhoehe", setupProp);
            setupProp = new PropertyItem(this, "Rahmenbreite", typeof(Nullable<float>), false, false, false);
            setupProp.PropertyChanging += OnPropertyItemValueChanging;
            setupProp.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Rahmenbreite", setupProp);
            setupProp = new PropertyItem(this, "Ausgangsspannung", typeof(Nullable<float>), false, false, false);
            setupProp.PropertyChanging += OnPropertyItemValueChanging;
            setupProp.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Ausgangsspannung", setupProp);
            setupProp = new PropertyItem(this, "Spannung", typeof(Nullable<float>), false, false, false);
            setupProp.PropertyChanging += OnPropertyItemValueChanging;
            setupProp.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Spannung", setupProp);
            setupProp = new PropertyItem(this, "Stromstaerke", typeof(Nullable<float>), false, false, false);
            setupProp.PropertyChanging += OnPropertyItemValueChanging;
            setupProp.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Stromstaerke", setupProp);
            setupProp = new PropertyItem(this, "Leistung", typeof(Nullable<float>), false, false, false);
            setupProp.PropertyChanging += OnPropertyItemValueChanging;
            setupProp.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Leistung", setupProp);
            setupProp = new PropertyItem(this, "KathodeLaenge", typeof(Nullable<float>), false, false, false);
            setupProp.PropertyChanging += OnPropertyItemValueChanging;
            setupProp.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("KathodeLaenge", setupProp);
            setupProp = new PropertyItem(this, "IdKathodePosition", typeof(Nullable<System.Byte>), false, false, true);
            setupProp.PropertyChanging += OnPropertyItemValueChanging;
            setupProp.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("IdKathodePosition", setupProp);

            // Navigation properties

            NavigationPropertyItemBase setupNavProp = null;
            // Navigation items are created after all columns because each one looks up its key
            // column by name. Every relation is registered in both directions: the column gets a
            // reference to the navigation item, and the navigation item gets a reference to the
            // column. Befischung passes false for isForeignKeyOrIdentifyingRelationship; every
            // other relation passes true.
            setupNavProp = new NavigationPropertyItemEntity<Dralatia.FDA.Common.ObjectModel.Befischung>(this, "Befischung", new FixupMethod<Dralatia.FDA.Common.ObjectModel.Befischung>(this.FixupBefischung), false);
            m_properties["IdBefischung"].AddNavigationPropertyReference(setupNavProp);
            ((NavigationPropertyItemEntity)setupNavProp).AddForeignKeyReference(m_properties["IdBefischung"]);
            setupNavProp.PropertyChanging += OnNavigationPropertyChanging;
            setupNavProp.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("Befischung", setupNavProp);
            // NetzTyp's key column, IdNetzTyp, is not nullable, unlike the key columns of the
            // other lookups.
            setupNavProp = new NavigationPropertyItemEntity<Dralatia.FDA.Common.ObjectModel.NetzTypLookup>(this, "NetzTyp", new FixupMethod<Dralatia.FDA.Common.ObjectModel.NetzTypLookup>(this.FixupNetzTyp), true);
            m_properties["IdNetzTyp"].AddNavigationPropertyReference(setupNavProp);
            ((NavigationPropertyItemEntity)setupNavProp).AddForeignKeyReference(m_properties["IdNetzTyp"]);
            setupNavProp.PropertyChanging += OnNavigationPropertyChanging;
            setupNavProp.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("NetzTyp", setupNavProp);
            setupNavProp = new NavigationPropertyItemEntity<Dralatia.FDA.Common.ObjectModel.ReuseAusrichtungLookup>(this, "ReuseAusrichtung", new FixupMethod<Dralatia.FDA.Common.ObjectModel.ReuseAusrichtungLookup>(this.FixupReuseAusrichtung), true);
            m_properties["IdReuseAusrichtung"].AddNavigationPropertyReference(setupNavProp);
            ((NavigationPropertyItemEntity)setupNavProp).AddForeignKeyReference(m_properties["IdReuseAusrichtung"]);
            setupNavProp.PropertyChanging += OnNavigationPropertyChanging;
            setupNavProp.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("ReuseAusrichtung", setupNavProp);
            setupNavProp = new NavigationPropertyItemEntity<Dralatia.FDA.Common.ObjectModel.ReusenTypLookup>(this, "ReusenTyp", new FixupMethod<Dralatia.FDA.Common.ObjectModel.ReusenTypLookup>(this.FixupReusenTyp), true);
            m_properties["IdReusenTyp"].AddNavigationPropertyReference(setupNavProp);
            ((NavigationPropertyItemEntity)setupNavProp).AddForeignKeyReference(m_properties["IdReusenTyp"]);
            setupNavProp.PropertyChanging += OnNavigationPropertyChanging;
            setupNavProp.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("ReusenTyp", setupNavProp);
            // Ausrichtung and StroemungsRichtung both point to RichtungLookup, but each keeps its
            // own navigation item, key column and fixup.
            setupNavProp = new NavigationPropertyItemEntity<Dralatia.FDA.Common.ObjectModel.RichtungLookup>(this, "Ausrichtung", new FixupMethod<Dralatia.FDA.Common.ObjectModel.RichtungLookup>(this.FixupAusrichtung), true);
            m_properties["IdAusrichtung"].AddNavigationPropertyReference(setupNavProp);
            ((NavigationPropertyItemEntity)setupNavProp).AddForeignKeyReference(m_properties["IdAusrichtung"]);
            setupNavProp.PropertyChanging += OnNavigationPropertyChanging;
            setupNavProp.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("Ausrichtung", setupNavProp);
            setupNavProp = new NavigationPropertyItemEntity<Dralatia.FDA.Common.ObjectModel.RichtungLookup>(this, "StroemungsRichtung", new FixupMethod<Dralatia.FDA.Common.ObjectModel.RichtungLookup>(this.FixupStroemungsRichtung), true);
            m_properties["IdStroemungsRichtung"].AddNavigationPropertyReference(setupNavProp);
            ((NavigationPropertyItemEntity)setupNavProp).AddForeignKeyReference(m_properties["IdStroemungsRichtung"]);
            setupNavProp.PropertyChanging += OnNavigationPropertyChanging;
            setupNavProp.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("StroemungsRichtung", setupNavProp);
            // KathodePosition is the only relation here whose lookup side keeps a collection of
            // these detail records; FixupKathodePosition maintains it.
            setupNavProp = new NavigationPropertyItemEntity<Dralatia.FDA.Common.ObjectModel.KathodePositionLookup>(this, "KathodePosition", new FixupMethod<Dralatia.FDA.Common.ObjectModel.KathodePositionLookup>(this.FixupKathodePosition), true);
            m_properties["IdKathodePosition"].AddNavigationPropertyReference(setupNavProp);
            ((NavigationPropertyItemEntity)setupNavProp).AddForeignKeyReference(m_properties["IdKathodePosition"]);
            setupNavProp.PropertyChanging += OnNavigationPropertyChanging;
            setupNavProp.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("KathodePosition", setupNavProp);
        }

        #endregion //Constructor

        #region Properties

        public System.Int32 IdBefischung
        {
            // An unboxing cast must match the stored type exactly. The setter stores a boxed
            // Int32, so the cast succeeds, but a null held in the PropertyItem cannot be unboxed
            // to Int32 and throws.
            get => (System.Int32)((PropertyItem)m_properties["IdBefischung"]).Value;
            // Writes go through the PropertyItem rather than a field, so every assignment reaches
            // the handlers hooked up in the constructor.
            set => ((PropertyItem)m_properties["IdBefischung"]).Value = value;
        }

        public System.Byte IdNetzTyp
        {
            get => (System.Byte)((PropertyItem)m_properties["IdNetzTyp"]).Value;
            set => ((PropertyItem)m_properties["IdNetzTyp"]).Value = value;
        }

        public Nullable<System.Byte> IdReusenTyp
        {
            // Casting a stored null to Nullable<byte> yields null, and a boxed byte such as 4
            // yields 4, so optional columns read back without error whether set or not.
            get => (Nullable<System.Byte>)((PropertyItem)m_properties["IdReusenTyp"]).Value;
            set => ((PropertyItem)m_properties["IdReusenTyp"]).Value = value;
        }

        public Nullable<System.Double> XKoord
        {
            get => (Nullable<System.Double>)((PropertyItem)m_properties["XKoord"]).Value;
            set => ((PropertyItem)m_properties["XKoord"]).Value = value;
        }

        public Nullable<System.Double> YKoord
        {
            get => (Nullable<System.Double>)((PropertyItem)m_properties["YKoord"]).Value;
            set => ((PropertyItem)m_properties["YKoord"]).Value = value;
        }

        public Nullable<System.DateTime> tmspBeginn
        {
            get => (Nullable<System.DateTime>)((PropertyItem)m_properties["tmspBeginn"]).Value;
            set => ((PropertyItem)m_properties["tmspBeginn"]).Value = value;
        }

        public Nullable<System.DateTime> tmspEnde
        {
            get => (Nullable<System.DateTime>)((PropertyItem)m_properties["tmspEnde"]).Value;
            set => ((PropertyItem)m_properties["tmspEnde"]).Value = value;
        }

        public Nullable<float> Laenge
        {
            get => (Nullable<float>)((PropertyItem)m_properties["Laenge"]).Value;
            set => ((PropertyItem)m_properties["Laenge"]).Value = value;
        }

        public Nullable<float> Hoehe
        {
            get => (Nullable<float>)((PropertyItem)m_properties["Hoehe"]).Value;
            set => ((PropertyItem)m_properties["Hoehe"]).Value = value;
        }

        public Nullable<float> TiefeMin
        {
            get => (Nullable<float>)((PropertyItem)m_properties["TiefeMin"]).Value;
            set => ((PropertyItem)m_properties["TiefeMin"]).Value = value;
        }

        public Nullable<float> TiefeMax
        {
            get => (Nullable<float>)((PropertyItem)m_properties["TiefeMax"]).Value;
            set => ((PropertyItem)m_properties["TiefeMax"]).Value = value;
        }

        public Nullable<float> TiefeUeberGrund
        {
            get => (Nullable<float>)((PropertyItem)m_properties["TiefeUeberGrund"]).Value;
            set => ((PropertyItem)m_properties["TiefeUeberGrund"]).Value = value;
        }

        public Nullable<System.Byte> IdAusrichtung
        {
            get => (Nullable<System.Byte>)((PropertyItem)m_properties["IdAusrichtung"]).Value;
            set => ((PropertyItem)m_properties["IdAusrichtung"]).Value = value;
        }

        public Nullable<System.Int16> Kehlweite
        {
            get => (Nullable<System.Int16>)((PropertyItem)m_properties["Kehlweite"]).Value;
            set => ((PropertyItem)m_properties["Kehlweite"]).Value = value;
        }

        public Nullable<System.Boolean> Bekoedert
        {
            get => (Nullable<System.Boolean>)((PropertyItem)m_properties["Bekoedert"]).Value;
            set => ((PropertyItem)m_properties["Bekoedert"]).Value = value;
        }

        public Nullable<System.Byte> IdReuseAusrichtung
        {
            get => (Nullable<System.Byte>)((PropertyItem)m_properties["IdReuseAusrichtung"]).Value;
            set => ((PropertyItem)m_properties["IdReuseAusrichtung"]).Value = value;
        }

        public Nullable<System.Byte> IdStroemungsRichtung
        {
            get => (Nullable<System.Byte>)((PropertyItem)m_properties["IdStroemungsRichtung"]).Value;
            set => ((PropertyItem)m_properties["IdStroemungsRichtung"]).Value = value;
        }

        public Nullable<System.Boolean> Grundkontakt
        {
            get => (Nullable<System.Boolean>)((PropertyItem)m_properties["Grundkontakt"]).Value;
            set => ((PropertyItem)m_properties["Grundkontakt"]).Value = value;
        }

        public System.Byte[] Timestamp
        {
            get => (System.Byte[])((PropertyItem)m_properties["Timestamp"]).Value;
            set => ((PropertyItem)m_properties["Timestamp"]).Value = value;
        }

        public Nullable<float> Rahmenhoehe
        {
            get => (Nullable<float>)((PropertyItem)m_properties["Rahmenhoehe"]).Value;
            set => ((PropertyItem)m_properties["Rahmenhoehe"]).Value = value;
        }

        public Nullable<float> Rahmenbreite
        {
            get => (Nullable<float>)((PropertyItem)m_properties["Rahmenbreite"]).Value;
            set => ((PropertyItem)m_properties["Rahmenbreite"]).Value = value;
        }

        public Nullable<float> Ausgangsspannung
        {
            get => (Nullable<float>)((PropertyItem)m_properties["Ausgangsspannung"]).Value;
            set => ((PropertyItem)m_properties["Ausgangsspannung"]).Value = value;
        }

        public Nullable<float> Spannung
        {
            get => (Nullable<float>)((PropertyItem)m_properties["Spannung"]).Value;
            set => ((PropertyItem)m_properties["Spannung"]).Value = value;
        }

        public Nullable<float> Stromstaerke
        {
            get => (Nullable<float>)((PropertyItem)m_properties["Stromstaerke"]).Value;
            set => ((PropertyItem)m_properties["Stromstaerke"]).Value = value;
        }

        public Nullable<float> Leistung
        {
            get => (Nullable<float>)((PropertyItem)m_properties["Leistung"]).Value;
            set => ((PropertyItem)m_properties["Leistung"]).Value = value;
        }

        public Nullable<float> KathodeLaenge
        {
            get => (Nullable<float>)((PropertyItem)m_properties["KathodeLaenge"]).Value;
            set => ((PropertyItem)m_properties["KathodeLaenge"]).Value = value;
        }

        public Nullable<System.Byte> IdKathodePosition
        {
            get => (Nullable<System.Byte>)((PropertyItem)m_properties["IdKathodePosition"]).Value;
            set => ((PropertyItem)m_properties["IdKathodePosition"]).Value = value;
        }

        /// <summary>
        /// Reading this can trigger a lazy load through ValueTyped. Setting it runs the attach and
        /// notification steps there, followed by FixupBefischung.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Befischung Befischung
        {
            get
            {
                var nav =
                    (NavigationPropertyItemEntity<Befischung>)m_navProperties[
                        "Befischung"];
                return nav.ValueTyped;
            }
            set
            {
                var nav =
                    (NavigationPropertyItemEntity<Befischung>)m_navProperties[
                        "Befischung"];
                nav.ValueTyped = value;
            }
        }

        /// <summary>
        /// Keeps the one-to-one link consistent in both directions. The old Befischung's
        /// back-reference is cleared only while it still points to this record, so a Befischung
        /// already linked to another details record keeps that link. If the back-reference setter
        /// then assigns this.Befischung again, the setter of ValueTyped sees the same reference and
        /// goes no further.
        /// </summary>
        private void FixupBefischung(Befischung previousValue)
        {
            // Scalar navigation property
            if ((previousValue != null) && (previousValue.NetzBefischungDetails == this))
            {
                previousValue.NetzBefischungDetails = null;
            }

            // IdBefischung is copied only when the new Befischung has a data provider, so a
            // detached Befischung leaves the key as it is. Setting Befischung to null never
            // changes IdBefischung.
            if (Befischung != null)
            {
                Befischung.NetzBefischungDetails = this;
                if (this.Befischung.DataProvider != null)
                {
                    this.IdBefischung = this.Befischung.IdBefischung;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public NetzTypLookup NetzTyp
        {
            get
            {
                var nav =
                    (NavigationPropertyItemEntity<NetzTypLookup>)m_navProperties[
                        "NetzTyp"];
                return nav.ValueTyped;
            }
            set
            {
                var nav =
                    (NavigationPropertyItemEntity<NetzTypLookup>)m_navProperties[
                        "NetzTyp"];
                nav.ValueTyped = value;
            }
        }

        /// <summary>
        /// Copies the lookup's Code into IdNetzTyp; for example, a NetzTypLookup with Code 3 sets
        /// IdNetzTyp to 3. There is no null branch, so clearing NetzTyp leaves IdNetzTyp at its
        /// last value.
        /// </summary>
        private void FixupNetzTyp(NetzTypLookup previousValue)
        {
            // Scalar navigation property
            if (NetzTyp != null)
            {
                this.IdNetzTyp = this.NetzTyp.Code;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public ReuseAusrichtungLookup ReuseAusrichtung
        {
            get
            {
                var nav =
                    (NavigationPropertyItemEntity<ReuseAusrichtungLookup>)m_navProperties[
                        "ReuseAusrichtung"];
                return nav.ValueTyped;
            }
            set
            {
                var nav =
                    (NavigationPropertyItemEntity<ReuseAusrichtungLookup>)m_navProperties[
                        "ReuseAusrichtung"];
                nav.ValueTyped = value;
            }
        }

        /// <summary>
        /// A chosen lookup's Code becomes IdReuseAusrichtung, and clearing the navigation property
        /// resets the key to null, so column and reference agree either way. ReusenTyp, Ausrichtung
        /// and StroemungsRichtung follow the same pattern below.
        /// </summary>
        private void FixupReuseAusrichtung(ReuseAusrichtungLookup previousValue)
        {
            // Scalar navigation property
            if (ReuseAusrichtung != null)
            {
                this.IdReuseAusrichtung = this.ReuseAusrichtung.Code;
            }
            else
            {
                // This writes the Nullable<byte> default, which is null, straight to the
                // PropertyItem. It goes through the same changing and changed events as the typed
                // setter.
                this.m_properties["IdReuseAusrichtung"].Value = default(Nullable<System.Byte>);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public ReusenTypLookup ReusenTyp
        {
            get
            {
                var nav =
                    (NavigationPropertyItemEntity<ReusenTypLookup>)m_navProperties[
                        "ReusenTyp"];
                return nav.ValueTyped;
            }
            set
            {
                var nav =
                    (NavigationPropertyItemEntity<ReusenTypLookup>)m_navProperties[
                        "ReusenTyp"];
                nav.ValueTyped = value;
            }
        }

        /// <summary>
        /// For example, a ReusenTyp with Code 5 sets IdReusenTyp to 5, and setting ReusenTyp to
        /// null then sets IdReusenTyp to null.
        /// </summary>
        private void FixupReusenTyp(ReusenTypLookup previousValue)
        {
            // Scalar navigation property
            if (ReusenTyp != null)
            {
                this.IdReusenTyp = this.ReusenTyp.Code;
            }
            else
            {
                this.m_properties["IdReusenTyp"].Value = default(Nullable<System.Byte>);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public RichtungLookup Ausrichtung
        {
            get
            {
                var nav =
                    (NavigationPropertyItemEntity<RichtungLookup>)m_navProperties[
                        "Ausrichtung"];
                return nav.ValueTyped;
            }
            set
            {
                var nav =
                    (NavigationPropertyItemEntity<RichtungLookup>)m_navProperties[
                        "Ausrichtung"];
                nav.ValueTyped = value;
            }
        }

        /// <summary>
        /// Ausrichtung and StroemungsRichtung share a lookup type, but each fixup writes only its
        /// own key column, so setting one never changes the other.
        /// </summary>
        private void FixupAusrichtung(RichtungLookup previousValue)
        {
            // Scalar navigation property
            if (Ausrichtung != null)
            {
                this.IdAusrichtung = this.Ausrichtung.Code;
            }
            else
            {
                this.m_properties["IdAusrichtung"].Value = default(Nullable<System.Byte>);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public RichtungLookup StroemungsRichtung
        {
            get
            {
                var nav =
                    (NavigationPropertyItemEntity<RichtungLookup>)m_navProperties[
                        "StroemungsRichtung"];
                return nav.ValueTyped;
            }
            set
            {
                var nav =
                    (NavigationPropertyItemEntity<RichtungLookup>)m_navProperties[
                        "StroemungsRichtung"];
                nav.ValueTyped = value;
            }
        }

        private void FixupStroemungsRichtung(RichtungLookup previousValue)
        {
            // Scalar navigation property
            if (StroemungsRichtung != null)
            {
                this.IdStroemungsRichtung = this.StroemungsRichtung.Code;
            }
            else
            {
                this.m_properties["IdStroemungsRichtung"].Value = default(Nullable<System.Byte>);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public KathodePositionLookup KathodePosition
        {
            get
            {
                var nav =
                    (NavigationPropertyItemEntity<KathodePositionLookup>)m_navProperties[
                        "KathodePosition"];
                return nav.ValueTyped;
            }
            set
            {
                var nav =
                    (NavigationPropertyItemEntity<KathodePositionLookup>)m_navProperties[
                        "KathodePosition"];
                nav.ValueTyped = value;
            }
        }

        /// <summary>
        /// Besides the key, this fixup maintains the lookup's tfNetzBefischungDetails collection.
        /// The record is removed from the previous position's collection and added to the new
        /// one's, so moving it from lookup A to lookup B leaves it only in B's collection.
        /// </summary>
        private void FixupKathodePosition(KathodePositionLookup previousValue)
        {
            // Remove ourself from the previous entities collection.
            if ((previousValue != null) && (((KathodePositionLookup)previousValue).tfNetzBefischungDetails.Contains(this)))
            {
                ((KathodePositionLookup)previousValue).tfNetzBefischungDetails.RemoveInternal(this);
            }

            // Add ourself to the new entity's collection
            if (KathodePosition != null && ((KathodePositionLookup)this.KathodePosition).tfNetzBefischungDetails != null)
            {
                // The Contains check keeps the record from being added twice when the new lookup's
                // collection already holds it.
                if (!((KathodePositionLookup)this.KathodePosition).tfNetzBefischungDetails.Contains(this))
                {
                    ((KathodePositionLookup)this.KathodePosition).tfNetzBefischungDetails.AddInternal(this);
                }
                // The key is copied after the collection update, so a handler on
                // IdKathodePosition's change already finds the record in the new lookup's
                // collection.
                this.IdKathodePosition = this.KathodePosition.Code;
            }
            else
            {
                // Otherwise IdKathodePosition is reset to null.
                this.m_properties["IdKathodePosition"].Value = default(Nullable<System.Byte>);
            }
        }

        #endregion
        #region bool Delete();

        /// <summary>
        /// Re-entry guard for Delete, set only while RemoveEntity runs.
        /// </summary>
        bool m_deleting = false;
        /// <summary>
        /// Removal is handed to the data provider, and an entity without a provider is left
        /// unchanged. If RemoveEntity calls Delete on this entity again, the guard returns at once
        /// instead of recursing. The finally block clears the flag even when removal throws, so a
        /// later Delete can still run.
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
                if (m_dataProvider != null)
                {
                    // Remove the entity
                    this.m_dataProvider.RemoveEntity((Dralatia.FDA.Common.ObjectModel.EntityBase)this);
                }
            }
            finally
            {
                m_deleting = false;
            }
        }


        #endregion
    }
}

/*
 * Represents one read-only row keyed by IdAufnahme together with ArtCode, carrying sort values,
 * several name and text columns and nullable numeric columns. Like the other views it derives from
 * EntityBase and keeps every column in a named PropertyItem in m_properties, with each typed
 * property only casting or storing that item's Value. The constructor wires each item's changing
 * and changed events to the inherited handlers. It adds the two key items to m_keys in the order
 * they are registered: IdAufnahme first, ArtCode partway through the list.
 */
#pragma warning disable CS1591
#region ArtenuebersichtView

using System.Diagnostics;
using System.ComponentModel;

namespace Dralatia.FDA.Common.ObjectModel
{
    [DebuggerDisplay("[ArtenuebersichtView] IdAufnahme={IdAufnahme}, ArtCode={ArtCode}, State={State}")]
    public class ArtenuebersichtView : EntityBase
    {
		#region ctor

        public ArtenuebersichtView()
            : base()
        {
            // The local is reused for every block: create the item, attach both events to the
            // inherited handlers, then register it. Only IdAufnahme and ArtCode pass true as the
            // first flag and are also added to m_keys.
            PropertyItem p = default(PropertyItem);
            
            p = new PropertyItem(this, "IdAufnahme", typeof(int), true, true, true);
            p.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            p.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_keys.Add(p);
            m_properties.Add("IdAufnahme", p);

            // Sortierung is a non-nullable int and passes true as the second flag, unlike the
            // nullable SortierungFamilie that follows it.
            p = new PropertyItem(this, "Sortierung", typeof(int), false, true, false);
            p.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            p.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("Sortierung", p);

            p = new PropertyItem(this, "SortierungFamilie", typeof(byte?), false, false, false);
            p.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            p.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("SortierungFamilie", p);

            p = new PropertyItem(this, "Familie", typeof(string), false, true, false);
            p.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            p.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("Familie", p);

            p = new PropertyItem(this, "NameDt", typeof(string), false, false, false);
            p.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            p.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("NameDt", p);

            p = new PropertyItem(this, "WissName", typeof(string), false, true, false);
            p.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            p.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("WissName", p);

            p = new PropertyItem(this, "SpeciesCode", typeof(string), false, true, false);
            p.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            p.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("SpeciesCode", p);

            p = new PropertyItem(this, "Leitbild", typeof(string), false, false, false);
            p.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            p.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("Leitbild", p);

            p = new PropertyItem(this, "Neozoa", typeof(string), false, false, false);
            p.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            p.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("Neozoa", p);

            p = new PropertyItem(this, "FFH", typeof(string), false, false, false);
            p.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            p.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("FFH", p);

            p = new PropertyItem(this, "AktGefaehrdung", typeof(string), false, false, false);
            p.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            p.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("AktGefaehrdung", p);

            p = new PropertyItem(this, "IUCN", typeof(string), false, false, false);
            p.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            p.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("IUCN", p);

            p = new PropertyItem(this, "AnzahlIndividuen", typeof(int?), false, false, false);
            p.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            p.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("AnzahlIndividuen", p);

            // ArtCode sits between the data columns but is the second key entry; moving this block
            // above IdAufnahme would reverse the order of entries in m_keys.
            p = new PropertyItem(this, "ArtCode", typeof(string), true, true, true);
            p.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            p.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_keys.Add(p);
            m_properties.Add("ArtCode", p);

            // IdLeitbildkatalog is stored as a plain nullable int here; no navigation item is
            // built for it, so nothing fills it from a related object.
            p = new PropertyItem(this, "IdLeitbildkatalog", typeof(int?), false, false, false);
            p.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            p.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("IdLeitbildkatalog", p);

            p = new PropertyItem(this, "NameEngl", typeof(string), false, false, false);
            p.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            p.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("NameEngl", p);
        }

        #endregion


        #region Properties

        /// <summary>
        /// Unboxes to int, so a null Value throws NullReferenceException and a boxed value of any
        /// other type throws InvalidCastException.
        /// </summary>
        public int IdAufnahme
        {
            get
            {
                return (int)m_properties["IdAufnahme"].Value;
            }
            set
            {
                m_properties["IdAufnahme"].Value = value;
            }
        }
        /// <summary>
        /// Same strict unboxing as the key: the item must hold a boxed int, so a row whose
        /// Sortierung is null throws on read rather than returning 0.
        /// </summary>
        public int Sortierung
        {
            get
            {
                return (int)m_properties["Sortierung"].Value;
            }
            set
            {
                m_properties["Sortierung"].Value = value;
            }
        }
        /// <summary>
        /// The item must hold a boxed byte or null; a boxed int such as 12 throws
        /// InvalidCastException instead of narrowing.
        /// </summary>
        public byte? SortierungFamilie
        {
            get
            {
                return (byte?)m_properties["SortierungFamilie"].Value;
            }
            set
            {
                m_properties["SortierungFamilie"].Value = value;
            }
        }
        /// <summary>
        /// String getters accept null, so missing text reads as null; only a non-string value in
        /// the item throws.
        /// </summary>
        public string Familie
        {
            get
            {
                return (string)m_properties["Familie"].Value;
            }
            set
            {
                m_properties["Familie"].Value = value;
            }
        }
        public string NameDt
        {
            get
            {
                return (string)m_properties["NameDt"].Value;
            }
            set
            {
                m_properties["NameDt"].Value = value;
            }
        }
        public string WissName
        {
            get
            {
                return (string)m_properties["WissName"].Value;
            }
            set
            {
                m_properties["WissName"].Value = value;
            }
        }
        public string SpeciesCode
        {
            get
            {
                return (string)m_properties["SpeciesCode"].Value;
            }
            set
            {
                m_properties["SpeciesCode"].Value = value;
            }
        }
        public string Leitbild
        {
            get
            {
                return (string)m_properties["Leitbild"].Value;
            }
            set
            {
                m_properties["Leitbild"].Value = value;
            }
        }
        public string Neozoa
        {
            get
            {
                return (string)m_properties["Neozoa"].Value;
            }
            set
            {
                m_properties["Neozoa"].Value = value;
            }
        }
        public string FFH
        {
            get
            {
                return (string)m_properties["FFH"].Value;
            }
            set
            {
                m_properties["FFH"].Value = value;
            }
        }
        public string AktGefaehrdung
        {
            get
            {
                return (string)m_properties["AktGefaehrdung"].Value;
            }
            set
            {
                m_properties["AktGefaehrdung"].Value = value;
            }
        }
        public string IUCN
        {
            get
            {
                return (string)m_properties["IUCN"].Value;
            }
            set
            {
                m_properties["IUCN"].Value = value;
            }
        }
        /// <summary>
        /// Requires a boxed int or null in the item; a boxed long such as 100L throws
        /// InvalidCastException even though it would fit.
        /// </summary>
        public int? AnzahlIndividuen
        {
            get
            {
                return (int?)m_properties["AnzahlIndividuen"].Value;
            }
            set
            {
                m_properties["AnzahlIndividuen"].Value = value;
            }
        }
        public string ArtCode
        {
            get
            {
                return (string)m_properties["ArtCode"].Value;
            }
            set
            {
                m_properties["ArtCode"].Value = value;
            }
        }
        /// <summary>
        /// Has the same exact-type rule as AnzahlIndividuen: a boxed int or null, nothing wider.
        /// </summary>
        public int? IdLeitbildkatalog
        {
            get
            {
                return (int?)m_properties["IdLeitbildkatalog"].Value;
            }
            set
            {
                m_properties["IdLeitbildkatalog"].Value = value;
            }
        }
        /// <summary>
        /// NameEngl is the last item the constructor registers; like the other strings, it reads as
        /// null when unset.
        /// </summary>
        public string NameEngl
        {
            get
            {
                return (string)m_properties["NameEngl"].Value;
            }
            set
            {
                m_properties["NameEngl"].Value = value;
            }
        }
        #endregion
    }
}

#endregion
#pragma warning restore CS1591

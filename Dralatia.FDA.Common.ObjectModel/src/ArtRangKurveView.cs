/*
 * Describes one read-only row keyed by the pair IdAufnahme and ArtCode, and derives from
 * EntityBase rather than the editable base with its navigation items and Delete. Every column
 * lives in a named PropertyItem in m_properties, and each typed property only casts or stores that
 * item's Value. The constructor wires each item's changing and changed events to the inherited
 * handlers. It adds both key items to m_keys, IdAufnahme first and ArtCode last.
 */
#pragma warning disable CS1591
#region ArtRangKurveView

using System.Diagnostics;
using System.ComponentModel;

namespace Dralatia.FDA.Common.ObjectModel
{
    [DebuggerDisplay("[ArtRangKurveView] IdAufnahme={IdAufnahme}, ArtCode={ArtCode}, State={State}")]
    public class ArtRangKurveView : EntityBase
    {
		#region ctor

        public ArtRangKurveView()
            : base()
        {
            // Each block creates an item, attaches both events and registers it; only the two key
            // items pass true as the first flag and are added to m_keys.
            PropertyItem p = default(PropertyItem);
            
            p = new PropertyItem(this, "IdAufnahme", typeof(int), true, true, true);
            p.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            p.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_keys.Add(p);
            m_properties.Add("IdAufnahme", p);

            p = new PropertyItem(this, "AnzahlIndividuen", typeof(int?), false, false, false);
            p.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            p.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("AnzahlIndividuen", p);

            // SpeciesCode, WissName and Stroemungsgilde_Text pass true as the second flag, unlike
            // the nullable columns around them.
            p = new PropertyItem(this, "SpeciesCode", typeof(string), false, true, false);
            p.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            p.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("SpeciesCode", p);

            p = new PropertyItem(this, "WissName", typeof(string), false, true, false);
            p.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            p.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("WissName", p);

            p = new PropertyItem(this, "Stroemungsgilde_Code", typeof(byte?), false, false, false);
            p.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            p.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("Stroemungsgilde_Code", p);

            p = new PropertyItem(this, "Stroemungsgilde_Text", typeof(string), false, true, false);
            p.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            p.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("Stroemungsgilde_Text", p);

            // ArtCode comes after the data columns but is still the second key entry; moving this
            // block above IdAufnahme would reverse the order of entries in m_keys.
            p = new PropertyItem(this, "ArtCode", typeof(string), true, true, true);
            p.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            p.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_keys.Add(p);
            m_properties.Add("ArtCode", p);
        }

        #endregion


        #region Properties

        /// <summary>
        /// The getter unboxes to int, so it throws NullReferenceException if the item's Value is
        /// still null.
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
        /// <summary>
        /// Unboxes to byte?, so the item must hold a boxed byte or null; a boxed int such as 3
        /// throws InvalidCastException instead of converting.
        /// </summary>
        public byte? Stroemungsgilde_Code
        {
            get
            {
                return (byte?)m_properties["Stroemungsgilde_Code"].Value;
            }
            set
            {
                m_properties["Stroemungsgilde_Code"].Value = value;
            }
        }
        public string Stroemungsgilde_Text
        {
            get
            {
                return (string)m_properties["Stroemungsgilde_Text"].Value;
            }
            set
            {
                m_properties["Stroemungsgilde_Text"].Value = value;
            }
        }
        /// <summary>
        /// String casts accept null, so an unset ArtCode reads as null, but any non-string value in
        /// the item throws InvalidCastException.
        /// </summary>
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
        #endregion
    }
}

#endregion
#pragma warning restore CS1591

/*
 * Holds one row of a length-frequency listing. For a sample id and species code, it records a
 * length together with a count, a computed count and the German species name. The three
 * identifying values are PropertyItems placed in m_keys, the rest go only into m_properties, and
 * every item forwards its change events to the base class. There are no navigation links or
 * culture handling.
 */
using System.Linq.Expressions;
using System.Diagnostics;

namespace Dralatia.FDA.Common.ObjectModel
{
    [DebuggerDisplay("[LaengenfrequenzView] IdAufnahme={IdAufnahme}, ArtCode={ArtCode}, Länge={Länge}, State={State}")]
    public class LaengenfrequenzView :  EntityBase
    {
        #region Construction
		public LaengenfrequenzView()
		{
			// The key is composite, added to m_keys in the order IdAufnahme, ArtCode, Länge. Two
			// rows for the same sample and species differ only by length, for example 12.5 and
			// 13.0.
			PropertyItem p = new PropertyItem(this, "IdAufnahme", typeof(int), true, true, true);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_keys.Add(p);
			m_properties.Add("IdAufnahme", p);
			p = new PropertyItem(this, "ArtCode", typeof(string), true, true, true);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_keys.Add(p);
			m_properties.Add("ArtCode", p);
			// Länge is a double, so any comparison by value treats 12.5 and 12.500001 as different
			// lengths.
			p = new PropertyItem(this, "Länge", typeof(double), true, true, true);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_keys.Add(p);
			m_properties.Add("Länge", p);
			// Anzahl is int? and BerechnetAnzahl is double?, so their getters cast to nullable
			// types and return null for a missing value instead of throwing.
			p = new PropertyItem(this, "Anzahl", typeof(int?), false, false, false);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Anzahl", p);
			p = new PropertyItem(this, "NameDt", typeof(string), false, false, false);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("NameDt", p);
			p = new PropertyItem(this, "BerechnetAnzahl", typeof(double?), false, false, false);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("BerechnetAnzahl", p);
		}
        #endregion

        #region Properties

        public int IdAufnahme
        {
            get { return (int)m_properties["IdAufnahme"].Value; }
            set { m_properties["IdAufnahme"].Value = value; }
        }
        
        public string ArtCode
        {
            get { return (string)m_properties["ArtCode"].Value; }
            set { m_properties["ArtCode"].Value = value; }
        }
        
        public double Länge
        {
            // Unlike Anzahl, Länge unboxes to a plain double, so a null stored value throws here.
            get { return (double)m_properties["Länge"].Value; }
            set { m_properties["Länge"].Value = value; }
        }
        
        public int? Anzahl
        {
            get { return (int?)m_properties["Anzahl"].Value; }
            set { m_properties["Anzahl"].Value = value; }
        }
        
        public string NameDt
        {
            get { return (string)m_properties["NameDt"].Value; }
            set { m_properties["NameDt"].Value = value; }
        }
        
        public double? BerechnetAnzahl
        {
            get { return (double?)m_properties["BerechnetAnzahl"].Value; }
            set { m_properties["BerechnetAnzahl"].Value = value; }
        }
        
        #endregion

    }

}

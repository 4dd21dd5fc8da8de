/*
 * Maps one row of a view that pairs each recording with its import date, measuring-site and sample
 * numbers, and survey reason and type. The constructor registers each column as a PropertyItem,
 * wires it to the entity's shared change handlers and marks IdAufnahme as the single key. The
 * public properties read and write those items by name. No navigation properties are declared, so
 * related records are reached only through the id values.
 */
using System;
using System.Diagnostics;

namespace Dralatia.FDA.Common.ObjectModel
{
    [DebuggerDisplay("[AufnahmeImportdatumView] IdAufnahme={IdAufnahme}, State={State}")]
    public class AufnahmeImportdatumView : EntityBase
    {
        /// <summary>
        /// IdAufnahme is the only column passed true for the first flag and added to m_keys, so it
        /// alone identifies the row.
        /// </summary>
        public AufnahmeImportdatumView()
        {
            PropertyItem pi;
            pi = new PropertyItem(this, "IdAufnahme", typeof(Int32), true, true, true);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_keys.Add(pi);
            m_properties.Add("IdAufnahme", pi);
            pi = new PropertyItem(this, "IdStrecke", typeof(Int32), false, true, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("IdStrecke", pi);
            pi = new PropertyItem(this, "Name", typeof(String), false, true, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Name", pi);
            pi = new PropertyItem(this, "StreckenName", typeof(String), false, true, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("StreckenName", pi);
            pi = new PropertyItem(this, "FDAFDBAuftraggeberID", typeof(Nullable<Int16>), false, false, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("FDAFDBAuftraggeberID", pi);
            pi = new PropertyItem(this, "Datum", typeof(DateTime), false, true, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Datum", pi);
            // Importdatum is a non-nullable DateTime, so its getter throws if Value is null rather
            // than returning DateTime.MinValue.
            pi = new PropertyItem(this, "Importdatum", typeof(DateTime), false, true, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Importdatum", pi);
            pi = new PropertyItem(this, "MessStelleNummer", typeof(String), false, false, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("MessStelleNummer", pi);
            pi = new PropertyItem(this, "Probennummer", typeof(String), false, false, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Probennummer", pi);
            // ErhebungsGrund and ErhebungsTyp are nullable but of different widths, Int16 and
            // Byte. Each getter's unboxing needs exactly that type, so a boxed Int32 of 2 would
            // throw for either one.
            pi = new PropertyItem(this, "ErhebungsGrund", typeof(Nullable<Int16>), false, false, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("ErhebungsGrund", pi);
            pi = new PropertyItem(this, "ErhebungsTyp", typeof(Nullable<Byte>), false, false, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("ErhebungsTyp", pi);
        }

        #region Public Member
        /// <summary>
        /// The getter casts the stored object straight to Int32, so the item must already hold a
        /// value when the key is read.
        /// </summary>
        public Int32 IdAufnahme
        {
            get { return (Int32)m_properties["IdAufnahme"].Value; }
            set { m_properties["IdAufnahme"].Value = value; }
        }

        public Int32 IdStrecke
        {
            get { return (Int32)m_properties["IdStrecke"].Value; }
            set { m_properties["IdStrecke"].Value = value; }
        }

        public String Name
        {
            get { return (String)m_properties["Name"].Value; }
            set { m_properties["Name"].Value = value; }
        }

        public String StreckenName
        {
            get { return (String)m_properties["StreckenName"].Value; }
            set { m_properties["StreckenName"].Value = value; }
        }

        public Nullable<Int16> FDAFDBAuftraggeberID
        {
            get { return (Nullable<Int16>)m_properties["FDAFDBAuftraggeberID"].Value; }
            set { m_properties["FDAFDBAuftraggeberID"].Value = value; }
        }

        public DateTime Datum
        {
            get { return (DateTime)m_properties["Datum"].Value; }
            set { m_properties["Datum"].Value = value; }
        }

        public DateTime Importdatum
        {
            get { return (DateTime)m_properties["Importdatum"].Value; }
            set { m_properties["Importdatum"].Value = value; }
        }

        public String MessStelleNummer
        {
            get { return (String)m_properties["MessStelleNummer"].Value; }
            set { m_properties["MessStelleNummer"].Value = value; }
        }

        public String Probennummer
        {
            get { return (String)m_properties["Probennummer"].Value; }
            set { m_properties["Probennummer"].Value = value; }
        }

        public Nullable<Int16> ErhebungsGrund
        {
            get { return (Nullable<Int16>)m_properties["ErhebungsGrund"].Value; }
            set { m_properties["ErhebungsGrund"].Value = value; }
        }

        public Nullable<Byte> ErhebungsTyp
        {
            get { return (Nullable<Byte>)m_properties["ErhebungsTyp"].Value; }
            set { m_properties["ErhebungsTyp"].Value = value; }
        }
        #endregion
    }
}

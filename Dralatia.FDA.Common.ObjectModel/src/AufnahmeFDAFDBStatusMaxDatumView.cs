/*
 * Maps one row of a recording view that carries the latest status, the report-sent and completion
 * flags, and the sample number. The constructor registers every column as a PropertyItem under its
 * name and wires each one to the entity's shared change handlers. The public properties only read
 * and write those items by name. Only IdAufnahme is a key, and no navigation properties are
 * declared, so the class holds ids and no linked objects.
 */
using System;
using System.Diagnostics;

namespace Dralatia.FDA.Common.ObjectModel
{
    [DebuggerDisplay("[AufnahmeFDAFDBStatusMaxDatumView] IdAufnahme={IdAufnahme}, State={State}")]
    public class AufnahmeFDAFDBStatusMaxDatumView : EntityBase
    {
        /// <summary>
        /// IdAufnahme is the only column passed true for the first flag and the only one added to
        /// m_keys, so the recording id alone identifies this entity.
        /// </summary>
        public AufnahmeFDAFDBStatusMaxDatumView()
        {
            PropertyItem pi;
            pi = new PropertyItem(this, "IdAufnahme", typeof(Int32), true, true, true);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_keys.Add(pi);
            m_properties.Add("IdAufnahme", pi);
            // IdStrecke is a plain column here, not part of the key, and nothing links it to a
            // related record.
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
            // Columns that may be empty are registered as Nullable<T> and read back with the same
            // Nullable<T> cast, so null passes through. The non-nullable columns must always hold
            // a boxed value of their exact type.
            pi = new PropertyItem(this, "Detailwasserkoerper", typeof(Nullable<Int32>), false, false, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Detailwasserkoerper", pi);
            pi = new PropertyItem(this, "MessStelleNummer", typeof(String), false, false, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("MessStelleNummer", pi);
            pi = new PropertyItem(this, "Datum", typeof(DateTime), false, true, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Datum", pi);
            pi = new PropertyItem(this, "FDAFDBAuftraggeberID", typeof(Nullable<Int16>), false, false, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("FDAFDBAuftraggeberID", pi);
            pi = new PropertyItem(this, "FDAFDBAuftraggeber_Text", typeof(String), false, false, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("FDAFDBAuftraggeber_Text", pi);
            pi = new PropertyItem(this, "Probennummer", typeof(String), false, false, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Probennummer", pi);
            // BerichtGesendet and Abgeschlossen are Boolean, not Nullable<Boolean>, so a null
            // Value makes their getters throw NullReferenceException.
            pi = new PropertyItem(this, "BerichtGesendet", typeof(Boolean), false, true, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("BerichtGesendet", pi);
            pi = new PropertyItem(this, "DiskussionBearbeiter", typeof(String), false, false, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("DiskussionBearbeiter", pi);
            pi = new PropertyItem(this, "FIA", typeof(Nullable<Single>), false, false, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("FIA", pi);
            pi = new PropertyItem(this, "Status", typeof(Byte), false, true, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Status", pi);
            pi = new PropertyItem(this, "Statustext", typeof(String), false, false, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Statustext", pi);
            pi = new PropertyItem(this, "Abgeschlossen", typeof(Boolean), false, true, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Abgeschlossen", pi);
            pi = new PropertyItem(this, "Auftraggeber", typeof(Nullable<Int32>), false, false, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Auftraggeber", pi);
        }

        #region Public Member
        /// <summary>
        /// The key accessor's name string must match the constructor's registration; a mismatch
        /// only shows up when the indexer runs.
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

        public Nullable<Int32> Detailwasserkoerper
        {
            get { return (Nullable<Int32>)m_properties["Detailwasserkoerper"].Value; }
            set { m_properties["Detailwasserkoerper"].Value = value; }
        }

        public String MessStelleNummer
        {
            get { return (String)m_properties["MessStelleNummer"].Value; }
            set { m_properties["MessStelleNummer"].Value = value; }
        }

        public DateTime Datum
        {
            get { return (DateTime)m_properties["Datum"].Value; }
            set { m_properties["Datum"].Value = value; }
        }

        public Nullable<Int16> FDAFDBAuftraggeberID
        {
            get { return (Nullable<Int16>)m_properties["FDAFDBAuftraggeberID"].Value; }
            set { m_properties["FDAFDBAuftraggeberID"].Value = value; }
        }

        public String FDAFDBAuftraggeber_Text
        {
            get { return (String)m_properties["FDAFDBAuftraggeber_Text"].Value; }
            set { m_properties["FDAFDBAuftraggeber_Text"].Value = value; }
        }

        public String Probennummer
        {
            get { return (String)m_properties["Probennummer"].Value; }
            set { m_properties["Probennummer"].Value = value; }
        }

        public Boolean BerichtGesendet
        {
            get { return (Boolean)m_properties["BerichtGesendet"].Value; }
            set { m_properties["BerichtGesendet"].Value = value; }
        }

        public String DiskussionBearbeiter
        {
            get { return (String)m_properties["DiskussionBearbeiter"].Value; }
            set { m_properties["DiskussionBearbeiter"].Value = value; }
        }

        /// <summary>
        /// Unboxing to Nullable&lt;Single&gt; accepts a boxed Single or null; a boxed Double such
        /// as 1.5 throws InvalidCastException.
        /// </summary>
        public Nullable<Single> FIA
        {
            get { return (Nullable<Single>)m_properties["FIA"].Value; }
            set { m_properties["FIA"].Value = value; }
        }

        /// <summary>
        /// Status is read as a Byte, so its values span 0 to 255 and the stored object must be a
        /// boxed Byte.
        /// </summary>
        public Byte Status
        {
            get { return (Byte)m_properties["Status"].Value; }
            set { m_properties["Status"].Value = value; }
        }

        public String Statustext
        {
            get { return (String)m_properties["Statustext"].Value; }
            set { m_properties["Statustext"].Value = value; }
        }

        public Boolean Abgeschlossen
        {
            get { return (Boolean)m_properties["Abgeschlossen"].Value; }
            set { m_properties["Abgeschlossen"].Value = value; }
        }

        /// <summary>
        /// Auftraggeber is Nullable&lt;Int32&gt;, while FDAFDBAuftraggeberID is
        /// Nullable&lt;Int16&gt;. They are separate columns, and each getter needs its own boxed
        /// type.
        /// </summary>
        public Nullable<Int32> Auftraggeber
        {
            get { return (Nullable<Int32>)m_properties["Auftraggeber"].Value; }
            set { m_properties["Auftraggeber"].Value = value; }
        }
        #endregion
    }
}

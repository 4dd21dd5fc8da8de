/*
 * Event record with an int key IdEreignis, an optional date, free text for period, name, place and
 * description, and a byte[] Timestamp. Each field is a PropertyItem registered under the same
 * string its accessors use. Each is wired to the base handlers, so changing Name, for example,
 * raises PropertyChanging and PropertyChanged for "Name". The class declares no navigation
 * properties, so editing and cancelling affect only these simple values.
 */
using System;
using System.Diagnostics;

namespace Dralatia.FDA.Common.ObjectModel
{
    [DebuggerDisplay("[Ereignis] IdEreignis={IdEreignis}, State={State}")]
    public class Ereignis : EditableEntityBase, IValidateableObject
    {
        /// <summary>
        /// Set while Delete runs, so a nested Delete on the same object returns at once.
        /// </summary>
        private bool m_deleting;

        public Ereignis() : base()
        {
            PropertyItem property = null;

            property = new PropertyItem(this, "IdEreignis", typeof(int), true, true, true);
            property.PropertyChanging += OnPropertyItemValueChanging;
            property.PropertyChanged += OnPropertyItemValueChanged;
            // Only IdEreignis goes into m_keys, so key matching and GetDumpString use it alone.
            m_keys.Add(property);
            m_properties.Add("IdEreignis", property);

            property = new PropertyItem(this, "Datum", typeof(DateTime?), false, false, false);
            property.PropertyChanging += OnPropertyItemValueChanging;
            property.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Datum", property);

            property = new PropertyItem(this, "Zeitraum", typeof(string), false, false, false);
            property.PropertyChanging += OnPropertyItemValueChanging;
            property.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Zeitraum", property);

            property = new PropertyItem(this, "Name", typeof(string), false, false, false);
            property.PropertyChanging += OnPropertyItemValueChanging;
            property.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Name", property);

            property = new PropertyItem(this, "Ort", typeof(string), false, false, false);
            property.PropertyChanging += OnPropertyItemValueChanging;
            property.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Ort", property);

            property = new PropertyItem(this, "Beschreibung", typeof(string), false, false, false);
            property.PropertyChanging += OnPropertyItemValueChanging;
            property.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Beschreibung", property);

            property = new PropertyItem(this, "Timestamp", typeof(byte[]), false, true, true);
            property.PropertyChanging += OnPropertyItemValueChanging;
            property.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Timestamp", property);

        }

        /// <summary>
        /// The unboxing cast needs Value to hold an int; a null Value would throw
        /// NullReferenceException.
        /// </summary>
        public int IdEreignis
        {
            get
            {
                return (int)m_properties["IdEreignis"].Value;
            }
            set
            {
                m_properties["IdEreignis"].Value = value;
            }
        }

        /// <summary>
        /// Nullable, so an unset date reads as null without throwing.
        /// </summary>
        public DateTime? Datum
        {
            get
            {
                return (DateTime?)m_properties["Datum"].Value;
            }
            set
            {
                m_properties["Datum"].Value = value;
            }
        }

        public string Zeitraum
        {
            get
            {
                return (string)m_properties["Zeitraum"].Value;
            }
            set
            {
                m_properties["Zeitraum"].Value = value;
            }
        }

        public string Name
        {
            get
            {
                return (string)m_properties["Name"].Value;
            }
            set
            {
                m_properties["Name"].Value = value;
            }
        }

        public string Ort
        {
            get
            {
                return (string)m_properties["Ort"].Value;
            }
            set
            {
                m_properties["Ort"].Value = value;
            }
        }

        public string Beschreibung
        {
            get
            {
                return (string)m_properties["Beschreibung"].Value;
            }
            set
            {
                m_properties["Beschreibung"].Value = value;
            }
        }

        public byte[] Timestamp
        {
            get
            {
                return (byte[])m_properties["Timestamp"].Value;
            }
            set
            {
                m_properties["Timestamp"].Value = value;
            }
        }

        /// <summary>
        /// Asks the data provider to remove this entity; without a provider nothing happens. If
        /// removal calls Delete again on the same object, the inner call returns at once. The
        /// finally block clears the flag even when RemoveEntity throws, so a later Delete still
        /// runs.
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
                m_dataProvider?.RemoveEntity(this);
            }
            finally
            {
                m_deleting = false;
            }
        }
    }
}

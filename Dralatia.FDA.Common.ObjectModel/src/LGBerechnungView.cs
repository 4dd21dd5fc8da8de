/*
 * Holds one row of length and weight data in PropertyItem objects stored by name, the same way the
 * editable entities do, with IdFisch as the only key. It derives from EntityBase rather than
 * EditableEntityBase. It has no navigation items, fixups or Delete override, so changing a column
 * here touches no other entity. Each accessor unboxes the stored value to the type declared for it
 * in the constructor, which means the value types must agree exactly.
 */
namespace Dralatia.FDA.Common.ObjectModel
{
    using System.Diagnostics;

    /// <summary>
    /// Entity base class for entity 'LGBerechnungView'.
    /// </summary>
    [DebuggerDisplay("[LGBerechnungView] IdFisch={IdFisch}, State={State}")]
    public class LGBerechnungView : EntityBase
    {
        //************************
        // Constructor

        /// <summary>
        /// Creates a new <see cref="LGBerechnungView" /> instance.
        /// </summary>
        public LGBerechnungView()
            : base()
        {
            // Primitive properties

            PropertyItem propArtCode = new PropertyItem(this, @"ArtCode", typeof(string), false, true, false);
            // Every column uses the same wiring as the editable entities: change events go to the
            // base handlers, and the item is registered under the same name the accessor uses.
            propArtCode.PropertyChanging += this.OnPropertyItemValueChanging;
            propArtCode.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add(@"ArtCode", propArtCode);

            // IdGewaesser is a non-nullable int here, unlike the int? of the same name in
            // LeitbildKatalog. A row with no river id therefore cannot be read through this
            // getter.
            PropertyItem propIdGewaesser = new PropertyItem(this, @"IdGewaesser", typeof(int), false, true, false);
            propIdGewaesser.PropertyChanging += this.OnPropertyItemValueChanging;
            propIdGewaesser.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add(@"IdGewaesser", propIdGewaesser);

            PropertyItem propIdAufnahme = new PropertyItem(this, @"IdAufnahme", typeof(int), false, true, false);
            propIdAufnahme.PropertyChanging += this.OnPropertyItemValueChanging;
            propIdAufnahme.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add(@"IdAufnahme", propIdAufnahme);

            // FischRegion is only a byte? column here, not a navigation to a lookup as in
            // LeitbildKatalog. No fixup keeps it in step with anything.
            PropertyItem propFischRegion = new PropertyItem(this, @"FischRegion", typeof(byte?), false, false, false);
            propFischRegion.PropertyChanging += this.OnPropertyItemValueChanging;
            propFischRegion.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add(@"FischRegion", propFischRegion);

            PropertyItem propFischBioregion = new PropertyItem(this, @"FischBioregion", typeof(string), false, false, false);
            propFischBioregion.PropertyChanging += this.OnPropertyItemValueChanging;
            propFischBioregion.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add(@"FischBioregion", propFischBioregion);

            PropertyItem propFlussregion = new PropertyItem(this, @"Flussregion", typeof(byte?), false, false, false);
            propFlussregion.PropertyChanging += this.OnPropertyItemValueChanging;
            propFlussregion.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add(@"Flussregion", propFlussregion);

            // Anzahl is stored as short, and unboxing demands the exact type. If Value held a
            // boxed int 3, the (short) cast in the getter would throw InvalidCastException instead
            // of returning 3.
            PropertyItem propAnzahl = new PropertyItem(this, @"Anzahl", typeof(short), false, true, false);
            propAnzahl.PropertyChanging += this.OnPropertyItemValueChanging;
            propAnzahl.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add(@"Anzahl", propAnzahl);

            // Laenge and Gewicht are nullable, so a row without a measured length or weight reads
            // back as null rather than 0.
            PropertyItem propLaenge = new PropertyItem(this, @"Laenge", typeof(float?), false, false, false);
            propLaenge.PropertyChanging += this.OnPropertyItemValueChanging;
            propLaenge.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add(@"Laenge", propLaenge);

            PropertyItem propGewicht = new PropertyItem(this, @"Gewicht", typeof(float?), false, false, false);
            propGewicht.PropertyChanging += this.OnPropertyItemValueChanging;
            propGewicht.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add(@"Gewicht", propGewicht);

            PropertyItem propOekoRegion = new PropertyItem(this, @"OekoRegion", typeof(byte?), false, false, false);
            propOekoRegion.PropertyChanging += this.OnPropertyItemValueChanging;
            propOekoRegion.PropertyChanged += this.OnPropertyItemValueChanged;
            m_properties.Add(@"OekoRegion", propOekoRegion);

            // IdFisch is registered last but is the only entry in m_keys. The dictionary lookup by
            // name does not depend on the order of registration.
            PropertyItem propIdFisch = new PropertyItem(this, @"IdFisch", typeof(int), true, true, true);
            propIdFisch.PropertyChanging += this.OnPropertyItemValueChanging;
            propIdFisch.PropertyChanged += this.OnPropertyItemValueChanged;
            m_keys.Add(propIdFisch);
            m_properties.Add(@"IdFisch", propIdFisch);
        }

        //************************
        // Property Get Methods

        /// <summary>
        /// No summary available.
        /// </summary>
        public string ArtCode
        {
            [DebuggerStepThrough()]
            get
            {
                return (string)m_properties[@"ArtCode"].Value;
            }

            [DebuggerStepThrough()]
            set
            {
                m_properties[@"ArtCode"].Value = value;
            }
        }

        /// <summary>
        /// No summary available.
        /// </summary>
        public int IdGewaesser
        {
            [DebuggerStepThrough()]
            get
            {
                // Unboxing to int throws NullReferenceException if the item holds null.
                return (int)m_properties[@"IdGewaesser"].Value;
            }

            [DebuggerStepThrough()]
            set
            {
                m_properties[@"IdGewaesser"].Value = value;
            }
        }

        /// <summary>
        /// No summary available.
        /// </summary>
        public int IdAufnahme
        {
            [DebuggerStepThrough()]
            get
            {
                return (int)m_properties[@"IdAufnahme"].Value;
            }

            [DebuggerStepThrough()]
            set
            {
                m_properties[@"IdAufnahme"].Value = value;
            }
        }

        /// <summary>
        /// No summary available.
        /// </summary>
        public byte? FischRegion
        {
            [DebuggerStepThrough()]
            get
            {
                return (byte?)m_properties[@"FischRegion"].Value;
            }

            [DebuggerStepThrough()]
            set
            {
                m_properties[@"FischRegion"].Value = value;
            }
        }

        /// <summary>
        /// No summary available.
        /// </summary>
        public string FischBioregion
        {
            [DebuggerStepThrough()]
            get
            {
                return (string)m_properties[@"FischBioregion"].Value;
            }

            [DebuggerStepThrough()]
            set
            {
                m_properties[@"FischBioregion"].Value = value;
            }
        }

        /// <summary>
        /// No summary available.
        /// </summary>
        public byte? Flussregion
        {
            [DebuggerStepThrough()]
            get
            {
                return (byte?)m_properties[@"Flussregion"].Value;
            }

            [DebuggerStepThrough()]
            set
            {
                m_properties[@"Flussregion"].Value = value;
            }
        }

        /// <summary>
        /// No summary available.
        /// </summary>
        public short Anzahl
        {
            [DebuggerStepThrough()]
            get
            {
                // The cast must be to short, to match the type registered for Anzahl in the
                // constructor.
                return (short)m_properties[@"Anzahl"].Value;
            }

            [DebuggerStepThrough()]
            set
            {
                m_properties[@"Anzahl"].Value = value;
            }
        }

        /// <summary>
        /// No summary available.
        /// </summary>
        public float? Laenge
        {
            [DebuggerStepThrough()]
            get
            {
                // Returns null when the item holds null, so callers that compute with it must
                // handle a missing length.
                return (float?)m_properties[@"Laenge"].Value;
            }

            [DebuggerStepThrough()]
            set
            {
                m_properties[@"Laenge"].Value = value;
            }
        }

        /// <summary>
        /// No summary available.
        /// </summary>
        public float? Gewicht
        {
            [DebuggerStepThrough()]
            get
            {
                return (float?)m_properties[@"Gewicht"].Value;
            }

            [DebuggerStepThrough()]
            set
            {
                m_properties[@"Gewicht"].Value = value;
            }
        }

        /// <summary>
        /// No summary available.
        /// </summary>
        public byte? OekoRegion
        {
            [DebuggerStepThrough()]
            get
            {
                return (byte?)m_properties[@"OekoRegion"].Value;
            }

            [DebuggerStepThrough()]
            set
            {
                m_properties[@"OekoRegion"].Value = value;
            }
        }

        /// <summary>
        /// No summary available.
        /// </summary>
        public int IdFisch
        {
            [DebuggerStepThrough()]
            get
            {
                // The key value is also what the DebuggerDisplay attribute shows for this row.
                return (int)m_properties[@"IdFisch"].Value;
            }

            [DebuggerStepThrough()]
            set
            {
                m_properties[@"IdFisch"].Value = value;
            }
        }
    }
}

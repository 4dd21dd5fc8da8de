/*
 * Carries one row of figures keyed jointly by IdAufnahme and ArtCode: names, three length values,
 * a count, catch values and two method texts. It derives from EntityBase and has no navigation
 * links and no Delete. Each value lives in a property item registered in the constructor and is
 * read and written through that item's name.
 */
using System.Diagnostics;

namespace Dralatia.FDA.Common.ObjectModel
{
    [DebuggerDisplay("[BiometrieView] IdAufnahme={IdAufnahme}, ArtCode={ArtCode}, State={State}")]
    public class BiometrieView : EntityBase
    {
        /// <summary>
        /// Two items go into m_keys, IdAufnahme and ArtCode, so identity rests on the pair. Rows
        /// with the same IdAufnahme but different ArtCode are separate entities.
        /// </summary>
        public BiometrieView()
        {
            PropertyItem piNew;

            piNew = new PropertyItem(this, "IdAufnahme", typeof(int), true, true, true);
            piNew.PropertyChanging += OnPropertyItemValueChanging;
            piNew.PropertyChanged += OnPropertyItemValueChanged;
            m_keys.Add(piNew);
            m_properties.Add("IdAufnahme", piNew);

            piNew = new PropertyItem(this, "NameDt", typeof(string), false, false, false);
            piNew.PropertyChanging += OnPropertyItemValueChanging;
            piNew.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("NameDt", piNew);

            // The names MinLänge, MwLänge and MaxLänge contain umlauts. The accessors look them up
            // by these exact strings, so the spelling must match character for character in both
            // places.
            piNew = new PropertyItem(this, "MinLänge", typeof(float?), false, false, false);
            piNew.PropertyChanging += OnPropertyItemValueChanging;
            piNew.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("MinLänge", piNew);

            // MwLänge is registered as double?, while MinLänge and MaxLänge are float?. Each
            // getter casts to the type given here, so a change of type must be made in both
            // places.
            piNew = new PropertyItem(this, "MwLänge", typeof(double?), false, false, false);
            piNew.PropertyChanging += OnPropertyItemValueChanging;
            piNew.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("MwLänge", piNew);

            piNew = new PropertyItem(this, "MaxLänge", typeof(float?), false, false, false);
            piNew.PropertyChanging += OnPropertyItemValueChanging;
            piNew.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("MaxLänge", piNew);

            // nL is the only integer value among the figures.
            piNew = new PropertyItem(this, "nL", typeof(int?), false, false, false);
            piNew.PropertyChanging += OnPropertyItemValueChanging;
            piNew.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("nL", piNew);

            piNew = new PropertyItem(this, "Methode", typeof(string), false, false, false);
            piNew.PropertyChanging += OnPropertyItemValueChanging;
            piNew.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Methode", piNew);

            piNew = new PropertyItem(this, "FangW", typeof(double?), false, false, false);
            piNew.PropertyChanging += OnPropertyItemValueChanging;
            piNew.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("FangW", piNew);

            // minFangerfolg, MWFangerfolg and maxFangerfolg keep their mixed capitalisation. The
            // accessors use exactly these strings, so the registered name and the lookup name must
            // stay identical.
            piNew = new PropertyItem(this, "minFangerfolg", typeof(double?), false, false, false);
            piNew.PropertyChanging += OnPropertyItemValueChanging;
            piNew.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("minFangerfolg", piNew);

            piNew = new PropertyItem(this, "MWFangerfolg", typeof(double?), false, false, false);
            piNew.PropertyChanging += OnPropertyItemValueChanging;
            piNew.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("MWFangerfolg", piNew);

            piNew = new PropertyItem(this, "maxFangerfolg", typeof(double?), false, false, false);
            piNew.PropertyChanging += OnPropertyItemValueChanging;
            piNew.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("maxFangerfolg", piNew);

            piNew = new PropertyItem(this, "AufnahmeMethode", typeof(string), false, false, false);
            piNew.PropertyChanging += OnPropertyItemValueChanging;
            piNew.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("AufnahmeMethode", piNew);

            // ArtCode is a string and the second entry in m_keys, after IdAufnahme.
            piNew = new PropertyItem(this, "ArtCode", typeof(string), true, true, true);
            piNew.PropertyChanging += OnPropertyItemValueChanging;
            piNew.PropertyChanged += OnPropertyItemValueChanged;
            m_keys.Add(piNew);
            m_properties.Add("ArtCode", piNew);

            piNew = new PropertyItem(this, "NameEngl", typeof(string), false, false, false);
            piNew.PropertyChanging += OnPropertyItemValueChanging;
            piNew.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("NameEngl", piNew);
        }

        /// <summary>
        /// Part of the key. The cast unboxes to int, so a null Value would throw, unlike the
        /// nullable figures below, which pass a null through.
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

        /// <summary>
        /// The cast is to float?, matching the typeof given for MinLänge. A boxed double held here
        /// would fail the cast.
        /// </summary>
        public float? MinLänge
        {
            get
            {
                return (float?)m_properties["MinLänge"].Value;
            }
            set
            {
                m_properties["MinLänge"].Value = value;
            }
        }

        /// <summary>
        /// The cast is to double?, matching the registration. A boxed float held here would fail
        /// the cast.
        /// </summary>
        public double? MwLänge
        {
            get
            {
                return (double?)m_properties["MwLänge"].Value;
            }
            set
            {
                m_properties["MwLänge"].Value = value;
            }
        }

        public float? MaxLänge
        {
            get
            {
                return (float?)m_properties["MaxLänge"].Value;
            }
            set
            {
                m_properties["MaxLänge"].Value = value;
            }
        }

        /// <summary>
        /// A missing count comes back as null, not as 0.
        /// </summary>
        public int? nL
        {
            get
            {
                return (int?)m_properties["nL"].Value;
            }
            set
            {
                m_properties["nL"].Value = value;
            }
        }

        public string Methode
        {
            get
            {
                return (string)m_properties["Methode"].Value;
            }
            set
            {
                m_properties["Methode"].Value = value;
            }
        }

        /// <summary>
        /// FangW, like the three catch values below, is a double?, and null passes through
        /// unchanged.
        /// </summary>
        public double? FangW
        {
            get
            {
                return (double?)m_properties["FangW"].Value;
            }
            set
            {
                m_properties["FangW"].Value = value;
            }
        }

        public double? minFangerfolg
        {
            get
            {
                return (double?)m_properties["minFangerfolg"].Value;
            }
            set
            {
                m_properties["minFangerfolg"].Value = value;
            }
        }

        public double? MWFangerfolg
        {
            get
            {
                return (double?)m_properties["MWFangerfolg"].Value;
            }
            set
            {
                m_properties["MWFangerfolg"].Value = value;
            }
        }

        public double? maxFangerfolg
        {
            get
            {
                return (double?)m_properties["maxFangerfolg"].Value;
            }
            set
            {
                m_properties["maxFangerfolg"].Value = value;
            }
        }

        /// <summary>
        /// AufnahmeMethode and Methode are separate strings, each stored under its own name.
        /// Setting one leaves the other as it is.
        /// </summary>
        public string AufnahmeMethode
        {
            get
            {
                return (string)m_properties["AufnahmeMethode"].Value;
            }
            set
            {
                m_properties["AufnahmeMethode"].Value = value;
            }
        }

        /// <summary>
        /// Second key part. A string cast passes null through, so an unset ArtCode reads as null
        /// instead of throwing.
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
    }
}

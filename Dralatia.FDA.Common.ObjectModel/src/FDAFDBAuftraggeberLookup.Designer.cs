namespace Dralatia.FDA.Common.ObjectModel
{
	using System;
	using System.Diagnostics;
	using System.Threading;
	using System.Linq.Expressions;
	using Dralatia.FDA.Common.ObjectModel;

    [DebuggerDisplay("[FDAFDBAuftraggeberLookup] Code={Code}, State={State}")]
    public class FDAFDBAuftraggeberLookup : EntityBase
    {
        public FDAFDBAuftraggeberLookup()
        {
			PropertyItem p = new PropertyItem(this, "Code", typeof(short), true, true, true);
            p.PropertyChanging += OnPropertyItemValueChanging;
            p.PropertyChanged += OnPropertyItemValueChanged;
            m_keys.Add(p);
            m_properties.Add("Code", p);
			p = new PropertyItem(this, "TextDE", typeof(System.String), false, true, false);
            p.PropertyChanging += OnPropertyItemValueChanging;
            p.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("TextDE", p);
			p = new PropertyItem(this, "BundeslandNr", typeof(System.String), false, false, false);
            p.PropertyChanging += OnPropertyItemValueChanging;
            p.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("BundeslandNr", p);
			p = new PropertyItem(this, "TextEN", typeof(System.String), false, false, false);
            p.PropertyChanging += OnPropertyItemValueChanging;
            p.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("TextEN", p);
        }

		#region Properties

		public short Code
        {
            get
            {
                return ((short)(m_properties["Code"].Value));
            }
            set
            {
                m_properties["Code"].Value = value;
            }
        }

		public System.String TextDE
        {
            get
            {
                return ((System.String)(m_properties["TextDE"].Value));
            }
            set
            {
                m_properties["TextDE"].Value = value;
            }
        }

		public System.String BundeslandNr
        {
            get
            {
                return ((System.String)(m_properties["BundeslandNr"].Value));
            }
            set
            {
                m_properties["BundeslandNr"].Value = value;
            }
        }

		public System.String TextEN
        {
            get
            {
                return ((System.String)(m_properties["TextEN"].Value));
            }
            set
            {
                m_properties["TextEN"].Value = value;
            }
        }

		#endregion

		#region Transient Properties
		[DoNotSerialize]
		public string Text
		{
			get
			{
				if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" || Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
				{
					return TextDE;
				}
				else
				{
					return TextEN;
				}
			}
			set
			{
				if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" || Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
				{
					TextDE = value;
				}
				else
				{
					TextEN = value;
				}
			}
		}
		#endregion
    }
}

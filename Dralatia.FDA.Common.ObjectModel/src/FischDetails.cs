using System;
using System.Diagnostics;

namespace Dralatia.FDA.Common.ObjectModel
{
    /// <summary>
	/// There are no comments for FischDetails in the schema.
	/// </summary>
	[DebuggerDisplay("[FischDetails] IdFisch={IdFisch}, State={State}")]
	public  class FischDetails : EditableEntityBase, IValidateableObject
	{
		#region Private fields

		private  bool m_deleting;

		#endregion

		#region Construtors

		public FischDetails()
		{
			PropertyItem property;

			property = new PropertyItem(this, "IdFisch", typeof(int), true, true, true);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_keys.Add(property);
			m_properties.Add("IdFisch", property);

			property = new PropertyItem(this, "VerletztKopf", typeof(bool), isKey:false, isMandatoryField:true, isReadonly:false);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("VerletztKopf", property);
			
			property = new PropertyItem(this, "VerletztRuecken", typeof(bool), isKey:false, isMandatoryField:true, isReadonly:false);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("VerletztRuecken", property);
			
			property = new PropertyItem(this, "VerletztBauch", typeof(bool), isKey:false, isMandatoryField:true, isReadonly:false);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("VerletztBauch", property);
			
			property = new PropertyItem(this, "VerletztSeite", typeof(bool), isKey:false, isMandatoryField:true, isReadonly:false);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("VerletztSeite", property);
			
			property = new PropertyItem(this, "VerletztFlossen", typeof(bool), isKey:false, isMandatoryField:true, isReadonly:false);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("VerletztFlossen", property);
			
			property = new PropertyItem(this, "VerletztUrsache", typeof(string), isKey:false, isMandatoryField:false, isReadonly:false);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("VerletztUrsache", property);
			
			property = new PropertyItem(this, "IdGenEinstufung", typeof(Byte?), isKey:false, isMandatoryField:false, isReadonly:true);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("IdGenEinstufung", property);
			
			property = new PropertyItem(this, "Untersucht", typeof(bool), isKey:false, isMandatoryField:true, isReadonly:false);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Untersucht", property);
			
			property = new PropertyItem(this, "InfektBakt", typeof(bool?), isKey:false, isMandatoryField:false, isReadonly:false);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("InfektBakt", property);
			
			property = new PropertyItem(this, "InfektViral", typeof(bool?), isKey:false, isMandatoryField:false, isReadonly:false);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("InfektViral", property);
			
			property = new PropertyItem(this, "InfektPilz", typeof(bool?), isKey:false, isMandatoryField:false, isReadonly:false);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("InfektPilz", property);
			
			property = new PropertyItem(this, "MagenFuellGrad", typeof(Byte?), isKey:false, isMandatoryField:false, isReadonly:false);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("MagenFuellGrad", property);
			
			property = new PropertyItem(this, "MagInhDrift", typeof(Byte?), isKey:false, isMandatoryField:false, isReadonly:false);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("MagInhDrift", property);
			
			property = new PropertyItem(this, "MagInhBodenfauna", typeof(Byte?), isKey:false, isMandatoryField:false, isReadonly:false);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("MagInhBodenfauna", property);
			
			property = new PropertyItem(this, "MagInhZooplankton", typeof(Byte?), isKey:false, isMandatoryField:false, isReadonly:false);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("MagInhZooplankton", property);
			
			property = new PropertyItem(this, "MagInhFisch", typeof(Byte?), isKey:false, isMandatoryField:false, isReadonly:false);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("MagInhFisch", property);
			
			property = new PropertyItem(this, "MagInhAnflug", typeof(Byte?), isKey:false, isMandatoryField:false, isReadonly:false);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("MagInhAnflug", property);
			
			property = new PropertyItem(this, "MagInhPflanzlich", typeof(Byte?), isKey:false, isMandatoryField:false, isReadonly:false);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("MagInhPflanzlich", property);
			
			property = new PropertyItem(this, "MagInhDetritus", typeof(Byte?), isKey:false, isMandatoryField:false, isReadonly:false);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("MagInhDetritus", property);
			
			property = new PropertyItem(this, "MagInhChiropuppen", typeof(Byte?), isKey:false, isMandatoryField:false, isReadonly:false);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("MagInhChiropuppen", property);
			
			property = new PropertyItem(this, "Markierung", typeof(bool), isKey:false, isMandatoryField:true, isReadonly:false);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Markierung", property);
			
			property = new PropertyItem(this, "MarkGrpAlcyanblau", typeof(bool?), isKey:false, isMandatoryField:false, isReadonly:false);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("MarkGrpAlcyanblau", property);
			
			property = new PropertyItem(this, "MarkGrpFettflossen", typeof(bool?), isKey:false, isMandatoryField:false, isReadonly:false);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("MarkGrpFettflossen", property);
			
			property = new PropertyItem(this, "MarkGrpNummer", typeof(string), isKey:false, isMandatoryField:false, isReadonly:false);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("MarkGrpNummer", property);
			
			property = new PropertyItem(this, "MarkGrpAndereFlossen", typeof(string), isKey:false, isMandatoryField:false, isReadonly:false);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("MarkGrpAndereFlossen", property);
			
			property = new PropertyItem(this, "MarkGrpHartteil", typeof(string), isKey:false, isMandatoryField:false, isReadonly:false);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("MarkGrpHartteil", property);
			
			property = new PropertyItem(this, "MarkGrpAndere", typeof(string), isKey:false, isMandatoryField:false, isReadonly:false);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("MarkGrpAndere", property);
			
			property = new PropertyItem(this, "MarkIndFettflossen", typeof(bool?), isKey:false, isMandatoryField:false, isReadonly:false);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("MarkIndFettflossen", property);
			
			property = new PropertyItem(this, "MarkIndAlcyanblau", typeof(string), isKey:false, isMandatoryField:false, isReadonly:false);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("MarkIndAlcyanblau", property);
			
			property = new PropertyItem(this, "MarkIndVIT", typeof(string), isKey:false, isMandatoryField:false, isReadonly:false);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("MarkIndVIT", property);
			
			property = new PropertyItem(this, "MarkIndCWT", typeof(string), isKey:false, isMandatoryField:false, isReadonly:false);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("MarkIndCWT", property);
			
			property = new PropertyItem(this, "MarkIndAndere", typeof(string), isKey:false, isMandatoryField:false, isReadonly:false);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("MarkIndAndere", property);
			
			property = new PropertyItem(this, "Timestamp", typeof(Byte[]), isKey:false, isMandatoryField:true, isReadonly:true);
			property.PropertyChanging += OnPropertyItemValueChanging;
			property.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Timestamp", property);
						
			NavigationPropertyItemBase navProperty;
			
			navProperty = new NavigationPropertyItemEntity<Fisch>(this, "Fisch", FixupFisch, isForeignKeyOrIdentifyingRelationship:false);
			m_properties["IdFisch"].AddNavigationPropertyReference(navProperty);
			navProperty.AddForeignKeyReference(m_properties["IdFisch"]);
			navProperty.PropertyChanging += OnNavigationPropertyChanging;
			navProperty.PropertyChanged += OnNavigationPropertyChanged;
			m_navProperties.Add("Fisch", navProperty);
			
			navProperty = new NavigationPropertyItemEntity<GenetEinstufungLookup>(this, "GenetEinstufung", FixupGenetEinstufung, isForeignKeyOrIdentifyingRelationship:true);
			m_properties["IdGenEinstufung"].AddNavigationPropertyReference(navProperty);
			navProperty.AddForeignKeyReference(m_properties["IdGenEinstufung"]);
			navProperty.PropertyChanging += OnNavigationPropertyChanging;
			navProperty.PropertyChanged += OnNavigationPropertyChanged;
			m_navProperties.Add("GenetEinstufung", navProperty);
		}

		#endregion

	    /// <summary>
		/// There are no comments for Property IdFisch in the schema.
		/// </summary>
		public  int IdFisch
		{
			get
			{
				return (int)m_properties["IdFisch"].Value;
			}
			set
			{
				m_properties["IdFisch"].Value = value;
			}
		}

		/// <summary>
		/// There are no comments for Property VerletztKopf in the schema.
		/// </summary>
		public  bool VerletztKopf
		{
			get
			{
				return (bool)m_properties["VerletztKopf"].Value;
			}
			set
			{
				m_properties["VerletztKopf"].Value = value;
			}
		}

		/// <summary>
		/// There are no comments for Property VerletztRuecken in the schema.
		/// </summary>
		public  bool VerletztRuecken
		{
			get
			{
				return (bool)m_properties["VerletztRuecken"].Value;
			}
			set
			{
				m_properties["VerletztRuecken"].Value = value;
			}
		}

		/// <summary>
		/// There are no comments for Property VerletztBauch in the schema.
		/// </summary>
		public  bool VerletztBauch
		{
			get
			{
				return (bool)m_properties["VerletztBauch"].Value;
			}
			set
			{
				m_properties["VerletztBauch"].Value = value;
			}
		}

		/// <summary>
		/// There are no comments for Property VerletztSeite in the schema.
		/// </summary>
		public  bool VerletztSeite
		{
			get
			{
				return (bool)m_properties["VerletztSeite"].Value;
			}
			set
			{
				m_properties["VerletztSeite"].Value = value;
			}
		}

		/// <summary>
		/// There are no comments for Property VerletztFlossen in the schema.
		/// </summary>
		public  bool VerletztFlossen
		{
			get
			{
				return (bool)m_properties["VerletztFlossen"].Value;
			}
			set
			{
				m_properties["VerletztFlossen"].Value = value;
			}
		}

		/// <summary>
		/// There are no comments for Property VerletztUrsache in the schema.
		/// </summary>
		public  string VerletztUrsache
		{
			get
			{
				return (string)m_properties["VerletztUrsache"].Value;
			}
			set
			{
				m_properties["VerletztUrsache"].Value = value;
			}
		}

		/// <summary>
		/// There are no comments for Property IdGenEinstufung in the schema.
		/// </summary>
		public  Byte? IdGenEinstufung
		{
			get
			{
				return (Byte?)m_properties["IdGenEinstufung"].Value;
			}
			set
			{
				m_properties["IdGenEinstufung"].Value = value;
			}
		}

		/// <summary>
		/// There are no comments for Property Untersucht in the schema.
		/// </summary>
		public  bool Untersucht
		{
			get
			{
				return (bool)m_properties["Untersucht"].Value;
			}
			set
			{
				m_properties["Untersucht"].Value = value;
			}
		}

		/// <summary>
		/// There are no comments for Property InfektBakt in the schema.
		/// </summary>
		public  bool? InfektBakt
		{
			get
			{
				return (bool?)m_properties["InfektBakt"].Value;
			}
			set
			{
				m_properties["InfektBakt"].Value = value;
			}
		}

		/// <summary>
		/// There are no comments for Property InfektViral in the schema.
		/// </summary>
		public  bool? InfektViral
		{
			get
			{
				return (bool?)m_properties["InfektViral"].Value;
			}
			set
			{
				m_properties["InfektViral"].Value = value;
			}
		}

		/// <summary>
		/// There are no comments for Property InfektPilz in the schema.
		/// </summary>
		public  bool? InfektPilz
		{
			get
			{
				return (bool?)m_properties["InfektPilz"].Value;
			}
			set
			{
				m_properties["InfektPilz"].Value = value;
			}
		}

		/// <summary>
		/// There are no comments for Property MagenFuellGrad in the schema.
		/// </summary>
		public  Byte? MagenFuellGrad
		{
			get
			{
				return (Byte?)m_properties["MagenFuellGrad"].Value;
			}
			set
			{
				m_properties["MagenFuellGrad"].Value = value;
			}
		}

		/// <summary>
		/// There are no comments for Property MagInhDrift in the schema.
		/// </summary>
		public  Byte? MagInhDrift
		{
			get
			{
				return (Byte?)m_properties["MagInhDrift"].Value;
			}
			set
			{
				m_properties["MagInhDrift"].Value = value;
			}
		}

		/// <summary>
		/// There are no comments for Property MagInhBodenfauna in the schema.
		/// </summary>
		public  Byte? MagInhBodenfauna
		{
			get
			{
				return (Byte?)m_properties["MagInhBodenfauna"].Value;
			}
			set
			{
				m_properties["MagInhBodenfauna"].Value = value;
			}
		}

		/// <summary>
		/// There are no comments for Property MagInhZooplankton in the schema.
		/// </summary>
		public  Byte? MagInhZooplankton
		{
			get
			{
				return (Byte?)m_properties["MagInhZooplankton"].Value;
			}
			set
			{
				m_properties["MagInhZooplankton"].Value = value;
			}
		}

		/// <summary>
		/// There are no comments for Property MagInhFisch in the schema.
		/// </summary>
		public  Byte? MagInhFisch
		{
			get
			{
				return (Byte?)m_properties["MagInhFisch"].Value;
			}
			set
			{
				m_properties["MagInhFisch"].Value = value;
			}
		}

		/// <summary>
		/// There are no comments for Property MagInhAnflug in the schema.
		/// </summary>
		public  Byte? MagInhAnflug
		{
			get
			{
				return (Byte?)m_properties["MagInhAnflug"].Value;
			}
			set
			{
				m_properties["MagInhAnflug"].Value = value;
			}
		}

		/// <summary>
		/// There are no comments for Property MagInhPflanzlich in the schema.
		/// </summary>
		public  Byte? MagInhPflanzlich
		{
			get
			{
				return (Byte?)m_properties["MagInhPflanzlich"].Value;
			}
			set
			{
				m_properties["MagInhPflanzlich"].Value = value;
			}
		}

		/// <summary>
		/// There are no comments for Property MagInhDetritus in the schema.
		/// </summary>
		public  Byte? MagInhDetritus
		{
			get
			{
				return (Byte?)m_properties["MagInhDetritus"].Value;
			}
			set
			{
				m_properties["MagInhDetritus"].Value = value;
			}
		}

		/// <summary>
		/// There are no comments for Property MagInhChiropuppen in the schema.
		/// </summary>
		public  Byte? MagInhChiropuppen
		{
			get
			{
				return (Byte?)m_properties["MagInhChiropuppen"].Value;
			}
			set
			{
				m_properties["MagInhChiropuppen"].Value = value;
			}
		}

		/// <summary>
		/// There are no comments for Property Markierung in the schema.
		/// </summary>
		public  bool Markierung
		{
			get
			{
				return (bool)m_properties["Markierung"].Value;
			}
			set
			{
				m_properties["Markierung"].Value = value;
			}
		}

		/// <summary>
		/// There are no comments for Property MarkGrpAlcyanblau in the schema.
		/// </summary>
		public  bool? MarkGrpAlcyanblau
		{
			get
			{
				return (bool?)m_properties["MarkGrpAlcyanblau"].Value;
			}
			set
			{
				m_properties["MarkGrpAlcyanblau"].Value = value;
			}
		}

		/// <summary>
		/// There are no comments for Property MarkGrpFettflossen in the schema.
		/// </summary>
		public  bool? MarkGrpFettflossen
		{
			get
			{
				return (bool?)m_properties["MarkGrpFettflossen"].Value;
			}
			set
			{
				m_properties["MarkGrpFettflossen"].Value = value;
			}
		}

		/// <summary>
		/// There are no comments for Property MarkGrpNummer in the schema.
		/// </summary>
		public  string MarkGrpNummer
		{
			get
			{
				return (string)m_properties["MarkGrpNummer"].Value;
			}
			set
			{
				m_properties["MarkGrpNummer"].Value = value;
			}
		}

		/// <summary>
		/// There are no comments for Property MarkGrpAndereFlossen in the schema.
		/// </summary>
		public  string MarkGrpAndereFlossen
		{
			get
			{
				return (string)m_properties["MarkGrpAndereFlossen"].Value;
			}
			set
			{
				m_properties["MarkGrpAndereFlossen"].Value = value;
			}
		}

		/// <summary>
		/// There are no comments for Property MarkGrpHartteil in the schema.
		/// </summary>
		public  string MarkGrpHartteil
		{
			get
			{
				return (string)m_properties["MarkGrpHartteil"].Value;
			}
			set
			{
				m_properties["MarkGrpHartteil"].Value = value;
			}
		}

		/// <summary>
		/// There are no comments for Property MarkGrpAndere in the schema.
		/// </summary>
		public  string MarkGrpAndere
		{
			get
			{
				return (string)m_properties["MarkGrpAndere"].Value;
			}
			set
			{
				m_properties["MarkGrpAndere"].Value = value;
			}
		}

		/// <summary>
		/// There are no comments for Property MarkIndFettflossen in the schema.
		/// </summary>
		public  bool? MarkIndFettflossen
		{
			get
			{
				return (bool?)m_properties["MarkIndFettflossen"].Value;
			}
			set
			{
				m_properties["MarkIndFettflossen"].Value = value;
			}
		}

		/// <summary>
		/// There are no comments for Property MarkIndAlcyanblau in the schema.
		/// </summary>
		public  string MarkIndAlcyanblau
		{
			get
			{
				return (string)m_properties["MarkIndAlcyanblau"].Value;
			}
			set
			{
				m_properties["MarkIndAlcyanblau"].Value = value;
			}
		}

		/// <summary>
		/// There are no comments for Property MarkIndVIT in the schema.
		/// </summary>
		public  string MarkIndVIT
		{
			get
			{
				return (string)m_properties["MarkIndVIT"].Value;
			}
			set
			{
				m_properties["MarkIndVIT"].Value = value;
			}
		}

		/// <summary>
		/// There are no comments for Property MarkIndCWT in the schema.
		/// </summary>
		public  string MarkIndCWT
		{
			get
			{
				return (string)m_properties["MarkIndCWT"].Value;
			}
			set
			{
				m_properties["MarkIndCWT"].Value = value;
			}
		}

		/// <summary>
		/// There are no comments for Property MarkIndAndere in the schema.
		/// </summary>
		public  string MarkIndAndere
		{
			get
			{
				return (string)m_properties["MarkIndAndere"].Value;
			}
			set
			{
				m_properties["MarkIndAndere"].Value = value;
			}
		}

		/// <summary>
		/// There are no comments for Property Timestamp in the schema.
		/// </summary>
		public  Byte[] Timestamp
		{
			get
			{
				return (Byte[])m_properties["Timestamp"].Value;
			}
			set
			{
				m_properties["Timestamp"].Value = value;
			}
		}

		#region Navigation Properties

		/// <summary>
		/// There are no comments for Fisch in the schema.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public  Fisch Fisch
		{
			get
			{
				return (m_navProperties["Fisch"] as NavigationPropertyItemEntity<Fisch>).ValueTyped;
			}
			set
			{
				(m_navProperties["Fisch"] as NavigationPropertyItemEntity<Fisch>).ValueTyped = value;
			}

		}

		private void FixupFisch(Fisch previousValue)
		{
			if (previousValue != null && ReferenceEquals(previousValue.FischDetails, this))
			{
				previousValue.FischDetails = null;
			}

			if (Fisch != null)
			{
				Fisch.FischDetails = this;
				if(Fisch.DataProvider != null)
				{
					IdFisch = Fisch.IdFisch;
				}
			}
		}
		/// <summary>
		/// There are no comments for GenetEinstufung in the schema.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public  GenetEinstufungLookup GenetEinstufung
		{
			get
			{
				return (m_navProperties["GenetEinstufung"] as NavigationPropertyItemEntity<GenetEinstufungLookup>).ValueTyped;
			}
			set
			{
				(m_navProperties["GenetEinstufung"] as NavigationPropertyItemEntity<GenetEinstufungLookup>).ValueTyped = value;
			}

		}

		private void FixupGenetEinstufung(GenetEinstufungLookup previousValue)
		{
			if(GenetEinstufung != null)
			{
				IdGenEinstufung = GenetEinstufung.Code;
			}
			else
			{
				IdGenEinstufung = null;
			}
		}
		#endregion

	    /// <summary>
		/// Deletes the object.
		/// </summary>
		/// <remarks>
		/// Use this method instead of calling IDataProvider.RemoveEntity directly, because instances may be cached inside this
		/// library.
		/// </remarks>
		public override void Delete()
		{
			if (m_deleting)
			{
				return;
			}
			try
			{
				m_deleting = true;
				if(m_dataProvider != null)
				{
					m_dataProvider.RemoveEntity(this);
				}
			}
			finally
			{
				m_deleting = false;
			}
		}
	} // class
} // namespace

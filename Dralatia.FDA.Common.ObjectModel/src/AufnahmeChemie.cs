/*
 * Holds the chemical and temperature readings of one sampling, keyed by IdAufnahme alone, together
 * with an optional water-quality class. The constructor registers every reading as a nullable
 * float PropertyItem in m_properties and routes all change events to the base class handlers, so
 * every setter passes through the same change tracking. The AufnahmeInfo navigation item is a
 * one-to-one back-reference kept in step by FixupAufnahmeInfo. The WasserGuete item is tied both
 * ways to IdWasserGuete, and FixupWasserGuete copies the lookup's Code into that id. Delete first
 * deletes the linked sampling and then removes this entity from the data provider, with a flag
 * that stops re-entry.
 */
using System.ComponentModel;
using System.Diagnostics;

namespace Dralatia.FDA.Common.ObjectModel
{
    [DebuggerDisplay("[AufnahmeChemie] IdAufnahme={IdAufnahme}, State={State}")]
    public class AufnahmeChemie : EditableEntityBase, IValidateableObject
    {
        /// <summary>
		/// Initializer resources and property collections for the entity and its complex properties.
		/// </summary>
        public AufnahmeChemie()
        {
            PropertyItem propertyItem;

            // IdAufnahme is the only item in m_keys, so this entity's key is that single id with
            // no second part.
            propertyItem = new PropertyItem(this, "IdAufnahme", typeof(int), true, true, true);
            propertyItem.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propertyItem.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_keys.Add(propertyItem);
            m_properties.Add("IdAufnahme", propertyItem);

            // A nullable byte, so null stands for no class. It is also the foreign key that the
            // WasserGuete navigation item is tied to further down.
            propertyItem = new PropertyItem(this, "IdWasserGuete", typeof(byte?), false, false, true);
            propertyItem.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propertyItem.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("IdWasserGuete", propertyItem);

            // Every reading from here on is a float?, so an unmeasured value is stored as null
            // rather than zero. Each name string must match the one its property uses for lookup.
            propertyItem = new PropertyItem(this, "Lufttemperatur", typeof(float?), false, false, false);
            propertyItem.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propertyItem.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("Lufttemperatur", propertyItem);

            propertyItem = new PropertyItem(this, "LufttemperaturJan", typeof(float?), false, false, false);
            propertyItem.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propertyItem.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("LufttemperaturJan", propertyItem);


            propertyItem = new PropertyItem(this, "LufttemperaturJuli", typeof(float?), false, false, false);
            propertyItem.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propertyItem.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("LufttemperaturJuli", propertyItem);

            propertyItem = new PropertyItem(this, "pH", typeof(float?), false, false, false);
            propertyItem.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propertyItem.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("pH", propertyItem);



            propertyItem = new PropertyItem(this, "Leitfaehigkeit", typeof(float?), false, false, false);
            propertyItem.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propertyItem.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("Leitfaehigkeit", propertyItem);

            propertyItem = new PropertyItem(this, "Phosphor", typeof(float?), false, false, false);
            propertyItem.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propertyItem.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("Phosphor", propertyItem);

            propertyItem = new PropertyItem(this, "BSB5", typeof(float?), false, false, false);
            propertyItem.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propertyItem.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("BSB5", propertyItem);

            propertyItem = new PropertyItem(this, "SBV", typeof(float?), false, false, false);
            propertyItem.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propertyItem.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("SBV", propertyItem);

            propertyItem = new PropertyItem(this, "Ammonium", typeof(float?), false, false, false);
            propertyItem.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propertyItem.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("Ammonium", propertyItem);

            propertyItem = new PropertyItem(this, "WasserTemperatur", typeof(float?), false, false, false);
            propertyItem.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propertyItem.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("WasserTemperatur", propertyItem);

            // This item gets no AddNavigationPropertyReference or AddForeignKeyReference call, so
            // it is not tied to IdAufnahme. Changing the link leaves the key as it is, and
            // FixupAufnahmeInfo only updates the sampling's back-reference.
            NavigationPropertyItemBase navigationProperty = new NavigationPropertyItemEntity<AufnahmeInfo>(this, "AufnahmeInfo", FixupAufnahmeInfo, false);

            navigationProperty.PropertyChanging += new PropertyChangingEventHandler(OnNavigationPropertyChanging);
            navigationProperty.PropertyChanged += new PropertyChangedEventHandler(OnNavigationPropertyChanged);
            m_navProperties.Add("AufnahmeInfo", navigationProperty);
            // Passes true as the last argument, where the AufnahmeInfo item passes false. It is
            // then linked both ways with IdWasserGuete, so the id and the lookup reference each
            // other.
            navigationProperty = new NavigationPropertyItemEntity<WasserGueteLookup>(this, "WasserGuete", FixupWasserGuete, true);

            m_properties["IdWasserGuete"].AddNavigationPropertyReference(navigationProperty);
            navigationProperty.AddForeignKeyReference(m_properties["IdWasserGuete"]);
            navigationProperty.PropertyChanging += new PropertyChangingEventHandler(OnNavigationPropertyChanging);
            navigationProperty.PropertyChanged += new PropertyChangedEventHandler(OnNavigationPropertyChanged);
            m_navProperties.Add("WasserGuete", navigationProperty);

        }

        #region Scalar Property
        /// <summary>
        /// The int cast unboxes the stored value, so reading throws if the item holds null.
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
        /// The cast to byte? yields null when the item holds null, so an unset class reads as null
        /// instead of failing.
        /// </summary>
        public byte? IdWasserGuete
        {
            get
            {
                return (byte?)m_properties["IdWasserGuete"].Value;
            }
            set
            {
                m_properties["IdWasserGuete"].Value = value;
            }
        }
        /// <summary>
        /// All readings follow one pattern: the setter writes into the PropertyItem so the change
        /// events fire, and the float? cast returns null for a reading that was never set.
        /// </summary>
        public float? Lufttemperatur
        {
            get
            {
                return (float?)m_properties["Lufttemperatur"].Value;
            }
            set
            {
                m_properties["Lufttemperatur"].Value = value;
            }
        }
        public float? LufttemperaturJan
        {
            get
            {
                return (float?)m_properties["LufttemperaturJan"].Value;
            }
            set
            {
                m_properties["LufttemperaturJan"].Value = value;
            }
        }
        public float? LufttemperaturJuli
        {
            get
            {
                return (float?)m_properties["LufttemperaturJuli"].Value;
            }
            set
            {
                m_properties["LufttemperaturJuli"].Value = value;
            }
        }
        public float? pH
        {
            get
            {
                return (float?)m_properties["pH"].Value;
            }
            set
            {
                m_properties["pH"].Value = value;
            }
        }
        public float? Leitfaehigkeit
        {
            get
            {
                return (float?)m_properties["Leitfaehigkeit"].Value;
            }
            set
            {
                m_properties["Leitfaehigkeit"].Value = value;
            }
        }
        public float? Phosphor
        {
            get
            {
                return (float?)m_properties["Phosphor"].Value;
            }
            set
            {
                m_properties["Phosphor"].Value = value;
            }
        }
        public float? BSB5
        {
            get
            {
                return (float?)m_properties["BSB5"].Value;
            }
            set
            {
                m_properties["BSB5"].Value = value;
            }
        }
        public float? SBV
        {
            get
            {
                return (float?)m_properties["SBV"].Value;
            }
            set
            {
                m_properties["SBV"].Value = value;
            }
        }
        public float? Ammonium
        {
            get
            {
                return (float?)m_properties["Ammonium"].Value;
            }
            set
            {
                m_properties["Ammonium"].Value = value;
            }
        }
        public float? WasserTemperatur
        {
            get
            {
                return (float?)m_properties["WasserTemperatur"].Value;
            }
            set
            {
                m_properties["WasserTemperatur"].Value = value;
            }
        }
        #endregion
        #region Navigation Property

        /// <summary>
        /// Keeps the debugger from expanding the linked sampling, which points back at this entity.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public AufnahmeInfo AufnahmeInfo
        {
            get
            {
                return ((m_navProperties["AufnahmeInfo"] as NavigationPropertyItemEntity<AufnahmeInfo>).ValueTyped);
            }
            set
            {
                (m_navProperties["AufnahmeInfo"] as NavigationPropertyItemEntity<AufnahmeInfo>).ValueTyped = value;
            }
        }
        /// <summary>
        /// Clears previousValue's AufnahmeChemie only if it still refers to this entity. The object
        /// casts force a reference comparison, so no overloaded == on the entity types runs. It
        /// then points the current sampling at this entity. Example: moving from sampling A to B
        /// sets A.AufnahmeChemie to null and B.AufnahmeChemie to this entity; if A already refers
        /// to a different entity, A is left alone.
        /// </summary>
        private void FixupAufnahmeInfo(AufnahmeInfo previousValue)
        {
            if (previousValue != null && (object)previousValue.AufnahmeChemie == (object)this)
            {
                previousValue.AufnahmeChemie = null;
            }

            if (AufnahmeInfo != null)
            {
                AufnahmeInfo.AufnahmeChemie = this;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public WasserGueteLookup WasserGuete
        {
            get
            {
                return ((m_navProperties["WasserGuete"] as NavigationPropertyItemEntity<WasserGueteLookup>).ValueTyped);
            }
            set
            {
                (m_navProperties["WasserGuete"] as NavigationPropertyItemEntity<WasserGueteLookup>).ValueTyped = value;
            }
        }
        /// <summary>
        /// Copies the lookup's Code into IdWasserGuete, or sets the id to null when the class is
        /// cleared, so the id follows the link both ways. Example: a lookup with Code 2 gives
        /// IdWasserGuete 2, and setting WasserGuete to null gives null.
        /// </summary>
        private void FixupWasserGuete(WasserGueteLookup previousValue)
        {
            if (WasserGuete != null)
            {
                IdWasserGuete = WasserGuete.Code;
            }
            else
                IdWasserGuete = null;
        }

        #endregion
        /// <summary>
        /// Set only while Delete runs; any call back into Delete during that time returns at once.
        /// </summary>
        bool m_deleting = false;
        public override void Delete()
        {
            if (m_deleting)
                return;

            try
            {
                m_deleting = true;

                // Reads the link once into a local so the null check and the Delete call work on
                // the same instance.
                var aufnahmeInfo = this.AufnahmeInfo;

                // The sampling is deleted first, while this entity is still tracked. Any call from
                // there back into this Delete returns at once because m_deleting is already set.
                if (aufnahmeInfo != null)
                {
                    // Delete all related entities.

                    aufnahmeInfo.Delete();
                }

                // Remove all tracking entities.
                if (m_dataProvider != null)
                {
                    // Removal from tracking happens only when a data provider is attached; an
                    // entity without one skips this step.
                    m_dataProvider.RemoveEntity(this);
                }
            }
            finally
            {
                // Reset in finally so that an exception from the sampling's Delete or from the
                // provider cannot leave the flag set and block later deletes.
                m_deleting = false;
            }
        }

    }
}

/*
 * Holds one row of a population-structure view as a set of tracked property items, stored by name
 * in the base class's property table. The constructor builds each item, hooks its changing and
 * changed events to the base handlers and registers it. The typed properties below then only cast
 * the stored object and forward writes to the matching item. IdAufnahme and ArtCode together form
 * the key. There are no navigation links and no delete logic, so an instance carries values only.
 */
namespace Dralatia.FDA.Common.ObjectModel
{
    #region Usings

    using System;
    using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;

    #endregion

    [DebuggerDisplay("[PopulationsaufbauView] IdAufnahme={IdAufnahme}, ArtCode={ArtCode}, State={State}")]
    public class PopulationsaufbauView : EntityBase
    {
        #region Constructors

        public PopulationsaufbauView()
        {
            PropertyItem propItem;

            // The arguments after the type are the key, mandatory and read-only flags. IdAufnahme
            // sets all three and goes into m_keys, where together with ArtCode it makes a
            // composite key of two items.
            propItem = new PropertyItem(this, "IdAufnahme", typeof (Int32), true, true, true);
            // Both events are wired before the item is registered so that every later Value change
            // reaches the entity's base handlers. An item without these lines would still raise
            // its events, but the entity would not hear them.
            propItem.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
			m_keys.Add(propItem);
            m_properties.Add("IdAufnahme", propItem);

            // A Nullable Int32 item starts as null, because Activator.CreateInstance on a Nullable
            // type yields null. It accepts null later as well, and none of its flags are set.
            propItem = new PropertyItem(this, "IdLeitbildkatalog", typeof (System.Nullable<Int32>), false, false, false);
            propItem.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("IdLeitbildkatalog", propItem);

            // String is a reference type, so this item starts at null and the Value setter accepts
            // null.
            propItem = new PropertyItem(this, "Status", typeof (String), false, false, false);
            propItem.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("Status", propItem);

            propItem = new PropertyItem(this, "Bewertung", typeof (System.Nullable<Int16>), false, false, false);
            propItem.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("Bewertung", propItem);

            propItem = new PropertyItem(this, "SpeciesCode", typeof (String), false, false, false);
            propItem.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("SpeciesCode", propItem);

            // This is the second key item, so m_keys now holds IdAufnahme and then ArtCode, in
            // that order.
            propItem = new PropertyItem(this, "ArtCode", typeof (String), true, true, true);
            propItem.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
			m_keys.Add(propItem);
            m_properties.Add("ArtCode", propItem);

            // Mandatory but neither key nor read-only. As an Int32 it starts at a boxed zero, and
            // assigning null throws ArgumentNullException.
            propItem = new PropertyItem(this, "StatusSortierung", typeof (Int32), false, true, false);
            propItem.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("StatusSortierung", propItem);
        }

        #endregion

        #region Navigation Properties

        #endregion

        #region Public Properties

        public Int32 IdAufnahme
        {
            get
            {
                // The cast unboxes the stored object. It works from construction on because
                // value-type items are filled with their default, so a fresh view reads 0 here.
                return (Int32)m_properties["IdAufnahme"].Value;
            }
            set
            {
                m_properties["IdAufnahme"].Value = value;
            }
        }

        public System.Nullable<Int32> IdLeitbildkatalog
        {
            get
            {
                // Casting a null object to Nullable Int32 yields an empty value rather than
                // throwing.
                return (System.Nullable<Int32>)m_properties["IdLeitbildkatalog"].Value;
            }
            set
            {
                m_properties["IdLeitbildkatalog"].Value = value;
            }
        }

        public String Status
        {
            get
            {
                return (String)m_properties["Status"].Value;
            }
            set
            {
                m_properties["Status"].Value = value;
            }
        }

        public System.Nullable<Int16> Bewertung
        {
            get
            {
                return (System.Nullable<Int16>)m_properties["Bewertung"].Value;
            }
            set
            {
                m_properties["Bewertung"].Value = value;
            }
        }

        public String SpeciesCode
        {
            get
            {
                return (String)m_properties["SpeciesCode"].Value;
            }
            set
            {
                m_properties["SpeciesCode"].Value = value;
            }
        }

        public String ArtCode
        {
            get
            {
                return (String)m_properties["ArtCode"].Value;
            }
            set
            {
                m_properties["ArtCode"].Value = value;
            }
        }

        public Int32 StatusSortierung
        {
            get
            {
                return (Int32)m_properties["StatusSortierung"].Value;
            }
            set
            {
                m_properties["StatusSortierung"].Value = value;
            }
        }

        #endregion
    }
}

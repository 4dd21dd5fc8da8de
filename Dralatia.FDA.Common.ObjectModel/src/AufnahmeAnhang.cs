/*
 * Defines an editable entity whose scalar values and one navigation link are stored in named
 * property items held by the base class, not in fields. The constructor creates each item and
 * subscribes the base class's change handlers, and every public property reads and writes through
 * those items by name. A fixup callback keeps the linked AufnahmeInfo's AufnahmeAnhangSet in step
 * with the Aufnahme link. Delete hands the entity to its data provider and guards against
 * re-entry.
 */
using System;
using System.Data.Common;
using System.Diagnostics;

namespace Dralatia.FDA.Common.ObjectModel
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [DebuggerDisplay("[AufnahmeAnhang] IdAnhang={IdAnhang}, State={State}")]
    public class AufnahmeAnhang : EditableEntityBase, IValidateableObject
    {
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public AufnahmeAnhang()
        {
            PropertyItem tmpItem;

            // IdAnhang is the only item also added to m_keys, so it alone forms the entity's key.
            tmpItem = new PropertyItem(this, "IdAnhang", typeof(int), true, true, true);
            tmpItem.PropertyChanging += OnPropertyItemValueChanging;
            tmpItem.PropertyChanged += OnPropertyItemValueChanged;
            m_keys.Add(tmpItem);
            m_properties.Add("IdAnhang", tmpItem);

            tmpItem = new PropertyItem(this, "Filename", typeof(string), false, true, false);
            tmpItem.PropertyChanging += OnPropertyItemValueChanging;
            tmpItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Filename", tmpItem);

            tmpItem = new PropertyItem(this, "Binary", typeof(byte[]), false, true, false);
            tmpItem.PropertyChanging += OnPropertyItemValueChanging;
            tmpItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Binary", tmpItem);

            tmpItem = new PropertyItem(this, "Timestamp", typeof(byte[]), false, true, true);
            tmpItem.PropertyChanging += OnPropertyItemValueChanging;
            tmpItem.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Timestamp", tmpItem);

            NavigationPropertyItemBase tmpNavProp;

            // FixupAufnahme is handed to the navigation item as a callback and receives the
            // AufnahmeInfo that was linked before.
            tmpNavProp = new NavigationPropertyItemEntity<AufnahmeInfo>(this, "Aufnahme", FixupAufnahme, false);
            tmpNavProp.PropertyChanging += OnNavigationPropertyChanging;
            tmpNavProp.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("Aufnahme", tmpNavProp);
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public int IdAnhang
        {
            // Unboxing to int throws if the item's Value is still null.
            get => (int)m_properties["IdAnhang"].Value;
            set => m_properties["IdAnhang"].Value = value;
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public string Filename
        {
            get => (string)m_properties["Filename"].Value;
            set => m_properties["Filename"].Value = value;
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public byte[] Binary
        {
            get => (byte[])m_properties["Binary"].Value;
            set => m_properties["Binary"].Value = value;
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public byte[] Timestamp
        {
            get => (byte[])m_properties["Timestamp"].Value;
            set => m_properties["Timestamp"].Value = value;
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public AufnahmeInfo Aufnahme
        {
            // The as cast gives null if the stored item has another type, and the following member
            // access then throws.
            get { return (m_navProperties["Aufnahme"] as NavigationPropertyItemEntity<AufnahmeInfo>).ValueTyped; }
            set { (m_navProperties["Aufnahme"] as NavigationPropertyItemEntity<AufnahmeInfo>).ValueTyped = value; }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        private void FixupAufnahme(AufnahmeInfo previousValue)
        {
            // Moving the link from A to B first removes this entity from A's set, then adds it to
            // B's set below.
            if (previousValue != null && previousValue.AufnahmeAnhangSet.Contains(this))
            {
                previousValue.AufnahmeAnhangSet.RemoveInternal(this);
            }
            // The Contains check keeps the entity from being added to the set twice.
            if ((Aufnahme != null) && (Aufnahme.AufnahmeAnhangSet != null) && !Aufnahme.AufnahmeAnhangSet.Contains(this))
            {
                Aufnahme.AufnahmeAnhangSet.AddInternal(this);
            }
        }

        /// <summary>
        /// Set only while Delete is running, so a call back into Delete from RemoveEntity returns
        /// at once.
        /// </summary>
        private bool m_deleting = false;

        /// <summary>
        /// Removes the entity through its data provider.
        /// </summary>
        public override void Delete()
        {
            if (m_deleting)
                return;

            try
            {
                m_deleting = true;

                // Without a data provider, Delete does nothing.
                if (m_dataProvider != null)
                    m_dataProvider.RemoveEntity(this);
            }
            finally
            {
                // Reset in finally so that a throwing RemoveEntity does not block later Delete
                // calls.
                m_deleting = false;
            }
        }
    }
}

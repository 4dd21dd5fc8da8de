/*
 * Represents one link between a sampling (AufnahmeInfo) and an image (Bild) with an optional sort
 * position, keyed by the pair IdAufnahme and IdBild. The constructor registers each field as a
 * PropertyItem in m_properties, puts both ids in m_keys, and routes every item's change events to
 * the base class handlers. Each id and its navigation item reference each other, and the fixup
 * callbacks move this record between the linked entities' collections and copy the linked id back
 * into the key. Delete detaches the record from its sampling's set and then from the data
 * provider.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;

namespace Dralatia.FDA.Common.ObjectModel
{
    [DebuggerDisplay("[AufnahmeBildOrder] IdAufnahme={IdAufnahme}, IdBild={IdBild}, State={State}")]
    public class AufnahmeBildOrder : EditableEntityBase, IValidateableObject
    {
        /// <summary>
		/// Initializer resources and property collections for the entity and its complex properties.
		/// </summary>
        public AufnahmeBildOrder()
        {
            PropertyItem propertyItem;

            // Both ids go into m_keys in this order, so the composite key is IdAufnahme followed
            // by IdBild. Every later m_properties lookup must use these exact name strings.
            propertyItem = new PropertyItem(this, "IdAufnahme", typeof(int), true, true, true);
            propertyItem.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propertyItem.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_keys.Add(propertyItem);
            m_properties.Add("IdAufnahme", propertyItem);

            propertyItem = new PropertyItem(this, "IdBild", typeof(int), true, true, true);
            propertyItem.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propertyItem.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_keys.Add(propertyItem);
            m_properties.Add("IdBild", propertyItem);

            propertyItem = new PropertyItem(this, "Timestamp", typeof(byte[]), false, true, true);
            propertyItem.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propertyItem.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("Timestamp", propertyItem);

            propertyItem = new PropertyItem(this, "SortOrder", typeof(byte?), false, false, false);
            propertyItem.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propertyItem.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("SortOrder", propertyItem);

            // The navigation item and the IdAufnahme property reference each other, so a change on
            // either side can reach the other. FixupAufnahmeInfo is handed in as the callback that
            // keeps the sampling's collection in step.
            NavigationPropertyItemBase navigationProperty = new NavigationPropertyItemEntity<AufnahmeInfo>(this, "AufnahmeInfo", FixupAufnahmeInfo, false);

            m_properties["IdAufnahme"].AddNavigationPropertyReference(navigationProperty);
            navigationProperty.AddForeignKeyReference(m_properties["IdAufnahme"]);
            navigationProperty.PropertyChanging += new PropertyChangingEventHandler(OnNavigationPropertyChanging);
            navigationProperty.PropertyChanged += new PropertyChangedEventHandler(OnNavigationPropertyChanged);
            m_navProperties.Add("AufnahmeInfo", navigationProperty);
            
            // Same two-way wiring for the image link, with FixupBild as its callback and IdBild as
            // its key item.
            navigationProperty = new NavigationPropertyItemEntity<Bild>(this, "Bild", FixupBild, false);


            m_properties["IdBild"].AddNavigationPropertyReference(navigationProperty);
            navigationProperty.AddForeignKeyReference(m_properties["IdBild"]);
            navigationProperty.PropertyChanging += new PropertyChangingEventHandler(OnNavigationPropertyChanging);
            navigationProperty.PropertyChanged += new PropertyChangedEventHandler(OnNavigationPropertyChanged);
            m_navProperties.Add("Bild", navigationProperty);
            
        }

        #region Scalar Property
        /// <summary>
        /// Reads and writes go through the PropertyItem, so the change events wired in the
        /// constructor fire on every set. The int cast unboxes, so it throws if the item holds
        /// null.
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
        public int IdBild
        {
            get
            {
                return (int)m_properties["IdBild"].Value;
            }
            set
            {
                m_properties["IdBild"].Value = value;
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
        /// Nullable, so null means no position has been set; as a byte it ranges from 0 to 255.
        /// </summary>
        public byte? SortOrder
        {
            get
            {
                return (byte?)m_properties["SortOrder"].Value;
            }
            set
            {
                m_properties["SortOrder"].Value = value;
            }
        }
        #endregion
        #region Navigation Property
        /// <summary>
        /// Keeps the debugger from expanding the linked sampling, whose own collection points back
        /// at this record.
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
        /// Takes this order out of previousValue's BildOrderSet with RemoveInternal, adds it to the
        /// current sampling's set if it is not already there, and copies that sampling's IdAufnahme
        /// into the key. The Contains checks keep duplicates out of either set. If the new link or
        /// its set is null, the record is only removed and the key keeps its old number; for
        /// example, unlinking from sampling 7 leaves IdAufnahme at 7.
        /// </summary>
        private void FixupAufnahmeInfo(AufnahmeInfo previousValue)
        {
            if (previousValue != null && previousValue.BildOrderSet.Contains(this))
            {
                previousValue.BildOrderSet.RemoveInternal(this);
            }

            if (AufnahmeInfo != null && AufnahmeInfo.BildOrderSet != null)
            {
                if (!AufnahmeInfo.BildOrderSet.Contains(this))
                {
                    AufnahmeInfo.BildOrderSet.AddInternal(this);
                }

                IdAufnahme = AufnahmeInfo.IdAufnahme;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Bild Bild
        {
            get
            {
                return ((m_navProperties["Bild"] as NavigationPropertyItemEntity<Bild>).ValueTyped);
            }
            set
            {
                (m_navProperties["Bild"] as NavigationPropertyItemEntity<Bild>).ValueTyped = value;
            }
        }
        /// <summary>
        /// Same steps on the image side: leave previousValue's AufnahmenBilderOrderSet, join the
        /// current Bild's set once, and take over its IdBild. A null Bild leaves IdBild unchanged.
        /// </summary>
        private void FixupBild(Bild previousValue)
        {
            if (previousValue != null && previousValue.AufnahmenBilderOrderSet.Contains(this))
            {
                previousValue.AufnahmenBilderOrderSet.RemoveInternal(this);
            }

            if (Bild != null && Bild.AufnahmenBilderOrderSet != null)
            {
                if (!Bild.AufnahmenBilderOrderSet.Contains(this))
                {
                    Bild.AufnahmenBilderOrderSet.AddInternal(this);
                }

                IdBild = Bild.IdBild;
            }
        }
        #endregion

        /// <summary>
        /// Set only while Delete runs, so a nested call back into Delete returns at once instead of
        /// repeating the work.
        /// </summary>
        bool m_deleting = false;
        public override void Delete()
        {
            if (m_deleting)
                return;

            try
            {
                m_deleting = true;

                // Detaches the record from its sampling's BildOrderSet first, while the link is
                // still in place, and only then drops it from tracking.
                if (this.AufnahmeInfo != null && this.AufnahmeInfo.BildOrderSet != null)
                    this.AufnahmeInfo.BildOrderSet.Remove(this);

                // Remove all tracking entities.
                if (m_dataProvider != null)
                {
                    // Runs only when a data provider is attached; without one the record is just
                    // detached from its sampling.
                    m_dataProvider.RemoveEntity(this);
                }
            }
            finally
            {
                // Reset in finally so that an exception during removal cannot leave the flag set
                // and block every later Delete.
                m_deleting = false;
            }
        }
    }
}

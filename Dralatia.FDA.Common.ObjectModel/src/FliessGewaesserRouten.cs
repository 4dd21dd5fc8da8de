/*
 * Stores, for one flowing water identified by IdGewaesser, several string route identifiers and a
 * long KurzRID. IdGewaesser is both the entity's only key and the foreign key of a single
 * FliessGewaesser navigation. Assigning that navigation runs a fixup that keeps the pairing
 * one-to-one: it clears the old water's Routen back-reference and points the new water's Routen at
 * this entity. Delete first deletes the related water and then detaches this entity from its data
 * provider, with a flag that guards against re-entry.
 */
using System.Data.Common;
using System.Diagnostics;
using System.ComponentModel.DataAnnotations;
#pragma warning disable 1591

namespace Dralatia.FDA.Common.ObjectModel
{
    /// <summary>
    /// Unlike the lookup and view classes, this type derives from EditableEntityBase and implements
    /// IValidateableObject. The debugger shows its key and State.
    /// </summary>
    [DebuggerDisplay("[FliessGewaesserRouten] IdGewaesser={IdGewaesser}, State={State}")]
    public class FliessGewaesserRouten : EditableEntityBase, IValidateableObject
    {
        #region ctors

        public FliessGewaesserRouten()
            : base()
        {
            PropertyItem pi;

            // IdGewaesser is the only key and also backs the FliessGewaesser navigation, so, as
            // with IdFisch in FischView, all three flags are set.
            pi = new PropertyItem(this, "IdGewaesser", typeof(int), true, true, true);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_keys.Add(pi);
            m_properties.Add("IdGewaesser", pi);

            // RouteId_v3 is the only route string created with the second flag set. All the other
            // RouteId columns are created with it cleared.
            pi = new PropertyItem(this, "RouteId_v3", typeof(string), false, true, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("RouteId_v3", pi);

            pi = new PropertyItem(this, "RouteId_v4", typeof(string), false, false, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("RouteId_v4", pi);

            pi = new PropertyItem(this, "RouteId_v5", typeof(string), false, false, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("RouteId_v5", pi);

            pi = new PropertyItem(this, "RouteId_v6", typeof(string), false, false, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("RouteId_v6", pi);

            pi = new PropertyItem(this, "RouteId_v8", typeof(string), false, false, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("RouteId_v8", pi);

            pi = new PropertyItem(this, "RouteId_v7", typeof(string), false, false, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("RouteId_v7", pi);

            // KurzRID is a long, so the getter's (long) unboxing needs a boxed long. A boxed int
            // stored directly through the item would throw on read.
            pi = new PropertyItem(this, "KurzRID", typeof(long), false, true, false);
            pi.PropertyChanging += OnPropertyItemValueChanging;
            pi.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("KurzRID", pi);

            NavigationPropertyItemBase nav;

            nav = new NavigationPropertyItemEntity<FliessGewaesser>(this, "FliessGewaesser", new FixupMethod<FliessGewaesser>(FixupFliessGewaesser), false);

            m_properties["IdGewaesser"].AddNavigationPropertyReference(nav);
            nav.AddForeignKeyReference(m_properties["IdGewaesser"]);

            nav.PropertyChanging += OnNavigationPropertyChanging;
            nav.PropertyChanged += OnNavigationPropertyChanged;

            m_navProperties.Add("FliessGewaesser", nav);

        }
        #endregion

        #region Properties
        public int IdGewaesser
        {
            get
            {
                return (int)m_properties["IdGewaesser"].Value;
            }
            set
            {
                m_properties["IdGewaesser"].Value = value;
            }
        }

        public string RouteId_v3
        {
            get
            {
                return (string)m_properties["RouteId_v3"].Value;
            }
            set
            {
                m_properties["RouteId_v3"].Value = value;
            }
        }

        public string RouteId_v4
        {
            get
            {
                return (string)m_properties["RouteId_v4"].Value;
            }
            set
            {
                m_properties["RouteId_v4"].Value = value;
            }
        }

        public string RouteId_v5
        {
            get
            {
                return (string)m_properties["RouteId_v5"].Value;
            }
            set
            {
                m_properties["RouteId_v5"].Value = value;
            }
        }

        public string RouteId_v6
        {
            get
            {
                return (string)m_properties["RouteId_v6"].Value;
            }
            set
            {
                m_properties["RouteId_v6"].Value = value;
            }
        }

        public string RouteId_v8
        {
            get
            {
                return (string)m_properties["RouteId_v8"].Value;
            }
            set
            {
                m_properties["RouteId_v8"].Value = value;
            }
        }

        public string RouteId_v7
        {
            get
            {
                return (string)m_properties["RouteId_v7"].Value;
            }
            set
            {
                m_properties["RouteId_v7"].Value = value;
            }
        }

        public long KurzRID
        {
            get
            {
                return (long)m_properties["KurzRID"].Value;
            }
            set
            {
                m_properties["KurzRID"].Value = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FliessGewaesser FliessGewaesser
        {
            get
            {
                return ((NavigationPropertyItemEntity<FliessGewaesser>)(m_navProperties["FliessGewaesser"])).ValueTyped;
            }
            set
            {
                ((NavigationPropertyItemEntity<FliessGewaesser>)(m_navProperties["FliessGewaesser"])).ValueTyped = value;
            }
        }

        /// <summary>
        /// Keeps the one-to-one link consistent in both directions. If the previous water still
        /// points its Routen at this entity, that back-reference is cleared so the old water no
        /// longer refers to this record. The new water's Routen is then set to this entity.
        /// </summary>
        private void FixupFliessGewaesser(FliessGewaesser previousValue)
        {
            if ((previousValue != null) && (previousValue.Routen == this))
            {
                previousValue.Routen = null;
            }

            if (FliessGewaesser != null)
            {
                FliessGewaesser.Routen = this;
                // A water without a DataProvider does not supply its key here, so IdGewaesser
                // keeps its current value until the water is attached. For example, a water with
                // IdGewaesser 5 and a provider sets this key to 5.
                if (FliessGewaesser.DataProvider != null)
                {
                    IdGewaesser = FliessGewaesser.IdGewaesser;
                }
            }
        }
        #endregion

        #region Delete
        /// <summary>
        /// Set while Delete runs, so any re-entrant call during the deletion returns at once
        /// instead of deleting the related water again.
        /// </summary>
        bool m_deleting = false;

        public override void Delete()
        {
            if (m_deleting)
                return;

            try
            {
                m_deleting = true;

                // The related water is read into a local before anything is removed, and it is
                // deleted before this entity leaves its provider.
                FliessGewaesser relatedFliessGewaesser = this.FliessGewaesser;
                if (relatedFliessGewaesser != null)
                {
                    relatedFliessGewaesser.Delete();
                }
                // A detached entity has no provider, so deleting it only deletes the related
                // water.
                if (m_dataProvider != null)
                {
                    m_dataProvider.RemoveEntity(this);
                }
            }
            finally
            {
                // Reset in finally, so an exception from either delete step does not leave the
                // entity refusing every later Delete call.
                m_deleting = false;
            }
        }
        #endregion

    }
}
#pragma warning restore 1591

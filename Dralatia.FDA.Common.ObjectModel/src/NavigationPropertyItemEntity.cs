/*
 * Holds one typed reference from an owning entity to a related entity and keeps both sides and the
 * data provider in step. Reading ValueTyped loads the reference from the owner's provider the
 * first time it is needed. Writing it marks the item loaded, raises the changing and changed
 * notifications, and attaches whichever side is still detached to the other side's provider. It
 * then calls the owner's fixup delegate with the replaced value, so the owner can update its
 * foreign keys and back-references.
 */
namespace Dralatia.FDA.Common.ObjectModel
{
    public class NavigationPropertyItemEntity<T> : NavigationPropertyItemEntity where T : EntityBase
    {
        private readonly FixupMethod<T> m_fixupMethod;
        private T m_value;

        /// <summary>
        /// The fixup delegate comes from the owning entity and is called only after the new value
        /// is stored.
        /// </summary>
        internal NavigationPropertyItemEntity(EntityBase parent, string propertyName, FixupMethod<T> fixupMethod,
            bool isForeignKeyOrIdentifyingRelationship) : base(parent, propertyName, typeof(T),
            isForeignKeyOrIdentifyingRelationship)
        {
            m_fixupMethod = fixupMethod;
        }




        public override object Value
        {
            get => ValueTyped;
            set => ValueTyped = (T)value;
        }

        public T ValueTyped
        {
            get
            {
                // The lazy load runs only for a created owner that has a provider, has not loaded
                // or started loading this item, and is not in Added state. Otherwise the stored
                // value, possibly null, is returned as it is.
                if (m_owner.IsCreated &&
                    m_owner.DataProvider != null &&
                    !IsLoaded &&
                    !IsLoading &&
                    m_owner.State != ObjectState.Added)
                {
                    using (new EnableNavigationPropertyLoadingState(this))
                    {
                        m_owner.DataProvider.LoadNavigationProperty(m_owner, PropertyName);
                    }
                }

                return m_value;
            }
            set
            {

                // While the provider applies changes, the item is marked loaded even when the
                // value does not change, so a later read does not go back to the provider.
                if (m_owner.DataProvider != null && m_owner.DataProvider.IsApplyingChanges)
                {
                    IsLoaded = true;
                }

                if (m_value != value)
                {

                    T oldvalue = m_value;
                    // The item is marked loaded before the fixup runs because the fixup reads the
                    // owner's navigation property. That read then returns the new value instead of
                    // starting a provider load.
                    IsLoaded = true;
                    if (value != oldvalue)
                    {
                        OnPropertyChanging("Value");
                    }
                    T newvalue = value;
                    m_value = newvalue;

                    if (m_value != oldvalue)
                    {
                        if (m_owner.DataProvider != null && newvalue != null && newvalue.State == ObjectState.Detached)
                        {
                            m_owner.DataProvider.AddEntity(newvalue);
                            m_owner.DataProvider.SetLink(m_owner, PropertyName, newvalue);
                        }
                        if ((newvalue as EntityBase)?.DataProvider != null &&
                            m_owner.State == ObjectState.Detached)
                        {
                            // our parent entity must be attached here
                            value.DataProvider.AddEntity(m_owner);
                        }

                        m_fixupMethod(oldvalue); 
                        // A change made while the provider loads navigation properties raises no
                        // changed notification, although the changing notification above is still
                        // raised.
                        if (m_owner.DataProvider == null || (
                            m_owner.DataProvider != null &&
                            !m_owner.DataProvider.IsNavigationPropertyLoading))
                        {
                            OnPropertyChanged("Value");
                        }

                    }
                }
            }
        }
    }
}

/*
 * Holds the collection side of an entity's navigation property: a non-generic abstract base lets
 * callers handle such items without knowing the element type, and the generic class keeps a
 * TrackableCollection<T> in m_value. Assigning a collection moves the change subscriptions from
 * the old collection to the new one and passes LoadProperty to it through SetDelegate. Additions
 * and removals in the collection are mirrored to the owner's DataProvider as added entities and
 * links, and the supplied fixup handler runs on the same collection events.
 */
using System.Collections.Specialized;

namespace Dralatia.FDA.Common.ObjectModel
{
    public abstract class NavigationPropertyItemCollection : NavigationPropertyItemBase
    {
        protected NavigationPropertyItemCollection (EntityBase parent, 
            string propertyName,
            System.Type valueType,
            bool isForeignKeyOrIdentifyingRelationship) : base(parent, propertyName, valueType, isForeignKeyOrIdentifyingRelationship)
        {
        }
    }

    public class NavigationPropertyItemCollection <T> : NavigationPropertyItemCollection where T : EntityBase
    {
        #region Fields

        private TrackableCollection<T> m_value;
        /// <summary>
        /// Handler supplied by the creator; it is subscribed to each collection assigned to
        /// ValueCollection alongside value_CollectionChanged and unsubscribed from the collection
        /// it replaces.
        /// </summary>
        private readonly NotifyCollectionChangedEventHandler m_fixupMethod;

        #endregion


        #region Constructor

        internal NavigationPropertyItemCollection (
            EntityBase parent,
            string propertyName,
            NotifyCollectionChangedEventHandler fixupMethod, 
            bool isForeignKeyOrIdentifyingRelationship) : base(parent, propertyName, typeof (T), isForeignKeyOrIdentifyingRelationship)
        {
            m_fixupMethod = fixupMethod;

            // Assigning through the setter rather than the field wires up the events from the
            // start, so Value is non-null after construction.
            ValueCollection = new TrackableCollection<T>();
        }

        #endregion
        

        #region Properties

        public override object Value
        {
            get => ValueCollection;
            // The cast throws InvalidCastException for an object of another type; null passes and
            // leaves the property with no collection.
            set => ValueCollection = (TrackableCollection<T>) value;
        }

        public TrackableCollection<T> ValueCollection
        {
            get => m_value;
            set
            {
                // Reassigning the same collection is skipped, so its handlers are never subscribed
                // twice.
                if(m_value != value)
                {
                    if (m_value != null)
                    {
                        m_value.CollectionChanged -= value_CollectionChanged;
                        m_value.CollectionChanged -= m_fixupMethod;
                    }
                        

                    if (value != null)
                    {
                        value.SetDelegate(LoadProperty);
                        value.CollectionChanged += value_CollectionChanged;
                        value.CollectionChanged += m_fixupMethod;
                    }

                    // Changing is raised after the new collection is wired but before m_value is
                    // swapped, so PropertyChanging listeners still see the old collection in
                    // Value.
                    OnPropertyChanging("Value");  
                    m_value = value;
                    OnPropertyChanged("Value");
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// For each added entity: marks the property loaded while the provider is applying changes,
        /// brings a detached entity into the owner's provider or a detached owner into the entity's
        /// provider, and records a link once the entity is no longer detached. Adding a detached
        /// child to an owner with a provider first calls AddEntity(child); since the state is read
        /// again afterwards, AddLink follows in the same pass if the child is then attached.
        /// </summary>
        void value_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (EntityBase value in e.NewItems)
                {
                    if (m_owner.DataProvider != null && m_owner.DataProvider.IsApplyingChanges)
                        IsLoaded = true;

                    if (m_owner.DataProvider != null && value != null && value.State == ObjectState.Detached)
                        m_owner.DataProvider.AddEntity(value);

                    if (value?.DataProvider != null && m_owner.State == ObjectState.Detached)
                        value.DataProvider.AddEntity(m_owner);

                    if (value != null 
                        && value.State != ObjectState.Detached)
                        m_owner.DataProvider?.AddLink(m_owner, PropertyName, value);
                }
            }

            // Removed entities only lose their link; nothing is removed from the provider itself.
            if (e.OldItems != null)
            {
                foreach (EntityBase value in e.OldItems)
                    m_owner.DataProvider?.RemoveLink(m_owner, PropertyName, value);
            }
        }

        /// <summary>
        /// Loads only for an owner that is created, has a provider, is not Added, and whose
        /// property is neither loaded nor loading; IsLoaded is set only when the provider reports
        /// success, so a failed load is tried again on the next call. The using block disposes the
        /// loading state object even if the provider throws.
        /// </summary>
        private void LoadProperty<TPropertyType>(TrackableCollection<TPropertyType> collection) where TPropertyType : EntityBase
        {
            if (m_owner.IsCreated && m_owner.DataProvider != null && !IsLoaded && !IsLoading && m_owner.State != ObjectState.Added)
            {
                using (new EnableNavigationPropertyLoadingState(this))
                {
                    if (m_owner.DataProvider.LoadNavigationProperty(m_owner, PropertyName))
                        IsLoaded = true;
                }
            }
        }

        #endregion
    }
}

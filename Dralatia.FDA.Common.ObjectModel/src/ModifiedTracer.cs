/*
 * Follows an entity graph from a root through its navigation properties and reports its edits:
 * ValueChanged for each property change of a followed entity, NavigationPropertyChanged for each
 * change of a followed collection. Entities that come into the graph later are followed as well.
 * Lookup tables (types named *Lookup) are reference data and are not entered. Values filled in by
 * a lazy load are followed but not reported, since loading is no edit; nor is a change of
 * IsInEditMode, which a grid raises by beginning, ending or cancelling an edit.
 */
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Dralatia.FDA.Common.ObjectModel
{
    public class ModifiedTracerEventArgs : EventArgs
    {
        public ModifiedTracerEventArgs(EntityBase entityBase)
        {
            EntityBase = entityBase;
        }

        /// <summary>
        /// The entity whose property or collection changed.
        /// </summary>
        public EntityBase EntityBase { get; }
    }

    public class ValueChangedEventArgs : ModifiedTracerEventArgs
    {
        public ValueChangedEventArgs(EntityBase entityBase, PropertyChangedEventArgs propertyChangedEventArgs) : base(entityBase)
        {
            PropertyChangedEventArgs = propertyChangedEventArgs;
        }

        public PropertyChangedEventArgs PropertyChangedEventArgs { get; }
    }

    public class NavigationPropertyChangedEventArgs : ModifiedTracerEventArgs
    {
        public NavigationPropertyChangedEventArgs(EntityBase entityBase) : base(entityBase)
        {
        }
    }

    public class ModifiedTracer
    {
        private readonly HashSet<EntityBase> m_entities = new HashSet<EntityBase>(ReferenceComparer.Instance);
        private readonly Dictionary<INotifyCollectionChanged, NavigationPropertyItemBase> m_collections = new Dictionary<INotifyCollectionChanged, NavigationPropertyItemBase>(ReferenceComparer.Instance);

        public event EventHandler<ValueChangedEventArgs> ValueChanged;
        public event EventHandler<NavigationPropertyChangedEventArgs> NavigationPropertyChanged;

        /// <summary>
        /// The context is the one that holds the graph; the tracer listens to the entities alone.
        /// </summary>
        public ModifiedTracer(IContext context, EntityBase root)
        {
            Trace(root);
        }

        public void StopTracing()
        {
            foreach (EntityBase entity in m_entities)
                entity.PropertyChanged -= Entity_PropertyChanged;
            foreach (INotifyCollectionChanged collection in m_collections.Keys)
                collection.CollectionChanged -= Collection_CollectionChanged;
            m_entities.Clear();
            m_collections.Clear();
        }

        private void Trace(EntityBase entity)
        {
            if (entity == null || !m_entities.Add(entity))
                return;
            entity.PropertyChanged += Entity_PropertyChanged;
            foreach (NavigationPropertyItemBase navProperty in entity.NavigationProperties)
                TraceNavigationProperty(navProperty);
        }

        private void TraceNavigationProperty(NavigationPropertyItemBase navProperty)
        {
            if (navProperty.ValueType.Name.EndsWith("Lookup"))
                return;
            if (navProperty.Value is INotifyCollectionChanged collection)
            {
                if (!m_collections.ContainsKey(collection))
                {
                    m_collections.Add(collection, navProperty);
                    collection.CollectionChanged += Collection_CollectionChanged;
                }
                foreach (EntityBase child in ((IEnumerable)collection).Cast<EntityBase>().ToList())
                    Trace(child);
            }
            else
            {
                Trace(navProperty.Value as EntityBase);
            }
        }

        private void Entity_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            EntityBase entity = (EntityBase)sender;
            bool isLoading = false;
            if (e.PropertyName != null && entity.TryGetNavigationProperty(e.PropertyName, out NavigationPropertyItemBase navProperty))
            {
                isLoading = navProperty.IsLoading;
                TraceNavigationProperty(navProperty);
            }
            if (!isLoading && e.PropertyName != nameof(EditableEntityBase.IsInEditMode))
                ValueChanged?.Invoke(this, new ValueChangedEventArgs(entity, e));
        }

        private void Collection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NavigationPropertyItemBase navProperty = m_collections[(INotifyCollectionChanged)sender];
            if (e.NewItems != null)
            {
                foreach (EntityBase child in e.NewItems)
                    Trace(child);
            }
            if (!navProperty.IsLoading)
                NavigationPropertyChanged?.Invoke(this, new NavigationPropertyChangedEventArgs(navProperty.Owner));
        }

        /// <summary>
        /// Compares by identity, so that an entity or collection is followed once whatever its Equals says.
        /// </summary>
        private sealed class ReferenceComparer : IEqualityComparer<object>
        {
            public static readonly ReferenceComparer Instance = new ReferenceComparer();

            public new bool Equals(object x, object y) => ReferenceEquals(x, y);

            public int GetHashCode(object obj) => RuntimeHelpers.GetHashCode(obj);
        }
    }
}

/*
 * Keeps entities in per-type observable lists and tracks each one's change state in a separate
 * descriptor table keyed by the entity object. Attach and Detach keep both tables in step and can
 * follow navigation properties. The add, delete, update and accept methods move states between
 * Added, Changed, Deleted and Unmodified. Generic methods are reached through reflection with the
 * entity's runtime type, so an entity always lands in the list of its concrete class.
 * ClearMainEntities and ResetCache empty the cache, and the former keeps catalogs, lookups and
 * contacts that have a unique id.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Dralatia.FDA.Common.ObjectModel;
using Meshmakers.Common.Shared;

namespace Dralatia.FDA.Common.XmlAPI
{
    /// <summary>
    /// Cache, welcher die eingelesenen XML Daten hält.
    /// </summary>
    internal class XmlCache
    {
        #region Private Fields

        /// <summary>
        /// Only Attach, Detach, GetChangedObjects and ResetCache take this lock, and the other
        /// methods use the tables without it. It is a Monitor lock, which is reentrant, so the
        /// recursive reflective Attach calls on the same thread don't block.
        /// </summary>
        private readonly object m_syncObject = new object();

        /// <summary>
        /// Ordnet den Klassen die TypeDescriptors zu
        /// </summary>
        private readonly Dictionary<Type, TypeDescriptor> m_typeList;

        /// <summary>
        /// Ordnet den EntityBase Objekten die Descriptoren zu
        /// </summary>
        private readonly Dictionary<object, EntityDescriptor> m_descriptors;

        #endregion

        #region Constructors

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="XmlCache"/> Klasse.
        /// </summary>
        internal XmlCache()
        {
            m_typeList = new Dictionary<Type, TypeDescriptor>();
            m_descriptors = new Dictionary<object, EntityDescriptor>();
        }
        #endregion

        #region Public Events

        /// <summary>
        /// Event welches raised wird wenn sich eine Entität im Cache anhängt
        /// </summary>
        public event EventHandler<XmlCacheEntityEventArgs> EntityAttached;

        /// <summary>
        /// Event welches raised wird wenn sich ein EntityState ändert
        /// </summary>
        public event EventHandler<ObjectStateChangedEventArgs> EntityStateChanged;

        #endregion

        #region Public Properties

        /// <summary>
        /// Liefert die Anzahl der geänderten Daten
        /// </summary>
        public int ChangedObjectCount => GetChangedObjects().Count;

        #endregion

        #region Internal Methods

        /// <summary>
        /// Returns null when the entity isn't attached, because TryGetValue leaves the out value at
        /// its default, so callers must check for null.
        /// </summary>
        public EntityDescriptor GetEntityDescriptor(EntityBase entity)
        {
            EntityDescriptor descriptor;
            m_descriptors.TryGetValue(entity, out descriptor);
            return descriptor;
        }


        /// <summary>
        /// Entfernt folgende Entität aus dem Cache
        /// 
        /// - alle außer:
        /// -- FliessGewaesser
        /// -- FischArt
        /// -- AndereArt
        /// -- Lookup Entities
        /// -- Kontakte mit UniqueID
        /// </summary>
        [SuppressMessage("ReSharper", "PossibleInvalidOperationException")]
        internal void ClearMainEntities()
        {
            // Walks every registered type and applies one rule per type, and entities that are
            // kept stay attached with their current state. Each branch copies the matches with
            // ToArray before detaching, because Detach removes items from the same collection and
            // changing it during enumeration would throw.
            foreach (var kv in m_typeList)
            {
                // Rivers, the two species tables and every type whose class name ends in Lookup
                // are left as they are.
                if (kv.Key == typeof(FliessGewaesser)
                    || kv.Key == typeof(AndereArt)
                    || kv.Key == typeof(FischArt)
                    || kv.Key.Name.EndsWith("Lookup"))
                {
                    continue;
                }

                // Catalog entries without IdFischbioregion are detached. Strecke records whose
                // StreckeDetail has ExportXML false are detached, and detail, position and lake
                // rows reach that flag through StreckeInfo. Contacts without UniqueID are
                // detached. Every other type is emptied completely through the untyped list and a
                // Cast to EntityBase, because GetList<EntityBase> returns null for a concrete
                // list.
                if (kv.Key == typeof(LeitbildKatalog))
                {
                    // nur Katalog Einträge mit IdFischbioregion == null
                    kv.Value.GetList<LeitbildKatalog>()
                                                    .Where(x => x.IdFischbioregion == null)
                                                    .ToArray()
                                                    .ForEach(x => DetachObject(x));

                }
                else if (kv.Key == typeof(StreckeInfo))
                {
                    // nur Strecken Info ohne ExportXML
                    kv.Value.GetList<StreckeInfo>()
                                                    .Where(x => !x.StreckeDetail.ExportXML)
                                                    .ToArray()
                                                    .ForEach(x => DetachObject(x));

                }
                else if (kv.Key == typeof(StreckeDetail))
                {
                    // nur Strecken Detail ohne ExportXML
                    kv.Value.GetList<StreckeDetail>()
                                                    .Where(x => !x.StreckeInfo.StreckeDetail.ExportXML)
                                                    .ToArray()
                                                    .ForEach(x => DetachObject(x));
                }
                else if (kv.Key == typeof(StreckePosition))
                {
                    // nur Strecken Position ohne ExportXML
                    kv.Value.GetList<StreckePosition>()
                                                    .Where(x => !x.StreckeInfo.StreckeDetail.ExportXML)
                                                    .ToArray()
                                                    .ForEach(x => DetachObject(x));
                }
                else if (kv.Key == typeof(StreckeSee))
                {
                    // nur Strecken See ohne ExportXML
                    kv.Value.GetList<StreckeSee>()
                                                    .Where(x => !x.StreckeInfo.StreckeDetail.ExportXML)
                                                    .ToArray()
                                                    .ForEach(x => DetachObject(x));

 
                }
                else if (kv.Key == typeof(Kontakt))
                {
                    // nur Kontakte ohne UniqueID
                    kv.Value.GetList<Kontakt>()
                                                    .Where(x => !x.UniqueID.HasValue)
                                                    .ToArray()
                                                    .ForEach(x => DetachObject(x));

 
                }
                else 
                {
                    // alle anderen
                    kv.Value.GetList()
                        .Cast<EntityBase>()
                        .ToArray()
                        .ForEach(x => DetachObject(x));
                }

            }

            // jetzt noch alle Kontakte umdefinieren
            var actId = 1000;
            // Renumbers the contacts that remain from 1000 upward in list order, so three kept
            // contacts become 1000, 1001 and 1002. It then calls AcceptChanges on each one, which
            // turns any state other than Added into Unmodified.
            foreach (var c in this.GetData<Kontakt>())
            {
                c.IdKontakt = actId;
                AcceptChanges(c);

                actId++;
            }
        }

        /// <summary>
        /// Fügt ein Objekt dem Cache hinzu.
        /// </summary>
        /// <typeparam name="T">Typ der Entität</typeparam>
        /// <param name="entity">Entität</param>
        public void Attach<T>(T entity, ObjectState objectState, bool recursive = false)
            where T : EntityBase
        {
            // An entity that is already tracked is skipped silently, with no events. This check
            // also stops the recursive walk from looping when navigation properties point back to
            // a parent.
            if (m_descriptors.ContainsKey(entity))
            {
                return;
            }

            lock (m_syncObject)
            {
                // The per-type list is created on first use and keyed by T, so T must be the
                // entity's concrete type for GetData and Detach to find the entity later.
                if (!m_typeList.ContainsKey(typeof(T)))
                {
                    m_typeList.Add(typeof(T), new TypeDescriptor<T>());
                }

                ObservableCollection<T> list = m_typeList[typeof(T)].GetList<T>();

                // An entity can already be in the list without a descriptor, for example when a
                // caller added it to a collection returned by GetData, and this check prevents a
                // duplicate entry.
                if (!list.Contains(entity))
                {
                    list.Add(entity);
                }

                // The descriptor is registered before the children are visited, so back-references
                // see this entity as attached. Subscribers receive EntityStateChanged first and
                // EntityAttached second.
                var descriptor = new EntityDescriptor(entity);
                m_descriptors.Add(entity, descriptor);
                descriptor.State = objectState;
                OnEntityStateChanged(entity);

                OnEntityAttached(entity);

                if (recursive)
                {
                    // Each navigation property value is either an ILimitedAccessCollection, whose
                    // elements are attached one by one, or a single object derived from
                    // EntityBase, and any other value is skipped.
                    foreach (NavigationPropertyItemBase entry in entity.NavigationProperties)
                    {
                        var subEntity = entry.Value;
                        if (subEntity != null)
                        {                            
                            if (typeof(ILimitedAccessCollection).IsInstanceOfType(subEntity))
                            {
                                foreach (EntityBase t in (ILimitedAccessCollection)subEntity)
                                {
                                    if (!m_descriptors.ContainsKey(t))
                                    {
                                        // Attach is invoked through reflection with the child's
                                        // runtime type so the child lands in its own class list.
                                        // GetMethod by name needs exactly one method named Attach
                                        // and otherwise throws AmbiguousMatchException. Children
                                        // get the same state and recursion flag as the parent.
                                        GetType().GetMethod("Attach")
                                            .MakeGenericMethod(t.GetType())
                                            .Invoke(this, [t, objectState, recursive]);
                                    }
                                }
                            }
                            else if (subEntity.GetType().IsSubclassOf(typeof(EntityBase)))
                            {
                                var subEntityAsEntityBase = subEntity as EntityBase;
                                if (!m_descriptors.ContainsKey(subEntityAsEntityBase))
                                {
                                    GetType().GetMethod("Attach")
                                        .MakeGenericMethod(subEntityAsEntityBase.GetType())
                                        .Invoke(this, [subEntityAsEntityBase, objectState, recursive]);
                                }
                            }
                        }
                    }
                }
            }
        }

        public void DetachObject(EntityBase entity, bool recursive = false)
        {
            // Lets callers that hold only an EntityBase reach Detach<T> with the runtime type.
            // Like Detach, it throws when the entity isn't attached, and Invoke wraps that
            // exception in a TargetInvocationException.
            GetType().GetMethod("Detach").MakeGenericMethod(entity.GetType()).Invoke(this, [entity, recursive]);
        }

        public void Detach<T>(T entity, bool recursive = false)
            where T : EntityBase
        {
            // Detaching an untracked entity is an error, whereas Attach skips duplicates silently.
            if (!m_descriptors.ContainsKey(entity))
            {
                throw new InvalidOperationException("Entity not attached to cache!");
            }

            lock (m_syncObject)
            {
                // Creates an empty list if none exists yet, so the lookup that follows can't fail.
                if (!m_typeList.ContainsKey(typeof(T)))
                {
                    m_typeList.Add(typeof(T), new TypeDescriptor<T>());
                }

                ObservableCollection<T> list = m_typeList[typeof(T)].GetList<T>();

                if (list.Contains(entity))
                {
                    list.Remove(entity);
                }

                // Removing the descriptor drops the entity's state, and no event is raised for the
                // detach.
                m_descriptors.Remove((object)entity);

                if (recursive)
                {
                    // Children are detached only one level deep, because DetachObject is called
                    // without the recursive flag and grandchildren stay attached. Only children
                    // that are still tracked are visited, which avoids the exception Detach throws
                    // for untracked entities.
                    foreach (NavigationPropertyItemBase entry in entity.NavigationProperties)
                    {
                        var subEntity = entry.Value;
                        if (subEntity != null)
                        {
                            if (typeof(ILimitedAccessCollection).IsInstanceOfType(subEntity))
                            {
                                foreach (EntityBase t in (ILimitedAccessCollection)subEntity)
                                {
                                    if (m_descriptors.ContainsKey(t))
                                    {
                                        DetachObject(t);
                                    }
                                }
                            }
                            else if (subEntity.GetType().IsSubclassOf(typeof(EntityBase)))
                            {
                                var subEntityAsEntityBase = subEntity as EntityBase;
                                if (m_descriptors.ContainsKey(subEntityAsEntityBase))
                                {
                                    DetachObject(subEntityAsEntityBase);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Löscht ein Objekt.
        /// </summary>
        /// <typeparam name="T">Typ der Entität</typeparam>
        /// <param name="entity">Entität</param>
        public void DeleteObject<T>(T entity)
            where T : EntityBase
        {
            if (!m_descriptors.ContainsKey(entity))
            {
                throw new InvalidOperationException("Entity is not attached to cache!");
            }

            // Subscribers see the Deleted state through EntityStateChanged. The entity is then
            // detached, so its descriptor is removed and GetChangedObjects won't return it
            // afterwards.
            m_descriptors[entity].State = ObjectState.Deleted;

            OnEntityStateChanged(entity);

            // also Detach from the cache
            DetachObject(entity);
        }

        /// <summary>
        /// Fügt ein Objekt dem Cache hinzu.
        /// </summary>
        public void AddObject<T>(T entity)
            where T : EntityBase
        {
            if (m_descriptors.ContainsKey(entity))
            {
                throw new InvalidOperationException("Entity is already attached to cache!");
            }

            // Added entities are always attached recursively, so every reachable child that isn't
            // tracked yet is also marked Added, while children that are already tracked keep their
            // state.
            Attach(entity, ObjectState.Added, true);
        }

        /// <summary>
        /// Fügt ein Objekt dem Cache hinzu.
        /// </summary>
        public void AddObject(EntityBase entity)
        {
            if (m_descriptors.ContainsKey(entity))
            {
                throw new InvalidOperationException("Entity is already attached to cache!");
            }

            // Works like the generic overload but uses the runtime type through reflection, so an
            // entity passed as EntityBase still goes into the list of its concrete class.
            GetType().GetMethod("Attach").MakeGenericMethod(entity.GetType()).Invoke(this, [entity, ObjectState.Added, true]);
        }

        /// <summary>
        /// Markiert die Quell-Entität als geändert.
        /// </summary>
        public void AddLink(EntityBase sourceEntity, string navigationPropertyName, EntityBase targetEntity)
        {
            // Only the source descriptor changes: it becomes Changed, even when it was Added, and
            // no event is raised. The target's state stays as it is. A source that isn't attached
            // makes the dictionary indexer throw KeyNotFoundException.
            ArgumentValidation.ValidateString(nameof(navigationPropertyName), navigationPropertyName);

            // Das Kind wird bei hinzufügen nicht geändert, nur der Eltern-Verweis
            m_descriptors[sourceEntity].State = ObjectState.Modified;
        }

        public void RemoveLink(EntityBase sourceEntity, string navigationPropertyName, EntityBase targetEntity)
        {
            // Has the same effect as AddLink: the source becomes Changed and no event is raised.
            ArgumentValidation.ValidateString(nameof(navigationPropertyName), navigationPropertyName);

            // Das Kind wird bei hinzufügen nicht geändert, nur der Eltern-Verweis
            m_descriptors[sourceEntity].State = ObjectState.Modified;
        }

        public void SetLink(EntityBase sourceEntity, string navigationPropertyName, EntityBase targetEntity)
        {
            // Has the same effect as AddLink: the source becomes Changed and no event is raised.
            ArgumentValidation.ValidateString(nameof(navigationPropertyName), navigationPropertyName);

            // Das Kind wird bei hinzufügen nicht geändert, nur der Eltern-Verweis
            m_descriptors[sourceEntity].State = ObjectState.Modified;
        }


        public void ResetObjectState(EntityBase entity, ObjectState state)
        {
            // Sets any state directly, with no event and no transition rules, and throws
            // KeyNotFoundException for an entity that isn't attached.
            m_descriptors[entity].State = state;
        }

        /// <summary>
        /// Markiert das angegebene Objekt als unverändert.
        /// </summary>
        public void AcceptChanges<T>(T entity)
            where T : EntityBase
        {
            if (!m_descriptors.ContainsKey(entity))
            {
                throw new InvalidOperationException("Entity is not attached to cache!");
            }

            // Added entities stay Added, so a newly added object is still returned by
            // GetChangedObjects after this call. Every other state, including Unmodified, becomes
            // Unmodified and raises EntityStateChanged.
            if (m_descriptors[entity].State != ObjectState.Added)
            {
                m_descriptors[entity].State = ObjectState.Unchanged;
                OnEntityStateChanged(entity);
            }
        }

        /// <summary>
        /// Markiert das angegebene Objekt als unverändert.
        /// </summary>
        public void AcceptChanges(EntityBase entity)
        {
            if (!m_descriptors.ContainsKey(entity))
            {
                throw new InvalidOperationException("Entity is not attached to cache!");
            }

            // Selects the generic overload by filtering on IsGenericMethod, because a plain name
            // lookup would match all three AcceptChanges overloads, and then invokes it with the
            // entity's runtime type.
            GetType().GetMethods()
                .First(x => (x.Name == "AcceptChanges") && x.IsGenericMethod)
                .MakeGenericMethod(entity.GetType())
                .Invoke(this, [entity]);
        }

        /// <summary>
        /// Nimmt alle Änderungen an.
        /// </summary>
        public void AcceptChanges()
        {
            // Only Changed and Deleted descriptors become Unmodified, each with an event. Setting
            // State on the descriptor objects doesn't change the dictionary itself, so the
            // enumeration stays valid.
            foreach (KeyValuePair<object, EntityDescriptor> kv in m_descriptors)
            {
                if (kv.Value.State != ObjectState.Unchanged && kv.Value.State != ObjectState.Added)
                {
                    kv.Value.State = ObjectState.Unchanged;
                    OnEntityStateChanged(kv.Value.Entity);                    
                }
            }
        }

        /// <summary>
        /// Markiert die Entität als zu aktualisieren.
        /// </summary>
        public void UpdateObject<T>(T entity)
            where T : EntityBase
        {
            if (!m_descriptors.ContainsKey(entity))
            {
                throw new InvalidOperationException("Entity is not attached to cache!");
            }

            // Only Unmodified moves to Changed. Added and Deleted keep their state, and an entity
            // that is already Changed raises no second event.
            if (m_descriptors[entity].State == ObjectState.Unchanged)
            {
                m_descriptors[entity].State = ObjectState.Modified;
                OnEntityStateChanged(entity);
            }
        }

        /// <summary>
        /// Liefert alle geänderten Objekte.
        /// </summary>
        public List<EntityBase> GetChangedObjects()
        {
            var result = new List<EntityBase>();

            lock (m_syncObject)
            {
                // Collects Added, Deleted and Changed entities into a new list, so callers can
                // change the cache while they use the result.
                m_descriptors.Values.Where(x => x.State == ObjectState.Added
                                                || x.State == ObjectState.Deleted
                                                || x.State == ObjectState.Modified)
                                    .ForEach(x => result.Add(x.Entity));
            }

            return result;
        }

        internal ObservableCollection<T> GetData<T>() where T : EntityBase
        {
            // Returns the live collection and creates an empty one if the type was never attached.
            // Later Attach and Detach calls show up in it until ResetCache replaces the
            // descriptor.
            if (!m_typeList.ContainsKey(typeof(T)))
            {
                m_typeList.Add(typeof(T), new TypeDescriptor<T>());
            }

            return m_typeList[typeof(T)].GetList<T>();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Löscht alle Caches
        /// </summary>
        public void ResetCache()
        {
            // gegenseitiges Löschen verhindern
            lock (m_syncObject)
            {
                // Both tables are cleared without any events. Collections that GetData returned
                // earlier keep their contents but are no longer tied to the cache, because later
                // attaches create new lists.
                m_typeList.Clear();
                m_descriptors.Clear();
            }
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Raised das Event EntityStateChanged
        /// </summary>
        /// <param name="entity">betroffene Entity</param>
        private void OnEntityStateChanged(EntityBase entity)
        {
            EntityStateChanged?.Invoke(this, new ObjectStateChangedEventArgs(entity, entity.State));
        }

        /// <summary>
        /// Raised das Event EntityAttached
        /// </summary>
        /// <param name="entity">angehängte Entity</param>
        private void OnEntityAttached(EntityBase entity)
        {
            EntityAttached?.Invoke(this, new XmlCacheEntityEventArgs(entity));
        }
        #endregion

        /// <summary>
        /// A non-generic base class, so one dictionary can hold the lists of all entity types.
        /// </summary>
        internal abstract class TypeDescriptor
        {
            internal abstract ObservableCollection<T> GetList<T>();

            internal abstract System.Collections.IList GetList();
        }

        internal class TypeDescriptor<T>: TypeDescriptor
        {
            internal TypeDescriptor()
            {
                Entities = [];
            }

            internal ObservableCollection<T> Entities
            {
                get;
                private set;
            }

            internal override ObservableCollection<Y> GetList<Y>()
            {
                // The as cast succeeds only when Y equals T, because ObservableCollection is
                // invariant. For example, asking a Kontakt list for GetList<EntityBase> returns
                // null.
                return Entities as ObservableCollection<Y>;
            }

            internal override System.Collections.IList GetList()
            {
                // Gives untyped access for callers that don't know T, as ClearMainEntities does
                // for the types it empties completely.
                return Entities;
            }
        }

        /// <summary>
        /// Holds an entity's change state apart from the entity itself, and it exists only while
        /// the entity is attached.
        /// </summary>
        internal class EntityDescriptor
        {
            internal EntityDescriptor(EntityBase entity)
            {
                Entity = entity;
            }

            internal EntityBase Entity
            {
                get;
                private set;
            }

            internal ObjectState State
            {
                get;
                set;
            }
        }
    }

    /// <summary>
    /// EventArgs, um eine Mitteilung über das Anhängen einer Entität zu erhalten.
    /// </summary>
    public class XmlCacheEntityEventArgs : EventArgs
    {
        #region Public Properties

        /// <summary>
        /// The entity that has just been attached. Attach raises this event right after
        /// EntityStateChanged.
        /// </summary>
        public EntityBase Entity
        {
            get;
            private set;
        }

        #endregion

        #region Constructors and Destructors

        public XmlCacheEntityEventArgs(EntityBase entity)
        {
            Entity = entity;
        }

        #endregion
    }
}

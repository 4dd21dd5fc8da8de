/*
 * Implements the data provider behind the context on top of an XmlCache, which holds the entities
 * with their object states and links. Each read or write creates a short-lived XmlDataPool or
 * XmlDataExchange, passes it this provider, and lets it work on the cache through the provider.
 * While a data pool or project file is being loaded, m_bLoadingData makes AddLink, SetLink and
 * RemoveLink return early, so links built during deserialization are not recorded in the cache.
 * Entities attached to the cache get this provider as their DataProvider through the
 * EntityAttached handler.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using Dralatia.FDA.Common.ObjectModel;
using Dralatia.FDA.Common.XmlAPI.Xml;

namespace Dralatia.FDA.Common.XmlAPI
{
    internal partial class XmlDataProvider : IDataProvider
    {
        private readonly XmlCache m_cache;

        /// <summary>
        /// Set only inside the try blocks of ReadDataPool, CreateMinimalDataPool and
        /// ReadProjectFile. It is reset in finally, so an exception during a read cannot leave link
        /// tracking switched off.
        /// </summary>
        private bool m_bLoadingData;

        public event EventHandler<ObjectStateChangedEventArgs> ObjectStateChanged;

        internal XmlDataProvider()
        {
            IsNavigationPropertyLoading = false;
            m_cache = new XmlCache();
            m_cache.EntityAttached += m_cache_EntityAttached;
            m_cache.EntityStateChanged += m_cache_EntityStateChanged;
        }
        
        /// <summary>
        /// Gets a flag indicating whether a navigation property is currently being loaded
        /// </summary>
        public bool IsNavigationPropertyLoading { get; private set; }

        /// <summary>
        /// Gets a flag indicating whether apply changes is in progress
        /// </summary>
        public bool IsApplyingChanges { get; private set; }

        /// <summary>
        /// Gets the Objectstate of a entity
        /// </summary>
        /// <param name="entity">requested entity</param>
        /// <returns>Objectstate</returns>
        public ObjectState GetObjectState(EntityBase entity)
        {
            var entityDescriptor = m_cache.GetEntityDescriptor(entity);

            // An entity the cache has no descriptor for is reported as Added.
            return entityDescriptor?.State ?? ObjectState.Added;
        }

        /// <summary>
        /// Loads a navigation property
        /// </summary>
        /// <param name="entity">The entity for which the navigation property should be loaded</param>
        /// <param name="navigationPropertyName">Name of the navigation property</param>
        /// <returns>true, if the navigation property could be reloaded</returns>
        public bool LoadNavigationProperty(EntityBase entity, string navigationPropertyName)
        {
            // For a collection property such as a list of entities, the element type becomes the
            // type to look up. A non-generic IEnumerable type keeps the property type itself.
            var pi = entity.GetType().GetProperty(navigationPropertyName);
            var retrieveType = pi.PropertyType;
            if (typeof(IEnumerable).IsAssignableFrom(retrieveType))
            {
                if (retrieveType.GetGenericArguments().Length == 1)
                    retrieveType = retrieveType.GetGenericArguments().First();
            }
            // GetData<T> on the cache is non-public, so it is closed over the runtime type and
            // invoked through reflection. Its result is treated as an ICollection of all cached
            // entities of that type.
            var methodinfo = m_cache.GetType().GetMethod("GetData", BindingFlags.NonPublic | BindingFlags.Instance).MakeGenericMethod(retrieveType);
            var collection = methodinfo.Invoke(m_cache, null) as ICollection;

            var navigationProperty = entity.GetNavigationProperty(navigationPropertyName);
            if (navigationProperty.DependendProperties.Count > 0)
            {
                List<EntityBase> foundEntities = null;

                // Single throws if the navigation property has more than one dependent property. A
                // candidate matches when any of its keys, regardless of key name, has a value
                // equal to the dependent property's value.
                var dp = navigationProperty.DependendProperties.Single();

                foundEntities = collection.Cast<EntityBase>().Where(x => x.Keys.Exists(y => y.Value.Equals(dp.Value))).ToList();

                var propertyType = pi.PropertyType;

                if (typeof(ICollection).IsAssignableFrom(propertyType))
                {
                    var collection2 = pi.GetValue(entity, null);

                    // Matches are added one by one through the collection's non-public AddInternal.
                    var addInternal = collection2.GetType()
                        .GetMethod("AddInternal", BindingFlags.Instance | BindingFlags.NonPublic);
                    foundEntities.ForEach(x => addInternal.Invoke(collection2, new object[] {x}));
                }
                else if (propertyType.IsSubclassOf(typeof(EntityBase)))
                {
                    // With no match, a single-entity property keeps its current value.
                    if (foundEntities.Count > 0)
                    {
                        pi.SetValue(entity, foundEntities.First(), null);
                    }
                }

            }

            // True is returned whenever no exception occurred, including when nothing matched or
            // there were no dependent properties.
            return true;
        }

        public void AddEntity(EntityBase entity)
        {
            m_cache.AddObject(entity);
        }

        public void RemoveLink(EntityBase sourceEntity, string navigationProptertyName, EntityBase targetEntity)
        {
            // The same early return appears in AddLink and SetLink, so link changes made while a
            // file is being loaded do not reach the cache.
            if (m_bLoadingData)
                return;

            m_cache.RemoveLink(sourceEntity, navigationProptertyName, targetEntity);
        }

        public void AddLink(EntityBase sourceEntity, string navigationProptertyName, EntityBase targetEntity)
        {
            if (m_bLoadingData)
                return;

            m_cache.AddLink(sourceEntity, navigationProptertyName, targetEntity);
        }

        public void SetLink(EntityBase sourceEntity, string navigationProptertyName, EntityBase targetEntity)
        {
            if (m_bLoadingData)
                return;

            m_cache.SetLink(sourceEntity, navigationProptertyName, targetEntity);
        }


        public void RemoveEntity(EntityBase entity)
        {
            m_cache.DeleteObject(entity);
        }

        public void AcceptChanges(EntityBase entity)
        {
            m_cache.AcceptChanges(entity);
        }

        public void AcceptChanges()
        {
            m_cache.AcceptChanges();
        }

        public void ApplyChanges()
        {
            AcceptChanges();
        }

        public void SetPropertyModified(EntityBase entity, string propertyName)
        {
            // The property name is not passed on; the whole entity is marked as updated in the
            // cache.
            m_cache.UpdateObject(entity);
        }

        /// <summary>
        /// Recounted from the cache on every access.
        /// </summary>
        public int ChangedObjectCount => m_cache.GetChangedObjects().Count;

        public ObservableCollection<T> GetData<T>() where T : EntityBase
        {
            return m_cache.GetData<T>();
        }

        public void ResetObjectState(EntityBase entity, ObjectState state)
        {
            m_cache.ResetObjectState(entity, state);
        }

        /// <summary>
        /// Read From Stream FDB to mem
        /// </summary>
        /// <param name="inStream"> input stream</param>
        public void ReadDataPool(Stream inStream)
        {
            try
            {
                m_bLoadingData = true;
                var xmlPool = new XmlDataPool(this);
                xmlPool.ReadFile(inStream);
            }
            finally
            {
                m_bLoadingData = false;
            }
        }

        /// <summary>
        /// Read From Stream FDB to mem
        /// </summary>
        /// <param name="inStream"> input stream</param>
        public DataPoolTypeInfo ReadDataPoolType(Stream inStream)
        {
            var xmlPool = new XmlDataPool(this);
            return xmlPool.ReadDataPoolType(inStream);
        }

        /// <summary>
        /// Create minimal an FDB file with only basic project type entries 
        /// </summary>
        /// <param name="serviceContext"> context with source data</param>
        public void CreateMinimalDataPool(IContext serviceContext)
        {
            try
            {
                m_bLoadingData = true;
                var xmlPool = new XmlDataPool(this);
                xmlPool.LoadDataFromContext(serviceContext);
            }
            finally
            {
                m_bLoadingData = false;
            }
        }

        /// <summary>
        /// Read From Stream FDA to mem
        /// </summary>
        /// <param name="inStream"> input stream</param>
        /// <return> project info of the file</return>
        public ProjectInfo ReadProjectFile(Stream inStream)
        {
            try
            {
                m_bLoadingData = true;
                // Main entities are cleared before the read, so loading a second project file
                // replaces the first one's main entities instead of merging with them.
                m_cache.ClearMainEntities();
                var exchange = new XmlDataExchange(this);
                return exchange.ReadFile(inStream);
            }
            finally
            {
                m_bLoadingData = false;
            }
        }

        /// <summary>
        /// Read the project type from a file stream
        /// </summary>
        /// <param name="inStream"> input stream</param>
        /// <return> project type info</return>
        public ProjectTypeInfo ReadProjectType(Stream inStream)
        {
            // Only the package header is opened to get the project type id. No entities are loaded
            // and the loading flag is not set.
            var exchange = new XmlDataExchange(this);
            return exchange.ReadProjecTypeInfo(inStream);
        }

        /// <summary>
        /// Write From current mem to output stream
        /// </summary>
        /// <param name="serviceContext">Optional context to write the main entities</param>
        /// <param name="stream"> output stream</param>
        public void WriteDataPool(IContext serviceContext, Stream stream)
        {
            var xmlPool = new XmlDataPool(this);
            xmlPool.WriteFile(serviceContext, stream);
        }

        /// <summary>
        /// Write the data to FDB containing contact information
        /// </summary>
        /// <param name="stream">output stream</param>
        public void WriteContactDataPool(Stream stream)
        {
            var xmlPool = new XmlDataPool(this);
            xmlPool.WriteContactFile(stream);
        }

        /// <summary>
        /// Write From current mem to output stream
        /// </summary>
        /// <param name="projectInfo"> project context wiith source data</param>
        /// <param name="stream"> output stream</param>
        public void WriteProjectFile(ProjectInfo projectInfo, Stream stream)
        {
            var exchange = new XmlDataExchange(this);
            exchange.WriteFile(projectInfo, stream);
        }

        public void AttachEntity<T>(T entity, bool recursive = false) where T : EntityBase
        {
            m_cache.Attach(entity, ObjectState.Unchanged, recursive);
        }

        private void m_cache_EntityStateChanged(object sender, ObjectStateChangedEventArgs e)
        {
            ObjectStateChanged?.Invoke(this, e);
        }


        private void m_cache_EntityAttached(object sender, XmlCacheEntityEventArgs e)
        {
            // Runs for each entity the cache attaches, so that entity routes later state and link
            // calls to this provider and is marked as created.
            e.Entity.DataProvider = this;
            e.Entity.IsCreated = true;
        }
    }
}

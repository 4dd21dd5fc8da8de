/*
 * Wraps an XmlDataProvider and forwards the public context operations to it: reading and writing
 * data pool and project streams, adding and attaching entities, and reporting how many cached
 * objects have changed. The provider is created once in the constructor and owns all cached state,
 * so every call on one context works on the same cache. State-change events raised by the provider
 * are re-raised with the context as sender. PostProcessNavigationProperties resolves navigation
 * properties that are still missing, using the key values collected for them and the context's own
 * entity set properties.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.XmlAPI
{
    public partial class XmlContext : IContext
    {
        /// <inheritdoc />
        public event EventHandler<ObjectStateChangedEventArgs> ObjectStateChanged;

        /// <summary>
        /// The subscription is made here, once per context, so every state change the provider
        /// reports reaches ObjectStateChanged for the whole lifetime of this context.
        /// </summary>
        public XmlContext()
        {
            m_dataProvider = new XmlDataProvider();
            m_dataProvider.ObjectStateChanged += m_dataProvider_ObjectStateChanged;
        }
        
        /// <inheritdoc />
        public void Add<T>(T entity) where T : ObjectModel.EntityBase
        {
            // Only entities that no context tracks yet reach the provider; calling Add on a
            // tracked entity has no effect.
            if (entity.State != ObjectState.Detached)
                return;

            m_dataProvider.AddEntity(entity);
        }

        /// <inheritdoc />
        public void Attach<T>(T entity) where T : ObjectModel.EntityBase
        {
            // Recursive attach, so the provider registers the entity in the cache as Unchanged
            // along with the entities its attach walk reaches.
            m_dataProvider.AttachEntity(entity, true);
        }

        /// <inheritdoc />
        public int ChangedObjectCount => m_dataProvider.ChangedObjectCount;

        /// <inheritdoc />
        public bool IsChanged => m_dataProvider.ChangedObjectCount > 0;

        /// <inheritdoc />
        public bool IsLazyLoadingEnabled { get; set; }

        /// <inheritdoc />
        public void ApplyChanges()
        {
            m_dataProvider.ApplyChanges();
        }

        /// <summary>
        /// Read From Stream FDB to mem
        /// </summary>
        /// <param name="inStream"> input stream</param>
        public void ReadDataPool(Stream inStream)
        {
            m_dataProvider.ReadDataPool(inStream);
        }

        /// <summary>
        /// Read From Stream FDB to mem
        /// </summary>
        /// <param name="inStream"> input stream</param>
        public DataPoolTypeInfo ReadDataPoolType(Stream inStream)
        {
            return m_dataProvider.ReadDataPoolType(inStream);
        }

        /// <summary>
        /// Create minimal an FDB file with only basic project type entries 
        /// </summary>
        /// <param name="serviceContext"> context with source data</param>
        public void CreateMinimalDataPool(IContext serviceContext)
        {
            m_dataProvider.CreateMinimalDataPool(serviceContext);
        }

        /// <summary>
        /// Read From Stream FDA to mem
        /// </summary>
        /// <param name="inStream"> input stream</param>
        /// <return> project info of the exchange file</return>
        public ProjectInfo ReadProjectFile(Stream inStream)
        {
            return m_dataProvider.ReadProjectFile(inStream);
        }

        /// <summary>
        /// Read the project type info
        /// </summary>
        /// <param name="inStream"> input stream</param>
        /// <return> project type info</return>
        public ProjectTypeInfo ReadProjectType(Stream inStream)
        {
            return m_dataProvider.ReadProjectType(inStream);
        }

        /// <summary>
        /// Write From current EF context to defined output stream
        /// </summary>
        /// <param name="serviceContext"> context with source data</param>
        /// <param name="outStream"> output stream</param>
        public void WriteDataPool(IContext serviceContext, Stream outStream)
        {
            m_dataProvider.WriteDataPool(serviceContext, outStream);
        }

        /// <summary>
        /// Write From current EF context to defined output stream
        /// </summary>
        /// <param name="outStream"> output stream</param>
        public void WriteContactDataPool(Stream outStream)
        {
            m_dataProvider.WriteContactDataPool(outStream);
        }

        /// <summary>
        /// Write From current EF context to defined project file
        /// </summary>
        /// <param name="projectInfo"> project context with source data</param>
        /// <param name="outStream"> output stream</param>
        public void WriteProjectFile(ProjectInfo projectInfo, Stream outStream)
        {
            m_dataProvider.WriteProjectFile(projectInfo, outStream);
        }

        private void m_dataProvider_ObjectStateChanged(object sender, ObjectStateChangedEventArgs e)
        {
            // The sender is replaced by this context, so subscribers never see the internal
            // provider.
            ObjectStateChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Each key maps a navigation property item to lists of identifier keys. Each inner list
        /// identifies one target entity by its PropertyName/Value pairs.
        /// </summary>
        private void PostProcessNavigationProperties(Dictionary<NavigationPropertyItemBase, List<List<IdentifierKey>>> missingNavigationProperties)
        {
            foreach (var missingNavigationProperty in missingNavigationProperties)
            {
                // Finds the target set by name on this context's type. For example, a ValueType
                // named Habitat reads the property HabitatSet. GetProperty returns null if no
                // property has that name, and the chained GetValue call then throws.
                var collectionProperty = GetType().GetProperty(missingNavigationProperty.Key.ValueType.Name + "Set")
                    .GetValue(this, new object[] { }) as IEnumerable;

                if (missingNavigationProperty.Key is NavigationPropertyItemEntity)
                {
                    // For a single-entity property only the first key list is used. A candidate
                    // matches when, for every key item, the candidate's Keys contain an entry with
                    // the same PropertyName and an equal Value. If nothing matches, FirstOrDefault
                    // stores null.
                    var keyItems = missingNavigationProperty.Value.First();
                    var targetEntities = collectionProperty.Cast<EntityBase>().Where(x => keyItems.All(y => x.Keys.Any(z => z.PropertyName == y.PropertyName && z.Value.Equals(y.Value))));
                    missingNavigationProperty.Key.Value = targetEntities.FirstOrDefault();
                }
                else if (missingNavigationProperty.Key is NavigationPropertyItemCollection)
                {
                    var collection = (ILimitedAccessCollection) missingNavigationProperty.Key.Value;

                    // For a collection property every key list adds one entity, so two key lists
                    // add two entities. First throws InvalidOperationException when a key list
                    // matches no entity in the set.
                    foreach (var keyItems in missingNavigationProperty.Value)
                    {
                        var targetEntities = collectionProperty.Cast<EntityBase>().Where(x => keyItems.All(y => x.Keys.Any(z => z.PropertyName == y.PropertyName && z.Value.Equals(y.Value))));
                        collection.Add(targetEntities.First());
                    }
                }
            }
        }
    }
}

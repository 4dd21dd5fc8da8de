using System.Linq;

namespace Dralatia.FDA.Common.ObjectModel
{
    public interface IDataProvider
    {
        /// <summary>
        /// Returns the number of objects with a state different to ObjectState.Unchanged within the context
        /// </summary>
        int ChangedObjectCount { get; }

        /// <summary>
        /// Applies all changes made in the context to the underlying provider
        /// </summary>
        void ApplyChanges();

        /// <summary>
        /// Returns true if the provider is currently performing an navigation load operation
        /// </summary>
        bool IsNavigationPropertyLoading { get; }

        /// <summary>
        /// Returns true if the provider is currently performing an apply operation
        /// </summary>
        bool IsApplyingChanges { get; }

        /// <summary>
        /// Returns the object state of the given entity. If this provider does not manage the item,
        /// the method returns ObjectState.Detached.
        /// </summary>
        /// <param name="entity">The entity to retrieve the object state from</param>
        /// <returns>The object state of the entity</returns>
        ObjectState GetObjectState(EntityBase entity);

        /// <summary>
        /// Loads a navigation property. Returns true if the provider loaded data
        /// </summary>
        /// <param name="entity">The entity where the navigation property should be loaded</param>
        /// <param name="navigationPropertyName">The navigation property. This is a relative path starting from the entity!</param>
        /// <returns>True if the provider loaded data, false otherwise</returns>
        bool LoadNavigationProperty(EntityBase entity, string navigationPropertyName);

        /// <summary>
        /// Adds an entity
        /// </summary>
        /// <param name="entity">The entity to be added</param>
        void AddEntity(EntityBase entity);

        /// <summary>
        /// Removes a link from an entity to another entity
        /// </summary>
        /// <param name="sourceEntity">The source entity which contains the link</param>
        /// <param name="navigationProptertyName">The member name of the link</param>
        /// <param name="targetEntity">The target entity of the link</param>
        void RemoveLink(EntityBase sourceEntity, string navigationProptertyName, EntityBase targetEntity);

        /// <summary>
        /// Adds a link from an entity to another link
        /// </summary>
        /// <param name="sourceEntity">The source entity which contains the link</param>
        /// <param name="navigationProptertyName">The member name of the link</param>
        /// <param name="targetEntity">The target entity of the link</param>
        void AddLink(EntityBase sourceEntity, string navigationProptertyName, EntityBase targetEntity);

        /// <summary>
        /// Sets a link from an entitiy to another entity
        /// </summary>
        /// <param name="sourceEntity">The source entity which contains the link</param>
        /// <param name="navigationProptertyName">The member name of the link</param>
        /// <param name="targetEntity">The target entity of the link</param>
        void SetLink(EntityBase sourceEntity, string navigationProptertyName, EntityBase targetEntity);

        /// <summary>
        /// Removes an entity
        /// </summary>
        /// <param name="entity">The entity to be removed</param>
        void RemoveEntity(EntityBase entity);

        /// <summary>
        /// Set the state of an entity to unchanged, thus accepting changes
        /// </summary>
        /// <param name="entity"></param>
        void AcceptChanges(EntityBase entity);

        /// <summary>
        /// Sets the state of a property of an entity to modified
        /// </summary>
        /// <param name="entity">The entity which property state is to be modified</param>
        /// <param name="propertyName">The name of the property to be modified</param>
        void SetPropertyModified(EntityBase entity, string propertyName);

        /// <summary>
        /// Resets the object state of an entity, more or less changing the state without triggering any events
        /// </summary>
        /// <param name="entity">The entity which complete state to be modified</param>
        /// <param name="state">The state of the entity</param>
        void ResetObjectState(EntityBase entity, ObjectState state);
    }
}

using System.Collections;

namespace Dralatia.FDA.Common.ObjectModel
{
    /// <summary>
    /// ILimitedAccessCollection defines an interface for a special collection supporting only Add and Remove operations. Enumerating, adding and removing entities does not trigger a load operation of the content.
    /// </summary>
    public interface ILimitedAccessCollection : IEnumerable
    {
        /// <summary>
        /// Number of elements, which have been added or removed since the last Load-operation
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Adds an entity to the collection
        /// </summary>
        /// <param name="item">The entity to be added</param>
        void Add(EntityBase item);

        /// <summary>
        /// Clears the collection content
        /// </summary>
        void Clear();

        /// <summary>
        /// Remove an item. If the collection does not contain the item, a new one will be added with ObjectState == Deleted
        /// </summary>
        /// <param name="item">The item to be removed</param>
        void Remove(EntityBase item);
    }
}

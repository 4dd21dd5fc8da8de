using System;

namespace Dralatia.FDA.Common.ObjectModel
{
    /// <summary>
    /// The state of an entity
    /// </summary>
    [Flags]
    public enum ObjectState
    {
        /// <summary>
        /// Entity is detached, it's not managed by any context
        /// </summary>
        Detached = 1,

        /// <summary>
        /// Entity is unchanged
        /// </summary>
        Unchanged = 2,

        /// <summary>
        /// Entity has been added
        /// </summary>
        Added = 4,

        /// <summary>
        /// Entity has been deleted
        /// </summary>
        Deleted = 8,

        /// <summary>
        /// Entity has been modified
        /// </summary>
        Modified = 16,
    }
}

namespace Dralatia.FDA.Common.ObjectModel
{
    /// <summary>
    /// Method that handles navigation property fixup when an item is added or removed from a collection navigation property.
    /// </summary>
    /// <typeparam name="T">The entity type.</typeparam>
    /// <param name="value">The target entity of the navigation property containing the collection being changed.</param>
    public delegate void FixupMethod<in T>(T value) where T : EntityBase;
}

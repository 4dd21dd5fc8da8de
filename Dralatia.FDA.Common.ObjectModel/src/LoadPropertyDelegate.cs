/*
 * Declares an internal callback that receives a TrackableCollection of EntityBase-derived items
 * and returns nothing.
 */
namespace Dralatia.FDA.Common.ObjectModel
{
    internal delegate void LoadPropertyDelegate<T>(TrackableCollection<T> collection) where T : EntityBase;
}

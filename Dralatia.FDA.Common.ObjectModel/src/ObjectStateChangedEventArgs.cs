/*
 * Carries the entity and the ObjectState for a state-change event; both are set once in the
 * constructor and are read-only to other classes.
 */
namespace Dralatia.FDA.Common.ObjectModel
{
    public class ObjectStateChangedEventArgs : System.EventArgs
    {
        public ObjectStateChangedEventArgs(EntityBase enity, ObjectState state)
        {
            Entity = enity;
            ObjectState = state;
        }

        public EntityBase Entity { get; private set; }
        public ObjectState ObjectState { get; private set; }
    }

}

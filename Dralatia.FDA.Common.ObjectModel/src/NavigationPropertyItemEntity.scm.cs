/*
 * Declares an abstract navigation property item that adds nothing of its own and passes owner,
 * property name, value type and relationship flag to NavigationPropertyItemBase.
 */
namespace Dralatia.FDA.Common.ObjectModel
{
    public abstract class NavigationPropertyItemEntity : NavigationPropertyItemBase
    {
        protected NavigationPropertyItemEntity (
            EntityBase parent,
            string propertyName,
            System.Type valueType,
            bool isForeignKeyOrIdentifyingRelationship) : base(parent, propertyName, valueType, isForeignKeyOrIdentifyingRelationship)
        {
        }
    }
}

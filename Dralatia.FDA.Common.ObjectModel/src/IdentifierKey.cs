/*
 * Pairs a property name with a value; both are plain settable auto-properties without checks.
 */
namespace Dralatia.FDA.Common.ObjectModel
{
    public class IdentifierKey
    {
        public string PropertyName
        {
            get;
            set;
        }

        public object Value
        {
            get;
            set;
        }
    }
}

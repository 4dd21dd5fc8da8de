/*
 * Kinds of fishing coverage passed to validators; Unknown is 0, the default value.
 */
namespace Dralatia.FDA.Common.Validation
{
    public enum CheckBefischungType
    {
        Unknown = 0,
        Gesamt = 1,
        Streifen = 2,
        Teil = 3
    }
}

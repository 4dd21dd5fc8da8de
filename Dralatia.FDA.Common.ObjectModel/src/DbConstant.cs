/*
 * Groups the integer constants for the regional behaviour codes, the database type and the
 * expected database version.
 */
namespace Dralatia.FDA.Common.ObjectModel
{
    public static class DbConstant
    {
        // Regional behaviour
        public const int DB_BEHAVIOUR_FDA = 1;
        public const int DB_BEHAVIOUR_DONAU = 2;
        
        // Type
        public const int DB_TYPE = 1;
        
        // Version
        public const int DB_VERSION = 43;
    }
}

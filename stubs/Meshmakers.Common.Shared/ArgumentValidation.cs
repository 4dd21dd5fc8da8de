// Stand-in for the outside library Meshmakers.Common.Shared (not served by any registry):
// only the members this program calls, written from its callers.
namespace Meshmakers.Common.Shared
{
    public static class ArgumentValidation
    {
        /// <summary>Throws when the string is null or empty.</summary>
        public static void ValidateString(string argumentName, string argumentValue)
        {
            if (argumentValue == null)
            {
                throw new ArgumentNullException(argumentName);
            }
            if (argumentValue.Length == 0)
            {
                throw new ArgumentException("The string must not be empty.", argumentName);
            }
        }

        /// <summary>Throws when the value is null or not of type T.</summary>
        public static void Validate<T>(string argumentName, object argumentValue)
        {
            if (argumentValue == null)
            {
                throw new ArgumentNullException(argumentName);
            }
            if (argumentValue is not T)
            {
                throw new ArgumentException($"The argument must be of type {typeof(T).Name}.", argumentName);
            }
        }
    }
}

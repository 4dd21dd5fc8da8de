/*
 * Exception that carries only a message and adds no state.
 */
namespace Dralatia.FDA.Common.Validation
{
    public class FDAFDBStatusValidatorException : Exception
    {
        public FDAFDBStatusValidatorException(string message) : base(message)
        {
        }
    }
}

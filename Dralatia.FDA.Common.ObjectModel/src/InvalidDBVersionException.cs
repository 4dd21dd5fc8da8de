/*
 * Declares an exception whose constructors only forward the message and cause to Exception.
 */
using System;

namespace Dralatia.FDA.Common.ObjectModel;

[Serializable]
public class InvalidDBVersionException : Exception
{
    public InvalidDBVersionException()
    {
    }

    public InvalidDBVersionException(string message)
        : base(message)
    {
    }

    /// <summary>
    /// The cause becomes InnerException, where callers can inspect it.
    /// </summary>
    public InvalidDBVersionException(string message, Exception inner)
        : base(message, inner)
    {
    }

}

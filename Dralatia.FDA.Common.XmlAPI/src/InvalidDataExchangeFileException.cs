/*
 * Defines a dedicated exception type with the usual three constructors, which pass an optional
 * message and an inner exception straight on to Exception.
 */
using System;

namespace Dralatia.FDA.Common.XmlAPI
{
    [Serializable]
    public class InvalidDataExchangeFileException : Exception
    {
        public InvalidDataExchangeFileException()
        {
        }

        public InvalidDataExchangeFileException(string message)
            : base(message)
        {
        }

        public InvalidDataExchangeFileException(string message, Exception inner)
            : base(message, inner)
        {
        }

    }
}

/*
 * Declares two serializable exception types, one for communication failures and one for update
 * failures, each offering the three usual constructors that pass message and inner exception on to
 * System.Exception.
 */
using System;

namespace Dralatia.FDA.Common.ObjectModel
{
    [Serializable]
    public class FDACommunicationException : Exception
    {
        public FDACommunicationException()
        {
            
        }

        public FDACommunicationException(string message) : base(message)
        {
        }

        public FDACommunicationException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    [Serializable()]
    public class FDAUpdateException : System.Exception
    {
        /// <summary>
        /// Neither type adds state of its own.
        /// </summary>
        public FDAUpdateException() : base() { }
        public FDAUpdateException(string message) : base(message) { }
        public FDAUpdateException(string message, System.Exception inner) : base(message, inner) { }
    }
}

using System;

namespace Dralatia.FDA.Common.XmlAPI
{
    /// <summary>
    /// Exception class for EXchange problems
    /// </summary>
    [Serializable]
    public class XmlParserException : Exception
    {
        /// <summary>
            /// Constructor
        /// </summary>
        public XmlParserException()
        {
        }

        /// <summary>
        ///  Constructor
        /// </summary>
        /// <param name="message">Message</param>
        public XmlParserException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">Message</param>
        /// <param name="inner">inner exception</param>
        public XmlParserException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}

/*
 * Declares a serializable exception type that adds no members. Its three constructors only pass an
 * optional message and inner exception on to Exception.
 */
namespace Dralatia.FDA.Common.ObjectModel
{
    #region Usings

    using System;
	using System.Diagnostics.CodeAnalysis;
    #endregion

    #region Exceptions

    [Serializable]
    public class PropertyReadonlyException : Exception
    {
        public PropertyReadonlyException() { }
        public PropertyReadonlyException(string message) : base(message) { }
        public PropertyReadonlyException(string message, Exception inner) : base(message, inner) { }
    }

    #endregion
}

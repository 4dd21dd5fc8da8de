/*
 * A serializable exception for failed user authorization; the usual constructors pass the message
 * and inner exception to the base class.
 */
using System;
using System.Runtime.Serialization;

namespace Dralatia.FDA.Common.ObjectModel
{
   [Serializable]
   public class UserAuthorizationFailedException : Exception
   {
      public UserAuthorizationFailedException()
      {
      }

      public UserAuthorizationFailedException(string message) : base(message)
      {
      }

      public UserAuthorizationFailedException(string message, Exception inner) : base(message, inner)
      {
      }

      /// <summary>
      /// The serializer uses this constructor to rebuild the exception; without it, deserialization
      /// fails.
      /// </summary>
      protected UserAuthorizationFailedException(SerializationInfo info, StreamingContext context)
         : base(info, context)
      {
      }
   }
}

/*
 * Exception type with no data of its own; its constructors pass the message, inner exception or
 * serialization data straight to System.Exception.
 */
using System;
using System.Runtime.Serialization;

namespace VelraLia.TorreZo.Common.Exceptions
{
    public class AbortLockException : Exception
    {
        public AbortLockException()
        { }
        public AbortLockException(string message)
            : base(message)
        { }
        public AbortLockException(string message, Exception inner)
            : base(message, inner)
        { }

        protected AbortLockException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }
}

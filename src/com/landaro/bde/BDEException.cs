/*
 * Defines an exception type that adds no state or behaviour of its own; each constructor passes
 * its arguments straight to the matching Exception constructor.
 */
using System;
using System.Runtime.Serialization;

namespace com.landaro.bde
{
    [Serializable()]
    public class BDEException : Exception
    {
        public BDEException()
            : base()
        {
        }

        public BDEException(string message)
            : base(message)
        {
        }

        public BDEException(string message, Exception innerException) :
            base(message, innerException)
        {
        }

        /// <summary>
        /// Serialization constructor that lets the [Serializable] type be rebuilt from
        /// SerializationInfo.
        /// </summary>
        protected BDEException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

    }
}

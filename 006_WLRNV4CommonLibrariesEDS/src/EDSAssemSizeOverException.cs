/*
 * Defines an exception type whose constructors only pass their message and inner exception on to
 * Exception, so it adds no data of its own.
 */
using System;
using System.Runtime.Serialization;

namespace WLRNV4CommonLibraries.EDS
{
    [Serializable]
    public class EDSAssemSizeOverException : Exception
    {
        public EDSAssemSizeOverException() { }

        public EDSAssemSizeOverException(string message)
            : base(message) { }

        public EDSAssemSizeOverException(string message, Exception innerException)
            : base(message, innerException) { }

        /// <summary>
        /// Deserialization uses this constructor to rebuild the exception, since the class is
        /// marked Serializable.
        /// </summary>
        protected EDSAssemSizeOverException(
        SerializationInfo info,
        StreamingContext context)
            : base(info, context) { }
    }
}

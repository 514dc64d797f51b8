/*
 * Exception for failures in native code, derived directly from Exception, with three pass-through
 * constructors.
 */
using System;

namespace IronSoftware.Exceptions
{
    public class IronSoftwareNativeException : Exception
    {
        public IronSoftwareNativeException() : base() { }

        public IronSoftwareNativeException(string message) : base(message) { }

        public IronSoftwareNativeException(string message, Exception innerException) : base(message, innerException) { }
    }
}

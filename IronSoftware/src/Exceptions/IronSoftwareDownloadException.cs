/*
 * Exception for download failures, derived directly from Exception rather than the deployment
 * base, with three pass-through constructors.
 */
using System;

namespace IronSoftware.Exceptions
{
    public class IronSoftwareDownloadException : Exception
    {
        public IronSoftwareDownloadException() : base() { }

        public IronSoftwareDownloadException(string message) : base(message) { }

        public IronSoftwareDownloadException(string message, Exception innerException) : base(message, innerException) { }
    }
}

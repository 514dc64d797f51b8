/*
 * Deployment exception for an assembly that could not be found; both constructors forward message
 * and inner exception to IronSoftwareDeploymentException.
 */
using System;

namespace IronSoftware.Exceptions
{
    public class IronSoftwareAssemblyMissingException : IronSoftwareDeploymentException
    {
        public IronSoftwareAssemblyMissingException(string message) : base(message)
        {
        }

        public IronSoftwareAssemblyMissingException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}

/*
 * Deployment exception for an assembly that failed to load; both constructors forward message and
 * inner exception to IronSoftwareDeploymentException.
 */
using System;

namespace IronSoftware.Exceptions
{
    public class IronSoftwareAssemblyLoadException : IronSoftwareDeploymentException
    {
        public IronSoftwareAssemblyLoadException(string message) : base(message)
        {
        }

        public IronSoftwareAssemblyLoadException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}

/*
 * Deployment exception used when an embedded deployment is absent; both constructors forward
 * message and inner exception to IronSoftwareDeploymentException.
 */
using System;

namespace IronSoftware.Exceptions
{
    public class IronSoftwareEmbeddedDeploymentMissingException : IronSoftwareDeploymentException
    {
        public IronSoftwareEmbeddedDeploymentMissingException(string message) : base(message)
        {
        }

        public IronSoftwareEmbeddedDeploymentMissingException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}

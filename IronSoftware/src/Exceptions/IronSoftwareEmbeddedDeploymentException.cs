/*
 * Deployment exception for errors during embedded deployment; both constructors forward message
 * and inner exception to IronSoftwareDeploymentException.
 */
using System;

namespace IronSoftware.Exceptions
{
    public class IronSoftwareEmbeddedDeploymentException : IronSoftwareDeploymentException
    {
        public IronSoftwareEmbeddedDeploymentException(string message) : base(message)
        {
        }

        public IronSoftwareEmbeddedDeploymentException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}

/*
 * Base type for the deployment exceptions in this namespace; its three constructors pass straight
 * through to Exception.
 */
using System;

namespace IronSoftware.Exceptions
{
    public class IronSoftwareDeploymentException : Exception
    {
        public IronSoftwareDeploymentException() : base() { }

        public IronSoftwareDeploymentException(string message) : base(message) { }

        public IronSoftwareDeploymentException(string message, Exception innerException) : base(message, innerException) { }
    }
}

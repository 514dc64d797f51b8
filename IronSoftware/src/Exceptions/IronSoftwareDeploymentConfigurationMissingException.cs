/*
 * Deployment exception for a missing configuration file; the (filename, dir) constructor builds
 * the message, e.g. "a.json" and "bin" give: Error while locating deployment configuration file
 * 'a.json' within 'bin'.
 */
using System;

namespace IronSoftware.Exceptions
{
    public class IronSoftwareDeploymentConfigurationMissingException : IronSoftwareDeploymentException
    {
        public IronSoftwareDeploymentConfigurationMissingException(string filename, string dir) : base($"Error while locating deployment configuration file '{filename}' within '{dir}'")
        {
        }
        
        public IronSoftwareDeploymentConfigurationMissingException(string message) : base(message)
        {
        }

        public IronSoftwareDeploymentConfigurationMissingException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}

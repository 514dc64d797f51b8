/*
 * Deployment exception for an unsupported operating system; the one-argument constructor takes the
 * system's name, e.g. "Solaris" gives: Operating system 'Solaris' is not supported by IronPdf.
 */
using System;

namespace IronSoftware.Exceptions
{
    public class IronSoftwareDeploymentNotSupportedException : IronSoftwareDeploymentException
    {
        public IronSoftwareDeploymentNotSupportedException(string name) : base("Operating system '" + name + "' is not supported by IronPdf")
        {
        }

        public IronSoftwareDeploymentNotSupportedException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}

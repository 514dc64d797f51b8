using System.Collections.Generic;
using System.Reflection;

namespace IronSoftware.Deployment
{
    /// <summary>
    /// Yields the candidate deployments below a base directory, most preferred first.
    /// </summary>
    public interface IDeploymentFactory
    {
        IEnumerable<IDeployment> GetDeployments(string base_dir, Assembly assembly);
    }
}

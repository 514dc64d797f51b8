/*
 * Creates two NuGet deployments for a package: the base id and the id with the full platform name
 * appended, both at the same version and base directory.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using IronSoftware.Logging;

namespace IronSoftware.Deployment
{
    class NuGetDeploymentFactory : IDeploymentFactory
    {
        private readonly string _id;
        private readonly string _version;

        public NuGetDeploymentFactory(string id, string version)
        {
            _id = id;
            _version = version;
        }

        /// <summary>
        /// As an iterator, this runs nothing until enumerated, so an invalid base_dir only throws
        /// on the first MoveNext. For id "Foo" and platform P it yields "Foo" and then "Foo.P".
        /// </summary>
        public IEnumerable<IDeployment> GetDeployments(string base_dir, Assembly assembly)
        {
            if (string.IsNullOrWhiteSpace(base_dir))
            {
                throw new ArgumentException("Invalid base directory for NuGet deployment factory", nameof(base_dir));
            }

            var platform = PlatformInformation.GetPlatformFull();

            Logger.Log($"Creating nuget deployments for {_id}", ConsoleColor.DarkYellow);

            yield return new NuGetDeployment(base_dir, _id, _version);

            Logger.Log($"Creating nuget deployments for {_id}.{platform}", ConsoleColor.DarkYellow);

            yield return new NuGetDeployment(base_dir, $"{_id}.{platform}", _version);
        }
    }
}

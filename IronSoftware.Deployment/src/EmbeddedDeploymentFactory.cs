/*
 * Produces one EmbeddedResourceDeployment per candidate folder under a base directory. Each of
 * them unzips the same named embedded resource when deployed. Candidates run from the most
 * specific runtimes/<rid>/native folder down to the base directory itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using IronSoftware.Exceptions;

namespace IronSoftware.Deployment
{
    public class EmbeddedDeploymentFactory : IDeploymentFactory
    {
        /* PUBLIC GETTERS */

        public static IEnumerable<string> GetPaths(string dir)
        {
            // Yields runtimes/<platform>-<arch>/native, then the OS-identifier variant when it
            // differs from the platform, then <id>.<ver>-<arch> for each OS version, then dir
            // itself. For example, platform 'linux', identifier 'ubuntu', one version '22.04' and
            // arch 'x64' give linux-x64, ubuntu-x64, ubuntu.22.04-x64, then dir. A blank dir is
            // not filtered out here.
            var architecture = PlatformInformation.GetArchitecture();
            var platform = PlatformInformation.GetPlatform();
            yield return Path.Combine(dir, "runtimes", platform + "-" + architecture, "native");

            var os_info = PlatformInformation.GetOSInformation();
            if (os_info.Identifier != platform)
            {
                yield return Path.Combine(dir, "runtimes", os_info.Identifier + "-" + architecture, "native");
            }

            foreach (var ver in PlatformInformation.GetOSVersions(os_info))
            {
                yield return Path.Combine(dir, "runtimes", os_info.Identifier + "." + ver + "-" + architecture, "native");
            }

            yield return dir;
        }


        /* PRIVATE */
        private readonly string _name;
        private readonly string _assemblyName;


        /// <summary>
        /// Both names must be non-blank. name_in is the resource base name, and assembly_name_in is
        /// passed to each deployment.
        /// </summary>
        public EmbeddedDeploymentFactory(string name_in, string assembly_name_in)
        {
            if (string.IsNullOrWhiteSpace(name_in))
            {
                throw new ArgumentException("Invalid resource name '" + name_in + "' for embedded resource deployment factory", "name_in");
            }

            if (string.IsNullOrWhiteSpace(assembly_name_in))
            {
                throw new ArgumentException("Invalid assembly name '" + assembly_name_in + "' for embedded resource deployment factory", "assembly_name_in");
            }

            _name = name_in;
            _assemblyName = assembly_name_in;
        }


        /// <summary>
        /// Lazy iterator: the argument checks and the log line run only when enumeration starts,
        /// not when this method is called. Folders are not checked for existence, because each
        /// deployment creates its own folder when deployed.
        /// </summary>
        public IEnumerable<IDeployment> GetDeployments(string base_dir, Assembly assembly)
        {
            if (string.IsNullOrWhiteSpace(base_dir))
            {
                throw new ArgumentException("Invalid base directory '" + base_dir + "' for deployment factory", "base_dir");
            }

            if (assembly == null)
            {
                throw new ArgumentNullException("assembly", "Invalid (null) assembly for deployment factory");
            }

            Logger.Log("Creating embedded deployments for " + PlatformInformation.GetPlatform() + "-" + PlatformInformation.GetArchitecture(), ConsoleColor.DarkYellow);

            var working_dir = base_dir;
            foreach (var path in GetPaths(working_dir))
            {
                yield return new EmbeddedResourceDeployment(path, assembly, _name, _assemblyName);
            }
        }
    }
}

/*
 * Builds SpecificFolderDeployment candidates for native files already present on disk, rather than
 * extracting them. GetDeployments walks its roots in a fixed order: the base directory, its bin
 * subfolder, the given assembly's folder, a folder named by an environment variable, and the base
 * directory's parent. For each root it yields only the GetPaths folders that exist. On Linux or
 * Android it also yields a deployment with no folder, just before the parent-directory candidates.
 * The same folder can appear twice, for instance when the environment variable names the base
 * directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace IronSoftware.Deployment
{
    public class FolderDeploymentFactory : IDeploymentFactory
    {
        /// <summary>
        /// Same order as the embedded factory's GetPaths: the platform folder, the OS-identifier
        /// folder when it differs, one folder per OS version, then dir itself. Unlike that method,
        /// a blank dir yields nothing.
        /// </summary>
        public static IEnumerable<string> GetPaths(string dir)
        {
            if (!string.IsNullOrWhiteSpace(dir))
            {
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
        }

        private readonly string _name;

        /// <summary>
        /// name is used only to form the environment variable name &lt;NAME&gt;_INSTALL_DIR.
        /// </summary>
        public FolderDeploymentFactory(string name)
        {
            _name = name;
        }

        /// <summary>
        /// Lazy iterator: the argument checks run when enumeration begins. Each yielded folder
        /// existed at the moment it was checked.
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

            Logger.Log("Creating folder deployments for " + PlatformInformation.GetPlatform() + "-" + PlatformInformation.GetArchitecture(), ConsoleColor.DarkYellow);

            // For detecting NuGet package
            var working_dir = base_dir;
            var web_working_dir = System.IO.Path.Combine(working_dir, "bin");
            // When no directory can be derived here, the blank check below skips this root.
            var assembly_dir = System.IO.Path.GetDirectoryName(assembly.Location);

            // Detect the working directory first
            foreach (var test_dir in GetPaths(working_dir))
            {
                if (Directory.Exists(test_dir))
                {
                    yield return new SpecificFolderDeployment(test_dir);
                }
            }

            // For ASP.NET application
            foreach (var test_dir in GetPaths(web_working_dir))
            {
                if (Directory.Exists(test_dir))
                {
                    yield return new SpecificFolderDeployment(test_dir);
                }
            }

            // For NuGet Package, unit test, azure, githubworkflow
            if (working_dir != assembly_dir && !string.IsNullOrWhiteSpace(assembly_dir))
            {
                // Skipped when the assembly folder string equals base_dir, which avoids a second
                // pass over the same candidates.
                foreach (var test_dir in GetPaths(assembly_dir))
                {
                    if (Directory.Exists(test_dir))
                    {
                        yield return new SpecificFolderDeployment(test_dir);
                    }
                }
            }

            // Now look for an environment variable
            var env_str = Environment.GetEnvironmentVariable((_name + "_INSTALL_DIR").ToUpper());

            // For example, name 'mylib' reads MYLIB_INSTALL_DIR. The variable must name an
            // existing folder, and its GetPaths candidates are then filtered like the others.
            if (!string.IsNullOrWhiteSpace(env_str) && Directory.Exists(env_str))
            {
                foreach (var test_dir in GetPaths(env_str))
                {
                    if (Directory.Exists(test_dir))
                    {
                        yield return new SpecificFolderDeployment(test_dir);
                    }
                }
            }

            // On linux or android, also offer a deployment without a specific folder
            if (System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.Linux) ||
                System.Runtime.InteropServices.RuntimeInformation.OSDescription.ToLower().Contains("android"))
            {
                // Yielded without any existence check whenever Linux is detected, or when the OS
                // description contains 'android' in any case.
                yield return new SpecificFolderDeployment(null);
            }

            // Directory.GetParent returns null at a filesystem root, and the null-conditional then
            // leaves parent_dir null, so this last root is skipped.
            var parent_dir = System.IO.Directory.GetParent(base_dir)?.FullName;

            if (!string.IsNullOrWhiteSpace(parent_dir))
            {
                foreach (var test_dir in GetPaths(parent_dir))
                {
                    if (System.IO.Directory.Exists(test_dir))
                    {
                        yield return new SpecificFolderDeployment(test_dir);
                    }
                }
            }
        }
    }
}

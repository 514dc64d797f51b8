/*
 * Deployment that unzips a zip embedded in an assembly into a fixed folder. The resource name is
 * built at deploy time from Name plus the current platform and architecture, and IsDeployed
 * becomes true only after the unzip call returns.
 */
using System;
using System.IO;
using System.Reflection;
using IronSoftware.Exceptions;

namespace IronSoftware.Deployment
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class EmbeddedResourceDeployment : IDeployment
    {
        /// <summary>
        /// Always the same value as Path, since this kind of deployment is never relocated.
        /// </summary>
        public string ActualPath => Path;

        public Assembly Assembly { get; }

        public bool IsDeployed { get; private set; } = false;

        public string Name { get; }

        public string Path { get; private set; }

        private readonly string _assemblyName;

        public EmbeddedResourceDeployment(string path, Assembly assembly, string name, string assemblyName)
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                throw new ArgumentException("Invalid embedded resource deployment path", "path");
            }
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new ArgumentException("Invalid embedded resource name", "name");
            }
            if (string.IsNullOrWhiteSpace(assemblyName))
            {
                throw new ArgumentException("Invalid embedded resource assembly name", "assemblyName");
            }

            Assembly = assembly ?? throw new ArgumentException("Invalid embedded resource assembly", "assembly");
            Name = name;
            _assemblyName = assemblyName;
            Path = path;
        }

        /* PUBLIC FUNCTIONS */
        public void Cleanup()
        {
        }

        /// <summary>
        /// Creates Path (no error if it already exists), then unzips the resource
        /// '&lt;Name&gt;.&lt;platform&gt;-&lt;arch&gt;.zip'; for example, Name 'native' on win-x64
        /// looks for a manifest name ending in 'native.win-x64.zip'. If the lookup or unzip throws,
        /// IsDeployed stays false.
        /// </summary>
        public void Deploy()
        {
            if (string.IsNullOrWhiteSpace(Path))
            {
                throw new NullReferenceException("Invalid embedded resource deployment path");
            }

            Directory.CreateDirectory(Path);

            var architecture = PlatformInformation.GetArchitecture();
            var platform = PlatformInformation.GetPlatform();

            // Let's open the resource as a stream, and unzip it using that stream

            var resourceName = Name + "." + platform + "-" + architecture + ".zip";
            AssetManager.DeployEmbededZipResource(resourceName, Assembly, Path);

            IsDeployed = true;
            Logger.Log("Successfully deployed embedded resource '" + Name + "' to '" + Path + "'", ConsoleColor.DarkYellow);
        }


        /// <summary>
        /// Used in log output to name the assembly, the resource and the target folder.
        /// </summary>
        public override string ToString()
        {
            return "Embedded resource (" + Assembly.FullName + ": " + Name + ") to path '" + Path + "'";
        }
    }
}

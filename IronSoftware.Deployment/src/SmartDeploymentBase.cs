using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using IronSoftware.Exceptions;

namespace IronSoftware.Deployment
{
    /// <summary>
    /// Finds a native library by trying the candidate deployments in order: the folders the
    /// FolderDeploymentFactory probes, then (only when downloading is allowed) the NuGet package.
    /// The first candidate the subclass can load wins.
    /// </summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public abstract class SmartDeploymentBase : IDeployment
    {
        private readonly string _nugetId;
        private readonly string _nugetVersion;

        /// <summary>
        /// The folder the library was loaded from; null when the dynamic loader found it on its
        /// own search path.
        /// </summary>
        public string ActualPath { get; private set; }

        public Assembly Assembly => GetType().Assembly;

        public bool IsDeployed { get; private set; }

        /// <summary>
        /// The native library's file name without its platform extension.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// The install directory the candidates are searched below.
        /// </summary>
        public string Path { get; }

        protected SmartDeploymentBase(string name, string installDirectory, string nugetId, string nugetVersion)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new ArgumentException("Invalid native library name for deployment", nameof(name));
            }

            Name = name;
            Path = installDirectory;
            _nugetId = nugetId;
            _nugetVersion = nugetVersion;
        }

        /// <summary>
        /// Loads the library from the given folder (null: the loader's search path); throws when it
        /// is not there or cannot be loaded.
        /// </summary>
        protected abstract void Load(string directory);

        public void Cleanup()
        {
        }

        public void Deploy()
        {
            Deploy(false);
        }

        public void Deploy(bool download)
        {
            var factories = new List<IDeploymentFactory> { new FolderDeploymentFactory(Name) };
            if (download && !string.IsNullOrWhiteSpace(_nugetId))
            {
                factories.Add(new NuGetDeploymentFactory(_nugetId, _nugetVersion));
            }

            var errors = new List<Exception>();
            foreach (var deployment in factories.SelectMany(f => f.GetDeployments(Path, Assembly)))
            {
                try
                {
                    deployment.Deploy();
                    Load(deployment.ActualPath);
                    ActualPath = deployment.ActualPath;
                    IsDeployed = true;
                    Logger.Log($"Deployed native library '{Name}' from {deployment}", ConsoleColor.DarkYellow);
                    return;
                }
                catch (Exception e)
                {
                    Logger.Log($"Native library '{Name}' not usable from {deployment}: {e.Message}", ConsoleColor.DarkYellow);
                    errors.Add(e);
                }
            }

            throw new IronSoftwareDeploymentException($"Failed to deploy native library '{Name}' below '{Path}'", new AggregateException(errors));
        }

        public virtual string GetPlatformSpecificErrorMessage(Exception e)
        {
            var message = $"Error while deploying native library '{Name}' for {PlatformInformation.GetPlatform()}-{PlatformInformation.GetArchitecture()} " +
                          $"below '{Path}': '{e.InnerException?.Message ?? e.Message}'. Place '{Name}' in 'runtimes/{PlatformInformation.GetPlatform()}-{PlatformInformation.GetArchitecture()}/native' " +
                          "beside the application or set the custom deployment directory";
            return ExceptionHelper.Message(message, null, null, null);
        }

        public override string ToString()
        {
            return $"{Name} ({Path})";
        }
    }
}

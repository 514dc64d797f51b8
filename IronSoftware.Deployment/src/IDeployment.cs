using System.Reflection;

namespace IronSoftware.Deployment
{
    /// <summary>
    /// One place a native library may be deployed to or found in.
    /// </summary>
    public interface IDeployment
    {
        /// <summary>
        /// The folder that holds the library once deployed.
        /// </summary>
        string ActualPath { get; }

        Assembly Assembly { get; }

        bool IsDeployed { get; }

        string Name { get; }

        string Path { get; }

        void Cleanup();

        void Deploy();
    }
}

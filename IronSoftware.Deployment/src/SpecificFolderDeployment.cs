using System;
using System.IO;
using System.Reflection;

namespace IronSoftware.Deployment
{
    /// <summary>
    /// A library already present in a given folder. A null folder stands for the dynamic loader's
    /// own search path.
    /// </summary>
    public class SpecificFolderDeployment : IDeployment
    {
        public string ActualPath => Path;

        public Assembly Assembly => null;

        public bool IsDeployed { get; private set; }

        public string Name => Path ?? "(system library path)";

        public string Path { get; }

        public SpecificFolderDeployment(string path)
        {
            Path = path;
        }

        public void Cleanup()
        {
        }

        /// <summary>
        /// Nothing is copied: the folder only has to exist.
        /// </summary>
        public void Deploy()
        {
            if (Path != null && !Directory.Exists(Path))
            {
                throw new DirectoryNotFoundException("Deployment folder '" + Path + "' does not exist");
            }
            IsDeployed = true;
        }

        public override string ToString()
        {
            return "Folder '" + Name + "'";
        }
    }
}

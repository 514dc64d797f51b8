/*
 * Tests how SmartDeploymentBase probes for a native library, using a minimal subclass whose Load
 * passes the name and a candidate folder to NativeLibraryLoader. Each test puts a real shared
 * library in the runtimes/<platform>-<architecture>/native folder, in the install directory, or in
 * both. It then calls Deploy and checks which folder ends up in ActualPath. A file that exists but
 * fails to load is passed over. When no folder loads, Deploy throws and IsDeployed stays false.
 */
using System.Runtime.InteropServices;
using IronSoftware;
using IronSoftware.Deployment;
using IronSoftware.Exceptions;
using Xunit;

namespace ObviLia.Tests.Engine
{
    /// <summary>
    /// Finding a native library below an install directory: the first probed folder that holds
    /// the file and loads wins.
    /// </summary>
    public class DeploymentTests : IDisposable
    {
        private class LibraryDeployment : SmartDeploymentBase
        {
            public LibraryDeployment(string name, string installDirectory) : base(name, installDirectory, null, null)
            {
            }

            /// <summary>
            /// The base calls this for each candidate folder. A load that throws here is what makes
            /// the probe move on to the next folder, as the third test shows.
            /// </summary>
            protected override void Load(string directory) => new NativeLibraryLoader().LoadNativeLibrary(Name, directory);
        }

        private readonly string _dir = Directory.CreateTempSubdirectory("obvilia-deploy").FullName;

        public void Dispose() => Directory.Delete(_dir, true);

        /// <summary>
        /// The platform and architecture are joined with a dash under runtimes, with the native
        /// subfolder below that.
        /// </summary>
        private string RuntimeFolder => Path.Combine(_dir, "runtimes", PlatformInformation.GetPlatform() + "-" + PlatformInformation.GetArchitecture(), "native");

        /// <summary>
        /// Any real shared library will do: the runtime's own System.Native, copied under the name.
        /// </summary>
        private static void PlaceLibrary(string folder, string name)
        {
            Directory.CreateDirectory(folder);
            // The file is named with the .so extension, next to the name the loader is given.
            File.Copy(Path.Combine(RuntimeEnvironment.GetRuntimeDirectory(), "libSystem.Native.so"), Path.Combine(folder, name + ".so"));
        }

        /// <summary>
        /// Each test gets its own library name and file.
        /// </summary>
        private static string UniqueName() => "ObviLiaProbe" + Guid.NewGuid().ToString("N");

        [Fact]
        public void RuntimesFolderIsPreferredOverTheInstallDirectory()
        {
            var name = UniqueName();
            PlaceLibrary(RuntimeFolder, name);
            // Both folders hold the library, and ActualPath shows the runtimes folder was chosen.
            PlaceLibrary(_dir, name);
            var deployment = new LibraryDeployment(name, _dir);

            deployment.Deploy(false);

            Assert.True(deployment.IsDeployed);
            Assert.Equal(RuntimeFolder, deployment.ActualPath);
        }

        [Fact]
        public void FoldersWithoutTheLibraryAreSkipped()
        {
            var name = UniqueName();
            // The runtimes folder exists but is empty, so probing continues on to the install
            // directory.
            Directory.CreateDirectory(RuntimeFolder);
            PlaceLibrary(_dir, name);
            var deployment = new LibraryDeployment(name, _dir);

            deployment.Deploy(false);

            Assert.Equal(_dir, deployment.ActualPath);
        }

        [Fact]
        public void AFileThatIsNoLibraryIsSkippedAndNothingLeftFails()
        {
            var name = UniqueName();
            Directory.CreateDirectory(RuntimeFolder);
            // This file has the right name but is plain text, so loading it fails. The install
            // directory has no copy either, so Deploy throws.
            File.WriteAllText(Path.Combine(RuntimeFolder, name + ".so"), "not a shared library");
            var deployment = new LibraryDeployment(name, _dir);

            Assert.Throws<IronSoftwareDeploymentException>(() => deployment.Deploy(false));
            Assert.False(deployment.IsDeployed);
        }
    }
}

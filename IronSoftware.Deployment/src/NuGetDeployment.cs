/*
 * Deploys a NuGet package by downloading its .nupkg into a folder and extracting the native files
 * for the current platform and architecture. Deploy builds the nuget.org URL, calls Download if
 * the package file is absent, then calls Extract into the first folder from
 * FolderDeploymentFactory.GetPaths. Each of the three Deploy attempts deletes the package file on
 * failure, so the next attempt downloads it again. Download has its own retry loop nested inside
 * each attempt.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using Ionic.Zip;
using IronSoftware.Exceptions;
using IronSoftware.Logging;

namespace IronSoftware.Deployment
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class NuGetDeployment : IDeployment
    {
        /// <summary>
        /// Path starts as the download folder and becomes the extraction folder after a successful
        /// Deploy, so both properties then report where the native files are.
        /// </summary>
        public string ActualPath => Path;

        public Assembly Assembly => null;

        public bool IsDeployed { get; private set; }

        public string Name { get; }

        public string Path { get; private set; }

        private readonly string _version;
        
        /// <summary>
        /// All three arguments must be non-blank. The id becomes Name, and both the id and the
        /// version are used in the package file name and the download URL.
        /// </summary>
        public NuGetDeployment(string path, string id, string version)
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                throw new ArgumentException("Invalid NuGet deployment path", nameof(path));
            }

            if (string.IsNullOrWhiteSpace(id))
            {
                throw new ArgumentException("Invalid NuGet package ID", nameof(id));
            }
            
            if (string.IsNullOrWhiteSpace(version))
            {
                throw new ArgumentException("Invalid NuGet package version", nameof(version));
            }

            Name = id;
            _version = version;
            Path = path;
        }

        public void Cleanup()
        {
        }

        public void Deploy()
        {
            if (string.IsNullOrWhiteSpace(Path))
            {
                throw new NullReferenceException("Invalid NuGet deployment path");
            }

            Directory.CreateDirectory(Path);

            // For example, id "Foo" and version "1.2.3" give "Foo.1.2.3.nupkg" inside Path.
            var packagePath = System.IO.Path.Combine(Path, $"{Name}.{_version}.nupkg");
            const int max_retries = 3;
            
            var exceptions = new List<Exception>();
            
            for (int i = 0; i < max_retries; ++i)
            {
                try
                {
                    if (!File.Exists(packagePath))
                    {
                        var url = $"https://www.nuget.org/api/v2/package/{Name}/{_version}";
                        Download(url, packagePath);
                    }

                    var arch = PlatformInformation.GetArchitecture();
                    var platform = PlatformInformation.GetPlatform();
                    // Path.Combine may use backslashes on Windows, but archive entry names use
                    // forward slashes, so they are normalized before the entry prefix match in
                    // Extract.
                    var sourceDir = System.IO.Path.Combine("runtimes", $"{platform}-{arch}", "native").Replace("\\", "/");
                    var destDir = FolderDeploymentFactory.GetPaths(Path).ToList().First();

                    Extract(packagePath, sourceDir, destDir);

                    IsDeployed = true;
                    // Setting Path after extraction means a second Deploy call works relative to
                    // the extraction folder rather than the original one.
                    Path = destDir;

                    Logger.Log($"Successfully deployed NuGet package '{Name}' to '{Path}'", ConsoleColor.DarkYellow);
                }
                catch (Exception e)
                {
                    // A possibly corrupt or partial package is removed so the next attempt
                    // downloads it again instead of reusing it.
                    if (File.Exists(packagePath))
                    {
                        File.Delete(packagePath);
                    }

                    exceptions.Add(e);

                    // After the third failure, every collected exception is raised together.
                    // Earlier failures go on to the next attempt.
                    if (i >= max_retries - 1)
                    {
                        throw new AggregateException(exceptions);
                    }
                    
                    continue;
                }

                break;
            }
        }

        /// <summary>
        /// Tries the download up to three times and stops at the first success. Only the last
        /// failure is reported, after any partial file is deleted. An error while deleting is
        /// ignored so the download error is the one raised.
        /// </summary>
        protected virtual void Download(string url, string path)
        {
            Logger.Log($"Downloading NuGet package from '{url}'", ConsoleColor.DarkYellow);

            const int retryMax = 3;

            for (int i = 0, retrying = retryMax; i < retrying; ++i)
            {
                try
                {
                    // This sets TLS 1.2 process-wide before each attempt, for every later
                    // ServicePointManager-based connection as well.
                    ServicePointManager.SecurityProtocol =
                        SecurityProtocolType.Tls12;

                    using (var wc = new WebClient())
                    {
                        // The system proxy and the current user's credentials are used, so
                        // downloads go through the same proxy configuration as the rest of the
                        // machine.
                        wc.UseDefaultCredentials = true;
                        wc.Proxy = WebRequest.GetSystemWebProxy();

                        wc.DownloadFile(new Uri(url), path);
                        break;
                    }


                }
                catch (Exception e)
                {
                    if (i >= retrying - 1)
                    {
                        try
                        {
                            if (File.Exists(path))
                            {
                                File.Delete(path);
                            }
                        }
                        catch
                        {
                        }

                        // Turns the URL tail into readable package details, for example
                        // ".../package/Foo/1.2.3" becomes "Foo version 1.2.3".
                        var packageDetails = url.Split(new string[] { "package/" }, StringSplitOptions.None).Last().Replace("/", " version ");

                        throw new IronSoftwareDownloadException(
                            $"Failed downloading NuGet package at runtime from '{url}'.  Please add '{packageDetails}' Nuget package to your .NET project.", e);
                    }
                }
            }
        }

        /// <summary>
        /// Wraps the exception text together with this package's download URL, and passes it with
        /// contact details to ExceptionHelper.Message.
        /// </summary>
        public string GetPlatformSpecificErrorMessage(Exception e)
        {
            string message =
                $"Error while using nuget package url 'https://www.nuget.org/api/v2/package/{Name}/{_version}': '{e.Message}'.";

            var nugetPackageUrl = $"https://vendor.example/contact-us/";
            const string stackOverflowLink = @"0";
            var errorMessage = ExceptionHelper.Message(message, nugetPackageUrl, stackOverflowLink, null);

            return errorMessage;
        }

        /// <summary>
        /// Extracts only the file entries whose names start with source_dir, and keeps each one's
        /// path below that prefix. Existing files are overwritten without prompting.
        /// </summary>
        protected virtual void Extract(string archive_path, string source_dir, string dest_dir)
        {
            Logger.Log($"Extracting package contents '{archive_path}/{source_dir}' to '{dest_dir}'", ConsoleColor.DarkYellow);

            using (var zip = ZipFile.Read(archive_path))
            {
                // With flattening on, an entry is written straight into the folder it is given.
                // That folder is built from the entry's relative path below.
                zip.FlattenFoldersOnExtract = true;

                var entries = from e in zip where e.FileName.StartsWith(source_dir) && !e.IsDirectory select e;

                foreach (var entry in entries)
                {
                    // For example, with source_dir "runtimes/linux-x64/native" the entry
                    // "runtimes/linux-x64/native/sub/a.so" gives "sub/a.so". Its file then lands
                    // in dest_dir/sub.
                    var path = entry.FileName.Replace(source_dir + "/", "");
                    var comps = path.Split('/');

                    var destPath = dest_dir;
                    foreach (var comp in comps)
                    {
                        destPath = System.IO.Path.Combine(destPath, comp);
                    }

                    var destDir = System.IO.Path.GetDirectoryName(destPath);
                    Directory.CreateDirectory(destDir);

                    entry.Extract(destDir, ExtractExistingFileAction.OverwriteSilently);
                }
            }
        }

        public override string ToString()
        {
            return $"{Name}({_version})";
        }
    }
}

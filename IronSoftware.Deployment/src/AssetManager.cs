/*
 * Locates a zip file on disk or inside an assembly's embedded resources and unpacks it into a
 * target folder through ZipManager.UnzipStreamTo. FindFileInProject resolves a path in stages. It
 * first tries the path as given. It then searches several roots in turn: the path's own folder,
 * the current directory, the application base, and the executing assembly's folders. As a last
 * resort it climbs from the application base looking for a project folder. SearchFiles is the
 * recursive lookup shared by every stage. For embedded archives, GetEmbededResourceStream finds
 * the resource by name suffix and DeployEmbededZipResource unzips the resulting stream.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;
using IronSoftware.Exceptions;

namespace IronSoftware.Deployment
{
    public class AssetManager
    {
        /// <summary>
        /// Returns false only when opening or unzipping the located file throws. A
        /// FileNotFoundException from FindFileInProject is raised before the try block, so it
        /// reaches the caller instead of becoming false.
        /// </summary>
        public static bool FindAndDeployZipFolder(string pathtoArchive, string toPath)
        {
            var zipFile = FindFileInProject(pathtoArchive);
            try
            {
                using (var stream = new System.IO.FileStream(zipFile, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    ZipManager.UnzipStreamTo(stream, toPath);
                    return true;
                }
            }
            catch(Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the first match in order of search roots. trycopy allows the project-folder
        /// fallback to copy a found file into the application base and retry once; the recursive
        /// call passes false so that retry cannot copy again.
        /// </summary>
        internal static string FindFileInProject(string path, bool trycopy = true)
        {
            var filename = System.IO.Path.GetFileName(path);
            // A path that already names an existing file is returned as given, without being made
            // absolute.
            if (System.IO.File.Exists(path))
            {
                return path;
            }

            DirectoryInfo info;

            try
            {
                string dir = Path.GetDirectoryName(path);
                // A bare file name has no directory part, so the search for it starts at the
                // relative current folder.
                dir = string.IsNullOrWhiteSpace(dir) ? "./" : dir;
                if (dir != null && Directory.Exists(Path.GetFullPath(dir)))
                {
                    // Each root is searched recursively for the exact file name. Any exception
                    // inside one of these blocks is swallowed, so the next root is tried.
                    var matches = SearchFiles(Path.GetFullPath(dir), filename, true);
                    if (matches.Count() > 0)
                    {
                        return matches.Select(x => Path.GetFullPath(x)).First();
                    }
                }
            }
            catch
            {
            }

            try
            {
                string dir = Directory.GetCurrentDirectory();
                if (dir != null && Directory.Exists(Path.GetFullPath(dir)))
                {
                    var matches = SearchFiles(Path.GetFullPath(dir), filename, true);
                    if (matches.Count() > 0)
                    {
                        return matches.Select(x => Path.GetFullPath(x)).First();
                    }
                }
            }
            catch
            {
            }

            try
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                if (dir != null && Directory.Exists(Path.GetFullPath(dir)))
                {
                    var matches = SearchFiles(Path.GetFullPath(dir), filename, true);
                    if (matches.Count() > 0)
                    {
                        return matches.Select(x => Path.GetFullPath(x)).First();
                    }
                }
            }
            catch
            {
            }

            try
            {
                // CodeBase is tried before Location; a failure in either block just falls through
                // to the next one.
                string dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
                if (dir != null && Directory.Exists(Path.GetFullPath(dir)))
                {
                    var matches = SearchFiles(Path.GetFullPath(dir), filename, true);
                    if (matches.Count() > 0)
                    {
                        return matches.Select(x => Path.GetFullPath(x)).First();
                    }
                }
            }
            catch
            {
            }
            try
            {
                string dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                if (dir != null && Directory.Exists(Path.GetFullPath(dir)))
                {
                    var matches = SearchFiles(Path.GetFullPath(dir), filename, true);
                    if (matches.Count() > 0)
                    {
                        return matches.Select(x => Path.GetFullPath(x)).First();
                    }
                }
            }
            catch
            {
            }

            // Last resort: check up to five folders, starting at the application base and moving
            // to each parent. Only a folder holding a file matching *.??proj (for example .csproj
            // or .vbproj) is searched.
            info = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            try
            {
                if (info != null)
                {
                    for (int i = 0; i < 5 && info != null; i++)
                    {
                        if (info.EnumerateFiles("*.??proj").Count() > 0)
                        {
                            var result = SearchFiles(info.FullName, filename, true);
                            if (result.Count() > 0)
                            {
                                if (trycopy)
                                {
                                    try
                                    {
                                        // Copies the project's copy next to the binaries and
                                        // reruns the whole lookup with trycopy false, which now
                                        // finds it in the application base. If the copy throws,
                                        // for instance because a file of that name already exists
                                        // there, control falls through to the throw below.
                                        File.Copy(result.First(), Path.Combine(Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory), filename));
                                        return FindFileInProject(path, false);
                                    }
                                    catch
                                    {
                                    }
                                }
                                // Thrown inside the try, this is caught below and rethrown because
                                // its FileName equals filename, so this specific message reaches
                                // the caller.
                                throw new System.IO.FileNotFoundException("The file " + filename + " is present in your project but not your output directory.  Please inspect this files properties in Visual Studio and set CopyToOutputDiretory=CopyIfNewer", filename);
                            }
                        }
                        info = info.Parent;
                    }
                }
            }
            catch (FileNotFoundException e)
            {
                // Only a not-found error for this same file name is passed on; any other is
                // dropped in favour of the generic not-found error below.
                if (e.FileName == filename)
                {
                    throw e;
                }
            }
            throw new FileNotFoundException("The file " + filename + " was not found", filename);
        }

        /// <summary>
        /// Depth-first search. With takeFirst, a folder that has direct matches returns them
        /// without descending into its own subfolders, but sibling folders are still searched.
        /// Callers take First, which is the match from the earliest matching folder in traversal
        /// order. An UnauthorizedAccessException keeps whatever this folder had already collected
        /// and returns it.
        /// </summary>
        private static IEnumerable<string> SearchFiles(string path, string pattern, bool takeFirst)
        {
            List<string> output = new List<string>();
            try
            {
                output.AddRange(
                    Directory.GetFiles(path, pattern, SearchOption.TopDirectoryOnly)
                );
                if (takeFirst && output.Count > 0)
                    return output;
                foreach (var directory in Directory.GetDirectories(path))
                    output.AddRange(SearchFiles(directory, pattern, takeFirst));
            }
            catch (UnauthorizedAccessException) { }
            return output;
        }

        /// <summary>
        /// Returns true whenever nothing throws, including when the resource stream comes back
        /// null. A missing resource throws from GetEmbededResourceStream. Unzip failures are
        /// wrapped with the resource name and target path, keeping the original as the inner
        /// exception.
        /// </summary>
        public static bool DeployEmbededZipResource(string resourceName, Assembly assembly, string toPath)
        {
            using (var stream = GetEmbededResourceStream(resourceName, assembly))
            {
                if (stream != null)
                {
                    try
                    {
                        ZipManager.UnzipStreamTo(stream, toPath);
                    }
                    catch (Exception e)
                    {
                        throw new IronSoftwareEmbeddedDeploymentException("Error while unzipping embedded resource " + resourceName + " to " + toPath, e);
                    }
                }
            }
            return true;
        }

        public static Stream GetEmbededResourceStream(string name, Assembly assembly)
        {
            string[] manifestResources = assembly.GetManifestResourceNames();
            // Matching is by suffix, because manifest names carry a namespace prefix; for example,
            // name 'mylib.win-x64.zip' matches 'Some.Namespace.mylib.win-x64.zip'. When several
            // names end the same way, the first in manifest order wins.
            string resourcePath = manifestResources.FirstOrDefault(x => x.EndsWith(name));
            if (string.IsNullOrWhiteSpace(resourcePath))
            {
                throw new IronSoftwareEmbeddedDeploymentMissingException("Failed to find embedded resource '" + name + "'");
            }

            Logger.Log("Successfully found resource with name '" + name + "' in assembly '" + assembly.FullName, ConsoleColor.DarkYellow);

            return (assembly.GetManifestResourceStream(resourcePath));
        }
    }
}

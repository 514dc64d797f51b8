/*
 * Loads a named native library once per name and hands back the same NativeLibrary object on later
 * requests. It appends the platform's file extension and optionally checks the file exists in a
 * given directory. The result is kept in a process-wide cache.
 */
using System;
using System.Collections.Generic;
using System.IO;
using IronSoftware.Exceptions;
using IronSoftware.Logging;

namespace IronSoftware.Deployment
{
    public class NativeLibraryLoader
    {
        /// <summary>
        /// With no directory, the bare file name goes to NativeLibrary as is, for example "foo"
        /// becomes "foo.so" on Linux. With a directory, that file must exist or a missing-library
        /// exception is thrown, even when the name is already cached.
        /// </summary>
        public NativeLibrary LoadNativeLibrary(string name, string directory = null)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new ArgumentException("Invalid native library name (null/empty)", nameof(name));
            }

            var path = name + GetFileExtension();
            if (!string.IsNullOrWhiteSpace(directory))
            {
                path = Path.Combine(directory, path);
                if (!File.Exists(path))
                {
                    throw new IronSoftwareAssemblyMissingException("Failed to locate native library at path '" + path + "'");
                }
            }

            NativeLibrary native;
            // The cache is keyed by name alone, so a later call with the same name returns the
            // first library whatever directory it passes. A load that throws leaves nothing
            // cached.
            if (!_cache.TryGetValue(name, out native))
            {
                native = LoadNativeAssembly(path);
                _cache[name] = native;
            }

            return native;
        }

        protected virtual string GetFileExtension()
        {
            switch (OSInformation.GetOSPlatform())
            {
                case OSInformation.OSPlatform.Windows:
                    return ".dll";
                case OSInformation.OSPlatform.Linux:
                case OSInformation.OSPlatform.FreeBSD:
                    return ".so";
                case OSInformation.OSPlatform.macOS:
                case OSInformation.OSPlatform.iOS:
                    return ".dylib";
                default:
                    throw new NotSupportedException("Unsupported platform");
            }
        }

        protected virtual NativeLibrary LoadNativeAssembly(string path)
        {
            var native = new NativeLibrary(path);
            // Handle is read here so any exception from it surfaces before the success log and
            // before the result is cached.
            var _ = native.Handle;
            Logger.Log($"Successfully loaded native library from '{path}'", ConsoleColor.DarkYellow);
            return native;
        }

        private static readonly Dictionary<string, NativeLibrary> _cache = new Dictionary<string, NativeLibrary>();
    }
}

/*
 * Loads native shared libraries, resolves function pointers in them and frees them, hiding the
 * platform behind one abstract API. Each public method checks its argument and then delegates to a
 * protected Core method that a nested Windows or Unix loader implements, and
 * GetPlatformDefaultLoader picks which of the two to create. The Unix loader falls back from Libdl
 * to Libdl2 and remembers that choice in instance state. Because of this, that same instance must
 * load a library before it resolves symbols from it or frees it.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using IronSoftware.Exceptions;
using IronSoftware.Logging;

namespace IronSoftware.Deployment
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public abstract class LibraryLoader
    {
        /// <summary>
        /// The core load runs on both passes of the loop. An exception on the first pass is
        /// swallowed; only one on the second pass reaches the caller. The handle returned is the
        /// one from the last call that succeeded.
        /// </summary>
        public virtual nint LoadNativeLibrary(string path)
        {
            nint result = IntPtr.Zero;

            for (int i = 0; i < 2; ++i)
            {
                try
                {
                    result = CoreLoadNativeLibrary(path);
                }
                catch
                {
                    if (i == 1)
                    {
                        throw;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// The handle is passed through unchecked. A zero result from the core lookup is returned
        /// as is rather than raised.
        /// </summary>
        public virtual nint LoadFunctionPointer(nint handle, string functionName)
        {
            if (string.IsNullOrEmpty(functionName))
            {
                throw new ArgumentException(
                    "Parameter must not be null or empty.", nameof(functionName));
            }

            return CoreLoadFunctionPointer(handle, functionName);
        }

        /// <summary>
        /// A zero handle is rejected here, so the Core free method never receives zero through this
        /// path.
        /// </summary>
        public virtual void FreeNativeLibrary(nint handle)
        {
            if (handle == IntPtr.Zero)
            {
                throw new ArgumentException("Parameter must not be zero.", nameof(handle));
            }

            CoreFreeNativeLibrary(handle);
        }

        /// <summary>
        /// Subclasses call this straight after a failed native call, so it reports that call's
        /// error.
        /// </summary>
        public abstract string GetErrorMessage();

        /// <summary>
        /// These Core methods receive arguments already checked by the public wrappers. The loading
        /// one throws on failure instead of returning zero.
        /// </summary>
        protected abstract nint CoreLoadNativeLibrary(string path);
        protected abstract void CoreFreeNativeLibrary(nint handle);
        protected abstract nint CoreLoadFunctionPointer(nint handle, string functionName);

        /// <summary>
        /// Windows gets the Kernel32-based loader, and the Unix-like systems share the libdl-based
        /// one. Any other platform throws with the runtime's OS description in the message.
        /// </summary>
        public static LibraryLoader GetPlatformDefaultLoader()
        {
            switch (OSInformation.GetOSPlatform())
            {
                case OSInformation.OSPlatform.Windows:
                    return new Win32LibraryLoader();
                case OSInformation.OSPlatform.Linux:
                case OSInformation.OSPlatform.FreeBSD:
                case OSInformation.OSPlatform.macOS:
                case OSInformation.OSPlatform.iOS:
                    return new UnixLibraryLoader();
                default:

                    throw new PlatformNotSupportedException("Unsupported platform for loading native libraries: " + System.Runtime.InteropServices.RuntimeInformation.OSDescription);
            }
        }

        private class Win32LibraryLoader : LibraryLoader
        {
            protected override void CoreFreeNativeLibrary(IntPtr handle)
            {
                Kernel32.FreeLibrary(handle);
            }

            protected override IntPtr CoreLoadFunctionPointer(IntPtr handle, string functionName)
            {
                return Kernel32.GetProcAddress(handle, functionName);
            }

            public override string GetErrorMessage()
            {
                // Reads the calling thread's last Win32 error code, so it is only meaningful
                // before any other call that could overwrite that code.
                var error = new Win32Exception(Marshal.GetLastWin32Error()).Message;

                return error;
            }
            protected override IntPtr CoreLoadNativeLibrary(string path)
            {
                Logger.Log($"Attempting to load Windows library '{path}'", ConsoleColor.DarkYellow);

                // These flags make Windows search its default directories plus the directory of
                // the DLL being loaded, so the DLL's own dependencies sitting next to it can be
                // found.
                var result = Kernel32.LoadLibraryEx(
                    path,
                    IntPtr.Zero,
                    Kernel32.LoadLibraryFlags.LOAD_LIBRARY_SEARCH_DEFAULT_DIRS
                    | Kernel32.LoadLibraryFlags.LOAD_LIBRARY_SEARCH_DLL_LOAD_DIR);

                if (result == IntPtr.Zero)
                {
                    // The error text is captured before logging, so the logging work cannot
                    // replace the last error first.
                    var msg = GetErrorMessage();
                    
                    Logger.Log($"Error while loading '{path}' via Kernel32 : '{msg}'", ConsoleColor.DarkYellow);
                    
                    throw new IronSoftwareAssemblyLoadException(msg);
                }

                return result;
            }
        }

        private class UnixLibraryLoader : LibraryLoader
        {
            /// <summary>
            /// Matched as a substring of an exception message to tell a missing libdl apart from
            /// any other failure.
            /// </summary>
            private const string ERR_LIBDL = "Unable to load shared library \'libdl\' or one of its dependencies.";

            /// <summary>
            /// Set only when dlopen through Libdl throws the missing-libdl error. After that it
            /// keeps dlsym, dlclose and dlerror on the same library as the load.
            /// </summary>
            private bool _useLibdl2;

            protected override void CoreFreeNativeLibrary(nint handle)
            {
                if (_useLibdl2)
                {
                    Libdl2.dlclose(handle);
                }
                else
                {
                    Libdl.dlclose(handle);
                }
            }

            protected override nint CoreLoadFunctionPointer(nint handle, string functionName)
            {
                var result = _useLibdl2 ? Libdl2.dlsym(handle, functionName) : Libdl.dlsym(handle, functionName);
                return result;
            }

            public override string GetErrorMessage()
            {
                nint errorPtr;

                if (_useLibdl2)
                {
                    errorPtr = Libdl2.dlerror();
                }
                else
                {
                    // Even when no load has switched the flag yet, a missing libdl here still
                    // falls back to Libdl2, and any other exception is rethrown.
                    try
                    {
                        errorPtr = Libdl.dlerror();
                    }
                    catch (Exception e)
                    {
                        if (e.Message.Contains(ERR_LIBDL))
                        {
                            errorPtr = Libdl2.dlerror();
                        }
                        else
                        {
                            throw e;
                        }
                    }
                }

                // dlerror returns zero when no error is pending, and PtrToStringAnsi turns zero
                // into null, so the result can be null.
                var error = Marshal.PtrToStringAnsi(errorPtr);

                return error;
            }

            protected override IntPtr CoreLoadNativeLibrary(string path)
            {
                // RTLD_NOW asks dlopen to resolve every symbol at load time, so unresolved symbols
                // fail here rather than on first call.
                const int RTLD_NOW = 2;

                Logger.Log($"Attempting to load Unix library '{path}'", ConsoleColor.DarkYellow);

                nint handle;

                try
                {
                    handle = Libdl.dlopen(path, RTLD_NOW);
                }
                catch (Exception e)
                {
                    // Only the missing-libdl error switches to Libdl2, and that retry's exception
                    // is not caught. Any other exception from dlopen is rethrown.
                    if (e.Message.Contains(ERR_LIBDL))
                    {
                        _useLibdl2 = true;
                        handle = Libdl2.dlopen(path, RTLD_NOW);
                    }
                    else
                    {
                        throw e;
                    }
                }

                // A zero handle with no exception is a dlopen failure. The message comes from
                // whichever library did the load.
                if (handle == IntPtr.Zero)
                {
                    var msg = GetErrorMessage();
                    
                    Logger.Log($"Error while loading '{path}' via {(_useLibdl2 ? "libdl2" : "libdl")} : '{msg}'", ConsoleColor.DarkYellow);

                    throw new IronSoftwareAssemblyLoadException(msg);
                }

                Logger.Log($"Unix library '{path}' load result {handle}", ConsoleColor.DarkYellow);

                return handle;
            }
        }
    }
}

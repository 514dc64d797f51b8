/*
 * Declares the native entry points for loading a shared library at run time, looking up a symbol
 * in it and releasing it. These are dlopen, dlsym, dlclose and dlerror on Unix-like systems, and
 * LoadLibraryEx, GetProcAddress and FreeLibrary on Windows. The two libdl classes are identical
 * apart from the library name they bind to, so a caller can try one and fall back to the other.
 * Calls go in order: open to get a handle, resolve names against that handle, then close it.
 */
using System;
using System.Runtime.InteropServices;

namespace IronSoftware.Deployment
{
    internal static class Libdl
    {
        /// <summary>
        /// The unversioned name, which resolves only where an unversioned libdl link is installed.
        /// </summary>
        private const string LibName = "libdl";

        [DllImport(LibName)]
        public static extern IntPtr dlopen(string fileName, int flags);

        [DllImport(LibName)]
        public static extern IntPtr dlsym(IntPtr handle, string name);

        [DllImport(LibName)]
        public static extern int dlclose(IntPtr handle);

        /// <summary>
        /// Returns a pointer to a C string describing the most recent dl failure, or zero when none
        /// has occurred since the last call.
        /// </summary>
        [DllImport(LibName)]
        public static extern IntPtr dlerror();
    }

    /// <summary>
    /// The same calls through the versioned name, for systems whose libdl has no unversioned
    /// link (glibc 2.34 and later).
    /// </summary>
    internal static class Libdl2
    {
        private const string LibName = "libdl.so.2";

        [DllImport(LibName)]
        public static extern IntPtr dlopen(string fileName, int flags);

        [DllImport(LibName)]
        public static extern IntPtr dlsym(IntPtr handle, string name);

        [DllImport(LibName)]
        public static extern int dlclose(IntPtr handle);

        [DllImport(LibName)]
        public static extern IntPtr dlerror();
    }

    internal static class Kernel32
    {
        /// <summary>
        /// Marked as flags so the two values can be combined with a bitwise or, e.g. 0x1100 for
        /// both search sets.
        /// </summary>
        [Flags]
        public enum LoadLibraryFlags : uint
        {
            LOAD_LIBRARY_SEARCH_DLL_LOAD_DIR = 0x00000100,
            LOAD_LIBRARY_SEARCH_DEFAULT_DIRS = 0x00001000
        }

        /// <summary>
        /// SetLastError lets the caller read the Win32 error with Marshal.GetLastWin32Error when
        /// the returned handle is zero; the file name is passed as UTF-16.
        /// </summary>
        [DllImport("kernel32", SetLastError = true, CharSet = CharSet.Unicode)]
        public static extern IntPtr LoadLibraryEx(string fileName, IntPtr reservedNull, LoadLibraryFlags flags);

        /// <summary>
        /// ANSI because GetProcAddress has no wide-character form for export names.
        /// </summary>
        [DllImport("kernel32", SetLastError = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr GetProcAddress(IntPtr module, string procName);

        /// <summary>
        /// A Win32 BOOL is a 4-byte integer, so it is marshalled explicitly as Bool.
        /// </summary>
        [DllImport("kernel32", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool FreeLibrary(IntPtr module);
    }
}

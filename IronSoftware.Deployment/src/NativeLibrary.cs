using System;
using System.Runtime.InteropServices;
using IronSoftware.Exceptions;

namespace IronSoftware.Deployment
{
    /// <summary>
    /// A native library opened through the platform loader; it is opened on the first use of
    /// Handle and stays open for the life of the process.
    /// </summary>
    public class NativeLibrary
    {
        private readonly LibraryLoader _loader = LibraryLoader.GetPlatformDefaultLoader();
        private readonly object _lock = new object();
        private IntPtr _handle = IntPtr.Zero;

        public string Path { get; }

        public NativeLibrary(string path)
        {
            Path = path;
        }

        public IntPtr Handle
        {
            get
            {
                lock (_lock)
                {
                    if (_handle == IntPtr.Zero)
                    {
                        _handle = _loader.LoadNativeLibrary(Path);
                    }
                    return _handle;
                }
            }
        }

        /// <summary>
        /// Looks the export up by name and wraps it in the delegate type given.
        /// </summary>
        public TDelegate LoadFunction<TDelegate>(string name) where TDelegate : Delegate
        {
            var pointer = _loader.LoadFunctionPointer(Handle, name);
            if (pointer == IntPtr.Zero)
            {
                throw new IronSoftwareNativeException("Failed to find function '" + name + "' in native library '" + Path + "'");
            }
            return Marshal.GetDelegateForFunctionPointer<TDelegate>(pointer);
        }
    }
}

using System;
using System.Collections.Concurrent;

namespace IronSoftware.Shared
{
    /// <summary>
    /// Native handles shared by every engine in the process, kept by name (e.g. "jobs", "docs").
    /// </summary>
    public static class SharedNativeResourceFactory
    {
        private static readonly ConcurrentDictionary<string, IntPtr> _resources = new ConcurrentDictionary<string, IntPtr>();

        /// <summary>
        /// IntPtr.Zero when nothing was set under the key.
        /// </summary>
        public static IntPtr Get(string key)
        {
            return _resources.TryGetValue(key, out var value) ? value : IntPtr.Zero;
        }

        public static void Set(string key, IntPtr value)
        {
            _resources[key] = value;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace IronSoftware
{
    /// <summary>
    /// Static helpers that detect the running platform, architecture and OS; every check is
    /// evaluated on each call rather than cached.
    /// </summary>
    public abstract class PlatformInformation
    {

        static string RuntimeIdentifier
        {
            // Reads the runtime identifier from the app context, falling back to an empty string
            // so the StartsWith checks below never see null.
            get { return AppContext.GetData("RUNTIME_IDENTIFIER") as string ?? string.Empty; }
        }

        /// <summary>
        /// Intentionally not cached, as the value could change at runtime.
        /// </summary>
        public static string GetArchitecture()
        {
            var architecture = RuntimeInformation.ProcessArchitecture;

            // Arm64 is tested first because a 64-bit Arm process would otherwise also satisfy
            // Is64BitProcess and be reported as "x64".
            if (architecture == Architecture.Arm64)
            {
                return "arm64";
            }

            if (Environment.Is64BitProcess)
            {
                return "x64";
            }
            
            return "x86";
        }

        /// <summary>
        /// Checks if this is an Android related platform...
        /// </summary>
        /// <returns>True if this process appears to be Android related; Otherwise, False.</returns>
        /// <remarks>
        /// Intentionally not cached, as the value could change at runtime.
        /// </remarks>
        internal static bool IsAndroid()
        {
            if (RuntimeIdentifier.StartsWith("android-"))
            {
                return true;
            }

            // Falls back to the process command line when no runtime identifier is set, matching
            // an executable launched from an installed package under /data/app.
            return Regex.Match(Environment.CommandLine, @"^/data/app/.*.apk$").Success;
        }

        /// <summary>
        /// Checks if this is an iOS related platform...
        /// </summary>
        /// <returns>True if this process appears to be iOS related; Otherwise, False.</returns>
        /// <remarks>
        /// Intentionally not cached, as the value could change at runtime.
        /// </remarks>
        internal static bool IsiOS()
        {
            if (RuntimeIdentifier.StartsWith("ios-"))
            {
                return true;
            }

            // Matches an app bundle path on a device; the simulator check below uses a longer path
            // under CoreSimulator.
            return Regex.Match(Environment.CommandLine, @"^/var/Containers/Bundle/Application/.*.app", RegexOptions.IgnoreCase).Success;
        }

        /// <summary>
        /// Checks if this is an iOS Simulator related platform...
        /// </summary>
        /// <returns>True if this process appears to be iOS Simulator related; Otherwise, False.</returns>
        /// <remarks>
        /// Intentionally not cached, as the value could change at runtime.
        /// </remarks>
        internal static bool IsiOSSimulator()
        {
            if (RuntimeIdentifier.StartsWith("iossimulator-"))
            {
                return true;
            }

            return Regex.Match(Environment.CommandLine, @"^.*/Developer/CoreSimulator/Devices/.*/Containers/Bundle/Application/.*.app", RegexOptions.IgnoreCase).Success;
        }

        public static OSInformation GetOSInformation()
        {
            // Mobile checks come before the desktop OS checks. A null result falls through to the
            // next platform instead of returning.
            if (IsiOS() || IsiOSSimulator())
            {
                var iosInformation = OSInformation.GetIOSInformation();
                if (iosInformation != null)
                {
                    return iosInformation;
                }
            }

            if (IsAndroid())
            {
                var androidInformation = OSInformation.GetAndroidOSInformation();
                if (androidInformation != null)
                {
                    return androidInformation;
                }
            }

            if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
            {
                var macInformation = OSInformation.GetMacOSInformation();
                if (macInformation != null)
                {
                    return macInformation;
                }
            }

            if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
            {
                var linuxInformation = OSInformation.GetLinuxOSInformation();
                if (linuxInformation != null)
                {
                    return linuxInformation;
                }
            }

            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                var windowsInformation = OSInformation.GetWindowsOSInformation();
                if (windowsInformation != null)
                {
                    return windowsInformation;
                }
            }

            // Used when no platform matched or every lookup returned null, so callers always get a
            // non-null OSInformation.
            return new OSInformation("unknown", "unknown", new Version(1, 0, 0));
        }

        public static IEnumerable<string> GetOSVersions(OSInformation osInformation)
        {
            if (osInformation == null || osInformation.Version == null)
            {
                yield break;
            }

            // Keyed on Build, so the three-field form is returned whenever a build number is
            // present.
            if (osInformation.Version.Build > 0)
            {
                yield return osInformation.Version.ToString(3);
            }
            
            if (osInformation.Version.Minor > 0)
            {
                yield return osInformation.Version.ToString(2);
            }
            
            yield return osInformation.Version.ToString(1);
        }
        
        public static string GetPlatform()
        {
            // The order matters: iOS, simulator and Android must be tested before OSX and Linux,
            // which they may also report.
            if (IsiOS())
            {
                return "ios";
            }
            else if (IsiOSSimulator())
            {
                return "iossimulator";
            }
            else if (IsAndroid())
            {
                return "android";
            }
            else if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
            {
                return "osx";
            }
            else if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
            {
                return IsAndroid() ? "android" : "linux";
            }
            else if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                return "win";
            }

            // Throws rather than returning a default, so callers must handle unsupported
            // platforms.
            throw new NotSupportedException("Current platform not supported for folder deployment");
        }

        public static string GetPlatformFull()
        {
            if (IsiOS())
            {
                return "iOS";
            }
            else if (IsiOSSimulator())
            {
                return "iOS Simulator";
            }
            else if (IsAndroid())
            {
                return "Android";
            }
            else if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
            {
                // IsiOS is already known to be false here, so this always returns "MacOS".
                return IsiOS() ? "iOS" : "MacOS";
            }
            else if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
            {
                return IsAndroid() ? "Android" : "Linux";
            }
            else if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                return "Windows";
            }

            throw new NotSupportedException("Current platform not supported for folder deployment");
        }
    }
}

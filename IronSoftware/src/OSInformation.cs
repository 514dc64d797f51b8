/*
 * Works out which operating system the process runs on and describes it as an immutable record: a
 * lowercase identifier, a display name, a Version and a release nickname. GetOSPlatform classifies
 * the host by probing, in order, PlatformInformation's iOS and Android checks, the windir
 * environment variable, /proc/sys/kernel/ostype and the macOS SystemVersion.plist file.
 * GetOSInformation then hands off to the matching per-platform builder. The Linux builder parses
 * /etc/os-release, while the Windows and Apple builders read Environment.OSVersion. Nicknames come
 * from lookup tables keyed on major version and, for macOS 10, minor version.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Linq;


namespace IronSoftware
{
    public class OSInformation
    {
        public string Name { get; }

        public string Identifier { get; }

        public Version Version { get; }
        
        /// <summary>
        /// Never null: the constructor turns a missing nickname into an empty string, so Windows,
        /// iOS and unmatched versions carry an empty value here.
        /// </summary>
        public string VersionName { get; }

        /// <summary>
        /// Internal, so outside code gets instances only from the static builders; identifier comes
        /// before name, the reverse of the property order.
        /// </summary>
        internal OSInformation(string identifier, string name, Version version, string versionName = null)
        {         
            Name = name;
            Identifier = identifier;
            Version = version;
            VersionName = versionName ?? string.Empty;
        }

        /// <summary>
        /// Dispatches on GetOSPlatform's result to one builder; Unknown and FreeBSD match no branch
        /// and give null, as does a builder that finds no usable data.
        /// </summary>
        public static OSInformation GetOSInformation()
        {
            var platform = GetOSPlatform();
            
            if (platform == OSPlatform.Windows)
            {
                return GetWindowsOSInformation();
            }
            else if (platform == OSPlatform.Linux)
            {
                return GetLinuxOSInformation();
            }
            else if (platform == OSPlatform.macOS)
            {
                return GetMacOSInformation();
            }
            else if (platform == OSPlatform.iOS)
            {
                return GetIOSInformation();
            }
            else if (platform == OSPlatform.Android)
            {
                return GetAndroidOSInformation();
            }

            return null;
        }

        /// <summary>
        /// Produces e.g. "Name: MacOS, Identifier: osx, Version: 14.1, VersionName: Sonoma"; the
        /// last field is empty rather than null when there is no nickname.
        /// </summary>
        public override string ToString()
        {
            return "Name: " + Name + ", " +
                   "Identifier: " + Identifier + ", " +
                   $"Version: {Version}, " +
                   "VersionName: " + VersionName;
        }

        internal static OSInformation GetAndroidOSInformation()
        {
            // Re-checks Android, so a direct call on another platform returns null instead of
            // labelling that host's version as Android.
            if (PlatformInformation.IsAndroid())
            {
                return new OSInformation("android", "Android", Environment.OSVersion.Version, GetAndroidOSVersionFriendlyName(Environment.OSVersion.Version));
            }

            return null;
        }

        internal static OSInformation GetLinuxOSInformation()
        {
            // False means /etc/os-release was missing or lacked an ID or a parsable VERSION_ID,
            // and then no record is built at all.
            var result = TryGetLinuxOSVersion(out var name, out var version);
            if (result == false)
            {
                return null;
            }
                
            // The identifier is the lowercased display name: ID=ubuntu gives name "Ubuntu" and
            // identifier "ubuntu".
            return new OSInformation(name?.ToLowerInvariant(), name, version, GetLinuxOSVersionFriendlyName(name, version));
        }

        internal static OSInformation GetMacOSInformation()
        {
            var version = TryGetDarwinOSVersion();
            
            if (version != null)
            {
                return new OSInformation("osx", "MacOS", version, GetMacOSVersionFriendlyName(version));
            }

            return null;
        }

        internal static OSInformation GetIOSInformation()
        {
            var version = TryGetDarwinOSVersion();
            
            if (version != null)
            {
                // iOS gets no nickname, so VersionName ends up empty.
                return new OSInformation("ios", "iOS", version);
            }

            return null;
        }

        internal static OSInformation GetWindowsOSInformation()
        {
            var version = TryGetWindowsOSVersion();
            
            if (version == null)
            {
                return null;
            }
                
            return new OSInformation("win", "Windows", version, GetWindowsOSVersionFriendlyName(version));            
        }

        internal static Version TryGetWindowsOSVersion()
        {
            return Environment.OSVersion.Version;
        }

        internal static bool TryGetLinuxOSVersion(out string name, out Version version)
        {
            name = null;
            version = null;
            
            var path = "/etc/os-release";
            if (!File.Exists(path))
            {
                return false;
            }

            var lines = File.ReadAllLines(path);
            // Only lines starting with ID= or VERSION_ID= survive, so ID_LIKE= and VERSION= lines
            // are excluded; file order is kept, and a later duplicate overwrites an earlier one.
            var linesOrdered = lines.Where(l => l.StartsWith("ID=", StringComparison.OrdinalIgnoreCase) || l.StartsWith("VERSION_ID=", StringComparison.OrdinalIgnoreCase));

            var sanitized = false;
            foreach (var line in linesOrdered)
            {
                if (line.StartsWith("ID=", StringComparison.OrdinalIgnoreCase))
                {
                    // Substring(3) drops "ID="; quotes and all spaces are removed before casing is
                    // normalized, so ID="debian" yields "Debian".
                    name = NormalizeOSName(line.Substring(3).Trim('"', '\'').Replace(" ", string.Empty));
                    // NormalizeOSName keeps an empty value empty, so a blank ID= line becomes
                    // "unknown" instead of leaving the name empty.
                    if (name == null || name == string.Empty)
                    {
                        name = "unknown";
                    }
                }
                
                if (line.StartsWith("VERSION_ID=", StringComparison.OrdinalIgnoreCase))
                {
                    // Substring(11) drops "VERSION_ID="; quotes and spaces are stripped the same
                    // way as for ID.
                    var versionIdAsString = line.Substring(11).Trim('"', '\'').Replace(" ", string.Empty);
                    // A blank value becomes "0.0", which parses, so an empty VERSION_ID still
                    // counts as found.
                    versionIdAsString = versionIdAsString == string.Empty ? "0.0" : versionIdAsString;

                    // Version.TryParse rejects a single number, so "12" becomes "12.0"; "22.04" is
                    // left alone and parses as major 22, minor 4.
                    if (!versionIdAsString.Contains("."))
                    {
                        versionIdAsString += ".0";
                    }
                    
                    // Only the last VERSION_ID line decides sanitized; a non-numeric value such as
                    // "rolling" fails to parse, leaving sanitized false and version null.
                    sanitized = Version.TryParse(versionIdAsString, out version);
                }
            }

            // Both parts are required; a file with an ID but no VERSION_ID returns false even
            // though name was set.
            return name != null && sanitized;
        }

        static string GetAndroidOSVersionFriendlyName(Version version)
        {
            if (version == null)
            {
                return null;
            }
            
            // Only majors 5 through 15 have nicknames; any other major gives null and therefore an
            // empty VersionName.
            switch (version.Major)
            {
                case 5:
                    return "Lollipop";
                case 6:
                    return "Marshmallow";
                case 7:
                    return "Nougat";
                case 8:
                    return "Oreo";
                case 9:
                    return "Pie";
                case 10:
                    return "Quince Tart";
                case 11:
                    return "Red Velvet Cake";
                case 12:
                    return "Snow Cone";
                case 13:
                    return "Tiramisu";
                case 14:
                    return "Upside Down Cake";
                case 15:
                    return "Vanilla Ice Cream";
            }

            return null;
        }

        static string GetLinuxOSVersionFriendlyName(string name, Version version)
        {
            if (name == null || version == null)
            {
                return null;
            }
            
            // Lowercased because the caller passes the normalized display name, e.g. "Ubuntu";
            // only Debian and Ubuntu have tables, so other distributions get null.
            var searchName = name.ToLowerInvariant();
            switch (searchName)
            {
                case "debian":
                {
                    switch (version.Major)
                    {
                        case 8:
                            return "Jessie";
                        case 9:
                            return "Stretch";
                        case 10:
                            return "Buster";
                        case 11:
                            return "Bullseye";
                        case 12:
                            return "Bookworm";
                        case 13:
                            return "Trixie";
                    }
                    break;
                }
                case "ubuntu":
                {
                    // Keyed on major only, so 22.04 and 22.10 both give "Jammy"; majors without an
                    // entry break out to the null at the end.
                    switch (version.Major)
                    {
                        case 16:
                            return "Xenial";
                        case 18:
                            return "Bionic";
                        case 20:
                            return "Focal";
                        case 21:
                            return "Hirsute";
                        case 22:
                            return "Jammy";
                        case 23:
                            return "Mantic";
                    }
                    break;
                }
            }

            return null;
        }

        internal static Version TryGetDarwinOSVersion()
        {
            return Environment.OSVersion.Version;
        }

        static string GetMacOSVersionFriendlyName(Version version)
        {
            // Majors 11 to 14 map directly; major 10 defers to the minor number, so 10.15 gives
            // "Catalina", while an unlisted 10.x minor breaks out to the final null.
            switch (version.Major)
            {
                case 14:
                    return "Sonoma";
                case 13:
                    return "Ventura";
                case 12:
                    return "Monterey";
                case 11:
                    return "BigSur";
                case 10:
                    switch (version.Minor)
                    {
                        case 15:
                            return "Catalina";
                        case 14:
                            return "Mojave";
                        case 13:
                            return "HighSierra";
                        case 12:
                            return "Sierra";
                        case 11:
                            return "ElCapitan";
                        case 10:
                            return "Yosemite";
                        case 9:
                            return "Mavericks";
                        case 8:
                            return "MountainLion";
                        case 7:
                            return "Lion";
                        case 6:
                            return "SnowLeopard";
                        case 5:
                            return "Leopard";
                        case 4:
                            return "Tiger";
                        case 3:
                            return "Panther";
                        case 2:
                            return "Jaguar";
                        case 1:
                            return "Puma";
                        case 0:
                            return "Cheetah";
                    }
                    break;
                default:
                    return null;
            }

            return null;
        }

        static string GetWindowsOSVersionFriendlyName(Version l)
        {
            // No Windows nicknames are defined; this always returns null, leaving VersionName
            // empty.
            return null;
        }

        /// <summary>
        /// Capitalizes the first character and lowercases the rest: "ubuntu" and "UBUNTU" both give
        /// "Ubuntu", and "RHEL" gives "Rhel".
        /// </summary>
        static string NormalizeOSName(string name)
        {
            if (name.Length > 0)
            {
                return char.ToUpperInvariant(name[0]) + name.Substring(1).ToLowerInvariant();
            }

            return name.ToUpperInvariant();
        }

        public enum OSPlatform
        {
            Windows,
            Linux,
            Android,
            macOS,
            iOS,
            Unknown,
            FreeBSD
        }
        
        /// <summary>
        /// Order matters: iOS and Android are tested first through PlatformInformation, because an
        /// Android host would also pass the Linux ostype probe below.
        /// </summary>
        public static OSPlatform GetOSPlatform()
        { 
            if (PlatformInformation.IsiOS() || PlatformInformation.IsiOSSimulator())
            {
                return OSPlatform.iOS;
            }
            
            if (PlatformInformation.IsAndroid())
            {
                return OSPlatform.Android;
            }
            
            var windir = Environment.GetEnvironmentVariable("windir");
            // Windows is assumed only when windir is set, contains a backslash and names an
            // existing directory.
            if (!string.IsNullOrEmpty(windir) && windir.Contains(@"\") && Directory.Exists(windir))
            {
                return OSPlatform.Windows;
            }
            
            // Once this file exists the result is settled: content starting with "Linux"
            // (case-insensitive) gives Linux, and anything else gives Unknown without trying the
            // macOS check.
            if (File.Exists(@"/proc/sys/kernel/ostype"))
            {
                string osType = File.ReadAllText(@"/proc/sys/kernel/ostype");
                if (osType.StartsWith("Linux", StringComparison.OrdinalIgnoreCase))
                {
                    return OSPlatform.Linux;
                }

                return OSPlatform.Unknown;
            }

            // Reaching here means the host was not identified as iOS above; the macOS record must
            // also be buildable with a non-null version, or the result is Unknown.
            if (File.Exists(@"/System/Library/CoreServices/SystemVersion.plist"))
            {
                // Note: File exists in Mac OS X and iPhone OS.
                return (GetMacOSInformation() != null) ? OSPlatform.macOS : OSPlatform.Unknown;
            }

            return OSPlatform.Unknown;
        }
    }
}

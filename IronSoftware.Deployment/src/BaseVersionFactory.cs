/*
 * Base for version factories: subclasses supply the expected NuGet package name and version
 * string, and GetExpectedFileVersion converts that version string into a four-part System.Version.
 */
using IronSoftware.Exceptions;
using IronSoftware.Licenses;
using System;
using System.Linq;
using System.Reflection;

namespace IronSoftware.Deployment
{
    [Obfuscation(ApplyToMembers = false)]
    public abstract class BaseVersionFactory :IVersionFactory
    {
        public abstract string GetExpectedNuGetName();

        public abstract string GetExpectedNuGetVersion();

        /// <summary>
        /// Drops any suffix after the first '-' and requires at least three dot-separated numbers.
        /// The third number becomes the revision and the third field is zero; for example,
        /// '5.4.12-beta' gives 5.4.0.12. Components after the third are ignored, and a non-numeric
        /// component makes int.Parse throw FormatException.
        /// </summary>
        public Version GetExpectedFileVersion()
        {
            var expected = this.GetExpectedNuGetVersion();
            var expected_first = expected.Split('-').FirstOrDefault();

            if (string.IsNullOrWhiteSpace(expected_first))
            {
                throw new IronSoftwareDeploymentException("Invalid NuGet package version format (empty string)");
            }

            var components = expected_first.Split('.');
            if (components.Length < 3)
            {
                throw new IronSoftwareDeploymentException("Invalid NuGet package version format (not enough components)");
            }

            var major = int.Parse(components[0]);
            var minor = int.Parse(components[1]);
            var maj_min_remainder = 0;
            var build = int.Parse(components[2]);

            var version_number = new Version(major, minor, maj_min_remainder, build);

            return version_number;
        }
    }
}

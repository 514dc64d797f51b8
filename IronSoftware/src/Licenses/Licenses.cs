using System;
using System.Reflection;


namespace IronSoftware.Licenses
{
    /// <summary>
    /// Metadata about a licensed product, including build time and the URLs used in licensing and
    /// support messages.
    /// </summary>
    public interface ILicensedProduct
    {
        Assembly Assembly { get; }

        DateTime BuildTime { get; }
        
        string Name { get; }
        
        string LicensingUrl { get; }

        string LicensingDocumentUrl { get; }

        string LicensingExtensionsUrl { get; }

        string LicensingHowToUrl { get; }

        string SupportUrl { get; }
    }

    /// <summary>
    /// Interface definition for Version Factories - allowing developers to reference native library build dependencies avoiding issues with incompatibility.
    /// </summary>
    public interface IVersionFactory
    {
        /// <summary>
        /// Gets the NuGet reference for build-time dependencies.
        /// </summary>
        /// <returns>The NuGet along with any version constraints.</returns>
        string GetExpectedNuGetName();

        /// <summary>
        /// Gets the NuGet version number for build-time dependencies.
        /// </summary>
        /// <returns>The NuGet's version number as a string.</returns>
        string GetExpectedNuGetVersion();

        /// <summary>
        /// Gets the file version of the dependencies expected by this build.
        /// </summary>
        Version GetExpectedFileVersion();
    }
}

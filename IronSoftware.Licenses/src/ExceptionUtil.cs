/*
 * Formats the user-facing texts for license failures, one method per kind of failure. Each method
 * only interpolates its arguments into a fixed sentence and returns it; none of them checks a key.
 * The product-based variants read Name and a URL from the product, while the under-licensed
 * variant takes plain strings.
 */
using System;

namespace IronSoftware.Licenses
{
    /// <summary>
    /// Builds the messages the license checks return or throw. Each message names the product and
    /// where to read about licensing it.
    /// </summary>
    internal static class ExceptionUtil
    {
        internal static string GetEmptyLicenseKeyException(ILicensedProduct product)
        {
            return $"{product.Name} is not licensed: no license key is set. Set one in code, or as '{product.Name}.LicenseKey' in the application's configuration. {product.LicensingUrl}";
        }

        internal static string GetInvalidLicenseKeyException(ILicensedProduct product, string message)
        {
            // Trim removes only the trailing space left when LicensingUrl is empty; an empty
            // message still leaves two spaces inside the text.
            return $"The license key for {product.Name} is not valid. {message} {product.LicensingUrl}".Trim();
        }

        internal static string GetBlockedLicenseKeyException(ILicensedProduct product, string message)
        {
            // Points to SupportUrl rather than LicensingUrl, as the offline message does.
            return $"The license key for {product.Name} has been blocked. {message} {product.SupportUrl}".Trim();
        }

        internal static string GetOfflineLicenseKeyException(ILicensedProduct product)
        {
            return $"The license key for {product.Name} has to be validated online, and the licensing server could not be reached. Check the data connection and try again. {product.SupportUrl}".Trim();
        }

        /// <summary>
        /// Takes the name and upgrade URL as strings, so it can be called without an
        /// ILicensedProduct; its text is not trimmed.
        /// </summary>
        internal static string GetUnderLicensedKeyException(string productName, string upgradeUrl, string message)
        {
            return $"The license key for {productName} is used by more developers than it is licensed for. {message} To upgrade the license see '{upgradeUrl}'.";
        }

        internal static string GetSandboxKeyInDevelopmentEnvironmentException()
        {
            return "A sandbox license key can only be used in a development environment.";
        }
    }
}

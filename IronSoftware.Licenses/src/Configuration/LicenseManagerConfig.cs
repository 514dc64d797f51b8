using IronSoftware.Licenses.Common;

namespace IronSoftware.Licenses.Configuration
{
    /// <summary>
    /// Checks of the product and key that come before the key itself is validated.
    /// </summary>
    internal static class LicenseManagerConfig
    {
        /// <summary>
        /// A product is looked up in the configuration by its name ("Name.LicenseKey"), so it
        /// needs one.
        /// </summary>
        internal static bool ValidateProductName(ILicensedProduct product, out string message)
        {
            if (product == null || string.IsNullOrWhiteSpace(product.Name))
            {
                message = "The licensed product has no name.";
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// An enterprise key holds for the product its first segment names; any other key passes
        /// this check.
        /// </summary>
        internal static bool ValidateEnterpriseProduct(string licenseKey, ILicensedProduct product, out string message)
        {
            message = null;
            if (!LicenseKey.IsEnterprise(licenseKey) || licenseKey.Split('.')[0] == product.Name)
            {
                return true;
            }

            message = ExceptionUtil.GetInvalidLicenseKeyException(product, $"This enterprise license key was not issued for {product.Name}.");
            return false;
        }
    }
}

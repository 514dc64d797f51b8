using System;
using System.Linq;
using IronSoftware.Licenses.Common;

namespace IronSoftware.Licenses
{
    /// <summary>
    /// Validates one license key offline. A key is dot-separated: the product it was issued for,
    /// then the key data signed by the issuer. The data counts only once the signature verifies,
    /// and <see cref="LicenseKey.Decode"/> gives none for any key, so every check here refuses:
    /// a malformed key as malformed, any other key as unverifiable.
    /// </summary>
    internal class LicenseKeyValidator
    {
        private readonly LicenseKey _key;

        internal LicenseKeyValidator(LicenseKey key)
        {
            _key = key;
        }

        internal bool ValidateA(ILicensedProduct product, out string message) => Verify(product, out message);

        internal bool ValidateB(ILicensedProduct product, out string message) => Verify(product, out message);

        internal bool ValidateKeyA(ILicensedProduct product, out string message) => Verify(product, out message);

        internal bool ValidateKeyB(ILicensedProduct product, out string message) => Verify(product, out message);

        internal bool DeepCheckHashOnlyA() => _key.Decode() != null;

        internal bool DeepCheckHashOnlyB() => _key.Decode() != null;

        /// <summary>
        /// The key's support must not have ended before the product was built.
        /// </summary>
        internal bool DeepCheckA(DateTime buildTime, ILicensedProduct product) => _key.Decode()?.ExpiryDate >= buildTime;

        internal bool DeepCheckB(DateTime buildTime, ILicensedProduct product) => _key.Decode()?.ExpiryDate >= buildTime;

        private bool Verify(ILicensedProduct product, out string message)
        {
            var segments = (_key.Key ?? "").Trim().Split('.');
            if (segments.Length < 2 || segments.Any(string.IsNullOrWhiteSpace))
            {
                message = ExceptionUtil.GetInvalidLicenseKeyException(product, "The license key is malformed.");
                return false;
            }

            if (_key.Decode() == null)
            {
                message = ExceptionUtil.GetInvalidLicenseKeyException(product, "The license key could not be verified.");
                return false;
            }

            message = null;
            return true;
        }
    }
}

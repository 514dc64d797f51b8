using System;
using System.Linq;

namespace IronSoftware.Licenses
{
    internal static class LicenseApiA
    {
        /// <summary>
        /// Entry point for the first chain, which ends in LicenseManager.ValidateA. It returns the
        /// chain's verdict and the failure text in message. Any exception is rethrown as a
        /// LicensingException carrying that text.
        /// </summary>
        public static bool ValidateMethodA(string key, ILicensedProduct product, out string message)
        {
            message = "";

            try
            {
                // ValidateALoop21 is the chain's first step; the fixed seed makes the path through
                // it the same on every call.
                ulong pointless_number = 2871046153;
                return ValidateALoop21.Loop(pointless_number, key, product, out message);
            }
            catch (Exception ex)
            {
                throw new Exceptions.LicensingException(product, $"{message}\n\n{ex.Message}".Trim());
            }
        }
    }
}

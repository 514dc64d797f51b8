using System;
using IronPdf.Licensing;
using IronSoftware;
using IronSoftware.Exceptions;
using IronSoftware.Licenses;

namespace IronPdf
{
    /// <summary>
    /// The PDF engine's license. The key is kept by LicenseManager, which also finds a key in the
    /// application's configuration when none is set here.
    /// </summary>
    public static class License
    {
        public static string LicenseKey
        {
            get => LicenseManager.LicenseKey;
            set => LicenseManager.LicenseKey = value;
        }

        /// <summary>
        /// Whether the key set here, or else the one in the configuration, licenses the engine.
        /// </summary>
        public static bool IsLicensed => LicenseManager.IsLicensed(new IronPdfLicensedProduct());

        /// <summary>
        /// Checks a key without setting it; a refused key's reason is logged.
        /// </summary>
        public static bool IsValidLicense(string licenseKey)
        {
            if (LicenseManager.IsLicensed(new IronPdfLicensedProduct(), licenseKey, out var message))
            {
                return true;
            }

            Logger.Log(message, ConsoleColor.DarkYellow);
            return false;
        }

        /// <summary>
        /// Logs why the engine is not licensed, if it is not. Unlicensed work goes on with the
        /// unlicensed output (watermarks, shortened text), so this does not throw.
        /// </summary>
        public static void AssertLicense()
        {
            var product = new IronPdfLicensedProduct();
            if (!LicenseManager.IsLicensed(product, LicenseManager.GetActiveLicenseKey(product), out var message))
            {
                Logger.Log(message, ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// Each license chain ends in a step whose flag, once true, ends the chain without
        /// validating. No run of the chain can set it, so a set flag means the code was tampered
        /// with.
        /// </summary>
        public static void AssertHasBeenTampered()
        {
            if (ValidateALoopFinal._also_pointless || ValidateBLoopFinal._also_pointless ||
                DeepCheckALoopFinal._also_pointless || DeepCheckBLoopFinal._also_pointless ||
                ValidateOnlineALoopFinal._also_pointless || ValidateOnlineBLoopFinal._also_pointless)
            {
                throw new LicensingException(new IronPdfLicensedProduct(), "The licensing code has been tampered with.");
            }
        }
    }
}

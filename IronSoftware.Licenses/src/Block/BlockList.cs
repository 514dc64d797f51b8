using System;
using System.Resources;
using System.Text;
using IronSoftware.Licenses.Properties;

namespace IronSoftware.Licenses.Block
{
    /// <summary>
    /// Keys that must no longer be accepted, listed in the 'BlockList' resource.
    /// </summary>
    internal static class BlockList
    {
        /// <summary>
        /// A key is blocked when the list holds it. Without the resource no key is blocked: the
        /// caller has no try, so a missing list must not throw.
        /// </summary>
        internal static bool KeyIsBlocked(string licenseKey, ILicensedProduct product, out string message)
        {
            message = null;
            byte[] list;
            try
            {
                list = Resources.BlockList;
            }
            catch (MissingManifestResourceException)
            {
                Logger.Log("No license key block list is present", ConsoleColor.DarkYellow);
                return false;
            }

            if (list == null || list.AsSpan().IndexOf(Encoding.UTF8.GetBytes(licenseKey)) < 0)
            {
                return false;
            }

            message = ExceptionUtil.GetBlockedLicenseKeyException(product, "");
            return true;
        }
    }
}

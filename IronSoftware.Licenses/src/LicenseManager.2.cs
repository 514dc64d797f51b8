/*
 * Keeps one process-wide license key and decides whether a product is licensed by running that key
 * through an ordered chain of checks. The chain covers an empty key, the product name, the block
 * list, sandbox use, online validation, enterprise rules and finally offline key validation; the
 * first failing check supplies the message and stops the chain. The key comes from LicenseKey when
 * that is set, otherwise from configuration under a product-specific name and then a suite-wide
 * name, and these lookups are cached per product. A full pass sets a static verified flag, so the
 * one-argument IsLicensed returns early until LicenseKey changes.
 */
using IronSoftware.Exceptions;
using IronSoftware.Internal;
using IronSoftware.Licenses.Analytics.Caching;
using IronSoftware.Licenses.Block;
using IronSoftware.Licenses.Common;
using IronSoftware.Licenses.Common.Caching;
using IronSoftware.Licenses.Common.Data.Analytics;
using IronSoftware.Licenses.Common.Responses;
using IronSoftware.Licenses.Configuration;
using IronSoftware.Licenses.Configuration.Logging;
using IronSoftware.Licenses.Online;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace IronSoftware.Licenses
{
    /// <summary>
    /// This class is used to set a license for an Iron Software product. It is recommended that you call this
    /// method before you call any other part of a Iron Software product. <br></br>
    /// This class must be referenced like this: <code>IronSoftware.Licenses.LicenseManager</code>, or if your chosen programming
    /// language supports it, <code>using IronSoftware.Licenses;</code>
    /// </summary>
    public static class LicenseManager
    {

        /// <summary>
        /// Disables license checks. DO NOT use this in production.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static bool SimulateNoLicenseKey { get; set; } = false;

        /// <summary>
        /// Maps a product name to the key found in configuration. An empty-string entry means the
        /// lookup was already tried and found nothing, so configuration is read at most once per
        /// product name.
        /// </summary>
        private static readonly Dictionary<string, string> _cachedConfigValues = new Dictionary<string, string>();

        /// <summary>
        /// Unlock a license with a license Key.
        /// </summary>
        public static string LicenseKey
        {
            get
            {
                return _licenseKey;
            }
            set
            {
                // Only a different value clears verification, so assigning the same key again
                // keeps an already verified state. object.Equals also handles null on either side.
                if (!Equals(_licenseKey, value))
                {
                    _licenseIsVerified = false;
                    _licenseKey = value;
                }
            }
        }
        /// <summary>
        /// Set only after the full check chain passes and cleared when LicenseKey changes. It is
        /// shared by all products, not kept per product.
        /// </summary>
        private static bool _licenseIsVerified = false;
        private static readonly object _lockObject = new object();
        private static string _licenseKey = null;

        /// <summary>
        /// Unlock a license.
        /// </summary>
        public static bool IsLicensed(ILicensedProduct licensedProduct)
        {
            // Tested before the cached flag, so turning simulation on makes this return false even
            // after a successful verification.
            if (SimulateNoLicenseKey) return false;

            lock (_lockObject)
            {
                if (_licenseIsVerified)
                    return true;
            }


            // Runs the full chain with the key resolved by GetActiveLicenseKey. The failure
            // message is discarded here, so callers who need the reason use the three-argument
            // overload or AssertIsLicensed.
            return IsLicensed(licensedProduct, GetActiveLicenseKey(licensedProduct), out _);
        }

        /// <summary>
        /// New method to unlock a license for current 'job'. Does not throw exception. <br></br>
        /// <code>true</code> IsLicensed for this 'job'. <br></br>
        /// <code>false</code> IsNOTLicensed for this 'job'. Warning! Message contains error details! <br></br>
        /// <example><code>
        /// IronSoftware.Licenses.LicenseManager.LicenseKey = "some-valid-key-path-or-stream";
        /// bool IsLicensed = IsLicensed();
        /// </code></example>
        /// </summary>
        public static bool IsLicensed(ILicensedProduct product, string licenseKey, out string message)
        {
            if (SimulateNoLicenseKey)
            {
                message = "SimulateNoLicenseKey is true, returning 'IsLicensed' as 'false'";
                return false;
            }

            // Each helper returns true on failure and sets message, so the chain stops at the
            // first failure. The cheap local checks run first, and IsOnlineValidationInvalid,
            // which can reach the network, runs only for a non-empty, unblocked key of a valid
            // product.
            if (IsLicenseKeyEmptyOrNull(licenseKey, product, out message)) return false;

            if (IsLicensedProductInvalid(product, out message))     return false;

            if (IsLicenseKeyBlocked(licenseKey, product, out message))              return false;

            // Rejects a sandbox key when no development environment is detected.
            if (IsSandboxKeyInDevelopmentEnvironment(licenseKey, out message))      return false;

            if (IsOnlineValidationInvalid(licenseKey, product, out message))        return false;

            if (IsLicensedEnterprisedInvalid(licenseKey, product, out message))     return false;

            if (IsLicenseKeyInvalid(licenseKey, product, out message))              return false;

            // Sets the shared flag, so later one-argument IsLicensed calls return true without
            // re-checking.
            _licenseIsVerified = true;

            return true;
        }

        /// <summary>
        /// Gets a config value
        /// </summary>
        public static string GetConfigValue(string key, Assembly? assembly)
        {
            // Tries three spellings of the key in turn and returns the first non-blank result: as
            // given, lower-cased, then with dots replaced by underscores. For example,
            // "Product.LicenseKey" is retried as "product.licensekey" and then as
            // "Product_LicenseKey". The third read is returned even when it is blank, and any
            // exception is logged and turns into null.
            try
            {
                var configReader = new IronConfigurationManager.IronConfigurations();
                var result = configReader.Read(key, assembly);

                if (!string.IsNullOrWhiteSpace(result))
                {
                    return result;
                }

                result = configReader.Read(key.ToLowerInvariant(), assembly);

                if (!string.IsNullOrWhiteSpace(result))
                {
                    return result;
                }

                result = configReader.Read(key.Replace('.', '_'), assembly);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Log("Warning! Error while retrieving app settings value", ex, ConsoleColor.DarkRed);
            }

            return null;
        }

        /// <summary>
        /// This method is deprecated. Use <see cref="DevelopmentEnvironmentDetected"/> instead
        /// </summary>
        [Obsolete("The method is renamed to DevelopmentEnvironmentDetected, please use that. This method will be removed in future releases")]
        public static bool IsDeveloperDebuggingInVisualStudio() => DevelopmentEnvironmentDetected();

        /// <summary>
        /// Returns true if a development environment is detected, false if not.
        /// </summary>
        public static bool DevelopmentEnvironmentDetected()
        {
            // Also reports false while simulation is on, which in turn changes the outcome of the
            // sandbox-key check.
            if (SimulateNoLicenseKey) return false;
            return Util.DevelopmentEnvironmentDetected();
        }       

        /// <summary>
        /// Throws a <see cref="LicensingException"/> if the license key is no valid.
        /// Intended to be used internally by implementing clients to guard against missing or invalid keys.
        /// </summary>
        /// <param name="product">The object representing the product license</param>
        /// <param name="license">An override to set the license key in string format</param>
        public static void AssertIsLicensed(ILicensedProduct product, string license = null)
        {
            // The three-argument IsLicensed returns false under simulation, but this method throws
            // at once with the product-only exception.
            if (SimulateNoLicenseKey)
            {
                throw new LicensingException(product);
            }

            // A non-blank override wins; otherwise the active key is resolved. This path always
            // runs the full chain and never uses the cached verified flag.
            var key = string.IsNullOrWhiteSpace(license) ? GetActiveLicenseKey(product) : license;

            if (!IsLicensed(product, key, out string? message))
            {
                // message comes from the failing check; the empty-string fallback keeps null out
                // of the exception.
                throw new LicensingException(message ?? "");
            }
        }

        /// <summary>
        /// Returns the customers license expire date
        /// </summary>
        public static DateTime? SupportExpires(string key)
        {
            // A blank key and any exception while reading the expiry both give null, so a
            // malformed key looks the same as a missing one.
            if (string.IsNullOrWhiteSpace(key))
            {
                return null;
            }

            try
            {
                return Common.LicenseKey.GetExpiryDate(key);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the license key set in the <see cref="ILicensedProduct.Assembly"/>. If no license key is set in the config 
        /// file or entry assembly then it returns value of <see cref="LicenseKey"/>.
        /// </summary>
        public static string GetActiveLicenseKey(ILicensedProduct product)
        {
            // Trimming means a whitespace-only inline key counts as unset and falls through to
            // configuration.
            var licenseKey = (LicenseKey ?? "").Trim();

            if (licenseKey != null && licenseKey != "")
            {
                Logger.Log("Retrieved license key from inline variable", ConsoleColor.DarkYellow);
                return licenseKey;
            }

            // Reuses an earlier lookup for this product, including the empty string stored when
            // nothing was found. That empty string is returned instead of null, and
            // IsLicenseKeyEmptyOrNull treats both the same way.
            if (_cachedConfigValues.ContainsKey(product.Name))
            {
                return _cachedConfigValues[product.Name];
            }
            else
            {
                // The placeholder is recorded before configuration is read, so a lookup that finds
                // nothing is never repeated.
                _cachedConfigValues.Add(product.Name, "");
            }

            // Search for product name
            var keyName = product.Name + ".LicenseKey";
            // A key found here is also assigned to LicenseKey, so later calls for any product take
            // the inline branch above.
            licenseKey = GetConfigValue(keyName, product.Assembly);

            if (licenseKey != null && licenseKey != "")
            {
                _cachedConfigValues[product.Name] = licenseKey;
                LicenseKey = licenseKey;
                Logger.Log("Retrieved product license key from config", ConsoleColor.DarkYellow);
                return licenseKey;
            }

            // Fallback to the suite-wide configuration key when no product-specific key exists.
            var suiteKeyName = "IronSuite.LicenseKey";
            licenseKey = GetConfigValue(suiteKeyName, product.Assembly);

            if (licenseKey != null && licenseKey != "")
            {
                _cachedConfigValues[product.Name] = licenseKey;
                LicenseKey = licenseKey;
                Logger.Log("Retrieved Suite license key from config", ConsoleColor.DarkYellow);
                return licenseKey;
            }

            // Null is returned only on the first lookup for a product; repeat calls return the
            // cached empty string.
            return null;
        }       

        #region Internal

        /// <summary>
        /// Runs the offline checks in a fixed order: ValidateA, ValidateB, DeepCheckA, DeepCheckB.
        /// Each check builds its own key and validator from the string. The two deep checks return
        /// only a bool, so a fixed message is written for them.
        /// </summary>
        internal static bool Validate(string licenseKey, ILicensedProduct licensedProduct, out string message)
        {
            if (ValidateA(licenseKey, licensedProduct, out message) == false) return false;
            if (ValidateB(licenseKey, licensedProduct, out message) == false) return false;
            if (DeepCheckA(licenseKey, licensedProduct) == false)
            {
                message = "Failed a LicenseManager.DeepCheckA check.";
                return false;
            }

            if (DeepCheckB(licenseKey, licensedProduct) == false)
            {
                message = "Failed a LicenseManager.DeepCheckB check.";
                return false;
            }

            message = null;
            return true;
        }
        /// <summary>
        /// Unlike Validate, one key and one validator serve all four checks, and the last two are
        /// hash-only variants that take no build time. Their failures are wrapped as an invalid-key
        /// message for the product.
        /// </summary>
        internal static bool ValidateWithoutExpiry(string generatedKey, ILicensedProduct licensedProduct, out string message)
        {
            LicenseKey key = new LicenseKey(generatedKey, licensedProduct);
            var validator = new LicenseKeyValidator(key);

            if (validator.ValidateKeyA(licensedProduct, out message) == false) return false;
            if (validator.ValidateKeyB(licensedProduct, out message) == false) return false;
            if (validator.DeepCheckHashOnlyA() == false)
            {
                var hashMessage = "Failed a LicenseManager.DeepCheckHashOnlyA check.";
                message = ExceptionUtil.GetInvalidLicenseKeyException(licensedProduct, hashMessage);
                return false;
            }
            if (validator.DeepCheckHashOnlyB() == false)
            {
                var hashMessage = "Failed a LicenseManager.DeepCheckHashOnlyB check.";
                message = ExceptionUtil.GetInvalidLicenseKeyException(licensedProduct, hashMessage);
                return false;
            }

            message = null;
            return true;
        }
        internal static bool ValidateWithoutExpiry(string key)
        {
            if (key == null || key == "")
            {
                return false;
            }

            // The product name is the text before the first dot; a key without a dot uses the
            // whole key as the name.
            var productName = key.Split('.')[0];
            ILicensedProduct licensedProduct = new Common.LicensedProduct(productName);

            return ValidateWithoutExpiry(key, licensedProduct, out _);
        }
        /// <summary>
        /// Decodes only after ValidateWithoutExpiry passes, so an invalid response never carries
        /// KeyData. A second LicenseKey is built from the same string for decoding.
        /// </summary>
        internal static KeyValidationResponse ValidateAndDecode(string licenseKey, ILicensedProduct licensedProduct, out string message)
        {
            if (ValidateWithoutExpiry(licenseKey, licensedProduct, out message) == false)
            {
                return new KeyValidationResponse()
                {
                    KeyIsValid = false,
                    Message = message
                };
            }

            var key = new LicenseKey(licenseKey, licensedProduct);

            return new KeyValidationResponse()
            {
                KeyIsValid = true,
                KeyData = key.Decode()
            };
        }

        #region Outside Entry method
        /// <summary>
        /// Builds a fresh key and validator on every call and clears message on success; ValidateB
        /// below follows the same pattern.
        /// </summary>
        internal static bool ValidateA(string key, ILicensedProduct product, out string message)
        {
            LicenseKey k = new LicenseKey(key, product);
            var validator = new LicenseKeyValidator(k);
            if (validator.ValidateA(product, out message) == false) return false;
            message = null;
            return true;
        }
        internal static bool ValidateB(string key, ILicensedProduct product, out string message)
        {
            LicenseKey k = new LicenseKey(key, product);
            var validator = new LicenseKeyValidator(k);
            if (validator.ValidateB(product, out message) == false) return false;
            message = null;
            return true;
        }
        /// <summary>
        /// Passes the product's BuildTime to the validator. DeepCheckB below does the same and is
        /// also the final call in DeepCheckBLoopFinal.Exit.
        /// </summary>
        internal static bool DeepCheckA(string key, ILicensedProduct product)
        {
            LicenseKey k = new LicenseKey(key, product);
            var validator = new LicenseKeyValidator(k);
            return validator.DeepCheckA(product.BuildTime, product);
        }
        internal static bool DeepCheckB(string key, ILicensedProduct product)
        {
            LicenseKey k = new LicenseKey(key, product);
            var validator = new LicenseKeyValidator(k);
            return validator.DeepCheckB(product.BuildTime, product);
        }
        /// <summary>
        /// Both online entry points call the same OnlineValidator.Validate and ignore its bool, so
        /// failures surface only as exceptions.
        /// </summary>
        internal static void ValidateOnlineA(string key, ILicensedProduct product)
        {
            OnlineValidator.Validate(key, product);
        }
        internal static void ValidateOnlineB(string key, ILicensedProduct product)
        {
            OnlineValidator.Validate(key, product);
        }
        #endregion

        #region Private
        /// <summary>
        /// Only null and "" count as empty; a whitespace-only key passes this check.
        /// </summary>
        private static bool IsLicenseKeyEmptyOrNull(string licenseKey, ILicensedProduct product, out string message)
        {
            if (licenseKey == null || licenseKey == "")
            {
                message = ExceptionUtil.GetEmptyLicenseKeyException(product);
                return true;
            }

            message = null;
            return false;
        }       
        private static bool IsLicensedProductInvalid(ILicensedProduct product, out string message)
        {
            return LicenseManagerConfig.ValidateProductName(product, out message) == false;
        }
        /// <summary>
        /// Two failures lead to the same result: a false return without a message, and a
        /// LicensingException. Both produce a generic invalid-key message, and the exception's text
        /// is added as detail.
        /// </summary>
        private static bool IsLicensedEnterprisedInvalid(string licenseKey, ILicensedProduct product, out string message)
        {
            message = null;
            try
            {
                if(LicenseManagerConfig.ValidateEnterpriseProduct(licenseKey, product, out message) == false)
                {
                   if(message == null)
                    {
                        message = GetExceptionMessage(product);
                    }
                    return true;
                }
            }
            catch (LicensingException exp)
            {
                if (message == null)
                {
                    message = GetExceptionMessage(product, exp.Message);
                }
                return true;
            }
           
            return false;
        }
        private static bool IsSandboxKeyInDevelopmentEnvironment(string licenseKey, out string message)
        {
            // Checks IsSandbox first, so the environment detection runs only for sandbox keys.
            if(Common.LicenseKey.IsSandbox(licenseKey) && DevelopmentEnvironmentDetected() == false)
            {
                message = ExceptionUtil.GetSandboxKeyInDevelopmentEnvironmentException();
                return true;
            }

            message = null;
            return false;
        }
        private static bool IsLicenseKeyBlocked(string licenseKey, ILicensedProduct product, out string message)
        {
            // The block list fills in message itself when the key is blocked.
            if(BlockList.KeyIsBlocked(licenseKey, product, out message))
            {
                return true;
            }

            return false;
        }
        private static bool IsLicenseKeyInvalid(string licenseKey, ILicensedProduct product, out string message)
        {
            message = null;
            try
            {
                // Both checks must pass. Because of the short-circuit ||, DeepCheckB.Check runs
                // only after ValidateMethodA succeeds.
                if(LicenseApiA.ValidateMethodA(licenseKey, product, out message) == false || IronSoftware.Licenses.DeepCheckB.Check(licenseKey, product) == false)
                {
                    if (message == null)
                    {
                        message = GetExceptionMessage(product);
                    }
                    return true;
                }
            }
            catch (LicensingException exp)
            {
                if (message == null)
                {
                    message = GetExceptionMessage(product, exp.Message);
                }
                return true;
            }

            return false;
        }
        /// <summary>
        /// Only LicensingException is caught and its text used as the message. Other exception
        /// types propagate out of IsLicensed.
        /// </summary>
        private static bool IsOnlineValidationInvalid(string licenseKey, ILicensedProduct product, out string message)
        {
            try
            {
                LicensesApiOnlineA.ValidateOnlineA(licenseKey, product);
            }
            catch (LicensingException exception)
            {
                message = exception.Message;
                return true;
            }

            message = null;
            return false;
        }
        /// <summary>
        /// For example, "expired" becomes "(Error: 'expired')" as the detail, while a blank message
        /// adds nothing.
        /// </summary>
        private static string GetExceptionMessage(ILicensedProduct product, string exceptionMessage = "")
        {
            string msg = string.IsNullOrWhiteSpace(exceptionMessage) ? "" : "(Error: '" + exceptionMessage + "')";

            return ExceptionUtil.GetInvalidLicenseKeyException(product, msg);
        }
        #endregion

        #endregion
    }
}

/*
 * Decides whether a key must be confirmed online and, when it must, queries a remote key-validator
 * service and caches the outcome. Enterprise keys, and non-subscription keys outside a development
 * environment, pass without any request. Otherwise a matching cached record is reused; if there is
 * none, a GET request is sent and the decrypted JSON reply is checked for an invalid key, an
 * inactive subscription, a blocked key or overuse. Each of those throws LicensingException. A
 * clean reply is cached as OK, and a missing reply is cached as BAD for keys allowed to work
 * offline.
 */
using IronSoftware.Exceptions;
using IronSoftware.Licenses.Analytics.Caching;
using IronSoftware.Licenses.Common;
using IronSoftware.Licenses.Common.Caching;
using IronSoftware.Licenses.Common.Data.Analytics;
using IronSoftware.Licenses.Common.Requests;
using IronSoftware.Licenses.Common.Responses;
using Newtonsoft.Json;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Threading.Tasks;

namespace IronSoftware.Licenses.Online
{
    internal static class OnlineValidator
    {
        /// <summary>
        /// When set, the environment variable named here replaces the default endpoint.
        /// </summary>
        private static readonly string _keyValidatorEnvVarKey = "IRON_KEY_VALIDATOR_ENDPOINT_IKVE";
        private static readonly string _keyValidatorUrl = "https://licensing.example/v1/KeyValidator";
        
        /// <summary>
        /// Loaded from storage on first use and replaced by CacheResponse. One record is shared by
        /// all products, so CacheIsValid rejects it when the product name differs.
        /// </summary>
        private static OnlineValidationCache? _cache;

        private static readonly string _licensingHelpUrl = "https://support.example/licensing";
        /// <summary>
        /// Static and overwritten on every Validate call, so GetNoConnectionMessage reflects the
        /// most recent key.
        /// </summary>
        private static bool _isSubscription = false;

        internal static bool Validate(string licenseKey, ILicensedProduct product)
        {
            if (LicenseKey.IsEnterprise(licenseKey))
            {
                return true;
            }

            _isSubscription = LicenseKey.IsSubscription(licenseKey);

            var isDevSeatLimited = LicenseKey.IsDeveloperSeatLimited(licenseKey);

            if (!Util.DevelopmentEnvironmentDetected() && !_isSubscription)
            {
                return true;
            }


            _cache ??= OnlineValidationCache.LoadCache(product.Name);

            // Only the Location of the dev-status cache is used; a missing cache leads to a null
            // location in the request.
            var devStatusCache = DevStatusCache.LoadCache(product.Name ?? "", DevSeatData.GetDevSeatData(licenseKey ?? "", product));

            var request = KeyValidationRequest.CreateNewRequest<OnlineValidationCache>(licenseKey, devStatusCache?.Location);

            if (CacheIsValid(request, product))
            {
                return true;
            }

            Logger.Log($"Querying `IronKeyValidator` server for '{product.Name}'", ConsoleColor.DarkYellow);

            // .Result blocks the caller. RequestValidationAsync uses ConfigureAwait(false) on
            // every await, so its continuations don't need the caller's synchronization context.
            KeyValidationResponse? response = RequestValidationAsync(request).Result;
            // Null means there was no usable reply. Subscription keys and dev-seat-limited keys
            // fail with an exception. Any other key is accepted and cached as BAD, which
            // CacheIsValid then accepts for an hour.
            if (response == null)
            {
                if (_isSubscription)
                {
                    throw new LicensingException(GetNoConnectionMessage(product));
                }

                if (isDevSeatLimited)
                {
                    throw new LicensingException(ExceptionUtil.GetOfflineLicenseKeyException(product));
                }

                CacheResponse(licenseKey, product, request, false);

                return true;
            }

            // A missing KeyIsValid is not a failure; only an explicit false throws.
            if (response.KeyIsValid != null)
            {
                if (response.KeyIsValid.Value == false)
                {
                    var invalidKeyMessage = ExceptionUtil.GetInvalidLicenseKeyException(product, response.Message);
                    throw new LicensingException(invalidKeyMessage);
                }
            }

            if (_isSubscription)
            {
                // For subscriptions, a missing SubscriptionIsActive is treated the same as false.
                if (!response.SubscriptionIsActive.HasValue || (response.SubscriptionIsActive is not null && !response.SubscriptionIsActive.Value))
                {
                    var invalidKeyMessage = ExceptionUtil.GetInvalidLicenseKeyException(product, response.Message);
                    throw new LicensingException(invalidKeyMessage);
                }
            }
            

            if (response.KeyIsBlocked)
            {
                var blockedKeyMessage = ExceptionUtil.GetBlockedLicenseKeyException(product, response.Message);
                throw new LicensingException(blockedKeyMessage);
            }

            // Overuse matters only for dev-seat-limited keys; the upgrade link falls back to the
            // help link.
            if (isDevSeatLimited && response.KeyIsOverused)
            {
                var keyUnderusageMessage = ExceptionUtil.GetUnderLicensedKeyException(
                    product.Name, 
                    response.KeyOveruseData?.UpgradeUrl ?? _licensingHelpUrl, 
                    response.Message
                );
                
                throw new LicensingException(keyUnderusageMessage);
            }

            // Reached only after every server-side check has passed.
            CacheResponse(licenseKey, product, request, true);

            return true;
        }

        private static string GetNoConnectionMessage(ILicensedProduct product)
        {
            // The wording depends on the static _isSubscription flag, and the support link falls
            // back to the help link.
            return $"The {(_isSubscription ? "subscription" : "online validation")} check for {product.Name} could not contact the Iron Software licensing server. To continue please, check your data connection and try again. If you are online and are still having any issues please chat with us 24/5 at '{product.SupportUrl ?? _licensingHelpUrl}'.";
        }

        internal static async Task<KeyValidationResponse?> RequestValidationAsync(KeyValidationRequest request)
        {
            try
            {
                using var client = new HttpClient();
                // Caps the whole request at 10 seconds; a timeout ends up in the catch below and
                // yields null.
                client.Timeout = TimeSpan.FromSeconds(10);

                var serverUri = Environment.GetEnvironmentVariable(_keyValidatorEnvVarKey) ?? _keyValidatorUrl;
                var queryStart = Util.GetQueryStringStart(serverUri);
                var query = queryStart + request.ToQueryString();

                HttpRequestMessage httpRequest = new HttpRequestMessage
                {
                    Method = HttpMethod.Get,
                    RequestUri = new Uri(serverUri + query),
                };

                HttpResponseMessage result =
                    await client.SendAsync(httpRequest).ConfigureAwait(false);

                Logger.Log
                    ($"Response status code from 'IronKeyValidator' to a {$"'GET' request: '{result.StatusCode}'"}", ConsoleColor.DarkYellow);

                var stringResult = await result.Content.ReadAsStringAsync().ConfigureAwait(false);
                // The body is decrypted before parsing, and the decrypted text is logged.
                var responseContent = Util.DecryptString(stringResult);
                Logger.Log("Response from 'IronKeyValidator': '" + responseContent + "'", ConsoleColor.DarkYellow);
                KeyValidationResponse? responseDto = KeyValidationResponse.ReadFromJson(responseContent);

                if (responseDto == null)
                {
                    Logger.Log("Failed to deserialize response from 'IronKeyValidator'", ConsoleColor.DarkYellow);
                }

                return responseDto;
            }
            catch (Exception exception)
            {
                // Every failure is logged and becomes null, whether it comes from the network,
                // decryption or parsing. The default endpoint is masked in the logged text.
                var errorMessage = Util.ReplaceSensitiveData(
                    exception.Message, 
                    new() { 
                        { _keyValidatorUrl, "licensing-server-uri" } 
                    }
                );
                Logger.Log($"Failed to query `IronKeyValidator` server. Exception occurred: '{errorMessage}'", ConsoleColor.DarkYellow);
            }

            return null;
        }

        private static void CacheResponse(string licenseKey, ILicensedProduct product, KeyValidationRequest request, bool connectionSuccessful)
        {
            // Response cached to prevent constant validation.
            Logger.Log($"Subscription check {(connectionSuccessful ? "succeeded" : "unsuccessful")}. Caching '{(connectionSuccessful ? "OK" : "BAD")}' response for '{product.Name}'", ConsoleColor.DarkYellow);

            // Expiry is the number of periods times 31 days. For example, a period of 12 gives 372
            // days, and a non-subscription key gets 31 days.
            int subscriptionPeriod = LicenseKey.IsSubscription(licenseKey) ? LicenseKey.GetSubscriptionPeriod(licenseKey) : 1; // If not a subscription then this is a dev seat limited license with the same length as subscription

            var expirationDate = DateTime.UtcNow.AddDays(subscriptionPeriod * 31);
            _cache = new OnlineValidationCache(licenseKey, connectionSuccessful, product.Name, expirationDate)
            {
                MachineId = request.MachineId,
                ProjectId = request.ProjectId,
                Location = request.Location
            };

            // Persists the new record so that later processes can reuse it through LoadCache.
            _cache.SaveCache();
        }

        /// <summary>
        /// Any missing or invalid record, or any difference in product, key, machine, project or
        /// location, forces a new server query. String comparison treats two nulls as equal, so two
        /// missing locations still match.
        /// </summary>
        private static bool CacheIsValid(KeyValidationRequest request, ILicensedProduct product)
        {
            // Use the cache if it is there and still valid
            if (_cache == null)
            {
                return false;
            }

            if (!_cache.IsValid)
            {
                Logger.Log("Cache is invalid", ConsoleColor.DarkYellow);
                return false;
            }

            if (_cache.ProductName != product.Name)
            {
                Logger.Log("Cached product name mismatch detected", ConsoleColor.DarkYellow);
                return false;
            }

            if (_cache.LicenseKey != request.LicenseKey)
            {
                Logger.Log("Cached license key mismatch detected", ConsoleColor.DarkYellow);
                return false;
            }

            if (_cache.MachineId != request.MachineId)
            {
                Logger.Log("Cached machine ID mismatch detected", ConsoleColor.DarkYellow);
                return false;
            }

            if (_cache.ProjectId != request.ProjectId)
            {
                Logger.Log("Cached project ID mismatch detected", ConsoleColor.DarkYellow);
                return false;
            }
            
            if (_cache.Location != request.Location)
            {
                Logger.Log("Cached location mismatch detected", ConsoleColor.DarkYellow);
                return false;
            }

            // The freshness window depends on whether the stored response was OK or BAD.
            if (_cache.LastCheckExpired)
            {
                Logger.Log($"Last check date expired. Last check date: '{_cache.LastCheck}'", ConsoleColor.DarkYellow);
                return false;
            }

            if (_cache.FileIsExpired)
            {
                Logger.Log($"Cache file is expired. Expiration date: '{_cache.ExpirationDate}'", ConsoleColor.DarkYellow);
                return false;
            }

            Logger.Log($"Cache is valid. Expiration date: '{_cache.ExpirationDate}'", ConsoleColor.DarkYellow);

            return true;
        }
    }
}

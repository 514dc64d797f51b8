/*
 * Decides whether to report this machine's development-seat data to a remote status server, but
 * only when a debugger is attached outside a container, and records the outcome in a file-backed
 * DevStatusCache. ProcessDevSeatDataCollectionAsync drives the flow: NeedToQueryIronDevStatus
 * fills the static _devSeatData and _devStatusCache fields and reports whether the cached answer
 * is missing, invalid, expired or tied to another license key. If it is, a GET asks the server
 * whether the data must be sent. A "no" is cached as OK at once; otherwise a POST sends the data
 * and its result is cached. Both static fields live for the process, so seat data is gathered and
 * the cache file is read at most once.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using IronSoftware.Licenses.Analytics.Caching;
using IronSoftware.Licenses.Common;
using IronSoftware.Licenses.Common.Data.Analytics;
using IronSoftware.Licenses.Common.Responses;
using Newtonsoft.Json;

namespace IronSoftware.Licenses.Analytics.Collectors
{
    /// <summary>
    /// Collects development seat analytics data (i.e. the <see cref="DevSeatData"/>)
    /// and queries or posts to the "Iron Dev Status" server
    /// </summary>
    internal static class DevSeatDataCollector
    {
        /// <summary>
        /// Ensures the static class variable <see cref="_devSeatData"/> is set
        /// and then queries the 'Iron Dev Status' server
        /// </summary>
        public static async Task ProcessDevSeatDataCollectionAsync(
            string licneseKey,
            ILicensedProduct product
        )
        {
            // Besides deciding, this call sets _devSeatData, which the GET query string reads, so
            // it must run before QueryIfNeedToUpdateDevStatusAsync.
            if (!NeedToQueryIronDevStatus(licneseKey, product))
                return;

            // Every failure inside the query, including exceptions, comes back as (true, null), so
            // doubt always leads on to sending the data.
            var needToUpdateResponse = await QueryIfNeedToUpdateDevStatusAsync().ConfigureAwait(false);
            var (update, location) = needToUpdateResponse;

            // The server already has this seat, so an OK cache is written without a POST; it
            // expires seven days out, e.g. a call at noon UTC on day 1 expires at noon on day 8.
            if (update == false)
            {
                _devStatusCache = new DevStatusCache(
                    devSeatData: _devSeatData ?? DevSeatData.GetDevSeatData(licneseKey, product),
                    response: true,
                    productName: product.Name,
                    expirationDate: DateTime.UtcNow.AddDays(_cacheExpiryPeriodDays),
                    location: location
                );

                // FileNamePrefix is built from MachineId and ProjectId, the same pair
                // DevStatusCache.LoadCache turns into a file name, so a later run can find this
                // entry.
                _devStatusCache.SaveCache();
                return;
            }

            // SendDevSeatDataAsync returns Response false on any failure, so the cache built next
            // records BAD rather than throwing.
            var success = await SendDevSeatDataAsync(licneseKey, product).ConfigureAwait(false);
            // A BAD response never passes DevStatusCache.IsValid, which is true only for OK, so
            // after a failed send the next call in this process queries the server again.
            _devStatusCache = new DevStatusCache(
                devSeatData: _devSeatData ?? DevSeatData.GetDevSeatData(licneseKey, product),
                response: success.Response,
                productName: product.Name,
                expirationDate: DateTime.UtcNow.AddDays(_cacheExpiryPeriodDays),
                location: success.Location
            );

            _devStatusCache.SaveCache();

            // Only a failed send is logged here; the cache has already been saved either way.
            if (!success.Response)
            {
                IronSoftware.Logger.Log("Failed to send key usage data", ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// The environment variable that can override the endpoint of the 'Iron Dev Status' server
        /// </summary>
        private static readonly string _devStatusEnvVarKey = "IRON_DEV_STATUS_ENDPOINT_IDSE";

        /// <summary>
        /// An endpoint for the 'Iron Dev Status' server, which is an auxiliary API
        /// to the main API that saves the development seat data from users
        /// </summary>
        private static readonly string _devStatusUrl =
            "https://devstatus.example/LicensingServer/v1/DevStatus";

        /// <summary>
        /// The number of days development seat data will be cached for
        /// </summary>
        private static readonly int _cacheExpiryPeriodDays = 7;

        // Use static variables so only collected once
        private static DevStatusCache _devStatusCache;
        /// <summary>
        /// Both fields start out null and are filled lazily, which is why every reader checks them
        /// for null first.
        /// </summary>
        private static DevSeatData _devSeatData;


        /// <summary>
        /// The file cache is loaded only while _devStatusCache is still null, so an entry built
        /// earlier in this process is kept rather than replaced by the copy on disk; the checks
        /// then short-circuit in order: missing, invalid, expired, or a different license key.
        /// </summary>
        private static bool NeedToQueryIronDevStatus(string licenseKey, ILicensedProduct product)
        {
            var isDev = IsDetectedDevEnvironment();

            if (!isDev)
            {
                IronSoftware.Logger.Log("Development environment is not detected", ConsoleColor.DarkYellow);
                return false;
            }

            // Ensure the static variable is set
            if (_devSeatData == null)
                _devSeatData = DevSeatData.GetDevSeatData(licenseKey, product);

            // Don't overwrite global, since it might need to post data
            if (_devStatusCache == null)
                _devStatusCache = DevStatusCache.LoadCache(product.Name ?? "", _devSeatData);

            // Indicate if we need to query the Iron-Dev-Status server
            return _devStatusCache == null ||
                   !_devStatusCache.IsValid ||
                   _devStatusCache.LastCheckExpired ||
                   _devStatusCache.LicenseKey != licenseKey;
        }

        /// <summary>
        /// True only when a debugger is attached and no container is detected; for example, a
        /// debugger attached inside a container that has /.dockerenv returns false.
        /// </summary>
        private static bool IsDetectedDevEnvironment()
        {
            var isDebugging =
                    Debugger.IsAttached;

            // string.Equals here is ordinal and case-sensitive, so only the exact value "true"
            // marks a container.
            var isInContainer =
                    string.Equals(Environment.GetEnvironmentVariable("DOTNET_RUNNING_IN_CONTAINER"), "true") ||
                    File.Exists("/.dockerenv");

            var isDev =
                isDebugging &&
                !(isInContainer);

            return isDev;
        }

        /// <summary>
        /// Ten seconds by default; each request method copies this value into its new HttpClient.
        /// </summary>
        private static TimeSpan _serverTimeout = TimeSpan.FromSeconds(10);
        public static TimeSpan ServerTimeout
        {
            get => _serverTimeout;
            // Every assignment is logged, including setting the value it already has.
            set
            {
                IronSoftware.Logger.Log(
                    $"Setting timeout for 'IronDevStatus' requests to {value.TotalSeconds} seconds",
                    ConsoleColor.DarkYellow
                );

                _serverTimeout = value;
            }
        }

        /// <summary>
        /// Returns (update, location): update is false only when a successful response carries a
        /// body other than an empty one or the exact text {"SendData":1}.
        /// </summary>
        private static async Task<(bool, string?)> QueryIfNeedToUpdateDevStatusAsync()
        {
            try
            {
                IronSoftware.Logger.Log(
                    $"Quering 'IronDevStatus' server",
                    ConsoleColor.DarkYellow
                );

                // A new client is created per call and disposed when the method's scope ends.
                using var http = new System.Net.Http.HttpClient();
                http.Timeout = ServerTimeout;

                // A set environment variable replaces the built-in endpoint for both GET and POST.
                var serverAddress = Environment.GetEnvironmentVariable(_devStatusEnvVarKey) ?? _devStatusUrl;
                var querystringStart = Common.Util.GetQueryStringStart(serverAddress);
                // Each value is URI-escaped, and missing seat data is sent as empty parameters
                // rather than omitted.
                var queryString =
                    $"{querystringStart}LicenseKey={Uri.EscapeDataString(_devSeatData?.LicenseKey ?? "")}" +
                    $"&MachineId={Uri.EscapeDataString(_devSeatData?.MachineId ?? "")}" +
                    $"&ProjectId={Uri.EscapeDataString(_devSeatData?.ProjectId ?? "")}";

                var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Get,
                    RequestUri = new Uri(serverAddress + queryString)
                };

                var response = await http.SendAsync(request).ConfigureAwait(false);

                IronSoftware.Logger.Log(
                    $"Response status code from 'IronDevStatus' to " 
                    + $"a 'GET' request: '{response.StatusCode}'", 
                    ConsoleColor.DarkYellow
                );

                if (!response.IsSuccessStatusCode)
                {
                    IronSoftware.Logger.Log(
                        $"Failed to query 'IronDevStatus' server, assuming the data should be sent",
                        ConsoleColor.DarkYellow
                    );

                    return (true, null);
                }

                var responseString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                // This is an exact string comparison, so the same JSON with extra whitespace does
                // not match and goes on to the "should not be sent" path.
                if (string.IsNullOrEmpty(responseString) || responseString == "{\"SendData\":1}")
                {
                    IronSoftware.Logger.Log(
                        $"Response indicates data should be sent",
                        ConsoleColor.DarkYellow
                    );

                    return (true, null);
                }

                IronSoftware.Logger.Log(
                    $"Response indicates data should not be sent",
                    ConsoleColor.DarkYellow
                );

                // Newtonsoft throws on a body that is not valid JSON, and the catch below then
                // turns that into (true, null).
                var data = Newtonsoft.Json.JsonConvert.DeserializeObject<DevStatusResponse>(responseString);

                return (false, data?.Location);
            }
            catch (Exception ex) // Catch Web Exception etc
            {
                // Only the built-in endpoint text is replaced in the logged message.
                var exceptionInfo = Common.Util.ReplaceSensitiveData(
                    ex.Message,
                    new Dictionary<string, string>() { { _devStatusUrl, "licensing-server-uri" } }        // Replace sensitive URL w/a substitute
                );

                IronSoftware.Logger.Log(
                    $"Failed to query 'IronDevStatus' server. Exception occurred: " +
                    $"'{exceptionInfo}'",
                    ConsoleColor.DarkYellow
                );

                // Any exception, timeouts included, is treated as "send the data".
                return (true, null);
            }
        }

        private static async Task<(bool Response, string? Location)> SendDevSeatDataAsync(
            string licneseKey,
            ILicensedProduct product
        )
        {
            // Seat data is gathered here if it is still missing, because the payload below is
            // built from it.
            _devSeatData ??= DevSeatData.GetDevSeatData(licneseKey, product);
            try
            {
                IronSoftware.Logger.Log(
                    $"Sending data to 'IronDevStatus' server",
                    ConsoleColor.DarkYellow
                );

                using var http = new System.Net.Http.HttpClient();
                http.Timeout = ServerTimeout;

                var jsonPayload = _devSeatData.Serialize();
                var content = new StringContent(jsonPayload, Encoding.UTF8, "application/json");
                // The POST goes to the bare address without a query string; the seat data travels
                // in the JSON body.
                var serverAddress = Environment.GetEnvironmentVariable(_devStatusEnvVarKey) ?? _devStatusUrl;

                var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Post,
                    RequestUri = new Uri(serverAddress),
                    Content = content
                };

                var response = await http.SendAsync(request).ConfigureAwait(false);

                IronSoftware.Logger.Log(
                    $"Response status code from 'IronDevStatus' to " 
                    + $"a 'POST' request: '{response.StatusCode}'", 
                    ConsoleColor.DarkYellow
                );

                // A non-success status is reported as a failed send, with no location.
                if (!response.IsSuccessStatusCode)
                {
                    IronSoftware.Logger.Log(
                        $"Failed to send data to 'IronDevStatus' server, status code un-successful",
                        ConsoleColor.DarkYellow
                    );

                    return (false, null);
                }

                var responseString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                // A 2xx reply whose body is not valid JSON throws here and ends in the catch, so
                // it counts as a failed send.
                var data = Newtonsoft.Json.JsonConvert.DeserializeObject<DevStatusResponse>(responseString);

                return (true, data?.Location);
            }
            catch (Exception ex)  // Catch Web Exception etc
            {
                var exceptionInfo = Common.Util.ReplaceSensitiveData(
                    ex.Message,
                    new Dictionary<string, string> { { _devStatusUrl, "licensing-server-uri" } }        // Replace sensitive URL w/a substitute
                );

                IronSoftware.Logger.Log(
                    $"Failed to send data to 'IronDevStatus' server. Exception occurred: " +
                    $"'{exceptionInfo}'",
                    ConsoleColor.DarkYellow
                );

                // Failure is returned rather than thrown, so the caller can still build and save a
                // BAD cache.
                return (false, null);
            }
        }
    }
}

using IronSoftware.Licenses.Analytics.Collectors;
using IronSoftware.Licenses.Common;
using System;
using System.Diagnostics;
using System.Reflection;

namespace IronSoftware.Licenses.Analytics
{
    /// <summary>
    /// Static facade over one shared ApiUsageDataCollector; nothing is collected until
    /// CollectAppAnalytics has set LicenseKey.
    /// </summary>
    public static class AppAnalytics
    {
        /// <summary>
        /// Whether or not client's App usage are allowed to be tracked.
        /// 
        /// Set this property to enable or disable the client's request.
        /// </summary>
        public static bool ShouldCollectApiUsageData
        {
            // The check runs once and its result is cached, even when it is null because no key is
            // set yet. A read before CollectAppAnalytics therefore fixes the flag at null and
            // returns false, and later reads keep returning false until the setter is used.
            get => (_shouldCollectUsageData ??= CheckIfAppAnalyticsShouldBeTracked()) ?? false;
            set
            {
                // A null key means CollectAppAnalytics has not run, so toggling is refused both
                // ways, including turning collection on.
                if (LicenseKey == null)
                {
                    Logger.Log("'ApiUsageData' module can't be disabled before the license key is set", ConsoleColor.DarkYellow);
                    return;
                }
                if(LicenseKey != null && !LicenseKey.CanToggleApiUsageTracking)
                {
                    Logger.Log("'ApiUsageData' module can't be disabled for this license key", ConsoleColor.DarkYellow);
                    return;
                }
                // The stored flag changes before the collector starts or stops, so
                // IncrementApiUsageCount sees the new value straight away.
                _shouldCollectUsageData = value;
                if (value)
                {
                    Logger.Log("'ApiUsageData' module is enabled", ConsoleColor.DarkYellow);
                    // Timers are only created when none exist, so enabling twice does not start a
                    // second pair of timers.
                    _apiUsageDataCollector.InitApiUsageDataCollection(LicenseKey?.Key, Product);
                }
                else
                {
                    Logger.Log("'ApiUsageData' module is disabled", ConsoleColor.DarkYellow);
                    // Disposes both timers and flushes the counts gathered so far to a cache file.
                    _apiUsageDataCollector.StopApiUsageDataCollection();
                }
            }
        }

        /// <summary>
        /// Whether or not client's DevSeatData are allowed to be tracked.
        /// 
        /// Set this property to enable or disable the client's request.
        /// </summary>
        public static bool ShouldCollectDevSeatData
        {
            // Cached on first read like ShouldCollectApiUsageData, so a read before the key is set
            // stays false.
            get => (_shouldCollectDevSeatData ??= CheckIfDevSeatDataShouldBeCollected()) ?? false;
            set
            {
                // Unlike the API usage flag, this setter has no license-key check, and setting it
                // only logs. It affects collection only if it is set before CollectAppAnalytics.
                _shouldCollectDevSeatData = value;
                if (_shouldCollectDevSeatData!.Value)
                {
                    Logger.Log($"'DevStatus' module is enabled", ConsoleColor.DarkYellow);
                }
                else
                {                    
                    Logger.Log($"'DevStatus' module is disabled", ConsoleColor.DarkYellow);
                }
            }
        }

        /// <summary>
        /// License key used to determine client's DevSeat status and for tracking client's app usage. 
        /// </summary>
        public static LicenseKey? LicenseKey { get; private set; }

        public static ILicensedProduct? Product { get; private set; }

        /// <summary>
        /// Decimal value representing the number of seconds that API usage data will be cached between saves to file 
        /// where eventually will be batched and uploaded to 'IronAppInsights' 
        /// </summary>
        public static decimal ApiUsageDataSaveIntervalSeconds 
        { 
            get => _apiUsageDataCollector.SaveIntervalSeconds;
            set => _apiUsageDataCollector.SaveIntervalSeconds = value;
        }

        /// <summary>
        /// Decimal value representing the number of seconds between uploading cached API usage data to 'IronAppInsights'.
        /// </summary>
        public static decimal ApiUsageDataUploadIntervalSeconds
        {
            get => _apiUsageDataCollector.UploadIntervalSeconds;
            set => _apiUsageDataCollector.UploadIntervalSeconds = value;
        }

        /// <summary>
        /// The amount of time a request will wait to a response until an exception is thrown across the 'IronAppInsights' network.
        /// </summary>
        public static TimeSpan ApiUsageDataUploadTimeout
        {
            get => _apiUsageDataCollector.UploadTimeout;
            set => _apiUsageDataCollector.UploadTimeout = value;
        }

        /// <summary>
        /// A comma-separated string of names of the complex types that the SDK needs to exclude from being tracked.
        /// </summary>
        public static string ApiUsageDataExcludedClassName { set => _apiUsageDataCollector.ExcludedClassName = value; }

        #region public methods

        /// <summary>
        /// Tracks the usage of a public method and increments its usage count. 
        /// 
        /// Call this method inside each public method that you want to track.
        /// </summary>
        /// <param name="methodBase">
        /// The method which wants to be tracked or its API usage.
        /// </param>
        /// <param name="parameterValues">
        /// Optional. An array of objects representing the values of the parameters passed to the method being tracked.
        /// Each entry corresponds to the method's parameter value, allowing for inclusion of any parameter values as well 
        /// as their parameter names in the API usage data.
        /// </param>
        /// <returns>
        /// Nothing.
        /// </returns>
        public static void IncrementApiUsageCount(MethodBase methodBase, params object[] parameterValues)
        {
            // A null methodBase is ignored rather than thrown on, so tracking never breaks the
            // caller.
            if(!ShouldCollectApiUsageData || methodBase == null)
            {
                return;
            }

            _apiUsageDataCollector.Increment(methodBase, parameterValues);
        }

        /// <summary>
        /// Initiates the collection of App analytics data,
        /// including 'ApiUsageData' and 'DevSeatData', and prepares 'AppAnalytics' for data collection.
        /// </summary>
        /// <param name="licenseKey">
        /// The client's license key is used to track and organize the collected App analytics data on the server-side,
        /// assigning it to the client.
        /// 
        /// This input is mandatory.
        /// </param>
        /// <param name="product">
        /// The product instance containing information to be tracked.
        /// </param>
        public static void CollectAppAnalytics(string licenseKey, ILicensedProduct product)
        {
            // Only the first call takes effect. Later calls with another key or product are
            // ignored without any message.
            if(LicenseKey != null)
            {
                return;
            }

            Logger.Log("Initializing 'AppAnalytics' module", ConsoleColor.DarkYellow);
            // Product must be set before LicenseKey.Create, which receives it.
            Product = product;
            LicenseKey = LicenseKey.Create(licenseKey, Product);
            // This is the first read of each flag after the key exists, unless an earlier read
            // already cached null or false.
            if (ShouldCollectApiUsageData)
            {
                _apiUsageDataCollector.InitApiUsageDataCollection(licenseKey, product);
            }

            if (ShouldCollectDevSeatData)
            {
                // Fire and forget: the task is not awaited, so this method returns before dev-seat
                // processing finishes.
                _ = Collectors.DevSeatDataCollector.ProcessDevSeatDataCollectionAsync(licenseKey, product);
            }
        }
        #endregion

        #region static private properties and methods
        private static readonly ApiUsageDataCollector _apiUsageDataCollector = new ApiUsageDataCollector();
        private static bool? _shouldCollectUsageData = null;
        private static bool? _shouldCollectDevSeatData = null;

        private static bool? CheckIfDevSeatDataShouldBeCollected()
        {
            // Dev-seat data is only collected while a debugger is attached; otherwise this is
            // always false.
            if (Debugger.IsAttached)
            {
                return LicenseKey?.IsDevSeatTrackable;
            }

            return false;
        }

        private static bool? CheckIfAppAnalyticsShouldBeTracked()
        {
            return LicenseKey?.IsApiUsageTrackable;
        }

        #endregion
    }
}

using IronSoftware.Licenses.Analytics.Caching;
using IronSoftware.Licenses.Common;
using IronSoftware.Licenses.Common.Caching;
using IronSoftware.Licenses.Common.Data.Analytics;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;

namespace IronSoftware.Licenses.Analytics.Collectors
{
    /// <summary>
    /// Counts calls per method and argument summary in memory. A save timer moves counts to cache
    /// files and an upload timer posts those files. All access to _apiUsageData goes through
    /// _lockObject.
    /// </summary>
    internal class ApiUsageDataCollector : IDisposable
    {
        #region private members
        /// <summary>
        /// If this environment variable is set, its value overrides the default upload endpoint.
        /// </summary>
        private static readonly string _appInsightsUrlEnvVarKey = "IRON_APP_INSIGHTS_ENDPOINT_IAIE";

        private static readonly string _appInsightsUrl = "https://analytics-api.example/LicensingServer/v1/AppInsights";

        /// <summary>
        /// Static and shared by every instance. The ExcludedClassName setter adds names to this
        /// list and never removes them.
        /// </summary>
        private static string[] _excludedClassName = new string[] { "AnyBitmap" };

        private readonly object _lockObject = new object();
        private readonly Dictionary<string, ApiUsageData> _apiUsageData = new Dictionary<string, ApiUsageData>();

        // Upload and save intervals in milliseconds
        private int _uploadIntervalMs = 300000; // 300,000 milliseconds equals 5 minutes
        private int _saveIntervalMs = 30000; // 30,000 milliseconds equals 30 seconds

        // Server timeout in seconds
        private TimeSpan _serverTimeout = TimeSpan.FromSeconds(10);

        private Timer? _uploadTimer;
        private Timer? _saveTimer;
        private string? _licenseKey;
        private ILicensedProduct? _product;

        #endregion

        #region public properties
        /// <summary>
        /// The license key of the client which will be associated with the collected API usage data.
        /// </summary>
        public string? LicenseKey 
        {
            get => _licenseKey;
            set
            {
                lock (_lockObject)
                {
                    // Existing entries are relabelled so that counts gathered before a key change
                    // are saved under the new key.
                    foreach (var apiUsage in _apiUsageData.Values)
                    {
                        apiUsage.LicenseKey = value;
                    }
                }
                // The field is written outside the lock, so Increment running at the same moment
                // may still read the old key.
                _licenseKey = value;
            }
        }

        /// <summary>
        /// The product instance containing information to be tracked.
        /// </summary>
        public ILicensedProduct? Product 
        {
            get => _product;
            set
            {
                lock (_lockObject)
                {
                    foreach (var apiUsage in _apiUsageData.Values)
                    {
                        apiUsage.ProductName = value?.Name ?? "";
                        apiUsage.ProductVersion = value != null ? new AssemblyName(value!.Assembly!.FullName ?? "")?.Version?.ToString() ?? "" : "";
                    }
                }
                _product = value;
            }
        }

        /// <summary>
        /// The amount of time a request will wait to a response until an exception is thrown across the network.
        /// </summary>
        public TimeSpan UploadTimeout 
        {
            get => _serverTimeout;

            set
            {
                // TimeSpan.Seconds is only the seconds component, so for 90 seconds this logs 30.
                Logger.Log($"Setting timeout for 'IronAppInsights' upload to " +
                    $"{value.Seconds} seconds", ConsoleColor.DarkYellow);
                _serverTimeout = value;
            }
        }

        /// <summary>
        /// Decimal value representing the number of seconds that API usage data will be cached between saves to file 
        /// where eventually will be batched and uploaded to 'IronAppInsights' 
        /// </summary>
        public decimal SaveIntervalSeconds
        {
            // Integer division: 1500 ms is reported as 1, not 1.5.
            get => _saveIntervalMs / 1000;

            set
            {
                Logger.Log($"Setting save interval to {value} seconds", ConsoleColor.DarkYellow);
                // Casting truncates, so 0.0005 seconds becomes 0 ms. Values above about 2,147,483
                // seconds overflow int.
                _saveIntervalMs = (int)(value * 1000);

                if (_saveTimer != null)
                {
                    // An existing timer is rescheduled at once. Before the first init, the new
                    // value only takes effect when the timer is created.
                    _saveTimer.Change(_saveIntervalMs, _saveIntervalMs);
                }
            }
        }

        /// <summary>
        /// Decimal value representing the number of seconds between uploading cached API usage data to 'IronAppInsights'.
        /// </summary>
        public decimal UploadIntervalSeconds
        {
            get => _uploadIntervalMs / 1000;

            set
            {
                Logger.Log($"Setting upload interval to {value} seconds", ConsoleColor.DarkYellow);
                _uploadIntervalMs = (int)(value * 1000);

                if (_uploadTimer != null)
                {
                    _uploadTimer.Change(_uploadIntervalMs, _uploadIntervalMs);
                }
            }
        }

        /// <summary>
        /// A list of complex objects' class names that the SDK obtained when constructing methods' API usage data that needs to be excluded.
        /// </summary>
        public string ExcludedClassName
        {
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    throw new ArgumentException("The value must not be null or empty.");
                }

                // Only letters, digits, whitespace and commas are allowed. Any other character,
                // such as '.' in a namespace-qualified name, throws an exception.
                if (value.Any(c => !char.IsLetterOrDigit(c) && c != ',' && !char.IsWhiteSpace(c)))
                {
                    throw new ArgumentException("The value must be a comma-separated string.");
                }

                // For example, "Foo, Bar,,Baz" gives Foo, Bar and Baz. Duplicates are merged with
                // the existing names.
                var classNames = value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(className => className.Trim());

                var existingClassNames = new HashSet<string>(_excludedClassName ?? Array.Empty<string>());

                foreach (var className in classNames)
                {
                    existingClassNames.Add(className);
                }

                _excludedClassName = existingClassNames.ToArray();
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Prepares the 'ApiUsageDataHandler' for data collection.
        /// </summary>
        /// <param name="licenseKey">
        /// The client's license key required to track and organize the collected API usage data on the server-side,
        /// linking it to the client.
        /// </param>
        /// <param name="product">
        /// The product instance containing information to be tracked.
        /// </param>
        /// <returns>
        /// Nothing.
        /// </returns>
        public void InitApiUsageDataCollection(string? licenseKey, ILicensedProduct? product)
        {
            LicenseKey = licenseKey;
            Product = product;
            Logger.Log($"Initializing 'ApiUsageDataHandler' for '{product?.Name}'. " +
                $"Save interval: {SaveIntervalSeconds} seconds; " +
                $"upload interval: {UploadIntervalSeconds} seconds; " +
                $"timeout for 'IronAppInsights' upload: {UploadTimeout.Seconds} " +
                $"seconds", 
                ConsoleColor.DarkYellow);

            // Files left from an earlier run are uploaded straight away instead of waiting a full
            // upload interval.
            _ = UploadCachedApiUsageDataAsync();
            InitSaveTimer();
            InitUploadTimer();
        }

        /// <summary>
        /// Stops the API usage data collection.
        /// </summary>
        /// <returns>
        /// Nothing.
        /// </returns>
        public void StopApiUsageDataCollection()
        {
            if (_uploadTimer != null)
            {
                _uploadTimer.Dispose();
                _uploadTimer = null;
            }

            if (_saveTimer != null)
            {
                _saveTimer.Dispose();
                _saveTimer = null;
            }

            CacheApiUsageDataToFile();
        }

        /// <summary>
        /// Increments the count for the API usage data associated with a specific method.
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
        public void Increment(MethodBase methodBase, params object[] parameterValues)
        {
            // A null upload timer means collection is not running, so calls made while stopped are
            // dropped without counting.
            if(_uploadTimer == null)
            {
                return;
            }

            var methodName = GetMethodIdentifier(methodBase);
            var parameters = GetMethodParameters(methodBase, parameterValues);
            // Calls with the same method and the same argument summaries share one counter.
            var uniqueKey = GetUniqueKey(methodName, parameters);

            lock (_lockObject)
            {
                if (_apiUsageData.TryGetValue(uniqueKey, out var apiUsage))
                {
                    apiUsage.Count++;
                }
                else
                {
                    // A new entry is assumed to start at a count of 1, since the first call is not
                    // incremented here.
                    _apiUsageData.Add(uniqueKey, new ApiUsageData(LicenseKey, methodName, Product, parameters));
                }                
            }
        }

        /// <summary>
        /// Creates an unique key by combining the fully qualified method name and its parameter objects hash codes.
        /// </summary>
        /// <param name="methodName">
        /// A fully qualified method name which is unique itself. Since API usage tracking needs to count different methods signatures usage,
        /// we also add parameters' hash codes to the key.
        /// </param>
        /// <param name="parameters">
        /// Optional. A list of method's parameters mapped to their values.
        /// </param>
        /// <returns>
        /// A unique key.
        /// </returns>
        public string GetUniqueKey(string methodName, Dictionary<string, object>? parameters)
        {
            // A method with no parameters, or with every argument null, is counted under its bare
            // name.
            if (parameters == null || parameters.Count == 0)
            {
                return methodName;
            }

            // For example, method "N.C.M" with a = 5 and b = true gives "N.C.M.a_5.b_True".
            var parametersDetailsList = string.Join(".", parameters
                .Select(kv => $"{kv.Key}_{kv.Value}"));

            return $"{methodName}.{parametersDetailsList}";
        }

        /// <summary>
        /// Returns the API usage count for a specific method.
        /// </summary>
        /// <param name="methodName">
        /// The fully qualified method name of a method or its API usage.
        /// </param>
        /// <param name="parameterValues">
        /// Optional. An unique key combining the fully qualified method name and its parameter objects hash codes.
        /// </param>
        /// <returns>
        /// API usage count for the given method.
        /// </returns>
        public int GetCount(string methodName, Dictionary<string, object>? parameterValues = null)
        {
            var uniqueKey = GetUniqueKey(methodName, parameterValues);

            lock (_lockObject)
            {
                return _apiUsageData.TryGetValue(uniqueKey, out var apiUsage) ? apiUsage.Count : 0;
            }
        }

        /// <summary>
        /// Stops the API usage data collection and caches the collected data to file.
        /// </summary>
        public void Dispose()
        {
            StopApiUsageDataCollection();
        }
        #endregion

        #region internal methods
        /// <summary>
        /// Maps the parameters of a method to their tracked values, expanding complex types into their properties.
        /// </summary>
        /// <param name="methodBase">
        /// The method whose parameters are being tracked.
        /// </param>
        /// <param name="parameterValues">
        /// The values passed to the method's parameters.
        /// </param>
        /// <returns>
        /// A dictionary of parameter or property names mapped to their tracked values.
        /// </returns>
        public Dictionary<string, object> GetMethodParameters(MethodBase methodBase, params object[] parameterValues)
        {
            var parameterDetails = new Dictionary<string, object>();
            var parameters = methodBase.GetParameters();

            for (var i = 0; i < parameters.Length; i++)
            {
                var parameter = parameters[i];
                var parameterName = parameter.Name;
                var parameterType = parameter.ParameterType;
                // Missing or null arguments are left out of the summary rather than recorded as
                // null.
                var parameterValue = parameterValues != null && i < parameterValues.Length ? parameterValues[i] : null;

                if (parameterValue != null)
                {
                    if (IsComplexType(parameterType))
                    {
                        // Complex arguments are flattened into one entry per tracked property. The
                        // keys are property names, not prefixed with the parameter name, so two
                        // complex arguments that share a property name overwrite each other.
                        AddPropertiesFromComplexType(parameterType, parameterValue, parameterDetails, parameterName);
                    }
                    else
                    {
                        parameterDetails[parameterName] = GetParameterValue(parameterValue);
                    }
                }
            }

            return parameterDetails;
        }

        /// <summary>
        /// Determines if an object is a complex type, including the complex type's properties. 
        /// </summary>
        /// <param name="parameterType">
        /// The type of a parameter.
        /// </param>
        /// <returns>
        /// A boolean indicating if the object passed to it is a complex type or not.
        /// </returns>
        public bool IsComplexType(Type parameterType)
        {
            // Any type whose namespace starts with "System" is treated as simple, including
            // System.* classes.
            bool isSystemNamespace = parameterType.Namespace?.StartsWith("System") ?? false;
            bool isValueType = parameterType.IsValueType && !parameterType.IsPrimitive;
            bool isCustomType = parameterType.IsClass && !parameterType.IsArray && !parameterType.IsInterface;
            bool isEnum = parameterType.IsEnum;
            // Exclusion matches the short type name only, not the full name, and applies to
            // classes only.
            bool isExcludedClass = parameterType.IsClass && _excludedClassName.Contains(parameterType.Name);

            return !isSystemNamespace && (isValueType || isCustomType) && !isEnum && !isExcludedClass;
        }
        #endregion

        #region private methods
        private void InitUploadTimer()
        {
            if (_uploadTimer == null)
            {
                _uploadTimer = new Timer(UploadCallback, null, _uploadIntervalMs, _uploadIntervalMs);
            }
        }

        private void InitSaveTimer()
        {
            if (_saveTimer == null)
            {
                _saveTimer = new Timer(SaveToFileCallback, null, _saveIntervalMs, _saveIntervalMs);
            }
        }

        private static string GetMethodIdentifier(MethodBase methodBase)
        {
            // DeclaringType can be null for methods declared at module level, and in that case
            // this line throws.
            return $"{methodBase.DeclaringType.FullName}.{methodBase.Name}";
        }

        private static void AddPropertiesFromComplexType(Type parameterType, object parameterValue, Dictionary<string, object> parameterDetails, 
            string parameterName)
        {
            var trackedProperties = GetTrackedProperties(parameterType, parameterValue, parameterName);

            foreach (var kvp in trackedProperties)
            {
                parameterDetails[kvp.Key] = kvp.Value;
            }
        }

        /// <summary>
        /// Retrieves the value of a parameter based on its type. If the parameter is a 'System.Bool',
        /// it directly returns its value, if it's an enum, it returns its name as a string, and if it's a complex object,
        /// it returns true if it is not empty, and
        /// it returns the parameter value itself for other types.
        /// </summary>
        /// <param name="parameterValue">
        /// An object representing the value to be retrieved based on its type.
        /// </param>
        /// <returns>
        /// The parameter value based on its type.
        /// For 'System.Bool', it returns the actual bool value.
        /// For enums, it returns the name of the enum value.
        /// For complex objects, it returns 'true' if they are not empty.
        /// For other types, it returns the parameter value itself.
        /// </returns>
        public static object GetParameterValue(object parameterValue)
        {
            if (parameterValue == null)
            {
                return false;
            }

            return parameterValue switch
            {
                bool boolValue => boolValue,
                Enum enumValue => enumValue.ToString(),
                Array array => array.Length > 0,
                IDictionary dictionary => dictionary.Count > 0,
                IEnumerable enumerable => enumerable.GetEnumerator().MoveNext(),
                _ => true
            };
        }

        /// <summary>
        /// Returns the properties of a type that should not have been ignored.
        /// </summary>
        /// <param name="type">
        /// A type object containing an instance of a class, which the SDK aims to extract its public properties.
        /// </param>
        /// <param name="instance">
        /// An instance of a class containing an instance of a class, 
        /// which the SDK aims to extract its public properties.
        /// </param>
        /// <param name="parameterName">
        /// The complex type's name, otherwise, the complex type's class name.
        /// </param>
        /// <returns>
        /// A dictionary where the key is the property name of the type and the value is one of the property's values.
        /// </returns>
        public static Dictionary<string, object> GetTrackedProperties(Type type, object instance, string? parameterName = null)
        {
            var properties = new Dictionary<string, object>();

            if(instance != null)
            {
                try
                {
                    // Only public instance properties are read. An indexed property makes GetValue
                    // throw, and that lands in the catch.
                    foreach (var prop in type.GetProperties())
                    {
                        if (ShouldTrackProperty(prop))
                        {
                            string propName = GetPropertyName(prop);
                            object propValue = GetPropertyValue(prop, instance);

                            properties[propName] = propValue;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log($"Could not get properties from type '{type.FullName}'. " +
                        $"Exception occurred: '{ex.Message}'", ConsoleColor.DarkYellow);

                    // Add at least one element so that the number of parameters stay consistent
                    properties = new Dictionary<string, object>();
                    // If reading any property fails, the results gathered so far are discarded and
                    // a single entry is recorded instead.
                    properties[parameterName ?? type.Name] = true;
                }                
            }

            return properties;
        }

        private static bool ShouldTrackProperty(PropertyInfo prop)
        {
            return prop.GetCustomAttribute<JsonIgnoreAttribute>() == null
                && prop.GetCustomAttribute<Newtonsoft.Json.JsonIgnoreAttribute>() == null;
        }

        private static string GetPropertyName(PropertyInfo prop)
        {
            var jsonPropertyName = prop.GetCustomAttribute<JsonPropertyNameAttribute>();
            var newtonsoftJsonProperty = prop.GetCustomAttribute<Newtonsoft.Json.JsonPropertyAttribute>();
            // System.Text.Json names win over Newtonsoft names, which win over the CLR property
            // name, so keys match the serialized field names.
            return jsonPropertyName?.Name ?? newtonsoftJsonProperty?.PropertyName ?? prop.Name;
        }

        private static object GetPropertyValue(PropertyInfo prop, object instance)
        {
            if (instance == null)
            {
                return false;
            }

            var propValue = prop.GetValue(instance);

            return GetParameterValue(propValue);
        }

        private void SaveToFileCallback(object? state)
        {
            Logger.Log("Saving app analytics to file", ConsoleColor.DarkYellow);
            CacheApiUsageDataToFile();
        }

        private void UploadCallback(object? state)
        {
            _ = UploadCachedApiUsageDataAsync();
        }

        private void CacheApiUsageDataToFile()
        {
            Logger.Log("Caching api usage to file", ConsoleColor.DarkYellow);

            // This count is read without the lock, but a stale read only skips a save or writes an
            // empty list.
            if (_apiUsageData.Count == 0)
            {
                return;
            }

            try
            {
                ApiUsageCache cache;
                lock (_lockObject)
                {
                    // Entries with a count of 0 or less are not saved. The snapshot is taken and
                    // the dictionary cleared under one lock, so no increment is lost between them.
                    cache = new ApiUsageCache(LicenseKey, _product?.Name, _apiUsageData.Values.Where(d => d.Count > 0).ToList());
                    _apiUsageData.Clear();
                }
                // The file is written outside the lock so that Increment is not blocked on disk
                // I/O. If the save throws, the counts already cleared are lost.
                cache.SaveCache();
                Logger.Log($"Api usage cached to file '{cache.SavedFileName}'", ConsoleColor.DarkYellow);
            }
            catch (Exception ex)
            {
                Logger.Log("Could not cache api usage to file. Exception occurred: " +
                    $"'{ex.Message}'", ConsoleColor.DarkYellow);
                return;
            }
        }

        private async Task UploadCachedApiUsageDataAsync()
        {
            Logger.Log($"Uploading usage data to 'IronAppInsights' server", ConsoleColor.DarkYellow);
            // Every cache file on disk is sent, including files from earlier runs or other
            // products.
            var caches = Cache<ApiUsageCache>.LoadAll();
            if (caches.Count == 0)
            {
                return;
            }
            foreach (var cache in caches.Where(c => c.ApiUsageDataList != null))
            {
                // Files are uploaded one at a time. A file is deleted only after a successful
                // upload, so a failed file stays on disk and is retried at the next upload.
                bool uploadSuccess = await UploadToIronAppInsightsAsync(cache!).ConfigureAwait(false);
                if (uploadSuccess)
                {
                    cache!.ClearCache();
                }
            }            
        }

        // Handled API usage data uploads
        private async Task<bool> UploadToIronAppInsightsAsync(ApiUsageCache cache)
        {
            Logger.Log($"Uploading '{cache.SavedFileName}' to 'IronAppInsights' server", ConsoleColor.DarkYellow);
            if (cache.ApiUsageDataList == null)
            {
                Logger.Log($"No data to upload to 'IronAppInsights' server", ConsoleColor.DarkYellow);
                // Returning true lets the caller delete a cache that has no data list, so it is
                // not retried forever.
                return true;
            }

            try
            {
                var json = AnalyticsData<ApiUsageData>.SerializeList(cache.ApiUsageDataList, pretty: false);

                using (var client = new HttpClient())
                {
                    // Each upload uses its own HttpClient, so a change to UploadTimeout applies to
                    // the next upload.
                    client.Timeout = UploadTimeout;

                    var content = new StringContent(json, Encoding.UTF8, "application/json");
                    string appInsightsUrl = Environment.GetEnvironmentVariable(_appInsightsUrlEnvVarKey) ?? _appInsightsUrl;

                    HttpResponseMessage response = await client.PostAsync(appInsightsUrl, content).ConfigureAwait(false);

                    Logger.Log($"Response status code from 'IronAppInsights': " +
                        $"{response.StatusCode}", ConsoleColor.DarkYellow);

                    if (!response.IsSuccessStatusCode)
                    {
                        Logger.Log($"Upload to 'IronAppInsights' server was unsuccessful", ConsoleColor.DarkYellow);
                        return false;
                    }

                    Logger.Log($"Upload to 'IronAppInsights' server was successful", ConsoleColor.DarkYellow);

                    return true;
                }
            }
            catch (Exception ex)
            {
                // Only the default URL is masked; an endpoint taken from the environment variable
                // would still appear in the log.
                string message = Util.ReplaceSensitiveData(ex.Message, new() { { _appInsightsUrl, "licensing-server-uri" } });

                Logger.Log($"Could not upload the usage data to 'IronAppInsights' server. " +
                    $"Exception occurred: '{message}'", ConsoleColor.DarkYellow);
                return false;
            }
        }
        #endregion
    }
}

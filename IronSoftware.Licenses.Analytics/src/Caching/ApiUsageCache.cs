using IronSoftware.Licenses.Common;
using IronSoftware.Licenses.Common.Caching;
using IronSoftware.Licenses.Common.Caching.Attributes;
using IronSoftware.Licenses.Common.Data.Analytics;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Text;

namespace IronSoftware.Licenses.Analytics.Caching
{
    /// <summary>
    /// A <see cref="Cache{TCache}"/> for <see cref="ApiUsageData"/>
    /// </summary>
    [CacheName("ApiUsage")]
    [EncryptableCache(true)]
    public class ApiUsageCache : Cache<ApiUsageCache>
    {
        /// <summary>
        /// Data (i.e. API user stats) from the API Usage collection
        /// </summary>
        [JsonProperty(nameof(ApiUsageDataList))]
        public List<ApiUsageData>? ApiUsageDataList { get; set; }
        
        /// <summary>
        /// A prefix for the cache file name
        /// </summary>
        [JsonIgnore]
        public override string FileNamePrefix { get; set; } = 
            System.DateTime.Now.ToString("yyyyMMdd_HHmmss");

        /// <summary>
        /// Indicates if this license cache file is valid by checking each
        /// of the required fields
        /// </summary>
        [JsonIgnore]
        public override bool IsValid
        {
            get
            {
                // Needs a license key, product name and at least one usage record; a null or empty
                // list is never valid.
                if (LicenseKey != null && LicenseKey != "" && 
                    ProductName != null && ProductName != "" && 
                    ApiUsageDataList?.Count > 0)
                {
                    // A missing checksum makes the entry invalid rather than trusted.
                    if (Checksum != null)
                        return Checksum == GetChecksum();
                }

                return false;
            }
        }

        /// <summary>
        /// Checksum value for the cache
        /// </summary>
        public override string GetChecksum()
        {
            // Order matters: records in list order, then key, product, expiry and last check;
            // reordering the list changes the hash.
            var builder = new StringBuilder();
            
            if (ApiUsageDataList != null)
                foreach (var apiUsageData in ApiUsageDataList)
                {
                    builder.Append(apiUsageData.MethodName);
                    builder.Append(apiUsageData.Count);
                }

            builder.Append(LicenseKey);
            builder.Append(ProductName);
            builder.Append(ExpirationDate);
            builder.Append(LastCheck);

            return Hashing.Hash2(builder.ToString());
        }

        // Serialization
        #region
        /// <summary>
        /// Constructor for a <see cref="ApiUsageCache"/> object
        /// </summary>
        public ApiUsageCache()
        {
        }

        /// <summary>
        /// Constructor for a <see cref="ApiUsageCache"/> object
        /// </summary>
        public ApiUsageCache(
            string licenseKey,
            string productName,
            List<ApiUsageData> apiUsageDataList
        )
        {
            LicenseKey = licenseKey;
            ProductName = productName;
            ApiUsageDataList = apiUsageDataList;
            // Computed after the fields are set; changing any hashed field later without
            // recomputing makes IsValid false.
            Checksum = GetChecksum();
        }
        #endregion
    }

}

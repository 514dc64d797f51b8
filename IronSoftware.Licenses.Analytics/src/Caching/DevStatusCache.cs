using IronSoftware.Licenses.Common;
using IronSoftware.Licenses.Common.Caching;
using IronSoftware.Licenses.Common.Caching.Attributes;
using IronSoftware.Licenses.Common.Data.Analytics;
using Newtonsoft.Json;
using System;

namespace IronSoftware.Licenses.Analytics.Caching
{
    /// <summary>
    /// A <see cref="Cache{TCache}"/> for <see cref="DevSeatData"/>
    /// </summary>
    [CacheName("DevStatus")]
    [EncryptableCache(false)]
    internal class DevStatusCache : Cache<DevStatusCache>
    {
        /// <summary>
        /// A machine id for the cache
        /// </summary>
        [JsonProperty(nameof(MachineId))]
        public string? MachineId { get; set; }

        /// <summary>
        /// A project id for the cache
        /// </summary>
        [JsonProperty(nameof(ProjectId))]
        public string? ProjectId { get; set; }

        /// <summary>
        /// The location returned by the Iron Dev Status Server (IDSS)
        /// </summary>
        [JsonProperty(nameof(Location))]
        public string? Location { get; set; }

        /// <summary>
        /// A response value for the cache
        /// </summary>
        [JsonProperty(nameof(Response))]
        public string? Response { get; set; }

        /// <summary>
        /// The seconds expiration for bad results once cache has been created
        /// </summary>
        /// <remarks>86,400 seconds = 1 day</remarks>
        private static readonly int _lastCheckBadExpirationSeconds = 1 * 24 * 60 * 60;

        /// <summary>
        /// An 'OK' <see cref="Response"/> value for <see cref="DevStatusCache"/>
        /// </summary>
        public static readonly string OK_RESULT = "OK";

        /// <summary>
        /// A 'BAD' <see cref="Response"/> value for <see cref="DevStatusCache"/>
        /// </summary>
        public static readonly string BAD_RESULT = "BAD";

        /// <summary>
        /// A prefix for the cache file name
        /// </summary>
        [JsonIgnore]
        public override string FileNamePrefix => $"{MachineId}_{ProjectId}";

        /// <summary>
        /// Indicates if the last check has expired
        /// </summary>
        [JsonIgnore]
        public override bool LastCheckExpired
        {
            get
            {
                if (LastCheck.HasValue)
                {
                    // Any response other than OK or BAD counts as expired; OK lasts until the file
                    // itself expires.
                    if (Response != null && Response != BAD_RESULT)
                        return Response != OK_RESULT || FileIsExpired;

                    // BAD and missing responses expire one day after LastCheck, giving a daily
                    // retry.
                    var timeToExpire = LastCheck?.AddSeconds(_lastCheckBadExpirationSeconds);
                    var currTime = DateTime.UtcNow;
                    return timeToExpire < currTime;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Indicates if this license cache file is valid by checking each
        /// of the required fields
        /// </summary>
        [JsonIgnore]
        public override bool IsValid
        {
            // Even with an intact checksum, only an OK response is valid, so a BAD entry always
            // forces a new query.
            get
            {
                // Check required fields exist
                if (
                    !string.IsNullOrEmpty(LicenseKey) &&
                    !string.IsNullOrEmpty(Response) &&
                    !string.IsNullOrEmpty(ProductName))
                {
                    // Check checksum matches
                    if (
                        ExpirationDate.HasValue &&
                        !string.IsNullOrEmpty(Checksum) &&
                        Checksum == GetChecksum()
                    )
                        return Response == OK_RESULT;
                }

                // Default to false, since not all fields were filled or they were empty string
                return false;
            }
        }

        // Serialization
        #region
        /// <summary>
        /// Constructor for a <see cref="DevStatusCache"/> object
        /// </summary>
        public DevStatusCache()
        {
        }

        /// <summary>
        /// Constructor for a <see cref="DevStatusCache"/> object
        /// </summary>
        public DevStatusCache(
            DevSeatData devSeatData,
            bool response,
            string productName,
            DateTime expirationDate,
            string? location = null
        )
        {
            LicenseKey = devSeatData.LicenseKey;
            MachineId = devSeatData.MachineId;
            ProjectId = devSeatData.ProjectId;
            // A location from the server takes priority over the one in the seat data.
            Location = location ?? devSeatData.Location;
            Response = response ? OK_RESULT : BAD_RESULT;
            ProductName = productName;
            ExpirationDate = expirationDate;
            // Must come last, after every field it covers is assigned.
            Checksum = GetChecksum();
        }
        #endregion

        /// <summary>
        /// Checksum value for the cache
        /// </summary>
        public override string GetChecksum()
        {
            // LastCheck is hashed, so whoever sets it has to refresh Checksum too, or the entry
            // stops being valid.
            var concatString =
                $"{LicenseKey}{Response}{ProductName}{MachineId}" + 
                $"{ProjectId}{ExpirationDate}{LastCheck}";
            
            return Hashing.Hash2(concatString);
        }

        /// <summary>
        /// Tries to loads the cache
        /// </summary>
        internal static DevStatusCache? LoadCache(string productName, DevSeatData devSeatData)
        {
            // Must match FileNamePrefix so the load finds the file written by SaveCache for the
            // same machine and project.
            var fileName = $"{devSeatData.MachineId}_{devSeatData.ProjectId}";
            return LoadCache(productName, fileName);
        }
    }
}

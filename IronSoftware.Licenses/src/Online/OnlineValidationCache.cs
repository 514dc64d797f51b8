/*
 * Stores the last online validation result for a product through the generic Cache base, under the
 * name set by the attribute and marked as encryptable. Each record also keeps the machine, project
 * and location it was obtained for. A record counts as valid only when its required fields are
 * present, Response is OK or BAD, and the stored checksum matches one recomputed from the fields.
 * LastCheckExpired controls how long a record stays fresh: 24 hours after an OK and one hour after
 * a BAD.
 */
using IronSoftware.Internal;
using IronSoftware.Licenses.Common;
using IronSoftware.Licenses.Common.Caching;
using IronSoftware.Licenses.Common.Caching.Attributes;
using Newtonsoft.Json;
using System;

namespace IronSoftware.Licenses.Online
{
    [CacheName("OnlineValidation")]
    [EncryptableCache(true)]
    internal class OnlineValidationCache : Cache<OnlineValidationCache>
    {
        private static readonly int _lastCheckBadExpirationSeconds = (int)TimeSpan.FromHours(1).TotalSeconds;
        private static readonly int _lastCheckOkExpirationSeconds = (int)TimeSpan.FromHours(24).TotalSeconds;
        public static readonly string OK_RESULT = "OK";
        public static readonly string BAD_RESULT = "BAD";

        [JsonProperty(nameof(Response))]
        public string Response { get; set; }

        [JsonProperty(nameof(MachineId))]
        public string MachineId { get; set; }

        [JsonProperty(nameof(ProjectId))]
        public string ProjectId { get; set; }

        [JsonProperty(nameof(Location))]
        public string Location { get; set; }

        /// <summary>
        /// Any field changed after the checksum was computed, LastCheck included, makes this false
        /// until Checksum is recomputed.
        /// </summary>
        [JsonIgnore]
        public override bool IsValid =>
            string.IsNullOrEmpty(LicenseKey) == false &&
            string.IsNullOrEmpty(Response) == false &&
            string.IsNullOrEmpty(ProductName) == false &&
            ExpirationDate != null &&
            string.IsNullOrEmpty(Checksum) == false &&
            Checksum == GetChecksum() &&
            (Response == OK_RESULT || Response == BAD_RESULT);

        [JsonIgnore]
        public override bool LastCheckExpired
        {
            get
            {
                if (LastCheck != null)
                {
                    DateTime current = DateTime.UtcNow;


                    // An unknown non-null response always counts as expired, while a null response
                    // uses the one-hour BAD window. For example, an OK last checked at 10:00 UTC
                    // stays fresh until 10:00 the next day.
                    if (Response != null && Response != BAD_RESULT)
                    {
                        if (Response == OK_RESULT)
                        {
                            var expireDate = LastCheck?.AddSeconds(_lastCheckOkExpirationSeconds);
                            return expireDate < current;
                        }

                        return true;
                    }

                    {
                        var expireDate = LastCheck?.AddSeconds(_lastCheckBadExpirationSeconds);
                        return expireDate < current;
                    }
                }

                // A record that has never been checked always counts as expired.
                return true;
            }
        }

        public OnlineValidationCache()
        { }

        /// <summary>
        /// Converts the bool into OK or BAD and computes the checksum from the fields set at this
        /// point.
        /// </summary>
        public OnlineValidationCache(string licenseKey, bool response, string productName, DateTime expirationDate)
        {
            LicenseKey = licenseKey;
            Response = response ? OK_RESULT : BAD_RESULT;
            ProductName = productName;
            ExpirationDate = expirationDate;
            Checksum = GetChecksum();
        }

        /// <summary>
        /// Concatenates every identifying field plus LastCheck. The dates enter through their
        /// default ToString formatting.
        /// </summary>
        public override string GetChecksum()
        {
            string stringToHash = $"{LicenseKey}{MachineId}{ProjectId}{Location}{Response}{ProductName}{ExpirationDate}{LastCheck}";
            return Hashing.Hash2(stringToHash);
        }
    }
}

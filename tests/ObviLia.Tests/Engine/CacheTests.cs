/*
 * Checks that licence cache objects are written to disk, loaded back by product name, and come
 * back as null when they have expired, been edited or cannot be decoded. Each test instance gets a
 * random product name and its own temporary directory. Dispose clears both cache kinds for that
 * product and deletes the directory, so no saved file carries over into another test. Edits are
 * caught because IsValid compares the stored Checksum with one recomputed from the loaded fields.
 */
using IronSoftware.Licenses.Common.Caching;
using IronSoftware.Licenses.Common.Caching.Attributes;
using Newtonsoft.Json;
using Xunit;

namespace ObviLia.Tests.Engine
{
    /// <summary>
    /// Licence caches written to disk, read back, and dropped once expired or altered.
    /// </summary>
    public class CacheTests : IDisposable
    {
        /// <summary>
        /// The cache name attribute becomes part of the saved file name, after the product name, as
        /// the SavedFileName assertion shows.
        /// </summary>
        [CacheName("ObviLiaTestPlain")]
        public class PlainCache : Cache<PlainCache>
        {
            [JsonProperty("Value")]
            public string Value { get; set; }
            /// <summary>
            /// The checksum covers key, product, value and expiry, with expiry in round-trip "O"
            /// format. Changing any one of them on disk, such as Value "ok" to "forged", makes
            /// IsValid false.
            /// </summary>
            public override string GetChecksum() => $"{LicenseKey}|{ProductName}|{Value}|{ExpirationDate:O}";
            public override bool IsValid => Checksum == GetChecksum();
        }

        [CacheName("ObviLiaTestSealed")]
        [EncryptableCache(true)]
        public class SealedCache : Cache<SealedCache>
        {
            [JsonProperty("Value")]
            public string Value { get; set; }
            public override string GetChecksum() => $"{LicenseKey}|{ProductName}|{Value}|{ExpirationDate:O}";
            public override bool IsValid => Checksum == GetChecksum();
        }

        /// <summary>
        /// GUID format "N" gives 32 hex digits with no dashes, so each instance has its own product
        /// name and its own cache file names.
        /// </summary>
        private readonly string _product = "ObviLiaTest" + Guid.NewGuid().ToString("N");
        private readonly string _dir = Directory.CreateTempSubdirectory("obvilia-cache").FullName;

        public void Dispose()
        {
            // Clears this instance's product for both cache kinds, because SaveCache writes
            // outside the temporary directory.
            PlainCache.ClearCache(_product);
            SealedCache.ClearCache(_product);
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void CacheIsSavedAndLoadedByProductName()
        {
            new PlainCache { ProductName = _product, LicenseKey = "KEY", Value = "ok", ExpirationDate = DateTime.UtcNow.AddDays(1) }.SaveCache();

            var loaded = PlainCache.LoadCache(_product);

            Assert.Equal("ok", loaded.Value);
            Assert.EndsWith($"{_product}.ObviLiaTestPlain.cache", loaded.SavedFileName);
            Assert.Contains(PlainCache.LoadAll(), c => c.ProductName == _product);
            // A product that has no saved file loads as null instead of throwing.
            Assert.Null(PlainCache.LoadCache("Other" + _product));
            // Saving without a ProductName throws InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => new PlainCache().SaveCache());
        }

        [Fact]
        public void ExpiredOrAlteredCachesAreNotLoaded()
        {
            var expired = Path.Combine(_dir, "expired.cache");
            // The expiry is one minute in the past. The file is still written, but reading it
            // returns null.
            new PlainCache { ProductName = _product, Value = "old", ExpirationDate = DateTime.UtcNow.AddMinutes(-1) }.SaveToFile(expired);
            Assert.Null(PlainCache.ReadCacheFromFile(expired));

            new PlainCache { ProductName = _product, Value = "ok", ExpirationDate = DateTime.UtcNow.AddDays(1) }.SaveCache();
            var path = PlainCache.LoadCache(_product).SavedFileName;
            // Changes the stored value on disk and leaves the stored checksum as it was.
            File.WriteAllText(path, File.ReadAllText(path).Replace("\"ok\"", "\"forged\""));
            Assert.Null(PlainCache.LoadCache(_product));
        }

        [Fact]
        public void EncryptableCachesAreUnreadableOnDiskAndRoundTrip()
        {
            var path = Path.Combine(_dir, "sealed.cache");
            new SealedCache { ProductName = _product, Value = "secret-value", ExpirationDate = DateTime.UtcNow.AddDays(1) }.SaveToFile(path);

            // The attribute makes SealedCache write its contents encrypted, so the plain value
            // does not appear in the file text.
            Assert.DoesNotContain("secret-value", File.ReadAllText(path));
            Assert.Equal("secret-value", SealedCache.ReadCacheFromFile(path).Value);

            // Forty bytes that the cache never wrote read back as null instead of throwing.
            File.WriteAllBytes(path, new byte[40]);
            Assert.Null(SealedCache.ReadCacheFromFile(path));
        }
    }
}

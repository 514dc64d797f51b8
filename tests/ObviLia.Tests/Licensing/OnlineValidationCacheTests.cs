/*
 * Saves OnlineValidationCache answers to disk under a product name, loads them back, and checks
 * when a cached answer counts as stale.
 */
using IronSoftware.Licenses.Online;
using Xunit;

namespace ObviLia.Tests.Licensing
{
    /// <summary>
    /// The answer of the online key check, kept on disk between runs.
    /// </summary>
    public class OnlineValidationCacheTests : IDisposable
    {
        /// <summary>
        /// A new GUID for each test instance keeps its cache apart from other tests and earlier
        /// runs. xUnit disposes the instance after each test, which clears that cache.
        /// </summary>
        private readonly string _product = "ObviLiaTest" + Guid.NewGuid().ToString("N");

        public void Dispose() => OnlineValidationCache.ClearCache(_product);

        [Fact]
        public void AnswerRoundTripsWithItsRequest()
        {
            new OnlineValidationCache("key.round-trip", true, _product, DateTime.UtcNow.AddDays(31)) { MachineId = "m", ProjectId = "p", Location = "here" }.SaveCache();

            var loaded = OnlineValidationCache.LoadCache(_product);

            Assert.True(loaded.IsValid);
            // A valid answer is stored with the response "OK", and the machine, project and
            // location come back as they were set.
            Assert.Equal(("key.round-trip", "OK", "m", "p", "here"), (loaded.LicenseKey, loaded.Response, loaded.MachineId, loaded.ProjectId, loaded.Location));
            Assert.False(loaded.LastCheckExpired);
        }

        [Fact]
        public void FailedCheckExpiresAfterAnHourPassedOneAfterADay()
        {
            var twoHoursAgo = DateTime.UtcNow.AddHours(-2);
            var bad = new OnlineValidationCache("key.bad", false, _product, DateTime.UtcNow.AddDays(31)) { LastCheck = twoHoursAgo };
            var ok = new OnlineValidationCache("key.ok", true, _product, DateTime.UtcNow.AddDays(31)) { LastCheck = twoHoursAgo };

            // Both answers were last checked two hours ago. The failed one is already stale and
            // the good one is not. The good one does go stale at 25 hours.
            Assert.True(bad.LastCheckExpired);
            Assert.False(ok.LastCheckExpired);
            Assert.True(new OnlineValidationCache("key.ok", true, _product, DateTime.UtcNow.AddDays(31)) { LastCheck = DateTime.UtcNow.AddHours(-25) }.LastCheckExpired);
        }
    }
}

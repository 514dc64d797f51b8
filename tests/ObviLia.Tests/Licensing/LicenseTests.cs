/*
 * Checks that the PDF engine reports itself unlicensed with no key, an empty key, a made-up key or
 * a malformed one. It also checks that a key set through License is the trimmed key LicenseManager
 * checks, and that a key in a JSON file in the output folder is found. The constructor points
 * online validation at a loopback port nothing was listening on when probed, and Dispose clears
 * the key.
 */
using IronPdf.Licensing;
using IronSoftware.Licenses;
using IronSoftware.Licenses.Common;
using Xunit;

namespace ObviLia.Tests.Licensing
{
    /// <summary>
    /// The engine's license as the handlers and the program see it: no key licenses it.
    /// </summary>
    public class LicenseTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one.
        /// </summary>
        public LicenseTests()
        {
            // Online validation runs only in a development environment; there it must fail at once.
            Environment.SetEnvironmentVariable("IRON_KEY_VALIDATOR_ENDPOINT_IKVE", ObviLia.Tests.Server.ServerFixture.FreeLoopbackUrl());
        }

        /// <summary>
        /// Clearing the key keeps it from leaking into later tests in the same process, such as the
        /// server tests, which share this license.
        /// </summary>
        public void Dispose() => IronPdf.License.LicenseKey = null;

        [Theory]
        [InlineData(null)]
        [InlineData("")]
        [InlineData("made-up.key")]
        public void IsNotLicensedWithoutKeyOrWithAnyKey(string key)
        {
            // Null and empty cover the missing key; the made-up key is not reported as malformed,
            // unlike "not a key" below.
            IronPdf.License.LicenseKey = key;

            Assert.False(IronPdf.License.IsLicensed);
            Assert.False(IronPdf.License.IsValidLicense(key));
        }

        [Fact]
        public void MalformedKeyIsRefusedAsMalformed()
        {
            Assert.False(IronPdf.License.IsValidLicense("not a key"));

            var product = new IronPdfLicensedProduct();
            Assert.False(LicenseManager.IsLicensed(product, "not a key", out var message));
            // StartsWith, because the message may go on after the malformed reason.
            Assert.StartsWith($"The license key for {product.Name} is not valid. The license key is malformed.", message);
        }

        [Fact]
        public void KeySetOnLicenseIsTheOneLicenseManagerChecks()
        {
            IronPdf.License.LicenseKey = " made-up.key ";

            // The surrounding spaces are trimmed, so the active key is "made-up.key".
            Assert.Equal("made-up.key", LicenseManager.GetActiveLicenseKey(new IronPdfLicensedProduct()));
            Assert.False(LicenseManager.IsLicensed(new IronPdfLicensedProduct(), LicenseManager.LicenseKey, out var message));
            // A well-formed but unknown key fails verification instead of the malformed check.
            Assert.Contains("could not be verified", message);
        }

        [Fact]
        public void KeyInConfigurationFileIsFound()
        {
            // A product name no other test looks up: the first lookup of a name is remembered.
            var file = Path.Combine(AppContext.BaseDirectory, "licensing-test.json");
            // The key field is the product name followed by ".LicenseKey", here
            // ConfigTest.LicenseKey.
            File.WriteAllText(file, "{ \"ConfigTest.LicenseKey\": \"ConfigTest.from-config\" }");
            try
            {
                Assert.Equal("ConfigTest.from-config", LicenseManager.GetActiveLicenseKey(new LicensedProduct("ConfigTest")));
                // The lookup also sets the key that License reports.
                Assert.Equal("ConfigTest.from-config", IronPdf.License.LicenseKey);
            }
            finally
            {
                // The file is deleted even when an assertion fails, so no later lookup finds it.
                File.Delete(file);
            }
        }
    }
}

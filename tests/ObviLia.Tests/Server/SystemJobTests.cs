/*
 * Tests the server's system calls: the version handshake, license checks, setting the license key
 * and debug logging. Each of these changes static process-wide state, such as the programming
 * language, License.LicenseKey and the logger mode. The class saves that state and restores it
 * after each test, because xUnit creates a new instance per test and calls Dispose after it. The
 * constructor points key validation at an unused loopback address before any test runs.
 */
using Dalranor;
using IronPdf;
using Xunit;

namespace ObviLia.Tests.Server
{
    [Collection("Server")]
    public class SystemJobTests : IDisposable
    {
        private readonly ServerFixture _server;
        /// <summary>
        /// Captured before the test runs so that Dispose can undo the language the handshake sets.
        /// </summary>
        private readonly string _programmingLanguage = IronPdfExternalSettings.ProgrammingLanguage;

        public SystemJobTests(ServerFixture server)
        {
            _server = server;
            // Online validation runs only in a development environment; there it must fail at once.
            Environment.SetEnvironmentVariable("IRON_KEY_VALIDATOR_ENDPOINT_IKVE", ServerFixture.FreeLoopbackUrl());
        }

        public void Dispose()
        {
            // Clears any key a test set through the server, so later tests start unlicensed.
            License.LicenseKey = null;
            IronPdfExternalSettings.ProgrammingLanguage = _programmingLanguage;
        }

        [Fact]
        public void HandshakeAcceptsThisVersionSetsTheLanguageAndNamesTheVersionOtherwise()
        {
            // The first request matches the server's version and names a language. The second
            // request asks for an older version, and the reply names the version the server
            // requires.
            var accepted = _server.Client.Handshake(new HandshakeRequestP { ExpectedVersion = "2024.10.8.1", ProgLang = "python" });
            var refused = _server.Client.Handshake(new HandshakeRequestP { ExpectedVersion = "2023.1.1" });

            Assert.NotNull(accepted.Success);
            Assert.Equal("python", IronPdfExternalSettings.ProgrammingLanguage);
            Assert.Equal("2024.10.8", refused.RequiredVersion);
        }

        [Fact]
        public void NoKeyLicensesTheEngine()
        {
            var isLicensed = _server.Client.System_License_IsLicensed(new SystemIsLicensedRequestP());
            // A made-up key must come back as a false Result rather than an exception case, which
            // the check below pins down.
            var isValid = _server.Client.System_License_IsValidLicense(new SystemIsValidLicenseRequestP { LicenseKey = "made-up.key" });

            Assert.False(isLicensed.Result);
            Assert.Equal(BooleanResultP.ResultOrExceptionOneofCase.Result, isValid.ResultOrExceptionCase);
            Assert.False(isValid.Result);
        }

        [Fact]
        public void SetLicenseKeyHandsTheKeyToTheLicense()
        {
            // The server stores the key even though it is invalid, so License.LicenseKey changes
            // while IsLicensed stays false.
            var result = _server.Client.System_License_SetLicenseKey(new SystemSetLicenseKeyRequestP { LicenseKey = "made-up.key" });

            Assert.NotNull(result.Result);
            Assert.Equal("made-up.key", License.LicenseKey);
            Assert.False(License.IsLicensed);
        }

        [Fact]
        public void SetIsDebugLogsEverythingAsEnableDebugDoes()
        {
            // The logger mode is process-wide, so it is saved here and restored in the finally
            // block even when an assertion fails.
            var mode = IronSoftware.Logger.LoggingMode;
            try
            {
                var result = _server.Client.System_Logger_SetIsDebug(new SystemSetIsDebugRequestP { IsDebug = true });

                Assert.NotNull(result.Result);
                Assert.Equal(IronSoftware.Logger.LoggingModes.All, IronSoftware.Logger.LoggingMode);
            }
            finally
            {
                IronSoftware.Logger.LoggingMode = mode;
            }
        }
    }
}

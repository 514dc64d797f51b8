/*
 * Checks how IronConfigurations resolves a key. JSON files are read by colon-separated path. XML
 * appSettings use the last matching add element. Environment variables are used only when the file
 * leaves the value empty. Every lookup goes through Read, which passes the test assembly, and each
 * instance has its own temporary directory that Dispose removes.
 */
using IronSoftware.IronConfigurationManager;
using IronSoftware.IronConfigurationManager.Infrastructure;
using Xunit;

namespace ObviLia.Tests.Engine
{
    /// <summary>
    /// Settings read through the configuration chain from a given file or the environment.
    /// </summary>
    public class ConfigurationTests : IDisposable
    {
        private readonly string _dir = Directory.CreateTempSubdirectory("obvilia-config").FullName;

        public void Dispose() => Directory.Delete(_dir, true);

        private static string Read(IronConfigurations configurations, string key) => configurations.Read(key, typeof(ConfigurationTests).Assembly);

        [Fact]
        public void JsonSettingsAreReadByColonPath()
        {
            var file = Path.Combine(_dir, "settings.json");
            File.WriteAllText(file, "{ \"ObviLiaTest\": { \"LicenseKey\": \"from-json\", \"Empty\": \"\" } }");
            var configurations = new IronConfigurations(file, FileType.Json);

            Assert.Equal("from-json", Read(configurations, "ObviLiaTest:LicenseKey"));
            // An empty string in the file reads as null, just like a key that is missing.
            Assert.Null(Read(configurations, "ObviLiaTest:Empty"));
            Assert.Null(Read(configurations, "ObviLiaTest:Missing"));
        }

        [Fact]
        public void XmlSettingsTakeTheLastMatchingAddElement()
        {
            var file = Path.Combine(_dir, "app.config");
            File.WriteAllText(file, "<configuration><appSettings><add key=\"ObviLiaTest.Xml\" value=\"first\" /><add key=\"ObviLiaTest.Xml\" value=\"last\" /></appSettings></configuration>");

            Assert.Equal("last", Read(new IronConfigurations(file, FileType.XML), "ObviLiaTest.Xml"));
        }

        [Fact]
        public void EnvironmentIsTheLastSource()
        {
            var file = Path.Combine(_dir, "env.json");
            File.WriteAllText(file, "{ \"ObviLiaTestEnvOnly\": \"\", \"ObviLiaTestBoth\": \"from-file\" }");
            // Environment variables are process-wide, so the finally block clears both of them
            // even when an assertion fails.
            Environment.SetEnvironmentVariable("ObviLiaTestEnvOnly", "from-env");
            Environment.SetEnvironmentVariable("ObviLiaTestBoth", "from-env");
            try
            {
                var configurations = new IronConfigurations(file, FileType.Json);

                // The file holds an empty value for this key, so the lookup falls through to the
                // environment.
                Assert.Equal("from-env", Read(configurations, "ObviLiaTestEnvOnly"));
                // Both the file and the environment hold this key, and the file value wins. The
                // environment is therefore consulted only after the file.
                Assert.Equal("from-file", Read(configurations, "ObviLiaTestBoth"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("ObviLiaTestEnvOnly", null);
                Environment.SetEnvironmentVariable("ObviLiaTestBoth", null);
            }
        }
    }
}

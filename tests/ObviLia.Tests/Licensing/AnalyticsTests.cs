/*
 * Runs a real gRPC server, with the analytics interceptor, against a local HTTP listener that
 * records the body of every request. Before any call, the collector's endpoints and cache folder
 * are redirected through environment variables, and its save and upload intervals are shortened.
 * The finally block puts the cache folder and intervals back. The test shows two things. A call
 * made while the user has analytics turned off leaves no trace. The two calls made afterwards
 * arrive together, counted, in a single upload.
 */
using System.Collections.Concurrent;
using System.Net;
using Dalranor;
using Grpc.Core;
using Grpc.Core.Interceptors;
using IronPdf;
using IronPdf.Engines.Pdfium;
using IronSoftware.Licenses.Analytics;
using Xunit;

namespace ObviLia.Tests.Licensing
{
    /// <summary>
    /// The usage analytics as the program joins them: the server's interceptor counts each call and
    /// the collector uploads the counts to the endpoint the environment names, here a listener on a
    /// free loopback port.
    /// </summary>
    [Collection("Server")]
    public class AnalyticsTests
    {
        [Fact]
        public void CallsAreCountedAndUploadedOnlyWhenTheUserAllowsIt()
        {
            var url = ObviLia.Tests.Server.ServerFixture.FreeLoopbackUrl();
            var uploads = new ConcurrentQueue<string>();
            using var endpoint = new HttpListener { Prefixes = { url } };
            endpoint.Start();
            // A background loop stores each request body and closes the response, so every upload
            // gets an empty answer.
            Task.Run(async () =>
            {
                while (endpoint.IsListening)
                {
                    var context = await endpoint.GetContextAsync();
                    uploads.Enqueue(new StreamReader(context.Request.InputStream).ReadToEnd());
                    context.Response.Close();
                }
            });
            // The endpoint stays on loopback for the rest of the run; the caches go to a folder of
            // their own, so no earlier run's counts are uploaded.
            Environment.SetEnvironmentVariable("IRON_APP_INSIGHTS_ENDPOINT_IAIE", url + "AppInsights");
            Environment.SetEnvironmentVariable("IRON_DEV_STATUS_ENDPOINT_IDSE", url + "DevStatus");
            var dataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateTempSubdirectory().FullName);
            // One-second intervals let an upload arrive inside the 20-second wait below, instead
            // of after the 30 and 300 seconds restored in finally.
            AppAnalytics.ApiUsageDataSaveIntervalSeconds = 1;
            AppAnalytics.ApiUsageDataUploadIntervalSeconds = 1;
            License.LicenseKey = "analytics-test-key";
            var server = new Grpc.Core.Server
            {
                Services = { IronPdfService.BindService(new IronPdfServiceHandler(new MemoryObjectStore(new LocalPdfClient()))).Intercept(new GrpcInterceptor()) },
                Ports = { new ServerPort("127.0.0.1", 0, ServerCredentials.Insecure) }
            };
            server.Start();
            var channel = new Channel("127.0.0.1", server.Ports.Single().BoundPort, ChannelCredentials.Insecure);
            var client = new IronPdfService.IronPdfServiceClient(channel);
            try
            {
                Installation.SendAnonymousAnalyticsAndCrashData = false;
                client.System_License_IsLicensed(new SystemIsLicensedRequestP());

                // With analytics off, the call records nothing, not even the license key.
                Assert.Null(AppAnalytics.LicenseKey);

                Installation.SendAnonymousAnalyticsAndCrashData = true;
                client.System_License_IsLicensed(new SystemIsLicensedRequestP());
                client.System_License_IsLicensed(new SystemIsLicensedRequestP());

                // Polls until the first upload arrives or 20 seconds pass; the loop stops as soon
                // as one is queued, so exactly one is expected.
                var deadline = DateTime.UtcNow.AddSeconds(20);
                while (uploads.IsEmpty && DateTime.UtcNow < deadline)
                {
                    Thread.Sleep(100);
                }
                var upload = Assert.Single(uploads);
                // A count of 2, not 3, shows that the call made while analytics was off was never
                // counted.
                Assert.Contains("\"MethodName\":\"ObviLia.IronPdfServiceHandler.System_License_IsLicensed\",\"Count\":2", upload);
                Assert.Contains("\"LicenseKey\":\"analytics-test-key\"", upload);
            }
            finally
            {
                channel.ShutdownAsync().Wait();
                server.ShutdownAsync().Wait();
                License.LicenseKey = null;
                AppAnalytics.ApiUsageDataSaveIntervalSeconds = 30;
                AppAnalytics.ApiUsageDataUploadIntervalSeconds = 300;
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
            }
        }
    }
}

/*
 * Starts a gRPC server that exposes a PDF service and a health service, configured from key=value
 * command-line arguments. Main first sets logging and installation defaults, then ArgsHandler runs
 * the action of each recognised argument, so command-line values override those defaults. The port
 * those actions leave in the static field is used when the host builds the Grpc.Core server, which
 * is registered as a singleton next to a hosted service. The generic host then runs until the
 * console lifetime ends or ShutdownToken is cancelled.
 */
using Grpc.Core;
using Grpc.Core.Interceptors;
using Grpc.Health.V1;
using Dalranor;
using IronPdf;
using IronPdf.Engines.Pdfium;
using IronSoftware;
using ObviLia;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

namespace ObviLia
{
	public class Program
	{
		private static int _port = 33350;
		private static bool _docker_build = false;
		public static bool KeepAlive = false;

		/// <summary>
		/// Each entry pairs a key with a type hint and a default, both shown by help, and an action
		/// that parses and applies the value. The default strings are built when this static list
		/// is created, before Main runs, so they show values from before Main changes them:
		/// linux_and_docker_auto_config, for example, shows the value from before Main sets it to
		/// false. A bad number or bool such as port=abc throws from int.Parse or bool.Parse and is
		/// not caught.
		/// </summary>
		private static readonly List<Args> AvailableArgs = new List<Args>
		{
			new Args
			(
				"port", "<int>", $"{_port}",
				x => _port = int.Parse(x)
			),

			new Args
			(
				"chrome_cache_path", "<path>", Installation.ChromeBrowserCachePath ?? "",
				x => Installation.ChromeBrowserCachePath = x
			),
			new Args
			(
				"chrome_browser_limit", "<int>", $"{Installation.ChromeBrowserLimit}",
				x => Installation.ChromeBrowserLimit = int.Parse(x)
			),
			new Args
			(
				"chrome_gpu_mode", "<int>", $"{(int)Installation.ChromeGpuMode} // 0:Disabled 1:Hardware 2:HardwareFull 3:Software",
				x => Installation.ChromeGpuMode = (IronPdf.Engines.Chrome.ChromeGpuModes)int.Parse(x)
			),

			new Args
			(
				"chrome_custom_deployment_dir", "<path>", Installation.CustomDeploymentDirectory ?? "",
				x => Installation.CustomDeploymentDirectory = x
			),

			new Args
			(
				"linux_and_docker_auto_config", "<bool>", $"{Installation.LinuxAndDockerDependenciesAutoConfig}",
				x => Installation.LinuxAndDockerDependenciesAutoConfig = bool.Parse(x)
			),
			new Args
			(
				"skip_shutdown", "<bool>", $"{Installation.SkipShutdown}",
				x => Installation.SkipShutdown = bool.Parse(x)
			),
			new Args
			(
				"skip_initialization", "<bool>", $"{Installation.SkipInitialization}",
				x => Installation.SkipInitialization = bool.Parse(x)
			),

			new Args
			(
				"temp_folder_path", "<path>", Installation.TempFolderPath ?? "",
				x =>
				{
					try
					{
						// TEMP and TMP are also set for the whole process, so code that reads
						// these variables, and child processes started later, see the same folder.
						Installation.TempFolderPath = x;
						// also set environment variable
						Environment.SetEnvironmentVariable("TEMP", x, EnvironmentVariableTarget.Process);
						Environment.SetEnvironmentVariable("TMP", x, EnvironmentVariableTarget.Process);
					}
					catch (Exception exception)
					{
						// A failure is only printed, and startup goes on with whatever was
						// assigned before the exception.
						Console.WriteLine("Set temp path error:" + exception.Message);
					}
				}
			),
			new Args
			(
				"send_anonymous_analytics_and_crash_data", "<bool>", $"{Installation.SendAnonymousAnalyticsAndCrashData}",
				x => Installation.SendAnonymousAnalyticsAndCrashData = bool.Parse(x)
			),

			new Args
			(
				"enable_debug", "<bool>", $"{false}",
				x => {
					// bool.Parse accepts true or false in any letter case and throws on anything
					// else.
					if (bool.Parse(x)) {
						Logger.LoggingMode = Logger.LoggingModes.All;
					}
					else {
						Logger.LoggingMode = Logger.LoggingModes.None;
					}
				}
			),
			new Args
			(
				"logging_mode", $"<string> {Logger.LoggingModes.None} | {Logger.LoggingModes.File} | {Logger.LoggingModes.HTML} | {Logger.LoggingModes.Debug} | {Logger.LoggingModes.AllLanguages} | {Logger.LoggingModes.All}", $"{Logger.LoggingMode}",
				x => Logger.LoggingMode = Enum.Parse<Logger.LoggingModes>(x)
			),
			new Args
			(
				"log_path", "<path>", Logger.LogFilePath ?? "",
				x => {
					// A log path also forces All mode, so whichever logging argument is applied
					// last decides the final mode.
					Logger.LogFilePath = x;
					Logger.LoggingMode = Logger.LoggingModes.All;
				}
			),

			new Args
			(
				"license_key", "<string>", "NO_LICENSE_KEY",
				x => License.LicenseKey = x
			),
			new Args
			(
				"docker_build", "<bool>", $"{_docker_build}",
				x => _docker_build = bool.Parse(x)
			),
			new Args
			(
				"programming_language", "<string>", IronPdfExternalSettings.ProgrammingLanguage ?? "",
				x => IronPdfExternalSettings.ProgrammingLanguage = x
			),
			new Args
			(
				"keep_alive", "<bool>", $"{KeepAlive}",
				x => KeepAlive = bool.Parse(x)
			),
			new Args
			(
				"single_process", "<bool>", $"{Installation.SingleProcess}",
				x => Installation.SingleProcess = bool.Parse(x)
			),
		};
		
		/// <summary>
		/// The CancellationTokenSource for shutdown operations.
		/// </summary>
		public static readonly CancellationTokenSource ShutdownToken = new CancellationTokenSource();

		public static async Task Main(string[] args)
		{
			// These are set before ArgsHandler so that command-line values can override them.
			Logger.LoggingMode = Logger.LoggingModes.File;
			Installation.LinuxAndDockerDependenciesAutoConfig = false;
			Installation.AutomaticallyDownloadNativeBinaries = false;
			
			ArgsHandler(args);
			Console.WriteLine($"ObviLia (Version: {"2024.10.8"}) trying to open port {_port}");
			Console.WriteLine("ObviLia log file path: " + Logger.LogFilePath);

			// Created outside ConfigureServices so that its status can be set below, before the
			// host runs.
			var healthService = new IronPdfHealthCheckServiceHandler();

			var builder = new HostBuilder()
				// Configure application services.
				.ConfigureServices((hostContext, services) =>
				{
					// Instantiate an instance of our custom GrpcInterceptor.
					var interceptor = new GrpcInterceptor();
					// This callback runs when the host is built, after ArgsHandler, so _port holds
					// the configured value. Only the PDF service goes through the interceptor, and
					// health checks bypass it.
					var server = new Grpc.Core.Server
					{
						// Register the PdfService service.
						Services =
						{
							IronPdfService.BindService(
								new IronPdfServiceHandler(new MemoryObjectStore(new LocalPdfClient()))
								).Intercept(interceptor),
							// Register the HealthCheckService service.
							Grpc.Health.V1.Health.BindService(healthService),
						},
						// Listen on the configured port on all IPs.
						Ports = { new ServerPort("[::]", _port, ServerCredentials.Insecure) }
					};

					services.AddSingleton(server);
					services.AddSingleton<IHostedService, GrpcHostedService>();
					Console.WriteLine("ObviLia listening on port " + _port);
				});
			
			// Update the health status to SERVING.
			healthService.SetStatus("ObviLia", HealthCheckResponse.Types.ServingStatus.Serving);

			// Returns when the console lifetime stops the host, for example on Ctrl+C, or when
			// ShutdownToken is cancelled.
			await builder.RunConsoleAsync(ShutdownToken.Token);

			Console.WriteLine("Exited");
			Environment.Exit(0);
		}

		private static void ArgsHandler(string[] args)
		{
			var validCommandLines = new Dictionary<string, string>();

			//Handle Help Command
			if (args.Contains("help"))
			{
				// If "help" appears anywhere among the arguments, every key is printed with its
				// hint and default, and the process exits without starting the server.
				Console.WriteLine("Available configurations:");
				foreach (var availableArg in AvailableArgs)
				{
					Console.WriteLine(
						$"    {availableArg.Key}={availableArg.TypeHint} //Default {availableArg.Key}={availableArg.DefaultValue}");
				}

				Environment.Exit(0);
			}

			foreach (var arg in args)
			{
				// A value that itself contains '=' splits into more than two parts and is skipped,
				// so "license_key=a=b" is ignored. For a repeated key, the last occurrence wins.
				var split = arg.Split('=');
				if (split.Length == 2)
					validCommandLines[split[0]] = split[1];
			}

			// Keys that match no entry are dropped. Matching is exact and case-sensitive, so
			// "Port=1" has no effect.
			validCommandLines
				.Select(arg => (arg,
					availableArgs: AvailableArgs.Where(availableArg => availableArg.Key == arg.Key)))
				.Where(x => x.availableArgs.Any())
				.ToList()
				.ForEach(validCommand =>
				{
					// The license key is masked only in the console output, and its action still
					// receives the real value.
					var originalValue = validCommand.arg.Key == "license_key"
						? "******"
						: validCommand.arg.Value;
					Console.WriteLine("Apply config: " + validCommand.arg.Key + ":" + originalValue);
					// Apply
					validCommand.availableArgs.First().Action(validCommand.arg.Value);
				});

		}

		private readonly record struct Args
		(
			string Key,
			string TypeHint,
			string DefaultValue,
			Action<string> Action
		);
	}
}

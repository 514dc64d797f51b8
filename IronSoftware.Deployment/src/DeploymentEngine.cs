/*
 * Creates and deploys SmartDeploymentBase subclasses at most once per type, and runs the command
 * lists of a DeploymentConfiguration. Deploy<T> picks an install directory, constructs T with it,
 * calls its Deploy, and stores it in a static list that GetDeployment<T> later reads.
 * ExecuteCommand runs one command line as a child process and collects its output. The install,
 * runtime and verification runners call ExecuteCommand once per command and log failures instead
 * of stopping.
 */
using IronSoftware.Exceptions;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;

namespace IronSoftware.Deployment
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public abstract class DeploymentEngine
    {
        /// <summary>
        /// Holds only deployments whose Deploy returned normally. Lookups require the exact runtime
        /// type, so a subclass instance is not returned when asking for its base type.
        /// </summary>
        private static readonly List<SmartDeploymentBase> _deploymentCache = new List<SmartDeploymentBase>();

        /// <summary>
        /// When true, ExecuteInstallCommands runs nothing and returns false.
        /// </summary>
        public static bool SkipInstallCommands { get; set; } = false;

        /// <summary>
        /// Returns the cached, deployed instance of exactly type T if there is one; otherwise
        /// builds and deploys a new one. A failed deploy is not cached, so the next call tries
        /// again.
        /// </summary>
        public static T Deploy<T>(string custom_dir, bool download) where T : SmartDeploymentBase
        {
            try
            {
                var deployment = _deploymentCache.FirstOrDefault(d => d.GetType() == typeof(T) && d.IsDeployed);
                if (deployment == null)
                {
                    // Directory priority: custom_dir, then the AppDomain base directory (replaced
                    // by a lib folder on Android and iOS), then AppContext.BaseDirectory, then the
                    // current directory.
                    string installDirectory = ".";
                    if (!string.IsNullOrWhiteSpace(custom_dir))
                    {
                        installDirectory = custom_dir;
                    }
                    else if (!string.IsNullOrWhiteSpace(AppDomain.CurrentDomain.BaseDirectory))
                    {
                        var OSPlatform = OSInformation.GetOSPlatform();

                        if (OSPlatform == OSInformation.OSPlatform.Android || OSPlatform == OSInformation.OSPlatform.iOS)
                        {
                            var architecture = PlatformInformation.GetArchitecture();
                            if (architecture == "x64")
                            {
                                architecture = "x86_64";
                            }
                            // The folder resolves to <command line>/../lib/<arch>, with x64
                            // renamed, so an x64 device uses lib/x86_64.
                            installDirectory = System.IO.Path.GetFullPath(Path.Combine(Environment.CommandLine, "..", "lib", architecture));
                        }
                        else
                        {
                            installDirectory = AppDomain.CurrentDomain.BaseDirectory;
                        }
                    }
                    else if (!string.IsNullOrWhiteSpace(AppContext.BaseDirectory))
                    {
                        installDirectory = AppContext.BaseDirectory;
                    }
                    else
                    {
                        installDirectory = Environment.CurrentDirectory;
                    }

                    Logger.Log("Using deployment directory '" + installDirectory + "'", ConsoleColor.DarkYellow);
                    // T needs a public constructor taking one string. Activator.CreateInstance
                    // throws MissingMethodException otherwise, and the outer catch rethrows that.
                    deployment = (SmartDeploymentBase)(T)Activator.CreateInstance(typeof(T), new object[] { installDirectory });
                    try
                    {
                        deployment.Deploy(download);
                    }
                    catch (Exception e)
                    {
                        // Any deploy failure is rethrown with the deployment's own
                        // platform-specific message, keeping the original as the inner exception.
                        throw new IronSoftwareDeploymentException(deployment.GetPlatformSpecificErrorMessage(e), e);
                    }
                    _deploymentCache.Add(deployment);
                }
                return (T)(object)deployment;
            }
            catch (NotSupportedException e)
            {
                // NotSupportedException is logged before being rethrown; every other exception is
                // rethrown without logging.
                Logger.Log(e, ConsoleColor.DarkRed);
                throw e;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Splits command at its first space into executable and arguments, without treating quotes
        /// specially; for example, 'tool --flag value' gives 'tool' and '--flag value'. When wait
        /// is true it returns the exit code, or -1 if a wait times out. When wait is false it
        /// returns 0. output_str is stdout followed by stderr.
        /// </summary>
        public static int ExecuteCommand(string command, out string output_str, bool wait, string working_dir)
        {
            Logger.Log("Executing command '" + command + "' in '" + working_dir + "'", ConsoleColor.DarkYellow);
            output_str = string.Empty;
            int index = command.Trim().IndexOf(' ');
            string executable = command;
            string arguments = string.Empty;
            if (index > 0)
            {
                executable = command.Substring(0, index).Trim();
                arguments = command.Substring(index).Trim();
            }

            // With UseShellExecute false, output can be redirected and the executable is started
            // directly rather than through a shell, so pipes or redirections in the command are
            // passed on as plain arguments.
            using (var process = new Process()
            {
                StartInfo = new ProcessStartInfo
                {
                    FileName = executable,
                    Arguments = arguments,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    UseShellExecute = false,
                    WorkingDirectory = working_dir
                }
            })
            {
                var output = new StringBuilder();
                var error = new StringBuilder();
                var result = -1;
                using (var outputWaitHandle = new AutoResetEvent(false))
                using (var errorWaitHandle = new AutoResetEvent(false))
                {
                    // A null Data marks the end of a stream and sets the matching event. The waits
                    // below use these events to know that every line of that stream has been
                    // appended.
                    process.OutputDataReceived += (sender, e) =>
                    {
                        if (e.Data == null)
                        {
                            outputWaitHandle.Set();
                        }
                        else
                        {
                            output.AppendLine(e.Data);
                        }
                    };
                    process.ErrorDataReceived += (sender, e) =>
                    {
                        if (e.Data == null)
                        {
                            errorWaitHandle.Set();
                        }
                        else
                        {
                            error.AppendLine(e.Data);
                        }
                    };

                    process.Start();
                    process.BeginOutputReadLine();
                    process.BeginErrorReadLine();

                    // Fire-and-forget mode: reports success after a 100 ms pause. Here output_str
                    // holds only what arrived in that window, and the process is never waited on.
                    if (!wait)
                    {
                        result = 0;
                        Thread.Sleep(100);
                    }
                    else if (outputWaitHandle.WaitOne(300000) && errorWaitHandle.WaitOne(300000) && process.WaitForExit(300000))
                    {
                        result = process.ExitCode;
                    }
                    else
                    {
                        // Reached when any of the three 300000 ms (five-minute) waits fails. The
                        // waits run one after another, so the total delay can exceed five minutes.
                        result = -1;
                    }
                }

                // Stderr text follows all stdout text; the two are not interleaved by time.
                output_str = output.ToString() + error.ToString();
                return result;
            }
        }

        /// <summary>
        /// Runs each install command in order inside path, waiting for each one. A non-zero exit or
        /// an exception is logged and the loop continues. The result is therefore true whenever a
        /// list exists, even if every command failed; false means skipped or no list.
        /// </summary>
        public static bool ExecuteInstallCommands(DeploymentConfiguration config, string path)
        {
            if (SkipInstallCommands)
            {
                return false;
            }
            if (config.Install == null)
            {
                return false;
            }
            foreach (var install in config.Install)
            {
                int result = -1;
                try
                {
                    string output;
                    result = ExecuteCommand(install, out output, true, path);
                    Logger.Log(output, ConsoleColor.DarkYellow);
                    if (result != 0)
                    {
                        throw new InvalidOperationException("Unexpected return value while executing command '" + install + "' (output: '" + output + "')");
                    }
                }
                catch (Exception e)
                {
                    Logger.Log(e, ConsoleColor.DarkRed);
                }
            }
            return true;
        }

        /// <summary>
        /// Starts each command without waiting, so ExecuteCommand reports 0 and the exit-code check
        /// cannot trip; only exceptions such as a failure to start are logged. SkipInstallCommands
        /// does not apply here.
        /// </summary>
        public static bool ExecuteRuntimeCommands(DeploymentConfiguration config, string path)
        {
            if (config.Runtime == null)
            {
                return false;
            }
            foreach (var runtime in config.Runtime)
            {
                string output = null;
                int result = -1;
                try
                {
                    result = ExecuteCommand(runtime, out output, false, path);
                    Logger.Log(output, ConsoleColor.DarkYellow);
                    if (result != 0)
                    {
                        throw new InvalidOperationException("Unexpected return value while executing command '" + runtime + "' (output: '" + output + "')");
                    }
                }
                catch (Exception e)
                {
                    Logger.Log(e, ConsoleColor.DarkRed);
                }
            }
            return true;
        }

        /// <summary>
        /// Waits for each verification command and logs non-zero exits, but never stops early. The
        /// returned true only means a Verify list was present, not that verification passed.
        /// </summary>
        public static bool ExecuteVerificationCommands(DeploymentConfiguration config, string path)
        {
            if (config.Verify == null)
            {
                return false;
            }
            foreach (var verify in config.Verify)
            {
                int result = -1;
                try
                {
                    string output;
                    result = ExecuteCommand(verify, out output, true, path);
                    Logger.Log(output, ConsoleColor.DarkYellow);
                    if (result != 0)
                    {
                        throw new InvalidOperationException("Unexpected return value while executing command '" + verify + "' (output: '" + output + "')");
                    }
                }
                catch (Exception e)
                {
                    Logger.Log(e, ConsoleColor.DarkRed);
                }
            }
            return true;
        }

        /// <summary>
        /// Reads only the cache filled by Deploy&lt;T&gt; and never deploys anything itself; it
        /// throws unless a deployed instance of exactly type T exists.
        /// </summary>
        public static T GetDeployment<T>() where T : IDeployment
        {
            var deployment = _deploymentCache.FirstOrDefault(d => d.GetType() == typeof(T) && d.IsDeployed);
            if (deployment != null)
            {
                return (T)(object)deployment;
            }
            throw new IronSoftwareDeploymentException(string.Format("No valid deployment of type '{0}' exists", typeof(T)));
        }
    }
}

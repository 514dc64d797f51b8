/*
 * Runs the built server program as a child process with command-line arguments, and checks its
 * exit code and combined output. Two runs are compared: help, which lists every argument and exits
 * cleanly, and a malformed port value, which must stop the program before it starts listening.
 */
using System.Diagnostics;
using Xunit;

namespace ObviLia.Tests.Server
{
    /// <summary>
    /// The built program's arguments (it exits before it serves).
    /// </summary>
    public class ProgramTests
    {
        private static (int ExitCode, string Output) Run(params string[] args)
        {
            var start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, RedirectStandardError = true };
            start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "ObviLia.dll"));
            args.ToList().ForEach(start.ArgumentList.Add);
            using var process = Process.Start(start)!;
            // Standard output is read asynchronously while standard error is read to the end.
            // Reading both streams at once keeps the child from blocking on a full pipe, which
            // would leave WaitForExit waiting forever.
            var output = process.StandardOutput.ReadToEndAsync();
            var error = process.StandardError.ReadToEnd();
            process.WaitForExit();
            // Standard output comes first and standard error is appended, so the checks below can
            // search one string.
            return (process.ExitCode, output.Result + error);
        }

        [Fact]
        public void HelpListsEveryArgumentAndABadValueStopsTheProgram()
        {
            var help = Run("help");
            // A port value that cannot be parsed as an int.
            var bad = Run("port=not-a-number");

            Assert.Equal(0, help.ExitCode);
            Assert.Contains("port=<int> //Default port=33350", help.Output);
            Assert.Contains("single_process=<bool>", help.Output);
            Assert.NotEqual(0, bad.ExitCode);
            Assert.Contains("FormatException", bad.Output);
            Assert.DoesNotContain("listening", bad.Output);
        }
    }
}

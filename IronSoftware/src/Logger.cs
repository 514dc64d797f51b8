using System;
using System.IO;

namespace IronSoftware
{
    /// <summary>
    /// Process-wide log. LoggingMode decides where a line goes: File writes to LogFilePath, Debug
    /// writes to the console, AllLanguages and All do both; None and HTML write nothing here (the
    /// native engines read the same settings for their own logs).
    /// </summary>
    public static class Logger
    {
        public enum LoggingModes
        {
            None,
            File,
            HTML,
            Debug,
            AllLanguages,
            All
        }

        private static readonly object _lock = new object();

        public static LoggingModes LoggingMode { get; set; } = LoggingModes.None;

        /// <summary>
        /// Relative paths resolve against the current directory at the time a line is written.
        /// </summary>
        public static string LogFilePath { get; set; } = "Default.log";

        public static void Log(string message)
        {
            Log(message, ConsoleColor.Gray);
        }

        public static void Log(Exception exception, ConsoleColor color)
        {
            Log(exception?.ToString(), color);
        }

        public static void Log(string message, Exception exception, ConsoleColor color)
        {
            Log(message + Environment.NewLine + exception, color);
        }

        public static void Log(string message, ConsoleColor color)
        {
            var mode = LoggingMode;
            var toFile = mode == LoggingModes.File || mode == LoggingModes.AllLanguages || mode == LoggingModes.All;
            var toConsole = mode == LoggingModes.Debug || mode == LoggingModes.AllLanguages || mode == LoggingModes.All;
            if (!toFile && !toConsole)
            {
                return;
            }

            var line = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {message}";
            lock (_lock)
            {
                if (toConsole)
                {
                    var previous = Console.ForegroundColor;
                    Console.ForegroundColor = color;
                    Console.WriteLine(line);
                    Console.ForegroundColor = previous;
                }

                if (toFile && !string.IsNullOrWhiteSpace(LogFilePath))
                {
                    // A log that cannot be written must not break the caller.
                    try
                    {
                        File.AppendAllText(LogFilePath, line + Environment.NewLine);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
    }
}

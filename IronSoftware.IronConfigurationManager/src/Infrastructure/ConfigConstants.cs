/*
 * Holds the fixed JSON file names that are probed in list order when settings are read. It also
 * maps a FileType to the file extension used when searching directories.
 */
using System.Collections.Generic;

namespace IronSoftware.IronConfigurationManager.Infrastructure
{
    internal static class ConfigConstants
    {
        public static List<string> DefaultJsons { get; } = new List<string>
        {
            "appsettings.json",
            "appsettings.Development.json",
            "appsettings.Production.json",
            "host.json"
        };
        
        public static class Extension
        {
            public const string CONFIG = "config";
            public const string JSON = "json";

            public static string Get(FileType fileType)
            {
                // Json maps to "json" and XML to "config"; any other value yields null.
                return fileType switch
                {
                    FileType.Json => JSON,
                    FileType.XML => CONFIG,
                    _ => default
                };
            }
        }
    }
}

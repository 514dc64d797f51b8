/*
 * Resolves a configuration value by key through a fixed fallback chain. It tries the platform
 * reader's default sources first, then JSON files beside the assembly or one directory above it,
 * then an optionally given file, and finally an environment variable. Each step reports success
 * only for a non-empty value, and the first success ends the chain. The reader is created in the
 * constructor, and the optional file is fixed at construction.
 */
using System;
using System.IO;
using System.Reflection;
using IronSoftware.IronConfigurationManager.Infrastructure;
using IronSoftware.IronConfigurationManager.Platforms;

namespace IronSoftware.IronConfigurationManager
{
    public class IronConfigurations
    {
        private readonly IConfigurationReader _configurationReader;
        private readonly string _filePath;
        private readonly FileType? _filetype;

        public IronConfigurations()
        {
            _configurationReader = new ConfigurationReaderDotNetCore();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the reader exists; only instances built here
        /// have a file for TryReadFromSpecifiedFile to read.
        /// </summary>
        public IronConfigurations(string filePath, FileType filetype) : this()
        {
            _filePath = filePath;
            _filetype = filetype;
        }

        public string Read(string key, Assembly context)
        {
            // Returns null when every source is empty; because || short-circuits, later sources
            // are not touched once one succeeds.
            return TryReadFromDefaultConfigs(key, context, out var configValue) 
                || TryReadFromSpecifiedFile(key, out configValue)
                || TryReadFromEnvironmentVariable(key, out configValue)
                ? configValue
                : null;
        }
        
        public string ReadAzureFunctionConfig(string key, Assembly context)
        {
            var contextDirectory = new DirectoryInfo(
                Path.GetDirectoryName(context.Location));
            // For an assembly at /app/bin/x.dll, root is /app and is searched before /app/bin;
            // each directory tries the default JSON names in list order.
            var root = contextDirectory.Parent.FullName;
            var configValue = "";
            
            foreach (var defaultJson in ConfigConstants.DefaultJsons)
            {
                if (TryReadFromJson(key, root, defaultJson, out configValue))
                    return configValue;
            }
            
            foreach (var defaultJson in ConfigConstants.DefaultJsons)
            {
                if (TryReadFromJson(key, contextDirectory.FullName, defaultJson, out configValue))
                {
                    return configValue;
                }
            }
            
            // Reached only when nothing was found, so the result is the empty string, not null.
            return configValue;
        }
        
        private bool TryReadFromJson(string key, string rootPath, string fileName, out string cfgValue)
        {
            cfgValue = "";
            if (File.Exists(Path.Combine(rootPath, fileName)))
            {
                cfgValue = _configurationReader.ReadFromFile(key, Path.Combine(rootPath, fileName), FileType.Json);
            }

            return !string.IsNullOrEmpty(cfgValue);
        }

        private bool TryReadFromDefaultConfigs(string key, Assembly context, out string configValue)
        {
            configValue = _configurationReader.Read(key, context);
            // Falls back to the JSON search around the assembly only when the reader found
            // nothing.
            if (string.IsNullOrEmpty(configValue))
            {
                configValue = ReadAzureFunctionConfig(key, context);
            }

            return !string.IsNullOrEmpty(configValue);
        }

        private bool TryReadFromSpecifiedFile(string key, out string configValue)
        {
            configValue = "";
            if (_filePath != null && _filetype != null)
                configValue = _configurationReader.ReadFromFile(key, _filePath, (FileType) _filetype);

            return !string.IsNullOrEmpty(configValue);
        }

        private bool TryReadFromEnvironmentVariable(string key, out string configValue)
        {
            configValue = "";
            if (string.IsNullOrWhiteSpace(configValue))
                configValue = Environment.GetEnvironmentVariable(key);

            return !string.IsNullOrEmpty(configValue);
        }
    }
}

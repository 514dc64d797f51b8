/*
 * Reads a setting by key from many places and returns the first value one of the probes accepts.
 * The sources are tried in this order: process app settings, the default JSON names in the working
 * directory, exe config files at three user levels, and the assembly's own config. After those, it
 * reads every JSON file and then every .config file found recursively under the assembly, working
 * and base directories. Most probes catch and log their own failures, so a broken or missing file
 * only moves the search on. File lookups go through ReadFromJson or ReadFromXml, which return an
 * empty string instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using IronSoftware.IronConfigurationManager.Infrastructure;
using Microsoft.Extensions.Configuration;
using ConfigurationManager = System.Configuration.ConfigurationManager;

namespace IronSoftware.IronConfigurationManager.Platforms
{
    internal class ConfigurationReaderDotNetCore : IConfigurationReader
    {
        public string ReadFromFile(string key, string fileName, FileType fileType)
        {
            // Unknown file types give an empty string rather than null.
            return fileType switch
            {
                FileType.Json => ReadFromJson(key, fileName),
                FileType.XML => ReadFromXml(key, fileName),
                _ => ""
            };
        }

        public string Read(string key, Assembly context)
        {
            Logger.Log($"Attempting to obtain value for a key '{key}' from settings");

            // The first probe returning true stops the chain, and its out value is returned; if
            // every probe fails, the result is null.
            return TryReadConfigurationManager(key, out var cfgValue) 
                   || TryReadJsons(key, out cfgValue)
                   || TryReadExeConfig(key, null, ConfigurationUserLevel.None, out cfgValue)
                   || TryReadExeConfig(key, null, ConfigurationUserLevel.PerUserRoaming, out cfgValue)
                   || TryReadExeConfig(key, null, ConfigurationUserLevel.PerUserRoamingAndLocal, out cfgValue)
                   || TryReadExeConfig(key, context, ConfigurationUserLevel.None, out cfgValue)
                   || TryManuallyFindAndReadJson(key, context, out cfgValue) 
                   || TryManuallyFindAndReadXmlConfig(key, context, out cfgValue)
                ? cfgValue
                : null;
        }

        private bool TryReadJsons(string key, out string cfgValue)
        {
            cfgValue = null;
            foreach (var defaultJson in ConfigConstants.DefaultJsons)
            {
                // The bare names are relative, so they resolve against the current working
                // directory.
                if (File.Exists(defaultJson))
                {
                    cfgValue = ReadFromFile(key, defaultJson, FileType.Json);
                    // Whitespace-only values count as missing, and the next file is tried.
                    if (!string.IsNullOrWhiteSpace(cfgValue))
                        return true;
                }
            }
            
            return !string.IsNullOrWhiteSpace(cfgValue);
        }

        private bool TryReadConfigurationManager(string key, out string cfgValue)
        {
            cfgValue = null;
            try
            {
                // Reads the running application's appSettings; a null result means the key is
                // absent.
                cfgValue = ConfigurationManager.AppSettings[key];
                if (!string.IsNullOrWhiteSpace(cfgValue))
                    return true;
            }
            catch (Exception exception)
            {
                Logger.Log($"Couldn't read value for '{key}' key from ConfigurationManager: {exception.Message}", ConsoleColor.DarkYellow);
            }

            return !string.IsNullOrWhiteSpace(cfgValue);
        }

        private bool TryReadExeConfig(string key, Assembly context, ConfigurationUserLevel configurationLevel,
            out string cfgValue)
        {
            cfgValue = null;
            try
            {
                // With an assembly and level None, this opens the config belonging to that
                // assembly's file; otherwise it opens the running executable's config for the
                // given user level.
                var config = context != null && configurationLevel == ConfigurationUserLevel.None
                    ? ConfigurationManager.OpenExeConfiguration(context.Location)
                    : ConfigurationManager.OpenExeConfiguration(configurationLevel);

                if (config == null)
                    return false;

                var appSettings = config.AppSettings;
                if (appSettings == null)
                    return false;

                // Matches the key exactly and case-sensitively; if Settings is null, the value is
                // null.
                cfgValue = appSettings.Settings?.OfType<KeyValueConfigurationElement>()
                    .SingleOrDefault(x => x.Key == key)?.Value; // can be empty node in config file
           
                if (!string.IsNullOrEmpty(cfgValue))
                    return true;

                // Falls back to scanning the file's raw add elements. Because ReadFromXml returns
                // an empty string when nothing matches, AppSettings is consulted only when a
                // matching add element lacks a value attribute.
                cfgValue = ReadFromXml(key, config.FilePath) ?? ConfigurationManager.AppSettings[key];
            }
            catch (Exception exception)
            {
                Logger.Log($"Couldn't find key '{key}' in exe config files: {exception.Message}", ConsoleColor.DarkYellow);
            }

            return !string.IsNullOrWhiteSpace(cfgValue);
        }

        private bool TryManuallyFindAndReadXmlConfig(string key, Assembly context, out string cfgValue)
        {
            cfgValue = "";
            try
            {
                // If no .config files exist anywhere under the three directories, there is no
                // value.
                if (!TryGetConfigPath(FileType.XML, context, out var paths))
                    return false;
                
                // Files are tried in discovery order, and the first non-blank value wins.
                foreach (var path in paths)
                {
                    cfgValue = ReadFromXml(key, path);
                    if (!string.IsNullOrWhiteSpace(cfgValue))
                        return true;
                }
            }
            catch (Exception exception)
            {
                Logger.Log($"Couldn't find key '{key}' in xml config files: {exception.Message}", ConsoleColor.DarkYellow);
            }

            return !string.IsNullOrWhiteSpace(cfgValue);
        }

        private bool TryManuallyFindAndReadJson(string key, Assembly context, out string cfgValue)
        {
            cfgValue = "";
            try
            {
                // Each discovered .json file is built as configuration separately, so a key in a
                // later file is read only when earlier files give nothing.
                if (!TryGetConfigPath(FileType.Json, context, out var paths))
                    return false;
                
                foreach (var path in paths)
                {
                    cfgValue = ReadFromJson(key, path);
                    if (!string.IsNullOrWhiteSpace(cfgValue))
                        return true;
                }
            }
            catch (Exception exception)
            {
                Logger.Log($"Couldn't find key '{key}' in json config files: {exception.Message}", ConsoleColor.DarkYellow);
            }

            return !string.IsNullOrWhiteSpace(cfgValue);
        }

        private static bool TryGetConfigPath(FileType fileType, Assembly context, out List<string> paths)
        {
            // Searches the assembly directory, the working directory and the application base
            // directory recursively, in that order. When these directories overlap, the same file
            // is listed more than once. Enumeration errors propagate to the caller's catch.
            paths = new List<string>();
            paths.AddRange( 
                Directory.EnumerateFiles(
                    Path.GetDirectoryName(context.Location),
                    "*." + ConfigConstants.Extension.Get(fileType), 
                    SearchOption.AllDirectories));
            
            paths.AddRange( 
                Directory.EnumerateFiles(
                    Directory.GetCurrentDirectory(),
                    "*." + ConfigConstants.Extension.Get(fileType), 
                    SearchOption.AllDirectories));
            
            paths.AddRange( 
                Directory.EnumerateFiles(
                    AppDomain.CurrentDomain.BaseDirectory,
                    "*." + ConfigConstants.Extension.Get(fileType), 
                    SearchOption.AllDirectories));

            // True when at least one matching file exists.
            return paths is {Count: > 0};
        }

        private static string ReadFromJson(string key, string fileName)
        {
            var result = "";
            try
            {
                if (File.Exists(fileName))
                {
                    // Malformed JSON throws at Build; the exception is caught below, leaving the
                    // empty result.
                    var builder = new ConfigurationBuilder().AddJsonFile(fileName);
                    var config = builder.Build();
                    // Keys follow Microsoft.Extensions.Configuration paths, so "Section:Name"
                    // reaches nested objects; a missing key gives null.
                    result = config.GetValue<string>(key);
                }
            }
            catch (Exception e)
            {
                // Failures are logged only in the All logging mode and are otherwise swallowed.
                if (Logger.LoggingMode == Logger.LoggingModes.All)
                    Logger.Log($"Reading key '{key}' from json config file '{fileName}': {e.Message}");
            }

            return result;
        }

        private static string ReadFromXml(string key, string fileName)
        {
            var result = "";
            // A null or blank file name yields an empty string without opening anything.
            if (string.IsNullOrWhiteSpace(fileName))
                return result;

            try
            {
                using (var reader = XmlReader.Create(fileName))
                {
                    // Reads every element named add at any depth, not only under appSettings, and
                    // keeps scanning, so the last matching add wins: key A with value 1 and then
                    // value 2 yields 2.
                    while (reader.Read())
                    {
                        if (!reader.Name.Equals("add"))
                            continue;
                        
                        var name = reader.GetAttribute("key");
                        if (name == key)
                            result = reader.GetAttribute("value");
                    }
                }
            }
            catch (Exception e)
            {
                if (Logger.LoggingMode == Logger.LoggingModes.All)
                    Logger.Log($"Reading key '{key}' from xml config file '{fileName}': {e.Message}");
            }

            return result;
        }
    }
}

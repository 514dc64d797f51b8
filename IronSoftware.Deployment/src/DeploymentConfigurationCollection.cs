/*
 * Root object of the deployment JSON file, holding its 'configurations' array; FromFile reads and
 * deserializes the whole file with Json.NET.
 */
using System;
using System.IO;
using Newtonsoft.Json;

namespace IronSoftware.Deployment
{
    public class DeploymentConfigurationCollection
    {
        [JsonProperty("configurations")]
        public DeploymentConfiguration[] Configurations { get; set; } = new DeploymentConfiguration[0];

        /// <summary>
        /// Throws a plain Exception when the file is missing. Note that a file containing only JSON
        /// null deserializes to null rather than to an empty collection.
        /// </summary>
        public static DeploymentConfigurationCollection FromFile(string path)
        {
            if (!File.Exists(path))
            {
                throw new Exception("Error while opening deployment configuration file from path '" + path + "'");
            }

            string contents = File.ReadAllText(path);
            var configuration = JsonConvert.DeserializeObject<DeploymentConfigurationCollection>(contents);
            return configuration;
        }
    }
}

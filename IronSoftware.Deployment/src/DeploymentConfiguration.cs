/*
 * Deployment settings for one platform, read from JSON: a platform name, an optional version
 * prefix used for matching, a support flag defaulting to true, and the install, runtime and verify
 * command lists, each defaulting to an empty array when its key is absent.
 */
using Newtonsoft.Json;

namespace IronSoftware.Deployment
{
    public class DeploymentConfiguration
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("version")]
        public string Version { get; set; }

        [JsonProperty("supported")]
        public bool IsSupported { get; set; } = true;

        [JsonProperty("install")]
        public string[] Install { get; set; } = new string[0];

        [JsonProperty("runtime")]
        public string[] Runtime { get; set; } = new string[0];

        [JsonProperty("verify")]
        public string[] Verify { get; set; } = new string[0];
    }
}

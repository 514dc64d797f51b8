/*
 * Chooses, from a JSON configuration file, the DeploymentConfiguration entry for the current OS,
 * falling back to the entry named 'default'.
 */
using System.IO;
using System.Linq;
using IronSoftware.Exceptions;

namespace IronSoftware.Deployment
{
    internal class DeploymentConfigurationFactory
    {
        public DeploymentConfiguration GetConfiguration(string path, OSInformation info)
        {
            if (!File.Exists(path))
            {
                throw new IronSoftwareDeploymentException("Error while locating deployment configuration file at '" + path + "'");
            }

            var configFactory = DeploymentConfigurationCollection.FromFile(path);

            DeploymentConfiguration config = null;
            string os_name = info.Name;
            string os_ver = info.Version.ToString().ToLower().Trim();

            Logger.Log("Determining deployment commands for platform '" + os_name + "' v" + os_ver, System.ConsoleColor.DarkYellow);

            if (!string.IsNullOrWhiteSpace(os_name))
            {
                var candidates = configFactory.Configurations.Where(c => c.Name?.ToLower().Trim() == os_name.ToLower().Trim()).ToList();

                // Names are compared case-insensitively after trimming. Among entries for this OS,
                // the first whose Version is a string prefix of the OS version wins; otherwise the
                // first entry with that name is used. For OS version '22.04', an entry with
                // version '22' beats one without a version, but '2' would match too. The result is
                // null when neither the OS name nor 'default' matches.
                config = candidates.FirstOrDefault(c => !string.IsNullOrWhiteSpace(c.Version) && os_ver.StartsWith(c.Version.ToLower().Trim())) ?? candidates.FirstOrDefault();
            }
            if (config == null)
            {
                config = configFactory.Configurations.FirstOrDefault(c => c.Name?.ToLower().Trim() == "default");
            }
            return config;
        }
    }
}

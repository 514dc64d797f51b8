using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using IronSoftware.Licenses.Common.Data.Analytics;

namespace IronSoftware.Licenses.Common;

/// <summary>
/// Identifies the machine and the project the library runs in, without sending anything that
/// names them directly: ids are SHA-256 hashes.
/// </summary>
public static class EnvironmentInfo
{
  /// <summary>
  /// Hash of the OS machine id (/etc/machine-id where present), else of the machine name.
  /// </summary>
  public static string GetMachineId()
  {
    string id = null;
    foreach (var file in new[] { "/etc/machine-id", "/var/lib/dbus/machine-id" })
    {
      try
      {
        if (File.Exists(file))
        {
          id = File.ReadAllText(file).Trim();
          break;
        }
      }
      catch (Exception)
      {
      }
    }
    return Hash(string.IsNullOrWhiteSpace(id) ? Environment.MachineName : id);
  }

  /// <summary>
  /// Hash of the name of the program (entry assembly) using the library.
  /// </summary>
  public static string GetProjectId()
  {
    return Hash(Assembly.GetEntryAssembly()?.GetName().Name ?? AppDomain.CurrentDomain.FriendlyName);
  }

  /// <summary>
  /// The machine's name and OS version as JSON.
  /// </summary>
  public static string GetMachineInformation()
  {
    return new MachineInformation().ToString();
  }

  private static string Hash(string text)
  {
    return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(text)));
  }
}

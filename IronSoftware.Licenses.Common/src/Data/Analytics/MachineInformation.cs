using IronSoftware.Licenses.Common.Data.Analytics.Attributes;
using Newtonsoft.Json;

namespace IronSoftware.Licenses.Common.Data.Analytics;

/// <summary>
/// Basic information about the machine, such as its name and operating system version
/// </summary>
[AnalyticsDataName("MachineInformation")]
public class MachineInformation
{
  /// <summary>
  /// The name of the machine
  /// </summary>
  [JsonProperty("MachineName")]
  public string MachineName { get; set; }
  /// <summary>
  /// Operating system version
  /// </summary>
  [JsonProperty("OSVersion")]
  public string OSVersion { get; set; }

  /// <summary>
  /// Initializes a new instance of the <see cref="MachineInformation"/> class with the current machine's details.
  /// </summary>
  public MachineInformation()
  {
    // The values are captured once, at construction time.
    MachineName = Environment.MachineName;
    OSVersion = Environment.OSVersion.ToString();
  }

  /// <summary>
  /// Returns the JSON representation of the current object with indented formatting.
  /// </summary>
  /// <returns>A string containing the serialized JSON representation of the object.</returns>
  public override string ToString()
  {
    return JsonConvert.SerializeObject(this, Formatting.Indented);
  }
}

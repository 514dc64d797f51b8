using Newtonsoft.Json;

namespace IronSoftware.Licenses.Common.Responses;

/// <summary>
/// The dev status server's answer when no data needs sending.
/// </summary>
public class DevStatusResponse
{
  [JsonProperty("Location")]
  public string Location { get; set; }
}

using Newtonsoft.Json;

namespace IronSoftware.Licenses.Common.Responses;

/// <summary>
/// The key validator's answer about one key.
/// </summary>
public class KeyValidationResponse
{
  [JsonProperty("KeyIsValid")]
  public bool? KeyIsValid { get; set; }

  [JsonProperty("Message")]
  public string Message { get; set; }

  [JsonProperty("SubscriptionIsActive")]
  public bool? SubscriptionIsActive { get; set; }

  [JsonProperty("KeyIsBlocked")]
  public bool KeyIsBlocked { get; set; }

  [JsonProperty("KeyIsOverused")]
  public bool KeyIsOverused { get; set; }

  [JsonProperty("KeyOveruseData")]
  public KeyOveruseData KeyOveruseData { get; set; }

  [JsonProperty("KeyData")]
  public KeyData KeyData { get; set; }

  /// <summary>
  /// Null for a JSON null and for text that is not a response.
  /// </summary>
  public static KeyValidationResponse ReadFromJson(string json)
  {
    try
    {
      return JsonConvert.DeserializeObject<KeyValidationResponse>(json);
    }
    catch
    {
    }

    return null;
  }
}

/// <summary>
/// Sent with a key used by more developers than it is licensed for.
/// </summary>
public class KeyOveruseData
{
  [JsonProperty("UpgradeUrl")]
  public string UpgradeUrl { get; set; }
}

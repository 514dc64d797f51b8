using IronSoftware.Licenses.Common.Caching;

namespace IronSoftware.Licenses.Common.Requests;

/// <summary>
/// A query to the key validator about one key on this machine and project.
/// </summary>
public class KeyValidationRequest
{
  public string LicenseKey { get; private set; }

  public string MachineId { get; private set; }

  public string ProjectId { get; private set; }

  /// <summary>
  /// The location the dev status server gave, if any.
  /// </summary>
  public string Location { get; private set; }

  /// <summary>
  /// A request for the key, from this machine and project; <typeparamref name="T"/> is the cache
  /// the answer is kept in, which compares these same fields.
  /// </summary>
  public static KeyValidationRequest CreateNewRequest<T>(string licenseKey, string location) where T : Cache<T>
  {
    return new KeyValidationRequest
    {
      LicenseKey = licenseKey,
      MachineId = EnvironmentInfo.GetMachineId(),
      ProjectId = EnvironmentInfo.GetProjectId(),
      Location = location
    };
  }

  /// <summary>
  /// The fields as query parameters, without the leading '?' or '&amp;'; null fields are sent empty.
  /// </summary>
  public string ToQueryString()
  {
    return $"LicenseKey={Uri.EscapeDataString(LicenseKey ?? "")}" +
      $"&MachineId={Uri.EscapeDataString(MachineId ?? "")}" +
      $"&ProjectId={Uri.EscapeDataString(ProjectId ?? "")}" +
      $"&Location={Uri.EscapeDataString(Location ?? "")}";
  }
}

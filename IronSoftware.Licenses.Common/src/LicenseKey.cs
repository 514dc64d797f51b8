namespace IronSoftware.Licenses.Common;

/// <summary>
/// A license key as given by the user, and what its data says about it.
/// </summary>
public class LicenseKey
{
  /// <summary>
  /// The key as given.
  /// </summary>
  public string Key { get; }

  public LicenseKey(string key, ILicensedProduct product)
  {
    Key = key;
  }

  public static LicenseKey Create(string key, ILicensedProduct product)
  {
    return new LicenseKey(key, product);
  }

  /// <summary>
  /// The data the key carries. It is signed by the key's issuer, and the key that verifies that
  /// signature is not part of this code (none may be made), so no key's data can be trusted and
  /// none is read: this is null for every key, and the members below fall back to their defaults.
  /// </summary>
  public KeyData Decode()
  {
    return null;
  }

  public bool CanToggleApiUsageTracking => Decode()?.CanToggleApiUsageTracking ?? false;

  /// <summary>
  /// Usage is counted unless the key's data says otherwise; whether anything is counted and sent
  /// at all is the user's setting (Installation.SendAnonymousAnalyticsAndCrashData).
  /// </summary>
  public bool IsApiUsageTrackable => Decode()?.IsApiUsageTrackable ?? true;

  public bool IsDevSeatTrackable => Decode()?.IsDevSeatTrackable ?? false;

  public static bool IsEnterprise(string key) => new LicenseKey(key, null).Decode()?.IsEnterprise ?? false;

  public static bool IsSubscription(string key) => new LicenseKey(key, null).Decode()?.IsSubscription ?? false;

  public static bool IsDeveloperSeatLimited(string key) => new LicenseKey(key, null).Decode()?.IsDeveloperSeatLimited ?? false;

  public static bool IsSandbox(string key) => new LicenseKey(key, null).Decode()?.IsSandbox ?? false;

  /// <summary>
  /// The subscription's period in months.
  /// </summary>
  public static int GetSubscriptionPeriod(string key) => new LicenseKey(key, null).Decode()?.SubscriptionPeriod ?? 0;

  /// <summary>
  /// The date the key's support ends.
  /// </summary>
  public static DateTime? GetExpiryDate(string key) => new LicenseKey(key, null).Decode()?.ExpiryDate;
}

/// <summary>
/// What a verified key says about itself.
/// </summary>
public class KeyData
{
  public bool IsEnterprise { get; set; }
  public bool IsSubscription { get; set; }
  public bool IsDeveloperSeatLimited { get; set; }
  public bool IsSandbox { get; set; }
  public int SubscriptionPeriod { get; set; }
  public DateTime? ExpiryDate { get; set; }
  public bool CanToggleApiUsageTracking { get; set; }
  public bool IsApiUsageTrackable { get; set; }
  public bool IsDevSeatTrackable { get; set; }
}

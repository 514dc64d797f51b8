namespace IronSoftware.Licenses.Common;

/// <summary>
/// Interface representing an object with a license key. 
/// This can be used to associate data with a specific license.
/// </summary>
public interface IKeyedObject
{
  /// <summary>
  /// Gets or sets the license key associated with the object.
  /// </summary>
  string LicenseKey { get; set; }
}

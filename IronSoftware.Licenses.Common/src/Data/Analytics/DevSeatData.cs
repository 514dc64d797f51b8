using System.Runtime.InteropServices;
using IronSoftware.Licenses.Common.Data.Analytics.Attributes;
using Newtonsoft.Json;

namespace IronSoftware.Licenses.Common.Data.Analytics;

/// <summary>
/// Represents the data related to a developer's seat, which includes system information like machine details and 
/// development environment settings. This class extends the <see cref="AnalyticsData{T}"/> class and is used for tracking 
/// and analyzing developer usage metrics related to specific products.
/// </summary>
[AnalyticsDataName("DevSeatData")]
public class DevSeatData : AnalyticsData<DevSeatData>
{
  /// <summary>
  /// Gets or sets the number of processor cores available in the system.
  /// </summary>
  [JsonProperty(PropertyName = "ProcessorCount")]
  public int ProcessorCount { get; set; }

  // Properties with default values
  /// <summary>
  /// Gets or sets the version of the .NET framework that is being used by the system.
  /// </summary>
  [JsonProperty(PropertyName = "DotnetVersion")]
  public string DotnetVersion { get; set; } = "";

  /// <summary>
  /// Gets or sets the architecture of the operating system (e.g., x64, x86, ARM).
  /// </summary>
  [JsonProperty(PropertyName = "OsArchitecture")]
  public string OsArchitecture { get; set; } = "";

  /// <summary>
  /// Gets or sets the architecture of the processor (e.g., x64, ARM).
  /// </summary>
  [JsonProperty(PropertyName = "ProcessorArchitecture")]
  public string ProcessorArchitecture { get; set; } = "";

  /// <summary>
  /// Gets or sets the unique machine identifier for the system.
  /// </summary>
  [JsonProperty(PropertyName = "MachineId")]
  public string MachineId { get; set; } = "";

  /// <summary>
  /// Gets or sets the IP address of the system.
  /// </summary>
  [JsonProperty(PropertyName = "IpAddress")]
  public string IpAddress { get; set; } = "";
  
  /// <summary>
  /// Gets or sets the unique identifier for the project associated with the system.
  /// </summary>
  [JsonProperty(PropertyName = "ProjectId")]
  public string ProjectId { get; set; } = "";

  /// <summary>
  /// Information about the operating system that is currently used by developer
  /// </summary>
  [JsonProperty("OsInformation")]
  public string OsInformation { get; set; } = "";
  /// <summary>
  /// Location related information, such as an IP address
  /// </summary>
  [JsonProperty("Location")]
  public string Location { get; set; } = "";
  /// <summary>
  /// Information about the time zone that the developer is in
  /// </summary>
  [JsonProperty("TimeZone")]
  public string TimeZone { get; set; } = "";
  /// <summary>
  /// Additional information provided by the product
  /// </summary>
  [JsonProperty("CustomData")]
  public string CustomData { get; set; } = "";

  /// <summary>
  /// Parameterless constructor
  /// </summary>
  public DevSeatData() { }

  /// <summary>
  /// Creates a new <see cref="DevSeatData"/> object with system information such as machine ID,
  /// OS architecture, and development tool information. The object is initialized with system details
  /// like the .NET framework version, OS architecture, and processor count.
  /// </summary>
  /// <param name="licenseKey">The license key used for product identification and validation when uploading data to Azure Table Storage.</param>
  /// <param name="product">The <see cref="ILicensedProduct"/> instance providing details about the product, including its name and version.</param>
  /// <returns>A populated <see cref="DevSeatData"/> object containing system information and product details.</returns>
  public static DevSeatData GetDevSeatData(string licenseKey, ILicensedProduct product)
  {
    // Passing no location makes Location an empty string.
    return GetDevSeatData(licenseKey, product, null);
  }

  /// <summary>
  /// Creates a new <see cref="DevSeatData"/> object with system information such as machine ID,
  /// OS architecture, and development tool information. The object is initialized with system details
  /// like the .NET framework version, OS architecture, and processor count.
  /// </summary>
  /// <param name="licenseKey">The license key used for product identification and validation when uploading data to Azure Table Storage.</param>
  /// <param name="product">The <see cref="ILicensedProduct"/> instance providing details about the product, including its name and version.</param>
  /// <param name="location">Any location related information. It can be used to send IP address or other location related information.</param>
  /// <returns>A populated <see cref="DevSeatData"/> object containing system information and product details.</returns>
  public static DevSeatData GetDevSeatData(string licenseKey, ILicensedProduct product, string? location)
  {
    // Unlike the ApiUsageData constructor, this dereferences product directly, so a null product
    // throws here.
    var seatData = new DevSeatData
    {
      DotnetVersion = RuntimeInformation.FrameworkDescription ?? "",
      OsArchitecture = RuntimeInformation.OSArchitecture.ToString() ?? "",
      ProcessorCount = Environment.ProcessorCount,
      ProcessorArchitecture = RuntimeInformation.ProcessArchitecture.ToString() ?? "",
      MachineId = EnvironmentInfo.GetMachineId(),
      LicenseKey = licenseKey,
      ProductName = product.Name,
      ProductVersion = new System.Reflection.AssemblyName(product.Assembly.FullName!).Version?.ToString() ?? "",
      OsInformation = GetOsInformation(),
      ProjectId = EnvironmentInfo.GetProjectId(),
      Location = location ?? "",
      CustomData = EnvironmentInfo.GetMachineInformation()
    };

    // The partition key stays the class name from the base initializer, and the row key is a fresh
    // GUID for each call.
    return seatData;
  }

  /// <summary>
  /// Returns the JSON representation of the current object with indented formatting.
  /// </summary>
  /// <returns>A string containing the serialized JSON representation of the object.</returns>
  public override string ToString()
  {
    // This overrides the compact base ToString and gives indented output.
    return JsonConvert.SerializeObject(this, Formatting.Indented);
  }

  /// <summary>
  /// Retrieves information about the operating system, including its name, version, and version name.
  /// </summary>
  /// <returns>A string containing details about the operating system.</returns>
  static string GetOsInformation()
  {
    // When no OS details are available, the runtime's OS version string is used instead.
    var osi = OSInformation.GetOSInformation();

    if (osi == null)
      return Environment.OSVersion.ToString();

    // The version name is added in parentheses only when one is present.
    if (!string.IsNullOrEmpty(osi.VersionName))
      return $"{osi.Name} {osi.Version} ({osi.VersionName})";

    return $"{osi.Name} {osi.Version}";
  }
}

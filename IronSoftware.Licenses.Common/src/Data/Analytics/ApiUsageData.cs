using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using IronSoftware.Licenses.Common.Data.Analytics.Attributes;
using Newtonsoft.Json;

namespace IronSoftware.Licenses.Common.Data.Analytics;

/// <summary>
/// Represents usage data for APIs, including method name, usage count, and parameters.
/// Extends <see cref="AnalyticsData{T}"/> to include specific details about API usage.
/// Implements <see cref="IApiUsageData"/> for structured data handling.
/// </summary>
[AnalyticsDataName("ApiUsageData")]
public class ApiUsageData : AnalyticsData<ApiUsageData>, IApiUsageData
{
  /// <summary>
  /// Gets or sets the name of the API method being used.
  /// </summary>
  [JsonProperty(PropertyName = "MethodName")]
  public string MethodName { get; set; } = "";

  /// <summary>
  /// Gets or sets the count of how many times the API method has been used.
  /// </summary>
  [JsonProperty(PropertyName = "Count")]
  public int Count { get; set; } = 1;

  /// <summary>
  /// Gets or sets the parameters passed to the API method.
  /// The parameters are stored in a dictionary with string keys and object values.
  /// </summary>
  [JsonProperty(PropertyName = "Parameters")]
  public Dictionary<string, object> Parameters { get; set; } = new();

  /// <summary>
  /// Default constructor for <see cref="ApiUsageData"/>. Initializes with default values.
  /// </summary>
  public ApiUsageData()
  {
  }

  /// <summary>
  /// Initializes a new instance of <see cref="ApiUsageData"/> with the specified license key, method name, and product.
  /// The PartitionKey is set to the current year and month in "yyyyMM" format, which helps with querying data from a specific month and year range.
  /// </summary>
  /// <param name="licenseKey">The license key associated with the API usage.</param>
  /// <param name="methodName">The name of the API method being used.</param>
  /// <param name="product">The licensed product associated with the API usage.</param>
  public ApiUsageData(string licenseKey, string methodName, ILicensedProduct product)
  {
    // The month key replaces the class-name partition set by the base initializer, so these rows
    // group by month, for example 202403 for March 2024.
    PartitionKey = DateTime.UtcNow.ToString("yyyyMM");
    LicenseKey = licenseKey;
    MethodName = methodName;
    // A null product leaves the name and version empty instead of throwing.
    ProductName = product?.Name ?? "";
    // The version comes from the assembly's full name, so an assembly with no version yields an
    // empty string.
    ProductVersion = product != null ? new AssemblyName(product.Assembly.FullName ?? "").Version?.ToString() ?? "" : "";
  }

  /// <summary>
  /// Initializes a new instance of <see cref="ApiUsageData"/> with the specified license key, method name, product, and parameters.
  /// </summary>
  /// <param name="licenseKey">The license key associated with the API usage.</param>
  /// <param name="methodName">The name of the API method being used.</param>
  /// <param name="product">The licensed product associated with the API usage.</param>
  /// <param name="parameters">A dictionary of parameters passed to the API method.</param>
  public ApiUsageData(string licenseKey, string methodName, ILicensedProduct product, Dictionary<string, object> parameters) 
    : this(licenseKey, methodName, product)
  {
    // A null dictionary is replaced so that Parameters is never null after construction.
    Parameters = parameters ?? new Dictionary<string, object>();
  }

  /// <summary>
  /// Methods following the ShouldSerialize* pattern can be detected by Newtonsoft.Json and also by LINQPad dumping serializer
  /// When only one condition is a minimum required to decide if we write the property into the output
  /// </summary>
  public bool ShouldSerializeParameters() => Parameters != null && Parameters.Any(); 
}

using System.Collections.Generic;
using System.Linq;
using Azure;
using Azure.Data.Tables;
using IronSoftware.Licenses.Common.Data.Analytics.Attributes;
using Newtonsoft.Json;

namespace IronSoftware.Licenses.Common.Data.Analytics;

/// <summary>
/// Base class for analytics records that are stored as table entities.
/// Provides common product and license information together with JSON helpers.
/// </summary>
/// <typeparam name="T">The concrete analytics data type.</typeparam>
public abstract class AnalyticsData<T> : ITableEntity, IKeyedObject
{
  /// <summary>
  /// Gets the name of the analytics data class, taken from <see cref="AnalyticsDataNameAttribute"/> or the type name.
  /// </summary>
  [JsonIgnore]
  public static string DataClassName
  {
    get
    {
      // The attribute is looked up with inheritance, so a subclass without its own name takes the
      // one from its base class.
      var attribs = typeof(T).GetCustomAttributes(typeof(AnalyticsDataNameAttribute), true);
      if (attribs.Length == 0)
        return typeof(T).Name;

      // Only one name is used, since the attribute is applied at most once per class.
      return ((AnalyticsDataNameAttribute)attribs.First()).Name;
    }
  }

  /// <summary>
  /// Deserializes a single analytics record from JSON.
  /// </summary>
  /// <param name="jsonData">The JSON string.</param>
  /// <returns>The deserialized record.</returns>
  public static T? ReadSingleFromJson(string jsonData)
  {
    // A JSON literal null comes back as null rather than an exception.
    return JsonConvert.DeserializeObject<T>(jsonData);
  }

  /// <summary>
  /// Deserializes a list of analytics records from JSON.
  /// </summary>
  /// <param name="jsonData">The JSON string.</param>
  /// <returns>The deserialized list of records.</returns>
  public static List<T>? ReadListFromJson(string jsonData)
  {
    return JsonConvert.DeserializeObject<List<T>>(jsonData);
  }

  /// <summary>
  /// Deserializes analytics records from JSON that holds either a list or a single record.
  /// </summary>
  /// <param name="jsonData">The JSON string.</param>
  /// <returns>The list of records, or null if the JSON could not be read.</returns>
  public static List<T>? ReadFromJson(string jsonData)
  {
    // The list form is tried first because a JSON array would fail to read as a single record.
    try
    {
      return ReadListFromJson(jsonData);
    }
    catch
    {
    }

    // Reaching this point means the text was not an array, so it is read again as one object.
    try
    {
      var single = ReadSingleFromJson(jsonData);
      // A JSON null yields an empty list rather than null, so callers can tell it apart from
      // unreadable input.
      return single != null ? new List<T> { single } : new List<T>();
    }
    catch
    {
    }

    // Null here means neither form could be read, as opposed to an empty list for valid but empty
    // input.
    return null;
  }

  /// <summary>
  /// Serializes the current record to JSON.
  /// </summary>
  /// <param name="pretty">Whether to use indented formatting.</param>
  /// <returns>The JSON representation of the record.</returns>
  public string Serialize(bool pretty = false)
  {
    // The object is serialized as this, so the JSON carries the properties of the concrete
    // subclass.
    return JsonConvert.SerializeObject(this, pretty ? Formatting.Indented : Formatting.None);
  }

  /// <summary>
  /// Serializes a list of records to JSON.
  /// </summary>
  /// <param name="list">The records to serialize.</param>
  /// <param name="pretty">Whether to use indented formatting.</param>
  /// <returns>The JSON representation of the list.</returns>
  public static string SerializeList(List<T> list, bool pretty = false)
  {
    return JsonConvert.SerializeObject(list, pretty ? Formatting.Indented : Formatting.None);
  }

  /// <summary>
  /// Returns the compact JSON representation of the current record.
  /// </summary>
  public override string ToString()
  {
    return Serialize(false);
  }

  /// <summary>
  /// Gets or sets the name of the product.
  /// </summary>
  [JsonProperty("ProductName")]
  public string ProductName { get; set; } = "";

  /// <summary>
  /// Gets or sets the version of the product.
  /// </summary>
  [JsonProperty("ProductVersion")]
  public string ProductVersion { get; set; } = "";

  /// <summary>
  /// Gets or sets the partition key of the table entity.
  /// </summary>
  [JsonProperty(PropertyName = "PartitionKey")]
  public string PartitionKey { get; set; } = DataClassName;

  /// <summary>
  /// Gets or sets the row key of the table entity.
  /// </summary>
  [JsonProperty(PropertyName = "RowKey")]
  public string RowKey { get; set; } = Guid.NewGuid().ToString();

  /// <summary>
  /// Gets or sets the timestamp of the table entity.
  /// </summary>
  [JsonProperty(PropertyName = "Timestamp")]
  public DateTimeOffset? Timestamp { get; set; } = DateTimeOffset.UtcNow;

  /// <summary>
  /// Gets or sets the ETag of the table entity.
  /// </summary>
  [JsonProperty(PropertyName = "ETag")]
  public ETag ETag { get; set; } = ETag.All;

  /// <summary>
  /// Gets or sets the license key associated with the record.
  /// </summary>
  [JsonProperty(PropertyName = "LicenseKey")]
  public string LicenseKey { get; set; } = "";

  /// <summary>
  /// Parameterless constructor
  /// </summary>
  protected AnalyticsData()
  {
  }
}

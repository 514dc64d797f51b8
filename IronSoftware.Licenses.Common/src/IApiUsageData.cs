using System.Collections.Generic;
using Azure.Data.Tables;

/// <summary>
/// Interface representing data about the usage of the API, including the product name, license key, method name, and the parameters used in API calls.
/// Extends <see cref="ITableEntity"/> to define a structured format for data stored in the analytics system.
/// </summary>
public interface IApiUsageData : ITableEntity
{
  /// <summary>
  /// Gets or sets the name of the product that triggered the API usage.
  /// </summary>
  string ProductName { get; set; }

  /// <summary>
  /// Gets or sets the license key associated with the API usage.
  /// </summary>
  string LicenseKey { get; set; }

  /// <summary>
  /// Gets or sets the name of the API method being used.
  /// </summary>
  string MethodName { get; set; }

  /// <summary>
  /// Gets or sets the count of how many times the API method has been used.
  /// </summary>
  int Count { get; set; }

  /// <summary>
  /// Gets or sets the parameters associated with the API usage.
  /// The parameters are stored in a dictionary with string keys and object values.
  /// </summary>
  Dictionary<string, object> Parameters { get; set; }
}

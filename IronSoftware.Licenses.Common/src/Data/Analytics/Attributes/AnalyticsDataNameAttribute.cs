namespace IronSoftware.Licenses.Common.Data.Analytics.Attributes;

/// <summary>
/// Attribute to specify the name of the analytics data class.
/// Used to mark and identify analytics data classes.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public sealed class AnalyticsDataNameAttribute : Attribute
{
  /// <summary>
  /// Gets the name of the analytics data class. This is set via the constructor.
  /// </summary>
  public string Name { get; }

  /// <summary>
  /// Initializes a new instance of the <see cref="AnalyticsDataNameAttribute" /> class with the specified name.
  /// </summary>
  /// <param name="name">The name of the analytics data class.</param>
  public AnalyticsDataNameAttribute(string name)
  {
    // This value becomes the default PartitionKey of every record of the class, so changing it
    // splits the stored data.
    Name = name;
  }
}

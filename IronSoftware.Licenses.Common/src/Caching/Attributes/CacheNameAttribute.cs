namespace IronSoftware.Licenses.Common.Caching.Attributes;

/// <summary>
/// Attribute to specify the name of the cache, which can be used for categorization or identification purposes.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public sealed class CacheNameAttribute : Attribute
{
  /// <summary>
  /// Gets the name of the cache. This is set via the constructor.
  /// </summary>
  public string Name { get; }

  /// <summary>
  /// Initializes a new instance of the <see cref="CacheNameAttribute" /> class with the specified cache name.
  /// </summary>
  /// <param name="name">The name of the cache.</param>
  public CacheNameAttribute(string name)
  {
    // This name becomes part of the cache file suffix, so changing it leaves existing files
    // unmatched.
    Name = name;
  }
}

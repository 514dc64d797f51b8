namespace IronSoftware.Licenses.Common.Caching.Attributes;

/// <summary>
/// Attribute to specify that a cache is encryptable, used to determine if a cache class can be encrypted.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public sealed class EncryptableCacheAttribute : Attribute
{
  /// <summary>
  /// Gets a value indicating whether the cache is encryptable. This is set via the constructor.
  /// </summary>
  public bool IsEncryptable { get; }

  /// <summary>
  /// Initializes a new instance of the <see cref="EncryptableCacheAttribute" /> class with encryption status.
  /// </summary>
  /// <param name="encryptable">Indicates whether the cache is encryptable.</param>
  public EncryptableCacheAttribute(bool encryptable)
  {
    // False is treated the same as having no attribute at all.
    IsEncryptable = encryptable;
  }
}

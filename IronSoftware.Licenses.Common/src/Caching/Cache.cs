using IronSoftware.Licenses.Common.Caching.Attributes;
using Newtonsoft.Json;

namespace IronSoftware.Licenses.Common.Caching;

/// <summary>
/// Represents a generic cache for storing and managing license-related information. 
/// This abstract class provides functionality for saving, loading, and validating cache data.
/// The caches are stored in local app data folder of the system :
/// - Windows : "%LOCALAPPDATA%/IronSoftware/Cache"
/// - Linux : "~/.local/share/IronSoftware/Cache"
/// - MacOS : "~/.local/share/IronSoftware/Cache"
/// </summary>
/// <typeparam name="T">The type of the cache, constrained to be derived from the same cache type.</typeparam>
public abstract class Cache<T> where T : Cache<T>
{
  /// <summary>
  /// Represents the file extension used for saving and loading cache files. 
  /// This constant is used to ensure consistency in the file extension across the cache management system.
  /// </summary>
  public static readonly string FILE_EXTENSION = "cache";
  /// <summary>
  /// Represents the directory name used for storing cache and analytics files related to the Iron Software product suite.
  /// This constant is used as part of the file path for cache storage operations.
  /// </summary>
  public static readonly string IRON_SOFTWARE_DIRECTORY = "IronSoftware";
  /// <summary>
  /// Cache directory name
  /// </summary>
  public static readonly string CACHE_DIRECTORY = "Cache";
  /// <summary>
  /// Returns a calculated checksum for the cache data.
  /// This method is used to verify the integrity of the cache data.
  /// </summary>
  /// <returns>A string representing the checksum.</returns>
  public abstract string GetChecksum();

  /// <summary>
  /// Gets or sets the license key associated with the cache.
  /// </summary>
  [JsonProperty("LicenseKey")]
  public string? LicenseKey { get; set; }

  /// <summary>
  /// Gets or sets the product's name for which these validations will be valid.
  /// </summary>
  [JsonProperty("ProductName")]
  public string? ProductName { get; set; }

  /// <summary>
  /// Gets or sets the expiration date of the cached data.
  /// This defines when the cache should be considered invalid.
  /// </summary>
  [JsonProperty("ExpirationDate")]
  public DateTime? ExpirationDate { get; set; }

  /// <summary>
  /// Gets or sets the last check date of the license.
  /// This records when the license was last validated.
  /// </summary>
  [JsonProperty("LastCheck")]
  public DateTime? LastCheck { get; set; }

  /// <summary>
  /// Gets or sets the checksum for the cached data to ensure its integrity.
  /// </summary>
  [JsonProperty("Checksum")]
  public string? Checksum { get; set; }

  /// <summary>
  /// Gets or sets a string that determines the order of multiple vendors in one cache.
  /// </summary>
  [JsonIgnore]
  public virtual string FileNamePrefix { get; set; } = "";

  /// <summary>
  /// Gets or sets the file name where the cache is saved.
  /// </summary>
  [JsonIgnore]
  public string SavedFileName { get; private set; }

  /// <summary>
  /// Gets a value indicating whether the cache is valid based on checksum and expiration date.
  /// </summary>
  [JsonIgnore]
  public abstract bool IsValid { get; }

  /// <summary>
  /// Gets a value indicating whether the cache is encryptable. 
  /// This is determined by the presence of the <see cref="EncryptableCacheAttribute"/> on the cache class.
  /// </summary>
  [JsonIgnore]
  public static bool IsEncryptable
  {
    get
    {
      // A class with no attribute, or one marked false, is stored as plain text.
      var attribs = typeof(T).GetCustomAttributes(typeof(EncryptableCacheAttribute), true);
      return attribs.Length > 0 && ((EncryptableCacheAttribute)attribs.First()).IsEncryptable;
    }
  }

  /// <summary>
  /// Gets the name of the cache, typically derived from the class name or a provided attribute.
  /// </summary>
  [JsonIgnore]
  public static string CacheName
  {
    get
    {
      var attribs = typeof(T).GetCustomAttributes(typeof(CacheNameAttribute), true);
      // Without the attribute, a class named ValidationCache becomes Validation, and every
      // occurrence of the text "Cache" is removed.
      return attribs.Length == 0 ? typeof(T).Name.Replace("Cache", "") : ((CacheNameAttribute)attribs.First()).Name;
    }
  }

  /// <summary>
  /// Gets a boolean value indicating whether the cache file has expired based on the expiration date.
  /// </summary>
  [JsonIgnore]
  public bool FileIsExpired => ExpirationDate < DateTime.UtcNow;

  /// <summary>
  /// Gets a boolean value indicating whether the last validation check of the license has expired.
  /// This is determined by comparing the last check date with a one-day threshold.
  /// </summary>
  [JsonIgnore]
  public virtual bool LastCheckExpired => LastCheck < DateTime.UtcNow.AddDays(-1);

  /// <summary>
  /// Loads all cache files of the derived type <typeparamref name="T"/> from the cache directory.
  /// Returns a list of valid cache objects.
  /// </summary>
  /// <returns>A list of loaded cache objects.</returns>
  public static List<T> LoadAll()
  {
    // Only files ending in ".{CacheName}.cache" are considered, so other cache types in the shared
    // folder are skipped.
    Logger.Log($"Attempting to load all '{CacheName}' caches", ConsoleColor.DarkYellow);

    var directory = GetCacheDirectory();

    if (!Directory.Exists(directory))
    {
      Logger.Log($"Cache directory '{directory}' does not exist", ConsoleColor.DarkYellow);
      return new List<T>();
    }

    var caches = new List<T>();
    // Matching is by suffix only, so files for every product and prefix are loaded.
    var fileNames = Directory.GetFiles(directory).Where(f => f.EndsWith($"{CacheName}.{FILE_EXTENSION}")).ToList();

    foreach (var fileName in fileNames)
    {
      var cache = ReadCacheFromFile(fileName);

      // Files that are unreadable, expired or invalid are skipped silently, so the returned count
      // can be lower than the file count.
      if (cache != null && cache.IsValid)
        caches.Add(cache);
    }

    Logger.Log($"Loaded {caches.Count} '{CacheName}' caches, " +
                $"out of {fileNames.Count} files", ConsoleColor.DarkYellow);

    return caches;
  }

  /// <summary>
  /// Loads a specific cache for the given product name and optional file name prefix.
  /// </summary>
  /// <param name="productName">The name of the product to load the cache for.</param>
  /// <param name="fileNamePrefix">Optional file name prefix for the cache file.</param>
  /// <returns>The loaded cache object, or null if the cache is invalid or not found.</returns>
  public static T? LoadCache(string productName, string fileNamePrefix = "")
  {
    Logger.Log($"Attempting to load '{CacheName}' cache", ConsoleColor.DarkYellow);

    string path = GetFilePath(productName, fileNamePrefix);
    // Null is returned for both a missing file and an unreadable one; the log is the only way to
    // tell them apart.
    var cache = ReadCacheFromFile(path);

    if (cache == null)
      return null;

    if (!cache.IsValid)
    {
      Logger.Log($"'{CacheName}' cache is invalid", ConsoleColor.DarkYellow);
      return null;
    }

    Logger.Log($"'{CacheName}' cache is valid and loaded", ConsoleColor.DarkYellow);
    return cache;
  }

  /// <summary>
  /// Reads the cache data from the specified file path, decrypting it if the cache is encryptable.
  /// </summary>
  /// <param name="filePath">The path to the cache file.</param>
  /// <returns>The loaded cache object, or null if the file does not exist or is expired.</returns>
  public static T? ReadCacheFromFile(string filePath)
  {
    if (!File.Exists(filePath))
    {
      Logger.Log($"'{CacheName}' cache file does not exist", ConsoleColor.DarkYellow);
      return null;
    }

    // A type's encryption flag must match how its files were written, or reading fails and the
    // cache comes back null.
    string fileContent = IsEncryptable ?
      DecryptFile(filePath)
      : ReadPlainTextFile(filePath);

    // A failed read passes null here, and FromJson turns it into a null cache.
    var cache = FromJson(fileContent);
    if (cache == null)
      return null;

    // A null expiration date compares as false, so it never counts as expired.
    if (cache.FileIsExpired)
    {
      Logger.Log($"'{CacheName}' cache file is expired", ConsoleColor.DarkYellow);
      return null;
    }

    // The path is recorded so that the instance ClearCache can later delete this exact file.
    cache.SavedFileName = filePath;
    return (T)cache;
  }

  /// <summary>
  /// Saves the cache file, throwing an exception if the product name is not set.
  /// </summary>
  /// <exception cref="InvalidOperationException">Thrown if the product name is not set.</exception>
  public void SaveCache()
  {
    Logger.Log($"Saving '{CacheName}' cache to disk", ConsoleColor.DarkYellow);

    // The check happens before the path is built, because the file name depends on the product
    // name.
    if (string.IsNullOrEmpty(ProductName))
    {
      Logger.Log($"Product name must be set before saving '{CacheName}'", ConsoleColor.DarkYellow);
      throw new InvalidOperationException($"Product name must be set before saving '{CacheName}' cache");
    }

    string path = GetFilePath(ProductName, FileNamePrefix);
    SaveToFile(path);
  }

  /// <summary>
  /// Saves the cache to the specified file path. If the product name is not set, throws an exception.
  /// </summary>
  /// <param name="filePath">The path where the cache file will be saved.</param>
  /// <exception cref="InvalidOperationException">Thrown if the product name is not set.</exception>
  public void SaveToFile(string filePath)
  {
    Logger.Log($"Saving '{CacheName}' cache to file", ConsoleColor.DarkYellow);

    if (string.IsNullOrEmpty(ProductName))
    {
      Logger.Log("Product name must be set before saving ValidationCache", ConsoleColor.DarkYellow);
      throw new InvalidOperationException($"Product name must be set before saving '{CacheName}' cache");
    }

    // LastCheck is set before the checksum, so the checksum can cover the new timestamp.
    LastCheck = DateTime.UtcNow;
    Checksum = GetChecksum();
    // Serializing after both assignments makes the stored JSON hold the new LastCheck and
    // Checksum.
    string content = ToJson();

    if (IsEncryptable)
    {
      EncryptToFile(content, filePath);
      // SavedFileName is set even when the write failed, because write errors are only logged.
      SavedFileName = filePath;
      return;
    }

    SaveAsPlainTextFile(content, filePath);
    SavedFileName = filePath;
  }

  /// <summary>
  /// Deserializes a JSON string into a <see cref="Cache{T}"/> object.
  /// </summary>
  /// <param name="json">The JSON string representing the cache data.</param>
  /// <returns>The deserialized <see cref="Cache{T}"/> object, or null if the JSON is invalid.</returns>
  public static T? FromJson(string json)
  {
    Logger.Log($"Attempting to deserialize '{CacheName}' cache from JSON string", ConsoleColor.DarkYellow);

    if (json == null)
    {
      Logger.Log($"Unable to deserialize '{CacheName}' cache. JSON string is null", ConsoleColor.DarkYellow);
      return null;
    }
    
    try
    {
      // The result is null for a JSON literal null; parse errors are caught and also give null.
      return JsonConvert.DeserializeObject<T>(json);
    }
    catch (Exception ex)
    {
      Logger.Log($"Unable to deserialize '{CacheName}' cache. Exception occurred: '{ex.Message}'", ConsoleColor.DarkYellow);
    }

    return null;
  }

  /// <summary>
  /// Converts the current instance to a JSON string.
  /// </summary>
  /// <returns>A JSON string representing the current cache data.</returns>
  public string ToJson()
  {
    Logger.Log($"Attempting to serialize '{CacheName}' cache to JSON string", ConsoleColor.DarkYellow);

    return JsonConvert.SerializeObject(this, Formatting.None);
  }

  /// <summary>
  /// Clears all cache files from the cache directory.
  /// </summary>
  public static void ClearAllCacheFiles()
  {
    Logger.Log("Clearing cache directory of all files", ConsoleColor.DarkYellow);

    string directory = GetCacheDirectory();
    if (!Directory.Exists(directory))
    {
      Logger.Log($"Cache directory '{directory}' does not exist", ConsoleColor.DarkYellow);
      return;
    }

    // Every file in the shared cache folder is deleted, whatever its type, and one failed delete
    // does not stop the rest.
    foreach (var file in Directory.GetFiles(directory))
    {
      try
      {
        File.Delete(file);
        Logger.Log($"Removed '{file}'", ConsoleColor.DarkYellow);
      }
      catch (Exception ex)
      {
        Logger.Log($"Unable to delete cache file '{file}'. Exception occurred: '{ex.Message}'", ConsoleColor.DarkYellow);
      }
    }
  }

  /// <summary>
  /// Clears all cache files of the specific cache type from the cache directory.
  /// </summary>
  public static void ClearCacheFiles()
  {
    Logger.Log($"Clearing cache directory of all '{CacheName}' files", ConsoleColor.DarkYellow);

    string directory = GetCacheDirectory();

    if (!Directory.Exists(directory))
    {
      Logger.Log($"Cache directory '{directory}' does not exist", ConsoleColor.DarkYellow);
      return;
    }

    foreach (var file in Directory.GetFiles(directory))
    {
      try
      {
        // Files that vanish during the loop are skipped, and only this type's suffix is matched.
        if (!File.Exists(file) || !file.EndsWith($"{CacheName}.{FILE_EXTENSION}"))
          continue;

        File.Delete(file);
        Logger.Log($"Removed '{file}'", ConsoleColor.DarkYellow);
      }
      catch (Exception ex)
      {
        Logger.Log($"Unable to delete cache file '{file}'. Exception occurred: '{ex.Message}'", ConsoleColor.DarkYellow);
      }
    }
  }

  /// <summary>
  /// Clears the cache for a specific product and optional file name prefix.
  /// </summary>
  /// <param name="productName">The name of the product for which to clear the cache.</param>
  /// <param name="fileNamePrefix">Optional file name prefix for the cache file.</param>
  public static void ClearCache(string productName, string fileNamePrefix = "")
  {
    Logger.Log($"Clearing '{CacheName}' cache for '{productName}'", ConsoleColor.DarkYellow);

    // An empty name is rejected here, while a null name would otherwise have become the "Unknown"
    // file name.
    if (string.IsNullOrEmpty(productName))
    {
      Logger.Log($"Product name must be set before clearing '{CacheName}' cache", ConsoleColor.DarkYellow);
      return;
    }

    string path = GetFilePath(productName, fileNamePrefix);

    if (!File.Exists(path))
    {
      Logger.Log($"Cache file '{path}' does not exist", ConsoleColor.DarkYellow);
      return;
    }

    try
    {
      File.Delete(path);
      Logger.Log($"Removed '{path}'", ConsoleColor.DarkYellow);
    }
    catch (Exception ex)
    {
      Logger.Log($"Unable to delete cache file '{path}'. Exception occurred: '{ex.Message}'", ConsoleColor.DarkYellow);
    }
  }

  /// <summary>
  /// Clears the cache from the file associated with this cache instance.
  /// </summary>
  public void ClearCache()
  {
    Logger.Log($"Clearing '{CacheName}' cache file '{SavedFileName}'", ConsoleColor.DarkYellow);

    // This is empty until the instance has been read from disk or saved.
    if (string.IsNullOrEmpty(SavedFileName))
    {
      Logger.Log("Cache file path is not set", ConsoleColor.DarkYellow);
      return;
    }
    if (!File.Exists(SavedFileName))
    {
      Logger.Log($"Cache file '{SavedFileName}' does not exist", ConsoleColor.DarkYellow);
      return;
    }

    try
    {
      File.Delete(SavedFileName);
      Logger.Log($"Removed '{SavedFileName}'", ConsoleColor.DarkYellow);
    }
    catch (Exception ex)
    {
      Logger.Log($"Unable to delete cache file '{SavedFileName}'. Exception occurred: '{ex.Message}'", ConsoleColor.DarkYellow);
    }
  }

  /// <summary>
  /// Retrieves the directory path where cache and analytics files are stored.
  /// This method uses the local application data folder specific to the OS.
  /// </summary>
  /// <returns>The directory path for cache storage.</returns>
  static string GetCacheDirectory()
  {
    return Util.GetLocalIronSoftwareAppDataDirectory(CACHE_DIRECTORY);
  }

  /// <summary>
  /// Generates the file name for the cache based on product name, optional prefix, and cache file extension.
  /// </summary>
  /// <param name="productName">The product name for which the file is being generated.</param>
  /// <param name="fileNamePrefix">Optional prefix to append to the file name.</param>
  /// <returns>The generated file name.</returns>
  static string GetFileName(string productName, string fileNamePrefix)
  {
    // Prefix "A", product "Pdf" and cache name "Validation" give "A.Pdf.Validation.cache".
    return (string.IsNullOrEmpty(fileNamePrefix) ? "" : fileNamePrefix + ".") + 
      (productName ?? "Unknown") + $".{CacheName}.{FILE_EXTENSION}";
  }

  /// <summary>
  /// Constructs the full file path for the cache file based on the product name and optional prefix.
  /// </summary>
  /// <param name="productName">The product name.</param>
  /// <param name="fileNamePrefix">The optional file name prefix.</param>
  /// <returns>The full path of the cache file.</returns>
  static string GetFilePath(string productName, string fileNamePrefix)
  {
    Logger.Log($"Getting '{CacheName}' cache file path for '{productName}'", ConsoleColor.DarkYellow);

    string directory = GetCacheDirectory();
    string fileName = GetFileName(productName, fileNamePrefix);

    string path = Path.Combine(directory, fileName);

    Logger.Log($"'{CacheName}' cache file path is '{path}'", ConsoleColor.DarkYellow);

    return path;
  }

  /// <summary>
  /// Decrypts the contents of a cache file and returns the decrypted string.
  /// </summary>
  /// <param name="filePath">The path to the cache file to decrypt.</param>
  /// <returns>The decrypted contents of the cache file, or null if decryption failed.</returns>
  static string? DecryptFile(string filePath)
  {
    Logger.Log($"Attempting to decrypt '{CacheName}' cache file", ConsoleColor.DarkYellow);
      
    try
    {
      using (var fs = new FileStream(filePath, FileMode.Open))
      {
        // A single Read call is assumed to fill the whole buffer.
        byte[] encrypted = new byte[fs.Length];
        fs.Read(encrypted, 0, encrypted.Length);
        // Decryption errors are caught below and give null, which the caller treats as no cache.
        return Util.DecryptByteArray(encrypted);
      }
    }
    catch(Exception ex)
    {
      Logger.Log($"Unable to read '{CacheName}' cache file. Exception occurred: '{ex.Message}'", ConsoleColor.DarkYellow);
    }

    return null;
  }

  /// <summary>
  /// Reads the contents of a plain text cache file and returns the content as a string.
  /// </summary>
  /// <param name="filePath">The path to the cache file to read.</param>
  /// <returns>The contents of the cache file, or null if reading failed.</returns>
  static string? ReadPlainTextFile(string filePath)
  {
    Logger.Log($"Attempting to read plain text '{CacheName}' cache file", ConsoleColor.DarkYellow);

    try
    {
      return File.ReadAllText(filePath);
    }
    catch (Exception ex)
    {
      Logger.Log($"Unable to read '{CacheName}' cache file. Exception occurred: '{ex.Message}'", ConsoleColor.DarkYellow);
    }

    return null;
  }

  /// <summary>
  /// Encrypts the provided content and writes it to a specified file path.
  /// </summary>
  /// <param name="content">The content to be encrypted and written to the file.</param>
  /// <param name="filePath">The path where the encrypted file will be saved.</param>
  static void EncryptToFile(string content, string filePath)
  {
    Logger.Log($"Attempting to encrypt cache file '{filePath}'", ConsoleColor.DarkYellow);

    // Encryption runs outside the try block, so an encryption error reaches the caller while a
    // write error is only logged.
    byte[] encryptedCache = Util.EncryptToByteArray(content);
    try
    {
      // FileMode.Create truncates any existing file before it is rewritten.
      using (FileStream fs = new FileStream(filePath, FileMode.Create))
      {
        fs.Write(encryptedCache, 0, encryptedCache.Length);
        Logger.Log($"Successfully encrypted and saved to disk '{CacheName}' cache file", ConsoleColor.DarkYellow);
      }
    }
    catch (Exception ex)
    {
      Logger.Log($"Unable to write cache file '{filePath}'. Exception occurred: '{ex.Message}'", ConsoleColor.DarkYellow);
    }
  }

  /// <summary>
  /// Saves the provided JSON content as a plain text file to the specified file path.
  /// </summary>
  /// <param name="json">The JSON content to save as a text file.</param>
  /// <param name="filePath">The destination file path where the file will be saved.</param>
  void SaveAsPlainTextFile(string json, string filePath)
  {
    try
    {
      File.WriteAllText(filePath, json);
      Logger.Log($"Successfully saved to disk '{CacheName}' cache file", ConsoleColor.DarkYellow);
    }
    catch (Exception ex)
    {
      Logger.Log($"Unable to write cache file '{filePath}'. Exception occurred: '{ex.Message}'", ConsoleColor.DarkYellow);
    }
  }
}

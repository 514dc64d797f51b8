using System.Security.Cryptography;
using System.Text;

namespace IronSoftware.Licenses.Common;

/// <summary>
/// Helpers shared by the licensing caches.
/// </summary>
public static class Util
{
  /// <summary>
  /// The key of the cache encryption. Caches are local to the machine that wrote them; the
  /// encryption keeps them from being read or edited by hand, it is not a secret between machines.
  /// </summary>
  private static readonly byte[] CacheKey = SHA256.HashData(Encoding.UTF8.GetBytes(typeof(Util).FullName));

  /// <summary>
  /// The folder "IronSoftware/{subDirectory}" in the user's local application data folder
  /// (%LOCALAPPDATA% on Windows, $XDG_DATA_HOME or ~/.local/share elsewhere), created if missing.
  /// </summary>
  public static string GetLocalIronSoftwareAppDataDirectory(string subDirectory)
  {
    var directory = Path.Combine(
      Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create),
      "IronSoftware",
      subDirectory);
    Directory.CreateDirectory(directory);
    return directory;
  }

  /// <summary>
  /// AES-256-CBC of the UTF-8 text; the random IV comes first in the result.
  /// </summary>
  public static byte[] EncryptToByteArray(string text)
  {
    using var aes = Aes.Create();
    aes.Key = CacheKey;
    aes.GenerateIV();
    var encrypted = aes.EncryptCbc(Encoding.UTF8.GetBytes(text), aes.IV);
    return aes.IV.Concat(encrypted).ToArray();
  }

  /// <summary>
  /// Reverses EncryptToByteArray; throws CryptographicException for data it did not write.
  /// </summary>
  public static string DecryptByteArray(byte[] data)
  {
    using var aes = Aes.Create();
    aes.Key = CacheKey;
    var iv = data.Take(16).ToArray();
    return Encoding.UTF8.GetString(aes.DecryptCbc(data.AsSpan(16), iv));
  }

  /// <summary>
  /// Text the key validator sends: the base64 of bytes encrypted as EncryptToByteArray does.
  /// </summary>
  public static string DecryptString(string text)
  {
    return DecryptByteArray(Convert.FromBase64String(text));
  }

  /// <summary>
  /// The character that starts the next query parameter of the URL: '&amp;' if it already has a
  /// query, else '?'.
  /// </summary>
  public static string GetQueryStringStart(string url)
  {
    return url.Contains('?') ? "&" : "?";
  }

  /// <summary>
  /// The text with each key of <paramref name="replacements"/> replaced by its value.
  /// </summary>
  public static string ReplaceSensitiveData(string text, Dictionary<string, string> replacements)
  {
    foreach (var replacement in replacements)
    {
      text = text?.Replace(replacement.Key, replacement.Value);
    }

    return text;
  }

  /// <summary>
  /// True while a debugger is attached outside a container.
  /// </summary>
  public static bool DevelopmentEnvironmentDetected()
  {
    var isInContainer =
      string.Equals(Environment.GetEnvironmentVariable("DOTNET_RUNNING_IN_CONTAINER"), "true") ||
      File.Exists("/.dockerenv");

    return System.Diagnostics.Debugger.IsAttached && !isInContainer;
  }
}

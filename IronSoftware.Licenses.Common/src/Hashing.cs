using System.Security.Cryptography;
using System.Text;

namespace IronSoftware.Licenses.Common;

/// <summary>
/// Checksums of cache contents.
/// </summary>
public static class Hashing
{
  /// <summary>
  /// SHA-256 of the UTF-8 text, as upper-case hex.
  /// </summary>
  public static string Hash2(string text)
  {
    return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(text ?? "")));
  }
}

using System.Reflection;

namespace IronSoftware.Licenses.Common;

/// <summary>
/// A product known only by its name, such as the one a key's first segment names.
/// </summary>
public class LicensedProduct : ILicensedProduct
{
  public LicensedProduct(string productName)
  {
    Name = productName;
  }

  public string Name { get; }

  public Assembly Assembly => typeof(LicensedProduct).Assembly;

  public DateTime BuildTime => File.GetLastWriteTimeUtc(Assembly.Location);

  // A product known by name only has no pages of its own; messages fall back to the general ones.
  public string LicensingUrl => null;

  public string LicensingDocumentUrl => null;

  public string LicensingExtensionsUrl => null;

  public string LicensingHowToUrl => null;

  public string SupportUrl => null;
}

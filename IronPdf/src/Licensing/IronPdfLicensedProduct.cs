using System;
using System.IO;
using System.Reflection;
using IronSoftware.Licenses;

namespace IronPdf.Licensing
{
    /// <summary>
    /// The PDF engine as a licensed product. Its name is the one a key in the configuration is
    /// looked up under ("Name.LicenseKey").
    /// </summary>
    public class IronPdfLicensedProduct : ILicensedProduct
    {
        public Assembly Assembly => typeof(IronPdfLicensedProduct).Assembly;

        public DateTime BuildTime => File.GetLastWriteTimeUtc(Assembly.Location);

        public string Name => nameof(IronPdf);

        // The licensing page the text-extraction notice and the watermark link point to.
        public string LicensingUrl => "https://pdf-docs.example/licensing/";

        public string LicensingDocumentUrl => LicensingUrl;

        public string LicensingExtensionsUrl => LicensingUrl;

        public string LicensingHowToUrl => LicensingUrl;

        public string SupportUrl => "https://support.example/licensing";
    }
}

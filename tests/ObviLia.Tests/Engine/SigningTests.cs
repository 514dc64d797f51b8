using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using IronPdf.Signing;
using IronSoftware.Pdfium.Dom.Signing;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Cms;
using Xunit;

namespace ObviLia.Tests.Engine
{
    /// <summary>
    /// The CMS signature written into a saved document's /Contents placeholder verifies over its
    /// byte range, and stops verifying once a signed byte changes.
    /// </summary>
    public class SigningTests
    {
        [Fact]
        public void SignatureWrittenIntoThePlaceholderVerifiesUntilTheBytesChange()
        {
            using var rsa = RSA.Create(2048);
            var request = new CertificateRequest("CN=ObviLia Test Signer", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            using var certificate = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(1));
            var signature = new PdfSignature(certificate.Export(X509ContentType.Pfx, "pw"), "pw");

            var data = Encoding.ASCII.GetBytes("%PDF-1.7 signed body /Contents <" + new string('0', 16384) + "> tail");
            var start = Array.IndexOf(data, (byte)'<');
            var end = Array.IndexOf(data, (byte)'>') + 1;
            var byteRange = new[] { 0, start, end, data.Length - end };

            SigningHelpers.UpdateSignatureHash(data, signature, byteRange);

            var contents = Convert.FromHexString(Encoding.ASCII.GetString(data, start + 1, end - start - 2));
            bool Verify(byte[] bytes) => SigningHelpers.VerifySignatures(new List<PdfPkcs7> { new PdfPkcs7(contents) { ByteRange = byteRange } }, bytes).Single().Valid;

            var signed = new CmsSignedData(Org.BouncyCastle.Asn1.Cms.ContentInfo.GetInstance(new Asn1InputStream(contents).ReadObject()));
            Assert.Equal("2.16.840.1.101.3.4.2.1", signed.GetSignerInfos().GetSigners().Single().DigestAlgOid);
            Assert.True(Verify(data));
            data[3] ^= 1;
            Assert.False(Verify(data));
        }
    }
}

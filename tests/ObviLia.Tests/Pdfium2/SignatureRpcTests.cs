/*
 * Exercises the server's signature calls end to end. Documents are created, drawn on and saved
 * through the shared ServerFixture client. They are signed by streaming an info message followed
 * by 1000-byte chunks of a PKCS#12 certificate, and then counted, read back, verified, given an
 * image or stripped of signatures. The certificate is generated in memory when the class is first
 * used. Because the class is in the Server collection, its tests run one at a time alongside the
 * other server tests.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Dalranor;
using Google.Protobuf;
using Grpc.Core;
using ObviLia.Tests.Server;
using Xunit;
using static ObviLia.Tests.Pdfium2.Rpc;

namespace ObviLia.Tests.Pdfium2
{
    /// <summary>
    /// Signing documents made through the server with a certificate made here, and reading,
    /// verifying and removing the signatures.
    /// </summary>
    [Collection("Server")]
    public class SignatureRpcTests
    {
        /// <summary>
        /// Every test that passes no certificate signs with this one and the password "pw".
        /// </summary>
        private static readonly byte[] Certificate = MakeCertificate();
        private readonly ServerFixture _server;
        private readonly IronPdfService.IronPdfServiceClient _client;

        public SignatureRpcTests(ServerFixture server)
        {
            _server = server;
            _client = server.Client;
        }

        /// <summary>A certificate with its key, as PKCS#12 bytes under the password "pw"; self-signed, or issued by a CA of that name.</summary>
        private static byte[] MakeCertificate(string issuer = null)
        {
            // This is the signer's key pair; its private key must end up in the exported file for
            // signing to work.
            using var rsa = RSA.Create(2048);
            var request = new CertificateRequest("CN=ObviLia Test Signer", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            if (issuer != null)
            {
                using var caKey = RSA.Create(2048);
                var caRequest = new CertificateRequest("CN=" + issuer, caKey, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                // This marks the issuer as a certificate authority, with no path length limit and
                // the extension critical, so it may issue the signer's certificate.
                caRequest.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
                // The CA is valid from two days before now to two days after, which encloses the
                // issued certificate's one day either side; Create refuses a child that outlives
                // its issuer.
                using var ca = caRequest.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-2), DateTimeOffset.UtcNow.AddDays(2));
                // The serial number is a single byte. Create returns the certificate without a
                // private key.
                using var issued = request.Create(ca, DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(1), new byte[] { 1 });
                // The signer's private key is attached before export; the CA itself is not put
                // into the PFX.
                return issued.CopyWithPrivateKey(rsa).Export(X509ContentType.Pfx, "pw");
            }
            // CreateSelfSigned keeps the key attached, so the certificate exports directly.
            using var certificate = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(1));
            return certificate.Export(X509ContentType.Pfx, "pw");
        }

        /// <summary>
        /// The defaults match the generated certificate. A null permission or date leaves that
        /// field unset in the request.
        /// </summary>
        private PdfiumSignResultP Sign(PdfDocumentP document, string password = "pw", int? permission = 1, byte[] certificate = null, DateTime? date = null)
        {
            var info = new PdfiumSignRequestStreamP.Types.InfoP
            {
                Document = document, Password = password, SigningReason = "Approval", SigningLocation = "Here",
                SignaturePermission = permission is int p ? new PdfiumSignaturePermissionsP { EnumValue = p } : null,
                SignatureDate = date is DateTime d ? Google.Protobuf.WellKnownTypes.Timestamp.FromDateTime(d) : null
            };
            // The info message goes first and the certificate bytes follow in 1000-byte chunks, so
            // a larger certificate spans several messages.
            return Send(_client.Pdfium_Signature_Sign(), Chunks(certificate ?? Certificate, 1000).Select(c => new PdfiumSignRequestStreamP { CertificateFileBytesChunk = c })
                .Prepend(new PdfiumSignRequestStreamP { Info = info }));
        }

        private int Count(PdfDocumentP document) =>
            _client.Pdfium_Signature_GetSignatureCount(new PdfiumGetSignatureCountRequestP { Document = document }).Result;

        /// <summary>A one-page document with text, signed once.</summary>
        private PdfDocumentP Signed()
        {
            var document = _server.NewDocument();
            _server.DrawText(document, "Contract");
            // The first signature must report 0 in Result; the tests below address it as index 0.
            Assert.Equal(0, Sign(document).Result);
            return document;
        }

        [Fact]
        public void SignAddsASignatureThatTheSavedBytesKeep()
        {
            var document = Signed();

            // Saving and reopening makes the count come from the written bytes rather than from
            // the in-memory document.
            var saved = _server.FromBytes(_server.GetBytes(document));

            Assert.Equal(1, Count(saved));
            var text = System.Text.Encoding.Latin1.GetString(_server.GetBytes(saved));
            Assert.Contains("/Reason(Approval)", text);
            Assert.Contains("/SubFilter/adbe.pkcs7.detached", text);
        }

        [Fact]
        public void SignWritesASummerDateWithTheSummerOffset()
        {
            // TZ is remembered so finally can restore it; ClearCachedData makes TimeZoneInfo read
            // the local zone again.
            var zone = Environment.GetEnvironmentVariable("TZ");
            Environment.SetEnvironmentVariable("TZ", "Europe/Berlin");
            TimeZoneInfo.ClearCachedData();
            try
            {
                var document = _server.NewDocument();

                Assert.Null(Sign(document, date: new DateTime(2024, 7, 1, 10, 0, 0, DateTimeKind.Utc)).Exception);

                // 10:00 UTC on 1 July is 12:00 in Berlin under summer time (UTC+2), which gives
                // D:20240701120000+02'00' in the /M entry.
                Assert.Contains("/M(D:20240701120000+02'00')", System.Text.Encoding.Latin1.GetString(_server.GetBytes(document)));
            }
            finally
            {
                Environment.SetEnvironmentVariable("TZ", zone);
                TimeZoneInfo.ClearCachedData();
            }
        }

        [Fact]
        public void SignNamesTheCertificatesSubjectNotItsIssuer()
        {
            var document = _server.NewDocument();

            // A separate CA makes the subject and the issuer differ, so the test can tell which
            // one /Name is taken from.
            Assert.Null(Sign(document, certificate: MakeCertificate("ObviLia Test CA")).Exception);

            var saved = System.Text.Encoding.Latin1.GetString(_server.GetBytes(document));
            Assert.Contains("/Name(ObviLia Test Signer)", saved);
            Assert.DoesNotContain("ObviLia Test CA", saved);
        }

        [Fact]
        public void SignWithAWrongCertificatePasswordIsReportedInTheReply()
        {
            var document = _server.NewDocument();

            // The password "wrong" does not open the PFX; the failure comes back in the reply's
            // Exception, and no signature is added.
            var result = Sign(document, "wrong");

            Assert.NotNull(result.Exception);
            Assert.Equal(0, Count(document));
        }

        [Fact]
        public void SignWithNoPermissionSignsWithTheDefault()
        {
            var document = _server.NewDocument();

            // A null permission leaves SignaturePermission unset in the request.
            Assert.Null(Sign(document, permission: null).Exception);

            Assert.Equal(1, Count(document));
        }

        [Fact]
        public void GetSignatureCountCountsTheSignatures()
        {
            var document = Signed();
            // The second signature goes on the same document without saving in between.
            Sign(document);

            Assert.Equal(2, Count(document));
        }

        [Fact]
        public void GetSignatureByteRangeCoversTheSavedFileAroundTheContents()
        {
            var document = Signed();
            var bytes = _server.GetBytes(document);

            // The four numbers are two offset and length pairs: the bytes before the signature
            // contents and the bytes after them.
            var range = _client.Pdfium_Signature_GetSignatureByteRange(new PdfiumGetSignatureByteRangeRequestP { Document = document, Index = 0 }).Result.Items;

            Assert.Equal(4, range.Count);
            Assert.Equal(0, range[0]);
            // range[1] is where the hex contents start, at '<'. range[2] starts just after '>',
            // and range[2] + range[3] reaches the end of the file.
            Assert.Equal((byte)'<', bytes[range[1]]);
            Assert.Equal((byte)'>', bytes[range[2] - 1]);
            Assert.Equal(bytes.Length, range[2] + range[3]);
        }

        [Fact]
        public void GetVerifiedSignatureGivesTheSignaturesOfTheSentBytes()
        {
            var bytes = _server.GetBytes(Signed());
            var document = _server.FromBytes(bytes);

            // The info message names the reopened document, and the saved bytes follow in
            // 4096-byte chunks.
            var result = Send(_client.Pdfium_Signature_GetVerifiedSignature(), Chunks(bytes).Select(c => new PdfiumGetVerifiedSignatureRequestStreamP { DataChunk = c })
                .Prepend(new PdfiumGetVerifiedSignatureRequestStreamP { Info = new() { Document = document } }));

            var signature = Assert.Single(result.VerifiedSignatures.VerifiedSignatures);
            Assert.Equal(("Approval", "Here"), (signature.SigningReason, signature.SigningLocation));
            // Unlicensed saves are watermarked after signing and the signature is not hashed again.
            Assert.False(signature.IsValid);
        }

        [Fact]
        public void GetVerifiedSignatureWithNoBytesVerifiesTheStoredDocument()
        {
            // Signing happens outside the server with a local engine, so the signed bytes are not
            // watermarked afterwards as server saves are.
            var engine = new IronPdf.Engines.Pdfium.LocalPdfClient();
            var id = engine.OpenDocument(_server.GetBytes(_server.NewDocument()), null, null);
            var signature = new IronPdf.Signing.PdfSignature(Certificate, "pw");
            // The index AddSignature returns is stored on the signature, which is then passed to
            // GetBytes with it.
            signature.InternalIndex = engine.AddSignature(id, signature, 0, IronPdf.Signing.SignaturePermissions.NoChangesAllowed);
            var document = _server.FromBytes(engine.GetBytes(id, true, signatures: new() { signature }));

            // Only the info message is sent, with no data chunks, so the server verifies the
            // document it already holds.
            var result = Send(_client.Pdfium_Signature_GetVerifiedSignature(), new[] { new PdfiumGetVerifiedSignatureRequestStreamP { Info = new() { Document = document } } });

            // Unlike the server-signed case above, this signature checks out as valid.
            Assert.True(Assert.Single(result.VerifiedSignatures.VerifiedSignatures).IsValid);
        }

        [Fact]
        public void AddSignatureImageDrawsTheImageWhereTheSignatureIs()
        {
            var document = Signed();
            // A 120 by 60 box with its lower left corner at (300, 100).
            var info = new PdfiumAddSignatureImageRequestStreamP.Types.InfoP { Document = document, PageIndex = 0, SignatureIndex = 0, X = 300, Y = 100, DesiredWidth = 120, DesiredHeight = 60 };

            Ok(Send(_client.Pdfium_Signature_AddSignatureImage(), Chunks(Png()).Select(c => new PdfiumAddSignatureImageRequestStreamP { DataChunk = c })
                .Prepend(new PdfiumAddSignatureImageRequestStreamP { Info = info })));

            using var call = _client.Pdfium_Form_GetImageObjectCollection(new PdfiumGetImageObjectCollectionRequestP { Document = document });
            // The first streamed reply holds the page's image objects, and there must be exactly
            // one.
            Assert.True(call.ResponseStream.MoveNext().Result);
            var image = call.ResponseStream.Current.Result.Value.Single();
            // The box spans 300 to 300 + 120 = 420 across and 100 to 100 + 60 = 160 up, so the 40
            // by 20 pixel PNG is scaled to the requested size.
            Assert.Equal((300d, 100d, 420d, 160d), (image.Left, image.Bottom, image.Right, image.Top));
        }

        [Fact]
        public void RemoveSignaturesTakesEverySignatureOut()
        {
            // Reopening from the saved bytes makes the signature part of the loaded file.
            var document = _server.FromBytes(_server.GetBytes(Signed()));

            Ok(_client.Pdfium_Signature_RemoveSignatures(new PdfiumRemoveSignaturesRequestP { Document = document }));

            // Saving and reopening again makes the count reflect the written file after the
            // removal.
            Assert.Equal(0, Count(_server.FromBytes(_server.GetBytes(document))));
        }
    }
}

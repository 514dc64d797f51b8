using System;
using System.IO;
using System.Linq;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Cms;
using Org.BouncyCastle.Asn1.Pkcs;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Utilities.Collections;
using ContentInfo = Org.BouncyCastle.Asn1.Cms.ContentInfo;
using X509Certificate = Org.BouncyCastle.X509.X509Certificate;

namespace IronSoftware.Pdfium.Dom.Signing
{
    /// <summary>
    /// The CMS (PKCS#7) signature of a PDF signature field. Made from a key and chain it signs the
    /// bytes passed to Update; made from a field's /Contents it verifies them.
    /// With SHA1 the SHA1 digest of the bytes is the signed (encapsulated) content, as
    /// adbe.pkcs7.sha1 requires; with any other digest the signature is detached
    /// (adbe.pkcs7.detached).
    /// </summary>
    internal class PdfPkcs7
    {
        private readonly AsymmetricKeyParameter _privateKey;
        private readonly X509Certificate[] _chain;
        private readonly string _hashAlgorithm;
        private readonly bool _isPss;
        private readonly byte[] _contents;
        private readonly MemoryStream _data = new MemoryStream();

        public int[] ByteRange { get; set; }
        public string Reason { get; set; }
        public string SignName { get; set; }
        public string Location { get; set; }
        public DateTime SignDate { get; set; }

        /// <summary>
        /// For verifying: contents is the field's /Contents, trailing zero padding allowed.
        /// </summary>
        public PdfPkcs7(byte[] contents)
        {
            _contents = contents;
        }

        /// <summary>
        /// For signing with the first certificate of the chain; isPss selects RSASSA-PSS padding
        /// for RSA keys.
        /// </summary>
        public PdfPkcs7(AsymmetricKeyParameter privateKey, X509Certificate[] chain, string hashAlgorithm, bool isPss)
        {
            _privateKey = privateKey;
            _chain = chain;
            _hashAlgorithm = hashAlgorithm;
            _isPss = isPss;
        }

        public void Update(byte[] buffer, int offset, int count)
        {
            _data.Write(buffer, offset, count);
        }

        /// <summary>
        /// The raw signature of the bytes as a DER octet string (adbe.x509.rsa_sha1).
        /// </summary>
        public byte[] GetEncodedPkcs1()
        {
            var signer = SignerUtilities.GetSigner(GetSignatureAlgorithm());
            signer.Init(true, _privateKey);
            var data = _data.ToArray();
            signer.BlockUpdate(data, 0, data.Length);
            return new DerOctetString(signer.GenerateSignature()).GetEncoded();
        }

        /// <summary>
        /// The DER encoded CMS SignedData. With a timestamp URL the signature value is stamped by
        /// that authority, hashed with the digest named by digestOid.
        /// </summary>
        public byte[] GetEncodedPkcs7(string tsaUrl, string digestOid)
        {
            var generator = new CmsSignedDataGenerator();
            generator.AddSignerInfoGenerator(new SignerInfoGeneratorBuilder().Build(new Asn1SignatureFactory(GetSignatureAlgorithm(), _privateKey), _chain[0]));
            generator.AddCertificates(CollectionUtilities.CreateStore(_chain));

            var data = _data.ToArray();
            var encapsulate = IsSha1;
            var content = encapsulate ? DigestUtilities.CalculateDigest("SHA1", data) : data;
            var signed = generator.Generate(new CmsProcessableByteArray(content), encapsulate);

            if (!string.IsNullOrWhiteSpace(tsaUrl))
            {
                var signer = signed.GetSignerInfos().GetSigners().First();
                var imprint = DigestUtilities.CalculateDigest(digestOid, signer.GetSignature());
                var token = new TsaClient(tsaUrl, digestOid).GetTimeStampToken(this, imprint);
                var attribute = new Org.BouncyCastle.Asn1.Cms.Attribute(PkcsObjectIdentifiers.IdAASignatureTimeStampToken, new DerSet(Asn1Object.FromByteArray(token)));
                signer = SignerInformation.ReplaceUnsignedAttributes(signer, new Org.BouncyCastle.Asn1.Cms.AttributeTable(new Asn1EncodableVector(attribute)));
                signed = CmsSignedData.ReplaceSigners(signed, new SignerInformationStore(signer));
            }

            return signed.GetEncoded();
        }

        /// <summary>
        /// True when the signature is intact over the bytes passed to Update and, for an
        /// encapsulated digest, that digest matches them. A signature that cannot be read is
        /// false.
        /// </summary>
        public bool Verify()
        {
            try
            {
                ContentInfo contentInfo;
                using (var input = new Asn1InputStream(_contents))
                {
                    contentInfo = ContentInfo.GetInstance(input.ReadObject());
                }

                var data = _data.ToArray();
                var signed = new CmsSignedData(contentInfo);
                if (signed.SignedContent != null)
                {
                    var encapsulated = new MemoryStream();
                    signed.SignedContent.Write(encapsulated);
                    if (!encapsulated.ToArray().SequenceEqual(DigestUtilities.CalculateDigest("SHA1", data)))
                    {
                        return false;
                    }
                }
                else
                {
                    signed = new CmsSignedData(new CmsProcessableByteArray(data), contentInfo);
                }

                var signer = signed.GetSignerInfos().GetSigners().First();
                var certificate = signed.GetCertificates().EnumerateMatches(signer.SignerID).FirstOrDefault();
                return certificate != null && signer.Verify(certificate);
            }
            catch (Exception e) when (e is CmsException || e is IOException || e is ArgumentException || e is InvalidOperationException)
            {
                Logger.Log($"Unreadable signature: {e.Message}", ConsoleColor.DarkYellow);
                return false;
            }
        }

        private bool IsSha1 => string.Equals(_hashAlgorithm, "SHA1", StringComparison.OrdinalIgnoreCase);

        private string GetSignatureAlgorithm()
        {
            string encryption;
            switch (_privateKey)
            {
                case RsaKeyParameters _:
                    encryption = _isPss ? "RSAANDMGF1" : "RSA";
                    break;
                case ECPrivateKeyParameters _:
                    encryption = "ECDSA";
                    break;
                case DsaPrivateKeyParameters _:
                    encryption = "DSA";
                    break;
                default:
                    throw new NotSupportedException("Unsupported signing key type " + _privateKey?.GetType().Name);
            }
            return _hashAlgorithm.ToUpperInvariant() + "WITH" + encryption;
        }
    }
}

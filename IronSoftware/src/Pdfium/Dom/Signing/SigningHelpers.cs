/*
 * Signs PDF bytes in place and checks existing signatures through BouncyCastle-backed PdfPkcs7
 * objects. To sign, UpdateSignatureHash takes the certificate's private key, builds the chain with
 * GetChain and creates a PdfPkcs7 through GetPkcs7. It then feeds it the bytes of the signed
 * ranges, encodes the result with GetPkcsContents, hex-encodes it with ConvertToHexString and
 * copies that text into the contents placeholder. To verify, VerifySignatures runs UpdateByteRange
 * for each signature over one shared stream and then calls Verify. GetPkcs7 must run before
 * GetPkcsContents, because it picks the sub-filter that the later call needs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using IronPdf;
using IronPdf.Signing;
using IronPdf.Signing.Inspection;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using VerifiedSignature = IronPdf.Signing.Inspection.VerifiedSignature;
using X509Certificate = Org.BouncyCastle.X509.X509Certificate;

namespace IronSoftware.Pdfium.Dom.Signing
{
    /// <summary>
    /// Helpers for signing with a full certificate chain using BouncyCastle.
    /// </summary>
    internal class SigningHelpers
    {

        /// <summary>
        /// Creates the PKCS object for the given key and certificate chain and returns its padded encoded contents.
        /// </summary>
        [SuppressMessage("ReSharper", "RedundantArgumentDefaultValue")]
        internal static byte[] GetContents(
            AsymmetricKeyParameter private_key, X509Certificate[] chain, string filter, string timestamp_url, string timestamp_algo, out string sub_filter)
        {
            // GetPkcs7 returns the sub-filter through the out parameter, and GetPkcsContents uses
            // it to choose PKCS#1 or PKCS#7 encoding; an unknown filter throws
            // NotSupportedException here.
            PdfPkcs7 pkcs = GetPkcs7(private_key, chain, filter, out sub_filter);
            byte[] pkcsContents = GetPkcsContents(pkcs, filter, sub_filter, timestamp_url, timestamp_algo);

            return pkcsContents;
        }

        public static List<X509Certificate2> GetChain(X509Certificate2 leafCert)
        {
            // A certificate whose subject equals its issuer issued itself, so it is returned alone
            // and no chain is built.
            var isLeaf = leafCert.Subject == leafCert.Issuer;
            if (isLeaf)
            {
                return new List<X509Certificate2> { leafCert };
            }

            var certChain = new X509Chain();
            // Revocation is not checked, so building the chain does no revocation lookup.
            certChain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;

            var built = certChain.Build(leafCert);
            var certs = new List<X509Certificate2>();

            // X509Chain lists its elements from the leaf towards the root, and that order is kept;
            // a chain of one element or fewer falls back to just the given certificate.
            if (certChain.ChainElements.Count > 1)
            {
                for (var i = 0; i < certChain.ChainElements.Count; i++)
                {
                    certs.Add(certChain.ChainElements[i].Certificate);
                }
            }
            else
            {
                certs.Add(leafCert);
            }

            return certs;
        }

        /// <summary>
        /// signatureByteRange holds start/length pairs, and the signature is written into the same
        /// array that is returned. The hex text starts at signatureByteRange[1] + 1; for ranges {0,
        /// 1000, …} it begins at byte 1001, which skips the byte at 1000.
        /// </summary>
        internal static byte[] UpdateSignatureHash(byte[] bytes, PdfSignature sig, int[] signatureByteRange)
        {
            // https://stackoverflow.com/q/43043483
            if (sig == null)
            {
                throw new ArgumentNullException(nameof(sig),
                    "Invalid (null) PDF signature when updating signature hash");
            }
            var x509RawData = sig.GetRawCertificate;
            var privKey = x509RawData.PrivateKey;
            if (privKey == null)
            {
                throw new KeyException("The provided certificate does not contain a private key. Please check your certificate and ensure it was exported with the private key included.");
            }
            // The .NET key is turned into a BouncyCastle key pair, and only its private half is
            // used.
            var pk = DotNetUtilities.GetKeyPair(privKey).Private;
            var certChain = GetChain(x509RawData);

            // Because the filter is fixed to Adobe.PPKMS, GetPkcs7 chooses SHA256 with isPss set
            // and the sub-filter adbe.pkcs7.detached.
            string filter = "Adobe.PPKMS";
            PdfPkcs7 pkcs;
            string sub_filter;

            //Create the PKCS#7 from the key and the certificate chain
            pkcs = GetPkcs7(pk, certChain.Select(DotNetUtilities.FromX509Certificate).ToArray(),
                filter,
                out sub_filter);

            // Read the bytes in the signed ranges and update pkcs
            using (RangeStream rs = new RangeStream(bytes, signatureByteRange))
            {
                byte[] range_buffer = new byte[8 << 10];
                // Reads the signed ranges in 8 KiB blocks until Read returns 0. Each block's rb
                // bytes go to pkcs.Update in the loop's increment clause, which is why the loop
                // body is empty.
                for (int rb; (rb = rs.Read(range_buffer, 0, range_buffer.Length)) > 0; pkcs.Update(range_buffer, 0, rb)) ;

            }
            // Create the signature
            string digestAlgoOID = null;
            // Maps the timestamp hash choice to a digest OID (SHA-256, SHA-512 or SHA-1). SHA1 and
            // any value not listed both get the SHA-1 OID.
            switch (sig.TimestampHashAlgorithm)
            {
                case TimestampHashAlgorithms.SHA256:
                    digestAlgoOID = "2.16.840.1.101.3.4.2.1";
                    break;
                case TimestampHashAlgorithms.SHA512:
                    digestAlgoOID = "2.16.840.1.101.3.4.2.3";
                    break;
                case TimestampHashAlgorithms.SHA1:
                default:
                    // Use SHA1 instead.
                    digestAlgoOID = "1.3.14.3.2.26";
                    break;
            }

            // The filter is not Adobe.PPKLite, so the encoded contents end with 64 zero bytes.
            var bufferedContents = GetPkcsContents(pkcs, filter, sub_filter,
                    sig.TimeStampUrl, digestAlgoOID);

            // Each byte becomes two lowercase hex characters, so the text written is twice as long
            // as bufferedContents. If the placeholder region of bytes is shorter than that,
            // Array.Copy throws.
            string bufferedHexContents = ConvertToHexString(bufferedContents);


            var bufferedBytes = Encoding.ASCII.GetBytes(bufferedHexContents);

            // write the hex contents into the placeholder in "bytes"
            Array.Copy(bufferedBytes, 0, bytes, signatureByteRange[1] + 1, bufferedBytes.Length);

            return bytes;
        }

        /// <summary>
        /// A single MemoryStream over data serves every signature, and each signature reads its own
        /// byte ranges before Verify runs. Two of the VerifiedSignature arguments are passed as
        /// empty strings.
        /// </summary>
        internal static List<VerifiedSignature> VerifySignatures(List<PdfPkcs7> signatures, byte[] data)
        {
            var verifiedSignature = new List<VerifiedSignature>();

            //Update each signature to get its byte_range from the stream
            using (MemoryStream ms = new MemoryStream(data))
            {
                for (int i = 0; i < signatures.Count; i++)
                {
                    var signature = signatures[i];

                    // UpdateByteRange seeks from the beginning of the stream for each range, so
                    // the position left by the previous signature does not matter.
                    UpdateByteRange(signature, ms);

                    var verified = signature.Verify();

                    var sign = new VerifiedSignature(
                        "",
                        signature.SignName,
                        signature.Reason,
                        signature.Location,
                        "",
                        signature.SignDate,
                        verified);

                    verifiedSignature.Add(sign);
                }
            }

            return verifiedSignature;
        }

        internal static PdfPkcs7 GetPkcs7(AsymmetricKeyParameter privateKey, X509Certificate[] chain,
            string filter, out string subFilter)
        {
            string hashAlgorithm;
            bool isPss;
            // Each supported filter sets the hash, the sub-filter and isPss. Only Adobe.PPKLite
            // uses SHA1 with the sub-filter adbe.x509.rsa_sha1, and only Adobe.PPKMS sets isPss.
            switch (filter)
            {
                case "Adobe.PPKLite":
                    hashAlgorithm = "SHA1";
                    subFilter = "adbe.x509.rsa_sha1";
                    isPss = false;
                    break;
                case "Adobe.PPKMS":
                    hashAlgorithm = "SHA256";
                    subFilter = "adbe.pkcs7.detached";
                    isPss = true;
                    break;
                case "VeriSign.PPKVS":
                    hashAlgorithm = "SHA256";
                    subFilter = "adbe.pkcs7.detached";
                    isPss = false;
                    break;
                default:
                    throw new NotSupportedException("Digital signature filter '" + filter + "' is not supported");
            }

            var pkcs = new PdfPkcs7(privateKey, chain, hashAlgorithm, isPss);
            return pkcs;
        }

        internal static byte[] GetPkcsContents(
            PdfPkcs7 pkcs, string filter, string subFilter, string timestampUrl, string timestampAlgo)
        {
            byte[] p;
            // Only the adbe.x509.rsa_sha1 sub-filter gets PKCS#1 encoding. All others get PKCS#7
            // encoding, which receives the timestamp URL and algorithm.
            if (subFilter == "adbe.x509.rsa_sha1")
            {
                p = pkcs.GetEncodedPkcs1();
            }
            else
            {
                p = pkcs.GetEncodedPkcs7(timestampUrl, timestampAlgo);
            }

            int spaceAvailable = p.Length;
            // For example, a 3000-byte PKCS#7 under Adobe.PPKMS gives a 3064-byte result whose
            // last 64 bytes are zero. Adobe.PPKLite output is returned with no padding.
            int padding = (filter == "Adobe.PPKLite" ? 0 : 64);
            spaceAvailable += padding;

            var outp = new byte[spaceAvailable];

            Array.Copy(p, outp, p.Length);

            for (int k = p.Length; k < spaceAvailable; ++k)
            {
                outp[k] = 0;
            }

            return outp;
        }

        /// <summary>
        /// ByteRange is read as start/length pairs, and i moves forward twice for each pair. For
        /// {0, 1000, 5000, 2000} this hashes bytes 0–999 and then bytes 5000–6999.
        /// </summary>
        internal static void UpdateByteRange(PdfPkcs7 pkcs7, Stream stream)
        {
            var rg = pkcs7.ByteRange;

            var buf = new byte[8192];
            for (int i = 0; i < rg.Length; i++)
            {
                var start = rg[i];
                var length = rg[++i];

                stream.Seek(start, SeekOrigin.Begin);

                while (length > 0)
                {
                    // Each read asks for no more than the bytes left in the range. If the stream
                    // ends early, Read returns 0 and the range stops short without an error.
                    var rd = stream.Read(buf, 0, Math.Min(length, buf.Length));
                    if (rd <= 0)
                        break;

                    length -= rd;
                    pkcs7.Update(buf, 0, rd);
                }
            }
        }

        /// <summary>
        /// Produces two lowercase hex digits per byte with no separators; {0x0A, 0xFF} becomes
        /// "0aff".
        /// </summary>
        internal static string ConvertToHexString(byte[] bytes)
        {
            var sb = new StringBuilder(bytes.Length * 2);

            foreach (byte b in bytes)
            {
                sb.AppendFormat("{0:x2}", b);
            }

            string bufferedHexContents = sb.ToString();
            return bufferedHexContents;
        }
    }
}

/*
 * Loads a signing certificate with its private key from a file path, raw bytes, Base64 text or an
 * existing X509Certificate2. It carries that certificate with the password, timestamp server URL,
 * hash choice and optional visible image for the signing code to use. Every constructor funnels
 * through SetRawCertificate, which stores the certificate and then fills SigningContact from the
 * subject's CN entry, so assignments made afterwards override that default. FromBase64 strips text
 * armor and line breaks and then defers to the byte-array constructor. The image helpers replace
 * SignatureImage, and InternalName and InternalIndex are plain storage with no logic.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using IronSoftware.Drawing;


namespace IronPdf.Signing
{
    /// <summary>
    /// Represents a digital signature for PDF documents.
    /// </summary>
    public class PdfSignature 
    {
        internal string _internalName;
        /// <summary>
        /// Starts at -1 and changes only through InternalIndex.
        /// </summary>
        internal int _internalIndex = -1;
        /// <summary>
        /// Set from the Password argument of the path and byte-array constructors; the
        /// X509Certificate2 constructor leaves it null.
        /// </summary>
        internal string _password;

        /// <summary>
        /// The timestamp hash algorithm for this PDF Signature instance.
        /// Default: SHA1.
        /// Supported values: SHA1, SHA256, SHA512
        /// </summary>
        public TimestampHashAlgorithms TimestampHashAlgorithm;

        /// <summary>
        /// The timestamp URL for this PDF Signature instance, the URL required to get the signature timestamp.
        /// </summary>
        public string TimeStampUrl;

        /// <summary>
        /// The signature date.
        /// </summary>
        public DateTime? SignatureDate;

        /// <summary>
        /// The signature image.
        /// </summary>
        public PdfSignatureImage SignatureImage;
        
        /// <summary>
        /// Signing contact
        /// </summary>
        public string SigningContact;

        /// <summary>
        /// Contact information to be included with the digital signature
        /// </summary>
        public string ContactInformation;
        
        /// <summary>
        /// Signing location
        /// </summary>
        public string SigningLocation;
        
        /// <summary>
        /// Signing reason.
        /// </summary>
        public string SigningReason;
        
        /// <summary>
        /// Creates a PDF Signature instance from a Base64 encoded PKCS#12-1 digital signatures, or digital certificate .p7b file.
        /// </summary>
        /// <param name="Base64">The PKCS#12-1 digital signatures Base64 encoded string eg. MIIWIQYJKoZIhvcNAQcCoIIWEjCCFg4                            </param>
        /// <param name="Password">The password for the digital signature.</param>
        /// <param name="TimeStampUrl">The URL of a optional RFC 3161 compliant timestamp service. We recommend the use of "http://timestamp.digicert.com" or ""https://freetsa.org/tsr"</param>
        public static PdfSignature FromBase64(string Base64, string Password = null, string TimeStampUrl = null)
        {
            // Removes the PKCS7 and certificate armor lines and CR/LF so only the Base64 body is
            // left; spaces, tabs or other armor labels stay and make FromBase64String throw
            // FormatException. A null Base64 argument throws NullReferenceException on the first
            // Replace.
            var base_64Fixed = Base64.Replace("-----BEGIN PKCS7-----", null)
                .Replace("-----END PKCS7-----", null)
                .Replace("-----BEGIN CERTIFICATE-----", null)
                .Replace("-----END CERTIFICATE-----", null)
                .Replace("\r", null)
                .Replace("\n", null);

            var bytes = System.Convert.FromBase64String(base_64Fixed);

            // The byte-array constructor also maps a missing-private-key error to KeyException, so
            // FromBase64 reports that case the same way.
            return new PdfSignature(bytes, Password, TimeStampUrl);
        }
        
        /// <summary>
        /// Sets the Raw .NET friendly X509Certificate2 (with key).
        /// </summary>
        /// <param name="value">New value see https://learn.microsoft.com/en-us/dotnet/api/system.security.cryptography.x509certificates.x509certificate2</param>
        internal void SetRawCertificate(X509Certificate2 value)
        {
            // Order matters: the certificate must be stored before ExtractDetails reads its
            // subject. A null certificate makes ExtractDetails throw NullReferenceException.
            GetRawCertificate = value;
            ExtractDetails();
        }

        /// <inheritdoc />
        /// <summary>
        /// Creates a PDF Signature instance from a PKCS#12-1 digital signatures file (.pfx file)
        /// </summary>
        /// <param name="exportableNativeCertificate"> A .NET friendly X509Certificate2 (with key).or digital certificate .p7b </param> 
        public PdfSignature(X509Certificate2 exportableNativeCertificate)
        {
            // Only the certificate is set here; the password and TimeStampUrl stay null, so
            // TimeStampUrl must be assigned afterwards if a timestamp server is wanted.
            SetRawCertificate(exportableNativeCertificate);
        }

        /// <summary>
        /// Creates a PDF Signature instance from a PKCS#12-1 digital signatures file (.pfx file),
        /// including the optional password and a URL for an RFC 3161 timestamp server.
        /// See: <a href="http://en.wikipedia.org/wiki/PKCS" />
        /// </summary>
        /// <param name="FilePathToCertificate">
        /// The file path to a PKCS#12-1 digital signatures file (.pfx) or digital certificate .p7b file
        /// </param>
        /// <param name="Password">The password for the digital signature file.</param>
        /// <param name="TimeStampUrl">
        /// The URL of a optional RFC 3161 compliant timestamp service.
        /// We recommend the use of "http://timestamp.digicert.com" or "https://freetsa.org/tsr"
        /// </param>
        public PdfSignature(string FilePathToCertificate, string Password, string TimeStampUrl = null)
        {
            // Exportable storage lets the private key parameters be read back out, which
            // UpdateSignatureHash relies on when it converts the key with
            // DotNetUtilities.GetKeyPair. Load failures, such as a wrong password or a missing
            // file, propagate unchanged from the X509Certificate2 constructor.
            SetRawCertificate(new X509Certificate2(FilePathToCertificate                               
                                                         , Password
                                                         , X509KeyStorageFlags.Exportable));
            _password = Password;
            this.TimeStampUrl = TimeStampUrl;
        }
        /// <summary>
        /// Creates a PDF Signature instance from a byte array PKCS#12-1 digital signatures file (.pfx file),
        /// including the optional password and a URL for an RFC 3161 timestamp server.
        /// See: <a href="http://en.wikipedia.org/wiki/PKCS" />
        /// </summary>
        /// <param name="CertificateRawData">
        /// The raw bytes of a PKCS#12-1 digital signatures file (.pfx) or digital certificate .p7b file
        /// </param>
        /// <param name="Password">The password for the digital signature file.</param>
        /// <param name="TimeStampUrl">
        /// The URL of a optional RFC 3161 compliant timestamp service.
        /// We recommend the use of "http://timestamp.digicert.com" or "https://freetsa.org/tsr"
        /// </param>
        public PdfSignature(byte[] CertificateRawData, string Password, string TimeStampUrl = null)
        {
            try
            {
                SetRawCertificate(new X509Certificate2(CertificateRawData
                                                        , Password
                                                        , X509KeyStorageFlags.Exportable));
            }
            catch (System.Security.Cryptography.CryptographicException ex)
            {
                // Matching is on the exception's message text: only a message mentioning "original
                // signer" becomes a KeyException, and the bare throw rethrows every other error
                // with its original stack trace.
                if (ex.Message.Contains("original signer"))
                {
                    throw new Org.BouncyCastle.Security.KeyException("The provided certificate does not contain a private key. Please check your certificate and ensure it was exported with the private key included.");
                }
                throw;
            }
            _password = Password;
            this.TimeStampUrl = TimeStampUrl;
        }

        /// <summary>
        /// Add an image to the PDF signature appearance.
        /// </summary>
        /// <param name="FilePath">The image file path.</param>
        /// <param name="PageIndex">The PDF page index starting from 0.</param>
        /// <param name="Rectangle">The position and size rectangle in the PDF page.</param>
        public void LoadSignatureImageFromFile(string FilePath, int PageIndex, Rectangle Rectangle)
        {
            SignatureImage = new PdfSignatureImage(FilePath, PageIndex, Rectangle);
        }

        /// <summary>
        /// Add an image to the PDF signature appearance.
        /// </summary>
        /// <param name="Stream">The image stream.</param>
        /// <param name="PageIndex">The PDF page index starting from 0.</param>
        /// <param name="Rectangle">The position and size rectangle in the PDF page.</param>
        public void LoadSignatureImageFromStream(System.IO.Stream Stream, int PageIndex, Rectangle Rectangle)
        {
            // Defaults to 0 so that, if reading Position fails on a non-seekable stream, the
            // restore step below still has a value to try.
            long streamPosition = 0L;
            try
            {
                streamPosition = Stream.Position;
                // Rewinds so the bitmap is decoded from the first byte even if the caller already
                // read part of the stream. A stream that cannot seek throws NotSupportedException
                // here, which is ignored, and decoding then starts at the current position.
                Stream.Position = 0;
            }
            catch (Exception)
            {
            }
            SignatureImage = new PdfSignatureImage(AnyBitmap.FromStream(Stream), PageIndex, Rectangle);

            try
            {
                // Returns the caller's stream to where it was: a stream at position 120 is read
                // from 0 and then set back to 120. This only runs if FromStream succeeded, so a
                // decoding exception leaves the stream rewound.
                Stream.Position = streamPosition;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Internal Name of signature field
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Bindable(false)]
        public string InternalName
        {
            get { return _internalName; }
            set { _internalName = value; }
        }

        /// <summary>
        /// Internal index of signature field as returned by the core library
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Bindable(false)]
        // ReSharper disable once MemberCanBePrivate.Global
        public int InternalIndex
        {
            get { return _internalIndex; }
            set { _internalIndex = value; }
        }

        /// <summary>
        /// The private password on the certificate.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Bindable(false)]
        public string GetPassword => _password;

        /// <summary>
        /// Gets the raw certificate.s
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Bindable(false)]
        public X509Certificate2 GetRawCertificate { get; private set; }
        /// <summary>
        /// Extracts pertinent metadata from the loaded GetRawCertificate.
        /// </summary>
        private void ExtractDetails()
        {
            // Name gives the distinguished name as text, e.g. "CN=Example Signer, O=Example Org,
            // C=US", which is split on commas into entries.
            string[] splitSrc = GetRawCertificate.SubjectName.Name.Split(',');

            foreach (var dnEntryStr in splitSrc)
            {
                string[] dnEntry = dnEntryStr.Split('=');
                // For " CN=Example Signer" the key trims to "CN" and matches case-insensitively,
                // and the trimmed text after the first '=' gives SigningContact "Example Signer";
                // any text after a second '=' in the same entry is dropped.
                if (dnEntry[0].Trim().Equals("cn", StringComparison.CurrentCultureIgnoreCase))
                {
                    SigningContact = dnEntry[1].Trim();
                    // Stops at the first CN entry; with no CN entry, SigningContact keeps its
                    // earlier value.
                    return;
                }
            }
        }
    }
}

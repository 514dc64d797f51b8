/*
 * Gets a timestamp token for a digest. It builds a request for the imprint under the given digest
 * OID, with a nonce and a certificate request, and posts it synchronously. It then validates the
 * reply against the request and returns the token's encoded bytes. An HTTP failure, a validation
 * failure or a missing token surfaces as an exception.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Tsp;

namespace IronSoftware.Pdfium.Dom.Signing
{
    /// <summary>
    /// Fetches RFC 3161 timestamp tokens from a timestamp authority over HTTP.
    /// </summary>
    internal class TsaClient : ITsaClient
    {
        /// <summary>
        /// One client is shared by every instance, with a 30-second limit per request.
        /// </summary>
        private static readonly HttpClient _http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        private readonly string _url;
        private readonly string _digestOid;

        public TsaClient(string url, string digestOid)
        {
            _url = url;
            _digestOid = digestOid;
        }

        public byte[] GetTimeStampToken(PdfPkcs7 caller, byte[] imprint)
        {
            var generator = new TimeStampRequestGenerator();
            // Asks the authority to put its certificate in the token.
            generator.SetCertReq(true);
            // The current UTC tick count serves as the nonce, which Validate checks against the
            // reply.
            var request = generator.Generate(_digestOid, imprint, BigInteger.ValueOf(DateTime.UtcNow.Ticks));

            var body = new ByteArrayContent(request.GetEncoded());
            body.Headers.ContentType = new MediaTypeHeaderValue("application/timestamp-query");
            // Blocks the calling thread until the reply arrives.
            using (var reply = _http.PostAsync(_url, body).GetAwaiter().GetResult())
            {
                reply.EnsureSuccessStatusCode();
                var response = new TimeStampResponse(reply.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult());
                // Throws when the reply does not answer this request, for example when the imprint
                // or the nonce differs.
                response.Validate(request);
                var token = response.TimeStampToken ?? throw new TspException($"Timestamp authority '{_url}' returned no token: {response.GetStatusString()}");
                return token.GetEncoded();
            }
        }

        /// <summary>
        /// Room a token usually needs (token plus the authority's certificates).
        /// </summary>
        public int GetTokenSizeEstimate()
        {
            // A fixed size, not measured from any real token.
            return 4096;
        }
    }
}

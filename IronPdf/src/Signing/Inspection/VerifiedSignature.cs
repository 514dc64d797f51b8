/*
 * Holds the outcome of checking one signature in a PDF as an immutable record. The constructor is
 * internal, so instances come only from library code, and every property is get-only and set once
 * there. A single shared InValid instance, with null texts, DateTime.MinValue and Valid false,
 * serves cases that produce no real result.
 */
using System;
using System.Linq;

namespace IronPdf.Signing.Inspection
{
    /// <summary>
    /// Represents a verified digital signature retrieved from a PDF document
    /// </summary>
    public class VerifiedSignature
    {

        internal VerifiedSignature(string signatureName,
            string signingContact,
            string signingReason,
            string signingLocation,
            string filter,
            DateTime signingDate,
            bool valid)
        {
            SignatureName = signatureName;
            SigningContact = signingContact;
            SigningReason = signingReason;
            SigningLocation = signingLocation;
            SigningDate = signingDate;
            Filter = filter;
            Valid = valid;
        }

        /// <summary>
        /// Shared by every caller of InValid; because no property has a setter, the shared object
        /// cannot be altered.
        /// </summary>
        internal static readonly VerifiedSignature _inValid = new VerifiedSignature(null, null, null, null, null,
            DateTime.MinValue, false);
        
        internal static VerifiedSignature InValid => _inValid;

        /// <summary>
        /// The Signature filter
        /// </summary>
        public string Filter { get; }
        
        /// <summary>
        /// Signature name
        /// </summary>
        public string SignatureName { get; }
        
        /// <summary>
        /// Signing Contact
        /// </summary>
        public string SigningContact { get; }
        
        /// <summary>
        /// Date when the digital signature was applied
        /// </summary>
        public DateTime SigningDate { get; }
        
        /// <summary>
        /// Signing Location
        /// </summary>
        public string SigningLocation { get; }
        
        /// <summary>
        /// Signing Reason
        /// </summary>
        public string SigningReason { get; }
        
        /// <summary>
        /// Whether or not the signature includes everything the signee put in.
        /// </summary>
        public bool Valid { get; }

        public override string ToString()
        {
            // Includes every property except Filter; null strings print as empty text.
            return
                $"{nameof(Valid)}: {Valid}, {nameof(SignatureName)}: {SignatureName}, {nameof(SigningContact)}: {SigningContact}, {nameof(SigningReason)}: {SigningReason}, {nameof(SigningLocation)}: {SigningLocation}, {nameof(SigningDate)}: {SigningDate}";
        }
    }
}

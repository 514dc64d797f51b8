/*
 * Turns a verified signature into a Dalranor message, with null strings sent as empty.
 */
using System;
using Dalranor;
using Google.Protobuf.WellKnownTypes;
using IronPdf.Signing.Inspection;

namespace IronPdf.GrpcLayer.Converters
{
    public static class SignatureConverter
    {
        public static PdfiumVerifiedSignatureP ToProto(this VerifiedSignature signature)
        {
            return new PdfiumVerifiedSignatureP
            {
                SignatureName = signature.SignatureName ?? "",
                SigningContact = signature.SigningContact ?? "",
                SigningReason = signature.SigningReason ?? "",
                SigningLocation = signature.SigningLocation ?? "",
                SigningDate = Timestamp.FromDateTime(DateTime.SpecifyKind(signature.SigningDate, DateTimeKind.Utc)),
                IsValid = signature.Valid,
                Filter = signature.Filter ?? ""
            };
        }
    }
}

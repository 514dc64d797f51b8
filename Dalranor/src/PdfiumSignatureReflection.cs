#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Dalranor {

  /// <summary>Holder for reflection information generated from pdfium_signature.proto</summary>
  public static class PdfiumSignatureReflection {
    #region Descriptor
    /// <summary>File descriptor for pdfium_signature.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The CLR runs the static constructor before this getter's first read, so callers get the
      // built descriptor without any setup call. If the constructor throws, for example on bad
      // Base64 or a dependency that does not resolve, every later access throws
      // TypeInitializationException rather than returning null.
      get { return descriptor; }
    }
    /// <summary>
    /// Only the static constructor assigns this field in the code shown. After that it is only
    /// read, so it holds one shared instance for the whole process.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The CLR runs a static constructor once per type, and thread-safely. Concurrent first readers
    /// of Descriptor therefore wait for this body to finish and never see a half-built descriptor.
    /// Reading TimestampReflection.Descriptor and BasicReflection.Descriptor in the argument list
    /// starts those types' own initializers first. Their descriptors must exist before this file's
    /// imports can be resolved.
    /// </summary>
    static PdfiumSignatureReflection() {
      // string.Concat joins the fragments into one Base64 string before decoding, so the split
      // into pieces is only for layout. Changing any character can change the decoded bytes or
      // make FromBase64String throw FormatException, which then surfaces from the type
      // initializer.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChZwZGZpdW1fc2lnbmF0dXJlLnByb3RvEhJpcm9ucGRmZW5naW5lcHJvdG8a",
            "H2dvb2dsZS9wcm90b2J1Zi90aW1lc3RhbXAucHJvdG8aC2Jhc2ljLnByb3Rv",
            "IssHChhQZGZpdW1TaWduUmVxdWVzdFN0cmVhbVASQgoEaW5mbxgBIAEoCzIy",
            "Lmlyb25wZGZlbmdpbmVwcm90by5QZGZpdW1TaWduUmVxdWVzdFN0cmVhbVAu",
            "SW5mb1BIABImChxjZXJ0aWZpY2F0ZV9maWxlX2J5dGVzX2NodW5rGAIgASgM",
            "SAASHwoVc2lnbmF0dXJlX2ltYWdlX2NodW5rGAMgASgMSAAalgYKBUluZm9Q",
            "EjIKCGRvY3VtZW50GAEgASgLMiAuaXJvbnBkZmVuZ2luZXByb3RvLlBkZkRv",
            "Y3VtZW50UBIQCghwYXNzd29yZBgCIAEoCRI3Cg5zaWduYXR1cmVfZGF0ZRgD",
            "IAEoCzIaLmdvb2dsZS5wcm90b2J1Zi5UaW1lc3RhbXBIAIgBARIcCg9zaWdu",
            "aW5nX2NvbnRhY3QYBCABKAlIAYgBARIdChBzaWduaW5nX2xvY2F0aW9uGAUg",
            "ASgJSAKIAQESGwoOc2lnbmluZ19yZWFzb24YBiABKAlIA4gBARJNChRzaWdu",
            "YXR1cmVfcGVybWlzc2lvbhgHIAEoCzIvLmlyb25wZGZlbmdpbmVwcm90by5Q",
            "ZGZpdW1TaWduYXR1cmVQZXJtaXNzaW9uc1ASGwoOdGltZV9zdGFtcF91cmwY",
            "CCABKAlIBIgBARIaCg1pbnRlcm5hbF9uYW1lGAkgASgJSAWIAQESFwoKcGFn",
            "ZV9pbmRleBgKIAEoBUgGiAEBEh4KEXNpZ25hdHVyZV9pbWFnZV94GAsgASgF",
            "SAeIAQESHgoRc2lnbmF0dXJlX2ltYWdlX3kYDCABKAVICIgBARIeChFzaWdu",
            "YXR1cmVfaW1hZ2VfdxgNIAEoBUgJiAEBEh4KEXNpZ25hdHVyZV9pbWFnZV9o",
            "GA4gASgFSAqIAQESIAoTY29udGFjdF9pbmZvcm1hdGlvbhgPIAEoCUgLiAEB",
            "QhEKD19zaWduYXR1cmVfZGF0ZUISChBfc2lnbmluZ19jb250YWN0QhMKEV9z",
            "aWduaW5nX2xvY2F0aW9uQhEKD19zaWduaW5nX3JlYXNvbkIRCg9fdGltZV9z",
            "dGFtcF91cmxCEAoOX2ludGVybmFsX25hbWVCDQoLX3BhZ2VfaW5kZXhCFAoS",
            "X3NpZ25hdHVyZV9pbWFnZV94QhQKEl9zaWduYXR1cmVfaW1hZ2VfeUIUChJf",
            "c2lnbmF0dXJlX2ltYWdlX3dCFAoSX3NpZ25hdHVyZV9pbWFnZV9oQhYKFF9j",
            "b250YWN0X2luZm9ybWF0aW9uQgkKB3JlcXVlc3QidwoRUGRmaXVtU2lnblJl",
            "c3VsdFASEAoGcmVzdWx0GAEgASgFSAASOQoJZXhjZXB0aW9uGAIgASgLMiQu",
            "aXJvbnBkZmVuZ2luZXByb3RvLlJlbW90ZUV4Y2VwdGlvblBIAEIVChNyZXN1",
            "bHRfb3JfZXhjZXB0aW9uIlQKHlBkZml1bVJlbW92ZVNpZ25hdHVyZXNSZXF1",
            "ZXN0UBIyCghkb2N1bWVudBgBIAEoCzIgLmlyb25wZGZlbmdpbmVwcm90by5Q",
            "ZGZEb2N1bWVudFAiMQobUGRmaXVtU2lnbmF0dXJlUGVybWlzc2lvbnNQEhIK",
            "CmVudW1fdmFsdWUYASABKAUi3AEKKFBkZml1bUdldFZlcmlmaWVkU2lnbmF0",
            "dXJlUmVxdWVzdFN0cmVhbVASUgoEaW5mbxgBIAEoCzJCLmlyb25wZGZlbmdp",
            "bmVwcm90by5QZGZpdW1HZXRWZXJpZmllZFNpZ25hdHVyZVJlcXVlc3RTdHJl",
            "YW1QLkluZm9QSAASFAoKZGF0YV9jaHVuaxgCIAEoDEgAGjsKBUluZm9QEjIK",
            "CGRvY3VtZW50GAEgASgLMiAuaXJvbnBkZmVuZ2luZXByb3RvLlBkZkRvY3Vt",
            "ZW50UEIJCgdyZXF1ZXN0IsoBCh9QZGZpdW1HZXRWZXJpZnlTaWduYXR1cmVS",
            "ZXN1bHRQElUKE3ZlcmlmaWVkX3NpZ25hdHVyZXMYASABKAsyNi5pcm9ucGRm",
            "ZW5naW5lcHJvdG8uUGRmaXVtVmVyaWZpZWRTaWduYXR1cmVDb2xsZWN0aW9u",
            "UEgAEjkKCWV4Y2VwdGlvbhgCIAEoCzIkLmlyb25wZGZlbmdpbmVwcm90by5S",
            "ZW1vdGVFeGNlcHRpb25QSABCFQoTcmVzdWx0X29yX2V4Y2VwdGlvbiKEAQoe",
            "UGRmaXVtR2V0U2lnbmF0dXJlQ291bnRSZXN1bHRQEhAKBnJlc3VsdBgBIAEo",
            "BUgAEjkKCWV4Y2VwdGlvbhgCIAEoCzIkLmlyb25wZGZlbmdpbmVwcm90by5S",
            "ZW1vdGVFeGNlcHRpb25QSABCFQoTcmVzdWx0X29yX2V4Y2VwdGlvbiJVCh9Q",
            "ZGZpdW1HZXRTaWduYXR1cmVDb3VudFJlcXVlc3RQEjIKCGRvY3VtZW50GAEg",
            "ASgLMiAuaXJvbnBkZmVuZ2luZXByb3RvLlBkZkRvY3VtZW50UCJvCiJQZGZp",
            "dW1WZXJpZmllZFNpZ25hdHVyZUNvbGxlY3Rpb25QEkkKE3ZlcmlmaWVkX3Np",
            "Z25hdHVyZXMYASADKAsyLC5pcm9ucGRmZW5naW5lcHJvdG8uUGRmaXVtVmVy",
            "aWZpZWRTaWduYXR1cmVQItEBChhQZGZpdW1WZXJpZmllZFNpZ25hdHVyZVAS",
            "FgoOc2lnbmF0dXJlX25hbWUYASABKAkSFwoPc2lnbmluZ19jb250YWN0GAIg",
            "ASgJEhYKDnNpZ25pbmdfcmVhc29uGAMgASgJEhgKEHNpZ25pbmdfbG9jYXRp",
            "b24YBCABKAkSMAoMc2lnbmluZ19kYXRlGAUgASgLMhouZ29vZ2xlLnByb3Rv",
            "YnVmLlRpbWVzdGFtcBIQCghpc192YWxpZBgGIAEoCBIOCgZmaWx0ZXIYByAB",
            "KAkiyQIKJVBkZml1bUFkZFNpZ25hdHVyZUltYWdlUmVxdWVzdFN0cmVhbVAS",
            "TwoEaW5mbxgBIAEoCzI/Lmlyb25wZGZlbmdpbmVwcm90by5QZGZpdW1BZGRT",
            "aWduYXR1cmVJbWFnZVJlcXVlc3RTdHJlYW1QLkluZm9QSAASFAoKZGF0YV9j",
            "aHVuaxgCIAEoDEgAGq0BCgVJbmZvUBIyCghkb2N1bWVudBgBIAEoCzIgLmly",
            "b25wZGZlbmdpbmVwcm90by5QZGZEb2N1bWVudFASEgoKcGFnZV9pbmRleBgC",
            "IAEoBRIXCg9zaWduYXR1cmVfaW5kZXgYAyABKAUSCQoBeBgEIAEoARIJCgF5",
            "GAUgASgBEhUKDWRlc2lyZWRfd2lkdGgYBiABKAESFgoOZGVzaXJlZF9oZWln",
            "aHQYByABKAFCCQoHcmVxdWVzdCJoCiNQZGZpdW1HZXRTaWduYXR1cmVCeXRl",
            "UmFuZ2VSZXF1ZXN0UBIyCghkb2N1bWVudBgBIAEoCzIgLmlyb25wZGZlbmdp",
            "bmVwcm90by5QZGZEb2N1bWVudFASDQoFaW5kZXgYAiABKAVCKwonY29tLmly",
            "b25zb2Z0d2FyZS5pcm9ucGRmLmludGVybmFsLnByb3RvUAFiBnByb3RvMw=="));
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, global::Dalranor.BasicReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumSignRequestStreamP), global::Dalranor.PdfiumSignRequestStreamP.Parser, new[]{ "Info", "CertificateFileBytesChunk", "SignatureImageChunk" }, new[]{ "Request" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumSignRequestStreamP.Types.InfoP), global::Dalranor.PdfiumSignRequestStreamP.Types.InfoP.Parser, new[]{ "Document", "Password", "SignatureDate", "SigningContact", "SigningLocation", "SigningReason", "SignaturePermission", "TimeStampUrl", "InternalName", "PageIndex", "SignatureImageX", "SignatureImageY", "SignatureImageW", "SignatureImageH", "ContactInformation" }, new[]{ "SignatureDate", "SigningContact", "SigningLocation", "SigningReason", "TimeStampUrl", "InternalName", "PageIndex", "SignatureImageX", "SignatureImageY", "SignatureImageW", "SignatureImageH", "ContactInformation" }, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumSignResultP), global::Dalranor.PdfiumSignResultP.Parser, new[]{ "Result", "Exception" }, new[]{ "ResultOrException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumRemoveSignaturesRequestP), global::Dalranor.PdfiumRemoveSignaturesRequestP.Parser, new[]{ "Document" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumSignaturePermissionsP), global::Dalranor.PdfiumSignaturePermissionsP.Parser, new[]{ "EnumValue" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumGetVerifiedSignatureRequestStreamP), global::Dalranor.PdfiumGetVerifiedSignatureRequestStreamP.Parser, new[]{ "Info", "DataChunk" }, new[]{ "Request" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumGetVerifiedSignatureRequestStreamP.Types.InfoP), global::Dalranor.PdfiumGetVerifiedSignatureRequestStreamP.Types.InfoP.Parser, new[]{ "Document" }, null, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumGetVerifySignatureResultP), global::Dalranor.PdfiumGetVerifySignatureResultP.Parser, new[]{ "VerifiedSignatures", "Exception" }, new[]{ "ResultOrException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumGetSignatureCountResultP), global::Dalranor.PdfiumGetSignatureCountResultP.Parser, new[]{ "Result", "Exception" }, new[]{ "ResultOrException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumGetSignatureCountRequestP), global::Dalranor.PdfiumGetSignatureCountRequestP.Parser, new[]{ "Document" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumVerifiedSignatureCollectionP), global::Dalranor.PdfiumVerifiedSignatureCollectionP.Parser, new[]{ "VerifiedSignatures" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumVerifiedSignatureP), global::Dalranor.PdfiumVerifiedSignatureP.Parser, new[]{ "SignatureName", "SigningContact", "SigningReason", "SigningLocation", "SigningDate", "IsValid", "Filter" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumAddSignatureImageRequestStreamP), global::Dalranor.PdfiumAddSignatureImageRequestStreamP.Parser, new[]{ "Info", "DataChunk" }, new[]{ "Request" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumAddSignatureImageRequestStreamP.Types.InfoP), global::Dalranor.PdfiumAddSignatureImageRequestStreamP.Types.InfoP.Parser, new[]{ "Document", "PageIndex", "SignatureIndex", "X", "Y", "DesiredWidth", "DesiredHeight" }, null, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumGetSignatureByteRangeRequestP), global::Dalranor.PdfiumGetSignatureByteRangeRequestP.Parser, new[]{ "Document", "Index" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code

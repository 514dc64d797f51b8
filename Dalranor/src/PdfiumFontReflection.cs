#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Dalranor {

  /// <summary>Holder for reflection information generated from pdfium_font.proto</summary>
  public static class PdfiumFontReflection {
    #region Descriptor
    /// <summary>File descriptor for pdfium_font.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the field set in the static constructor, so callers never see it unassigned: C#
      // runs that constructor before the first access to any static member. If construction threw,
      // each access throws TypeInitializationException wrapping that error instead, and the class
      // stays unusable for the rest of the AppDomain. That error could be a FormatException from
      // malformed Base64 or a failure matching a property name.
      get { return descriptor; }
    }
    /// <summary>
    /// Cached descriptor shared by every reader of Descriptor. The static constructor is its only
    /// assignment in the code shown, so it acts as a write-once value even without readonly.
    /// Keeping that single assignment means every consumer sees the same descriptor instance.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, under the runtime's type-initialization lock, so concurrent first readers of
    /// Descriptor do not build two descriptors. The call below reads BasicReflection.Descriptor and
    /// PdfiumPdfDocumentReflection.Descriptor, which triggers their own static constructors first.
    /// Those dependencies are therefore complete before this descriptor is cross-linked against
    /// them. An exception here leaves the class in a failed state rather than half-initialized.
    /// </summary>
    static PdfiumFontReflection() {
      // The Base64 text is split across many literals only to keep lines short, and string.Concat
      // rejoins them in order before a single decode. The fragments form one exact serialized
      // descriptor. Reordering, trimming or editing any of them changes the bytes, so parsing
      // fails or describes different messages. A character outside the Base64 alphabet or a bad
      // total length makes FromBase64String throw FormatException, which callers see as
      // TypeInitializationException.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChFwZGZpdW1fZm9udC5wcm90bxISaXJvbnBkZmVuZ2luZXByb3RvGgtiYXNp",
            "Yy5wcm90bxoZcGRmaXVtX3BkZl9kb2N1bWVudC5wcm90byI6CiVQZGZpdW1S",
            "ZXNvbHZlU3RhbmRhcmRGb250TmFtZVJlcXVlc3RQEhEKCWZvbnRfbmFtZRgB",
            "IAEoCSKKAQokUGRmaXVtUmVzb2x2ZVN0YW5kYXJkRm9udE5hbWVSZXN1bHRQ",
            "EhAKBnJlc3VsdBgBIAEoCUgAEjkKCWV4Y2VwdGlvbhgCIAEoCzIkLmlyb25w",
            "ZGZlbmdpbmVwcm90by5SZW1vdGVFeGNlcHRpb25QSABCFQoTcmVzdWx0X29y",
            "X2V4Y2VwdGlvbiI1CiFQZGZpdW1HZXRTdGFuZGFyZEZvbnROYW1lUmVxdWVz",
            "dFASEAoIZm9udF92YWwYASABKA0ihgEKIFBkZml1bUdldFN0YW5kYXJkRm9u",
            "dE5hbWVSZXN1bHRQEhAKBnJlc3VsdBgBIAEoCUgAEjkKCWV4Y2VwdGlvbhgC",
            "IAEoCzIkLmlyb25wZGZlbmdpbmVwcm90by5SZW1vdGVFeGNlcHRpb25QSABC",
            "FQoTcmVzdWx0X29yX2V4Y2VwdGlvbiJnChtQZGZpdW1HZXRGb250SW5mb0F0",
            "UmVxdWVzdFASMgoIZG9jdW1lbnQYASABKAsyIC5pcm9ucGRmZW5naW5lcHJv",
            "dG8uUGRmRG9jdW1lbnRQEhQKDGZvbnRfb2JqX251bRgCIAEoDSKlAQoaUGRm",
            "aXVtR2V0Rm9udEluZm9BdFJlc3VsdFASNQoGcmVzdWx0GAEgASgLMiMuaXJv",
            "bnBkZmVuZ2luZXByb3RvLlBkZml1bUZvbnRJbmZvUEgAEjkKCWV4Y2VwdGlv",
            "bhgCIAEoCzIkLmlyb25wZGZlbmdpbmVwcm90by5SZW1vdGVFeGNlcHRpb25Q",
            "SABCFQoTcmVzdWx0X29yX2V4Y2VwdGlvbiJ6CihQZGZpdW1BZGRGb250Vmlh",
            "U3RhbmRhcmRGb250TmFtZVJlcXVlc3RQEjIKCGRvY3VtZW50GAEgASgLMiAu",
            "aXJvbnBkZmVuZ2luZXByb3RvLlBkZkRvY3VtZW50UBIaChJzdGFuZGFyZF9m",
            "b250X25hbWUYAiABKAkisgEKJ1BkZml1bUFkZEZvbnRWaWFTdGFuZGFyZEZv",
            "bnROYW1lUmVzdWx0UBI1CgZyZXN1bHQYASABKAsyIy5pcm9ucGRmZW5naW5l",
            "cHJvdG8uUGRmaXVtRm9udEluZm9QSAASOQoJZXhjZXB0aW9uGAIgASgLMiQu",
            "aXJvbnBkZmVuZ2luZXByb3RvLlJlbW90ZUV4Y2VwdGlvblBIAEIVChNyZXN1",
            "bHRfb3JfZXhjZXB0aW9uIoEBCitQZGZpdW1BZGRGb250VmlhU3RhbmRhcmRG",
            "b250RW51bVZhbFJlcXVlc3RQEjIKCGRvY3VtZW50GAEgASgLMiAuaXJvbnBk",
            "ZmVuZ2luZXByb3RvLlBkZkRvY3VtZW50UBIeChZzdGFuZGFyZF9mb250X2Vu",
            "dW1fdmFsGAIgASgNIrUBCipQZGZpdW1BZGRGb250VmlhU3RhbmRhcmRGb250",
            "RW51bVZhbFJlc3VsdFASNQoGcmVzdWx0GAEgASgLMiMuaXJvbnBkZmVuZ2lu",
            "ZXByb3RvLlBkZml1bUZvbnRJbmZvUEgAEjkKCWV4Y2VwdGlvbhgCIAEoCzIk",
            "Lmlyb25wZGZlbmdpbmVwcm90by5SZW1vdGVFeGNlcHRpb25QSABCFQoTcmVz",
            "dWx0X29yX2V4Y2VwdGlvbiL5AQonUGRmaXVtQWRkRm9udFZpYUJ5dGVBcnJh",
            "eVJlcXVlc3RTdHJlYW1QElEKBGluZm8YASABKAsyQS5pcm9ucGRmZW5naW5l",
            "cHJvdG8uUGRmaXVtQWRkRm9udFZpYUJ5dGVBcnJheVJlcXVlc3RTdHJlYW1Q",
            "LkluZm9QSAASGgoQZm9udF9ieXRlc19jaHVuaxgCIAEoDEgAGlQKBUluZm9Q",
            "EjIKCGRvY3VtZW50GAEgASgLMiAuaXJvbnBkZmVuZ2luZXByb3RvLlBkZkRv",
            "Y3VtZW50UBIXCg9mb250X2J5dGVzX3NpemUYAiABKA1CCQoHcmVxdWVzdCKr",
            "AQogUGRmaXVtQWRkRm9udFZpYUJ5dGVBcnJheVJlc3VsdFASNQoGcmVzdWx0",
            "GAEgASgLMiMuaXJvbnBkZmVuZ2luZXByb3RvLlBkZml1bUZvbnRJbmZvUEgA",
            "EjkKCWV4Y2VwdGlvbhgCIAEoCzIkLmlyb25wZGZlbmdpbmVwcm90by5SZW1v",
            "dGVFeGNlcHRpb25QSABCFQoTcmVzdWx0X29yX2V4Y2VwdGlvbiKrAgopUGRm",
            "aXVtRW1iZWRGb250VmlhQnl0ZUFycmF5UmVxdWVzdFN0cmVhbVASUwoEaW5m",
            "bxgBIAEoCzJDLmlyb25wZGZlbmdpbmVwcm90by5QZGZpdW1FbWJlZEZvbnRW",
            "aWFCeXRlQXJyYXlSZXF1ZXN0U3RyZWFtUC5JbmZvUEgAEhoKEGZvbnRfYnl0",
            "ZXNfY2h1bmsYAiABKAxIABqBAQoFSW5mb1ASMgoIZG9jdW1lbnQYASABKAsy",
            "IC5pcm9ucGRmZW5naW5lcHJvdG8uUGRmRG9jdW1lbnRQEhQKDGZvbnRfb2Jq",
            "X251bRgCIAEoDRIVCg1lbWJlZF9hc190eXBlGAMgASgFEhcKD2ZvbnRfYnl0",
            "ZXNfc2l6ZRgEIAEoDUIJCgdyZXF1ZXN0IokBCiJQZGZpdW1FbWJlZEZvbnRW",
            "aWFCeXRlQXJyYXlSZXN1bHRQEhEKB3N1Y2Nlc3MYASABKAhIABI5CglleGNl",
            "cHRpb24YAiABKAsyJC5pcm9ucGRmZW5naW5lcHJvdG8uUmVtb3RlRXhjZXB0",
            "aW9uUEgAQhUKE3Jlc3VsdF9vcl9leGNlcHRpb24ieAopUGRmaXVtVW5FbWJl",
            "ZEZvbnRWaWFSZWdleEZvbnROYW1lUmVxdWVzdFASMgoIZG9jdW1lbnQYASAB",
            "KAsyIC5pcm9ucGRmZW5naW5lcHJvdG8uUGRmRG9jdW1lbnRQEhcKD3JlZ2V4",
            "X2ZvbnRfbmFtZRgCIAEoCSKOAQooUGRmaXVtVW5FbWJlZEZvbnRWaWFSZWdl",
            "eEZvbnROYW1lUmVzdWx0UBIQCgZyZXN1bHQYASABKA1IABI5CglleGNlcHRp",
            "b24YAiABKAsyJC5pcm9ucGRmZW5naW5lcHJvdG8uUmVtb3RlRXhjZXB0aW9u",
            "UEgAQhUKE3Jlc3VsdF9vcl9leGNlcHRpb24iaQoiUGRmaXVtVW5FbWJlZEZv",
            "bnRWaWFPYmpOdW1SZXF1ZXN0UBIyCghkb2N1bWVudBgBIAEoCzIgLmlyb25w",
            "ZGZlbmdpbmVwcm90by5QZGZEb2N1bWVudFASDwoHb2JqX251bRgCIAEoDSKH",
            "AQohUGRmaXVtVW5FbWJlZEZvbnRWaWFPYmpOdW1SZXN1bHRQEhAKBnJlc3Vs",
            "dBgBIAEoDUgAEjkKCWV4Y2VwdGlvbhgCIAEoCzIkLmlyb25wZGZlbmdpbmVw",
            "cm90by5SZW1vdGVFeGNlcHRpb25QSABCFQoTcmVzdWx0X29yX2V4Y2VwdGlv",
            "biJcChdQZGZpdW1GaW5kRm9udHNSZXF1ZXN0UBIyCghkb2N1bWVudBgBIAEo",
            "CzIgLmlyb25wZGZlbmdpbmVwcm90by5QZGZEb2N1bWVudFASDQoFcmVnZXgY",
            "AiABKAkiqwEKFlBkZml1bUZpbmRGb250c1Jlc3VsdFASPwoGcmVzdWx0GAEg",
            "ASgLMi0uaXJvbnBkZmVuZ2luZXByb3RvLlBkZml1bUZvbnRJbmZvQ29sbGVj",
            "dGlvblBIABI5CglleGNlcHRpb24YAiABKAsyJC5pcm9ucGRmZW5naW5lcHJv",
            "dG8uUmVtb3RlRXhjZXB0aW9uUEgAQhUKE3Jlc3VsdF9vcl9leGNlcHRpb24i",
            "sQIKK1BkZml1bVJlcGxhY2VGb250VmlhQnl0ZUFycmF5UmVxdWVzdFN0cmVh",
            "bVASVQoEaW5mbxgBIAEoCzJFLmlyb25wZGZlbmdpbmVwcm90by5QZGZpdW1S",
            "ZXBsYWNlRm9udFZpYUJ5dGVBcnJheVJlcXVlc3RTdHJlYW1QLkluZm9QSAAS",
            "GgoQZm9udF9ieXRlc19jaHVuaxgCIAEoDEgAGoMBCgVJbmZvUBIyCghkb2N1",
            "bWVudBgBIAEoCzIgLmlyb25wZGZlbmdpbmVwcm90by5QZGZEb2N1bWVudFAS",
            "FAoMZm9udF9vYmpfbnVtGAIgASgNEhcKD2ZvbnRfYnl0ZXNfc2l6ZRgEIAEo",
            "DRIXCg9yZXBsYWNlX2FzX3R5cGUYAyABKAVCCQoHcmVxdWVzdCKKAQokUGRm",
            "aXVtUmVwbGFjZUZvbnRWaWFCeXRlQXJyYXlSZXN1bHRQEhAKBnJlc3VsdBgB",
            "IAEoDUgAEjkKCWV4Y2VwdGlvbhgCIAEoCzIkLmlyb25wZGZlbmdpbmVwcm90",
            "by5SZW1vdGVFeGNlcHRpb25QSABCFQoTcmVzdWx0X29yX2V4Y2VwdGlvbiKU",
            "AQosUGRmaXVtUmVwbGFjZUZvbnRWaWFTdGFuZGFyZEZvbnROYW1lUmVxdWVz",
            "dFASMgoIZG9jdW1lbnQYASABKAsyIC5pcm9ucGRmZW5naW5lcHJvdG8uUGRm",
            "RG9jdW1lbnRQEhQKDGZvbnRfb2JqX251bRgCIAEoDRIaChJzdGFuZGFyZF9m",
            "b250X25hbWUYAyABKAkikQEKK1BkZml1bVJlcGxhY2VGb250VmlhU3RhbmRh",
            "cmRGb250TmFtZVJlc3VsdFASEAoGcmVzdWx0GAEgASgNSAASOQoJZXhjZXB0",
            "aW9uGAIgASgLMiQuaXJvbnBkZmVuZ2luZXByb3RvLlJlbW90ZUV4Y2VwdGlv",
            "blBIAEIVChNyZXN1bHRfb3JfZXhjZXB0aW9uIpsBCi9QZGZpdW1SZXBsYWNl",
            "Rm9udFZpYVN0YW5kYXJkRm9udEVudW1WYWxSZXF1ZXN0UBIyCghkb2N1bWVu",
            "dBgBIAEoCzIgLmlyb25wZGZlbmdpbmVwcm90by5QZGZEb2N1bWVudFASFAoM",
            "Zm9udF9vYmpfbnVtGAIgASgNEh4KFnN0YW5kYXJkX2ZvbnRfZW51bV92YWwY",
            "AyABKA0ilAEKLlBkZml1bVJlcGxhY2VGb250VmlhU3RhbmRhcmRGb250RW51",
            "bVZhbFJlc3VsdFASEAoGcmVzdWx0GAEgASgNSAASOQoJZXhjZXB0aW9uGAIg",
            "ASgLMiQuaXJvbnBkZmVuZ2luZXByb3RvLlJlbW90ZUV4Y2VwdGlvblBIAEIV",
            "ChNyZXN1bHRfb3JfZXhjZXB0aW9uQisKJ2NvbS5pcm9uc29mdHdhcmUuaXJv",
            "bnBkZi5pbnRlcm5hbC5wcm90b1ABYgZwcm90bzM="));
      // FromGeneratedCode parses the bytes and resolves imports against the two dependency
      // descriptors. It pairs each declared message with the table entry at the same position, so
      // entries must stay in declaration order. Each entry takes the CLR type, parser, property
      // names, oneof names, nested enums, extensions and nested messages in that order; the outer
      // two nulls mean no file-level enums or extensions. For example,
      // PdfiumAddFontViaByteArrayRequestStreamP puts Info and FontBytesChunk under oneof Request
      // and nests InfoP with Document and FontBytesSize. Each result type puts Result (or Success)
      // and Exception under ResultOrException, so at most one is set.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Dalranor.BasicReflection.Descriptor, global::Dalranor.PdfiumPdfDocumentReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumResolveStandardFontNameRequestP), global::Dalranor.PdfiumResolveStandardFontNameRequestP.Parser, new[]{ "FontName" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumResolveStandardFontNameResultP), global::Dalranor.PdfiumResolveStandardFontNameResultP.Parser, new[]{ "Result", "Exception" }, new[]{ "ResultOrException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumGetStandardFontNameRequestP), global::Dalranor.PdfiumGetStandardFontNameRequestP.Parser, new[]{ "FontVal" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumGetStandardFontNameResultP), global::Dalranor.PdfiumGetStandardFontNameResultP.Parser, new[]{ "Result", "Exception" }, new[]{ "ResultOrException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumGetFontInfoAtRequestP), global::Dalranor.PdfiumGetFontInfoAtRequestP.Parser, new[]{ "Document", "FontObjNum" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumGetFontInfoAtResultP), global::Dalranor.PdfiumGetFontInfoAtResultP.Parser, new[]{ "Result", "Exception" }, new[]{ "ResultOrException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumAddFontViaStandardFontNameRequestP), global::Dalranor.PdfiumAddFontViaStandardFontNameRequestP.Parser, new[]{ "Document", "StandardFontName" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumAddFontViaStandardFontNameResultP), global::Dalranor.PdfiumAddFontViaStandardFontNameResultP.Parser, new[]{ "Result", "Exception" }, new[]{ "ResultOrException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumAddFontViaStandardFontEnumValRequestP), global::Dalranor.PdfiumAddFontViaStandardFontEnumValRequestP.Parser, new[]{ "Document", "StandardFontEnumVal" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumAddFontViaStandardFontEnumValResultP), global::Dalranor.PdfiumAddFontViaStandardFontEnumValResultP.Parser, new[]{ "Result", "Exception" }, new[]{ "ResultOrException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumAddFontViaByteArrayRequestStreamP), global::Dalranor.PdfiumAddFontViaByteArrayRequestStreamP.Parser, new[]{ "Info", "FontBytesChunk" }, new[]{ "Request" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumAddFontViaByteArrayRequestStreamP.Types.InfoP), global::Dalranor.PdfiumAddFontViaByteArrayRequestStreamP.Types.InfoP.Parser, new[]{ "Document", "FontBytesSize" }, null, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumAddFontViaByteArrayResultP), global::Dalranor.PdfiumAddFontViaByteArrayResultP.Parser, new[]{ "Result", "Exception" }, new[]{ "ResultOrException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumEmbedFontViaByteArrayRequestStreamP), global::Dalranor.PdfiumEmbedFontViaByteArrayRequestStreamP.Parser, new[]{ "Info", "FontBytesChunk" }, new[]{ "Request" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumEmbedFontViaByteArrayRequestStreamP.Types.InfoP), global::Dalranor.PdfiumEmbedFontViaByteArrayRequestStreamP.Types.InfoP.Parser, new[]{ "Document", "FontObjNum", "EmbedAsType", "FontBytesSize" }, null, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumEmbedFontViaByteArrayResultP), global::Dalranor.PdfiumEmbedFontViaByteArrayResultP.Parser, new[]{ "Success", "Exception" }, new[]{ "ResultOrException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumUnEmbedFontViaRegexFontNameRequestP), global::Dalranor.PdfiumUnEmbedFontViaRegexFontNameRequestP.Parser, new[]{ "Document", "RegexFontName" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumUnEmbedFontViaRegexFontNameResultP), global::Dalranor.PdfiumUnEmbedFontViaRegexFontNameResultP.Parser, new[]{ "Result", "Exception" }, new[]{ "ResultOrException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumUnEmbedFontViaObjNumRequestP), global::Dalranor.PdfiumUnEmbedFontViaObjNumRequestP.Parser, new[]{ "Document", "ObjNum" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumUnEmbedFontViaObjNumResultP), global::Dalranor.PdfiumUnEmbedFontViaObjNumResultP.Parser, new[]{ "Result", "Exception" }, new[]{ "ResultOrException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumFindFontsRequestP), global::Dalranor.PdfiumFindFontsRequestP.Parser, new[]{ "Document", "Regex" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumFindFontsResultP), global::Dalranor.PdfiumFindFontsResultP.Parser, new[]{ "Result", "Exception" }, new[]{ "ResultOrException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumReplaceFontViaByteArrayRequestStreamP), global::Dalranor.PdfiumReplaceFontViaByteArrayRequestStreamP.Parser, new[]{ "Info", "FontBytesChunk" }, new[]{ "Request" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumReplaceFontViaByteArrayRequestStreamP.Types.InfoP), global::Dalranor.PdfiumReplaceFontViaByteArrayRequestStreamP.Types.InfoP.Parser, new[]{ "Document", "FontObjNum", "FontBytesSize", "ReplaceAsType" }, null, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumReplaceFontViaByteArrayResultP), global::Dalranor.PdfiumReplaceFontViaByteArrayResultP.Parser, new[]{ "Result", "Exception" }, new[]{ "ResultOrException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumReplaceFontViaStandardFontNameRequestP), global::Dalranor.PdfiumReplaceFontViaStandardFontNameRequestP.Parser, new[]{ "Document", "FontObjNum", "StandardFontName" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumReplaceFontViaStandardFontNameResultP), global::Dalranor.PdfiumReplaceFontViaStandardFontNameResultP.Parser, new[]{ "Result", "Exception" }, new[]{ "ResultOrException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumReplaceFontViaStandardFontEnumValRequestP), global::Dalranor.PdfiumReplaceFontViaStandardFontEnumValRequestP.Parser, new[]{ "Document", "FontObjNum", "StandardFontEnumVal" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumReplaceFontViaStandardFontEnumValResultP), global::Dalranor.PdfiumReplaceFontViaStandardFontEnumValResultP.Parser, new[]{ "Result", "Exception" }, new[]{ "ResultOrException" }, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code

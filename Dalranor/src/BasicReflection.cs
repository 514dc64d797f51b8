#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Dalranor {

  /// <summary>Holder for reflection information generated from basic.proto</summary>
  public static class BasicReflection {

    #region Descriptor
    /// <summary>
    /// Backing store for Descriptor. It is written only by the static constructor below and is
    /// never reassigned, so every reader sees the same instance.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Gives other code the message, field and oneof metadata for every type bound in the
    /// constructor. Many result wrappers here, such as EmptyResultP or IntResultP, declare a
    /// ResultOrException oneof over Result and Exception, so at most one of the two is set at a
    /// time. Assigning Exception on a message that already holds a Result, for example, clears the
    /// Result.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading this getter first runs the static constructor if it has not run yet, so the value
      // returned is never the unset default. If construction failed, the read throws a
      // TypeInitializationException instead of returning null.
      get { return descriptor; }
    }

    /// <summary>
    /// The CLR runs this exactly once, on first use of the class, and makes other threads that
    /// touch the class wait until it finishes. If any step throws, the class stays unusable, and
    /// every later access rethrows the failure wrapped in a TypeInitializationException.
    /// </summary>
    static BasicReflection() {
      // The payload is written as many short string literals that string.Concat joins before
      // decoding. The joined text must be valid base64, or FromBase64String throws FormatException
      // and the whole class fails to initialize. The decoded bytes are the serialized descriptor
      // that FromGeneratedCode parses, so the literals must stay in their current order.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CgtiYXNpYy5wcm90bxISaXJvbnBkZmVuZ2luZXByb3RvIggKBkVtcHR5UCJS",
            "ChFIYW5kc2hha2VSZXF1ZXN0UBIXCg9leHBlY3RlZFZlcnNpb24YASABKAkS",
            "FgoJcHJvZ19sYW5nGAIgASgJSACIAQFCDAoKX3Byb2dfbGFuZyKwAQoSSGFu",
            "ZHNoYWtlUmVzcG9uc2VQEi0KB3N1Y2Nlc3MYASABKAsyGi5pcm9ucGRmZW5n",
            "aW5lcHJvdG8uRW1wdHlQSAASGQoPcmVxdWlyZWRWZXJzaW9uGAIgASgJSAAS",
            "OQoJZXhjZXB0aW9uGAMgASgLMiQuaXJvbnBkZmVuZ2luZXByb3RvLlJlbW90",
            "ZUV4Y2VwdGlvblBIAEIVChNyZXN1bHRfb3JfZXhjZXB0aW9uIq0BChBSZW1v",
            "dGVFeGNlcHRpb25QEhYKDmV4Y2VwdGlvbl90eXBlGAEgASgJEg8KB21lc3Nh",
            "Z2UYAiABKAkSGgoScmVtb3RlX3N0YWNrX3RyYWNlGAMgASgJEkEKDnJvb3Rf",
            "ZXhjZXB0aW9uGAQgASgLMiQuaXJvbnBkZmVuZ2luZXByb3RvLlJlbW90ZUV4",
            "Y2VwdGlvblBIAIgBAUIRCg9fcm9vdF9leGNlcHRpb24ijgEKDEVtcHR5UmVz",
            "dWx0UBIsCgZyZXN1bHQYASABKAsyGi5pcm9ucGRmZW5naW5lcHJvdG8uRW1w",
            "dHlQSAASOQoJZXhjZXB0aW9uGAIgASgLMiQuaXJvbnBkZmVuZ2luZXByb3Rv",
            "LlJlbW90ZUV4Y2VwdGlvblBIAEIVChNyZXN1bHRfb3JfZXhjZXB0aW9uInQK",
            "DkJvb2xlYW5SZXN1bHRQEhAKBnJlc3VsdBgBIAEoCEgAEjkKCWV4Y2VwdGlv",
            "bhgCIAEoCzIkLmlyb25wZGZlbmdpbmVwcm90by5SZW1vdGVFeGNlcHRpb25Q",
            "SABCFQoTcmVzdWx0X29yX2V4Y2VwdGlvbiJ+ChJCeXRlc1Jlc3VsdFN0cmVh",
            "bVASFgoMcmVzdWx0X2NodW5rGAEgASgMSAASOQoJZXhjZXB0aW9uGAIgASgL",
            "MiQuaXJvbnBkZmVuZ2luZXByb3RvLlJlbW90ZUV4Y2VwdGlvblBIAEIVChNy",
            "ZXN1bHRfb3JfZXhjZXB0aW9uInAKCkludFJlc3VsdFASEAoGcmVzdWx0GAEg",
            "ASgFSAASOQoJZXhjZXB0aW9uGAIgASgLMiQuaXJvbnBkZmVuZ2luZXByb3Rv",
            "LlJlbW90ZUV4Y2VwdGlvblBIAEIVChNyZXN1bHRfb3JfZXhjZXB0aW9uInMK",
            "DVN0cmluZ1Jlc3VsdFASEAoGcmVzdWx0GAEgASgJSAASOQoJZXhjZXB0aW9u",
            "GAIgASgLMiQuaXJvbnBkZmVuZ2luZXByb3RvLlJlbW90ZUV4Y2VwdGlvblBI",
            "AEIVChNyZXN1bHRfb3JfZXhjZXB0aW9uIjQKFlN0cmluZ0RpY3Rpb25hcnlF",
            "bnRyeVASCwoDa2V5GAEgASgJEg0KBXZhbHVlGAIgASgJIk4KEVN0cmluZ0Rp",
            "Y3Rpb25hcnlQEjkKBWl0ZW1zGAEgAygLMiouaXJvbnBkZmVuZ2luZXByb3Rv",
            "LlN0cmluZ0RpY3Rpb25hcnlFbnRyeVAipAEKF1N0cmluZ0RpY3Rpb25hcnlS",
            "ZXN1bHRQEjcKBnJlc3VsdBgBIAEoCzIlLmlyb25wZGZlbmdpbmVwcm90by5T",
            "dHJpbmdEaWN0aW9uYXJ5UEgAEjkKCWV4Y2VwdGlvbhgCIAEoCzIkLmlyb25w",
            "ZGZlbmdpbmVwcm90by5SZW1vdGVFeGNlcHRpb25QSABCFQoTcmVzdWx0X29y",
            "X2V4Y2VwdGlvbiIcCgtMaXN0U3RyaW5nUBINCgVpdGVtcxgBIAMoCSJACglS",
            "ZWN0YW5nbGUSCQoBeBgBIAEoARIJCgF5GAIgASgBEg0KBXdpZHRoGAMgASgB",
            "Eg4KBmhlaWdodBgEIAEoASIZCghMaXN0SW50UBINCgVpdGVtcxgBIAMoBSKY",
            "AQoRTGlzdFN0cmluZ1Jlc3VsdFASMQoGcmVzdWx0GAEgASgLMh8uaXJvbnBk",
            "ZmVuZ2luZXByb3RvLkxpc3RTdHJpbmdQSAASOQoJZXhjZXB0aW9uGAIgASgL",
            "MiQuaXJvbnBkZmVuZ2luZXByb3RvLlJlbW90ZUV4Y2VwdGlvblBIAEIVChNy",
            "ZXN1bHRfb3JfZXhjZXB0aW9uIkwKB0xlbmd0aFASDQoFdmFsdWUYASABKAES",
            "MgoEdW5pdBgCIAEoCzIkLmlyb25wZGZlbmdpbmVwcm90by5NZWFzdXJlbWVu",
            "dFVuaXRQIiYKEE1lYXN1cmVtZW50VW5pdFASEgoKZW51bV92YWx1ZRgBIAEo",
            "BSIoChJWZXJ0aWNhbEFsaWdubWVudFASEgoKZW51bV92YWx1ZRgBIAEoBSIq",
            "ChRIb3Jpem9udGFsQWxpZ25tZW50UBISCgplbnVtX3ZhbHVlGAEgASgFIlUK",
            "CUZvbnRUeXBlUBIKCgJpZBgBIAEoBRIMCgRuYW1lGAIgASgJEhsKDmZvbnRf",
            "ZmlsZV9wYXRoGAMgASgJSACIAQFCEQoPX2ZvbnRfZmlsZV9wYXRoIiMKDFBk",
            "ZkRvY3VtZW50UBITCgtkb2N1bWVudF9pZBgBIAEoCSKaAQoSUGRmRG9jdW1l",
            "bnRSZXN1bHRQEjIKBnJlc3VsdBgBIAEoCzIgLmlyb25wZGZlbmdpbmVwcm90",
            "by5QZGZEb2N1bWVudFBIABI5CglleGNlcHRpb24YAiABKAsyJC5pcm9ucGRm",
            "ZW5naW5lcHJvdG8uUmVtb3RlRXhjZXB0aW9uUEgAQhUKE3Jlc3VsdF9vcl9l",
            "eGNlcHRpb24iZQoiUmF3SW1hZ2VDaHVua1dpdGhJbmRleEFuZEZpbGVUeXBl",
            "UBITCgtpbWFnZV9pbmRleBgBIAEoBRIXCg9yYXdfaW1hZ2VfY2h1bmsYAiAB",
            "KAwSEQoJZmlsZV90eXBlGAMgASgJIoEBChJJbWFnZVJlc3VsdFN0cmVhbVAS",
            "GQoPcmF3X2ltYWdlX2NodW5rGAEgASgMSAASOQoJZXhjZXB0aW9uGAIgASgL",
            "MiQuaXJvbnBkZmVuZ2luZXByb3RvLlJlbW90ZUV4Y2VwdGlvblBIAEIVChNy",
            "ZXN1bHRfb3JfZXhjZXB0aW9uIrABChNJbWFnZXNSZXN1bHRTdHJlYW1QEkcK",
            "EHJhd19pbWFnZXNfY2h1bmsYASABKAsyKy5pcm9ucGRmZW5naW5lcHJvdG8u",
            "UmF3SW1hZ2VDaHVua1dpdGhJbmRleFBIABI5CglleGNlcHRpb24YAiABKAsy",
            "JC5pcm9ucGRmZW5naW5lcHJvdG8uUmVtb3RlRXhjZXB0aW9uUEgAQhUKE3Jl",
            "c3VsdF9vcl9leGNlcHRpb24iRwoXUmF3SW1hZ2VDaHVua1dpdGhJbmRleFAS",
            "EwoLaW1hZ2VfaW5kZXgYASABKAUSFwoPcmF3X2ltYWdlX2NodW5rGAIgASgM",
            "Il0KFlBkZml1bUlEb2N1bWVudE9iamVjdFASMgoIZG9jdW1lbnQYASABKAsy",
            "IC5pcm9ucGRmZW5naW5lcHJvdG8uUGRmRG9jdW1lbnRQEg8KB29ial9udW0Y",
            "AiABKA0ikgEKDkludExpc3RSZXN1bHRQEi4KBnJlc3VsdBgBIAEoCzIcLmly",
            "b25wZGZlbmdpbmVwcm90by5MaXN0SW50UEgAEjkKCWV4Y2VwdGlvbhgCIAEo",
            "CzIkLmlyb25wZGZlbmdpbmVwcm90by5SZW1vdGVFeGNlcHRpb25QSABCFQoT",
            "cmVzdWx0X29yX2V4Y2VwdGlvbiJBChdUZXh0RmlsZUNodW5rV2l0aEluZGV4",
            "UBISCgpmaWxlX2luZGV4GAEgASgFEhIKCnRleHRfY2h1bmsYAiABKAlCKwon",
            "Y29tLmlyb25zb2Z0d2FyZS5pcm9ucGRmLmludGVybmFsLnByb3RvUAFiBnBy",
            "b3RvMw=="));
      // The empty dependency array means the descriptor resolves every message it refers to from
      // within these same bytes. The runtime pairs the inner records by position with the messages
      // declared in the bytes, so their count and order must match. In each record, the third
      // argument lists property names in field order (null for EmptyP, which has no fields) and
      // the fourth lists oneof names. The three trailing nulls mean no nested enums, extensions or
      // nested messages, and the two outer nulls mean no file-level enums or extensions.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.EmptyP), global::Dalranor.EmptyP.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.HandshakeRequestP), global::Dalranor.HandshakeRequestP.Parser, new[]{ "ExpectedVersion", "ProgLang" }, new[]{ "ProgLang" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.HandshakeResponseP), global::Dalranor.HandshakeResponseP.Parser, new[]{ "Success", "RequiredVersion", "Exception" }, new[]{ "ResultOrException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.RemoteExceptionP), global::Dalranor.RemoteExceptionP.Parser, new[]{ "ExceptionType", "Message", "RemoteStackTrace", "RootException" }, new[]{ "RootException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.EmptyResultP), global::Dalranor.EmptyResultP.Parser, new[]{ "Result", "Exception" }, new[]{ "ResultOrException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.BooleanResultP), global::Dalranor.BooleanResultP.Parser, new[]{ "Result", "Exception" }, new[]{ "ResultOrException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.BytesResultStreamP), global::Dalranor.BytesResultStreamP.Parser, new[]{ "ResultChunk", "Exception" }, new[]{ "ResultOrException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.IntResultP), global::Dalranor.IntResultP.Parser, new[]{ "Result", "Exception" }, new[]{ "ResultOrException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.StringResultP), global::Dalranor.StringResultP.Parser, new[]{ "Result", "Exception" }, new[]{ "ResultOrException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.StringDictionaryEntryP), global::Dalranor.StringDictionaryEntryP.Parser, new[]{ "Key", "Value" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.StringDictionaryP), global::Dalranor.StringDictionaryP.Parser, new[]{ "Items" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.StringDictionaryResultP), global::Dalranor.StringDictionaryResultP.Parser, new[]{ "Result", "Exception" }, new[]{ "ResultOrException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.ListStringP), global::Dalranor.ListStringP.Parser, new[]{ "Items" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.Rectangle), global::Dalranor.Rectangle.Parser, new[]{ "X", "Y", "Width", "Height" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.ListIntP), global::Dalranor.ListIntP.Parser, new[]{ "Items" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.ListStringResultP), global::Dalranor.ListStringResultP.Parser, new[]{ "Result", "Exception" }, new[]{ "ResultOrException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.LengthP), global::Dalranor.LengthP.Parser, new[]{ "Value", "Unit" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.MeasurementUnitP), global::Dalranor.MeasurementUnitP.Parser, new[]{ "EnumValue" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.VerticalAlignmentP), global::Dalranor.VerticalAlignmentP.Parser, new[]{ "EnumValue" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.HorizontalAlignmentP), global::Dalranor.HorizontalAlignmentP.Parser, new[]{ "EnumValue" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.FontTypeP), global::Dalranor.FontTypeP.Parser, new[]{ "Id", "Name", "FontFilePath" }, new[]{ "FontFilePath" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfDocumentP), global::Dalranor.PdfDocumentP.Parser, new[]{ "DocumentId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfDocumentResultP), global::Dalranor.PdfDocumentResultP.Parser, new[]{ "Result", "Exception" }, new[]{ "ResultOrException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.RawImageChunkWithIndexAndFileTypeP), global::Dalranor.RawImageChunkWithIndexAndFileTypeP.Parser, new[]{ "ImageIndex", "RawImageChunk", "FileType" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.ImageResultStreamP), global::Dalranor.ImageResultStreamP.Parser, new[]{ "RawImageChunk", "Exception" }, new[]{ "ResultOrException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.ImagesResultStreamP), global::Dalranor.ImagesResultStreamP.Parser, new[]{ "RawImagesChunk", "Exception" }, new[]{ "ResultOrException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.RawImageChunkWithIndexP), global::Dalranor.RawImageChunkWithIndexP.Parser, new[]{ "ImageIndex", "RawImageChunk" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumIDocumentObjectP), global::Dalranor.PdfiumIDocumentObjectP.Parser, new[]{ "Document", "ObjNum" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.IntListResultP), global::Dalranor.IntListResultP.Parser, new[]{ "Result", "Exception" }, new[]{ "ResultOrException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.TextFileChunkWithIndexP), global::Dalranor.TextFileChunkWithIndexP.Parser, new[]{ "FileIndex", "TextChunk" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code

/*
 * Builds the protobuf reflection descriptor for a group of PDF metadata messages once, and exposes
 * it through a static property. The static constructor decodes embedded base64 descriptor bytes
 * and links them to the BasicReflection descriptor they depend on. It also pairs each of the ten
 * generated message classes with its parser, CLR property names and oneof names. The warnings
 * turned off here are missing XML documentation, use of obsolete members and unneeded
 * CLS-compliance attributes.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Dalranor {

  /// <summary>Holder for reflection information generated from pdfium_metadata.proto</summary>
  public static class PdfiumMetadataReflection {
    #region Descriptor
    /// <summary>File descriptor for pdfium_metadata.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the field filled by the static constructor, which the CLR runs before this
      // getter's first use; if that constructor throws, any access to the class raises
      // TypeInitializationException.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor and never changed afterwards.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs at most once, before any static member of this class is first read.
    /// </summary>
    static PdfiumMetadataReflection() {
      // The string pieces are joined and decoded from base64 into the serialized descriptor; a
      // malformed piece throws FormatException here and fails initialization of the whole class.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChVwZGZpdW1fbWV0YWRhdGEucHJvdG8SEmlyb25wZGZlbmdpbmVwcm90bxoL",
            "YmFzaWMucHJvdG8iQQoUUGRmaXVtTWV0YWRhdGFGaWVsZFASCwoDa2V5GAEg",
            "ASgJEhIKBXZhbHVlGAIgASgJSACIAQFCCAoGX3ZhbHVlIqoBChpQZGZpdW1N",
            "ZXRhZGF0YUZpZWxkUmVzdWx0UBI6CgZyZXN1bHQYASABKAsyKC5pcm9ucGRm",
            "ZW5naW5lcHJvdG8uUGRmaXVtTWV0YWRhdGFGaWVsZFBIABI5CglleGNlcHRp",
            "b24YAiABKAsyJC5pcm9ucGRmZW5naW5lcHJvdG8uUmVtb3RlRXhjZXB0aW9u",
            "UEgAQhUKE3Jlc3VsdF9vcl9leGNlcHRpb24iqAEKGVBkZml1bU1ldGFkYXRh",
            "RGljdFJlc3VsdFASOQoGcmVzdWx0GAEgASgLMicuaXJvbnBkZmVuZ2luZXBy",
            "b3RvLlBkZml1bU1ldGFkYXRhRGljdFBIABI5CglleGNlcHRpb24YAiABKAsy",
            "JC5pcm9ucGRmZW5naW5lcHJvdG8uUmVtb3RlRXhjZXB0aW9uUEgAQhUKE3Jl",
            "c3VsdF9vcl9leGNlcHRpb24iTQoTUGRmaXVtTWV0YWRhdGFEaWN0UBI2CgRk",
            "aWN0GAEgAygLMiguaXJvbnBkZmVuZ2luZXByb3RvLlBkZml1bU1ldGFkYXRh",
            "RmllbGRQImsKGVBkZml1bVNldE1ldGFkYXRhUmVxdWVzdFASMgoIZG9jdW1l",
            "bnQYASABKAsyIC5pcm9ucGRmZW5naW5lcHJvdG8uUGRmRG9jdW1lbnRQEgsK",
            "A2tleRgCIAEoCRINCgV2YWx1ZRgDIAEoCSJcChlQZGZpdW1HZXRNZXRhZGF0",
            "YVJlcXVlc3RQEjIKCGRvY3VtZW50GAEgASgLMiAuaXJvbnBkZmVuZ2luZXBy",
            "b3RvLlBkZkRvY3VtZW50UBILCgNrZXkYAiABKAkiXwocUGRmaXVtUmVtb3Zl",
            "TWV0YWRhdGFSZXF1ZXN0UBIyCghkb2N1bWVudBgBIAEoCzIgLmlyb25wZGZl",
            "bmdpbmVwcm90by5QZGZEb2N1bWVudFASCwoDa2V5GAIgASgJIlMKHVBkZml1",
            "bUdldE1ldGFkYXRhS2V5c1JlcXVlc3RQEjIKCGRvY3VtZW50GAEgASgLMiAu",
            "aXJvbnBkZmVuZ2luZXByb3RvLlBkZkRvY3VtZW50UCJTCh1QZGZpdW1HZXRN",
            "ZXRhZGF0YURpY3RSZXF1ZXN0UBIyCghkb2N1bWVudBgBIAEoCzIgLmlyb25w",
            "ZGZlbmdpbmVwcm90by5QZGZEb2N1bWVudFAikAEKHVBkZml1bVNldE1ldGFk",
            "YXRhRGljdFJlcXVlc3RQEjIKCGRvY3VtZW50GAEgASgLMiAuaXJvbnBkZmVu",
            "Z2luZXByb3RvLlBkZkRvY3VtZW50UBI7CgxtZXRhZGF0YURpY3QYAiABKAsy",
            "JS5pcm9ucGRmZW5naW5lcHJvdG8uU3RyaW5nRGljdGlvbmFyeVBCKwonY29t",
            "Lmlyb25zb2Z0d2FyZS5pcm9ucGRmLmludGVybmFsLnByb3RvUAFiBnByb3Rv",
            "Mw=="));
      // Reading BasicReflection.Descriptor in the dependency array runs that class's static
      // constructor first, so its types resolve before this descriptor is cross-linked. The
      // message entries are matched to the descriptor's messages by position, so their order must
      // follow the message order in the decoded bytes. Each entry gives property names in field
      // order and any oneof names, for example ResultOrException grouping Result and Exception.
      // The two leading nulls mean no top-level enums and no extensions.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Dalranor.BasicReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumMetadataFieldP), global::Dalranor.PdfiumMetadataFieldP.Parser, new[]{ "Key", "Value" }, new[]{ "Value" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumMetadataFieldResultP), global::Dalranor.PdfiumMetadataFieldResultP.Parser, new[]{ "Result", "Exception" }, new[]{ "ResultOrException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumMetadataDictResultP), global::Dalranor.PdfiumMetadataDictResultP.Parser, new[]{ "Result", "Exception" }, new[]{ "ResultOrException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumMetadataDictP), global::Dalranor.PdfiumMetadataDictP.Parser, new[]{ "Dict" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumSetMetadataRequestP), global::Dalranor.PdfiumSetMetadataRequestP.Parser, new[]{ "Document", "Key", "Value" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumGetMetadataRequestP), global::Dalranor.PdfiumGetMetadataRequestP.Parser, new[]{ "Document", "Key" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumRemoveMetadataRequestP), global::Dalranor.PdfiumRemoveMetadataRequestP.Parser, new[]{ "Document", "Key" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumGetMetadataKeysRequestP), global::Dalranor.PdfiumGetMetadataKeysRequestP.Parser, new[]{ "Document" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumGetMetadataDictRequestP), global::Dalranor.PdfiumGetMetadataDictRequestP.Parser, new[]{ "Document" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumSetMetadataDictRequestP), global::Dalranor.PdfiumSetMetadataDictRequestP.Parser, new[]{ "Document", "MetadataDict" }, null, null, null, null)
          }));
    }
    #endregion

  }

}

#endregion Designer generated code

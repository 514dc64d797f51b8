#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Dalranor {

  /// <summary>Holder for reflection information generated from pdfium_pdf_document.proto</summary>
  public static class PdfiumPdfDocumentReflection {

    #region Descriptor
    /// <summary>
    /// Public entry point to the finished FileDescriptor. Reading it before any other use of the
    /// class makes the runtime run the static constructor first. The runtime completes that
    /// constructor once, even when several threads arrive together, so a successful read always
    /// returns the built object. If construction threw, this read and every later one throw
    /// TypeInitializationException instead of returning null.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the cached instance without rebuilding it, so every caller gets the same
      // FileDescriptor object, and repeated reads cost nothing beyond the field access.
      get { return descriptor; }
    }
    /// <summary>
    /// Written only inside the static constructor and read only through Descriptor. After type
    /// initialization it holds the single instance shared by the process, and nothing in the class
    /// replaces it afterwards.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once per process, in two steps whose order matters: the bytes are decoded first,
    /// because FromGeneratedCode parses them as the serialized file description. Any exception here
    /// leaves the class permanently unusable for the life of the process. That includes a
    /// FormatException from bad Base64, or a failure inside FromGeneratedCode when the bytes,
    /// dependency list or type table disagree. Every later access then rethrows it wrapped in
    /// TypeInitializationException.
    /// </summary>
    static PdfiumPdfDocumentReflection() {
      // The serialized descriptor is kept as Base64 text split over many literals that
      // string.Concat joins before Convert.FromBase64String turns them into bytes. The split
      // points carry no meaning; only the joined text is decoded. Changing any one piece alters
      // the bytes as a whole. The literals and the type table passed to FromGeneratedCode below
      // describe the same messages, so they have to be replaced together.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChlwZGZpdW1fcGRmX2RvY3VtZW50LnByb3RvEhJpcm9ucGRmZW5naW5lcHJv",
            "dG8aC2Jhc2ljLnByb3RvIrwBChFQZGZpdW1DaGFyT2JqZWN0UBIMCgRsZWZ0",
            "GAEgASgBEg0KBXJpZ2h0GAIgASgBEgsKA3RvcBgDIAEoARIOCgZib3R0b20Y",
            "BCABKAESEQoJbG9vc2VsZWZ0GAUgASgBEhIKCmxvb3NlcmlnaHQYBiABKAES",
            "EAoIbG9vc2V0b3AYByABKAESEwoLbG9vc2Vib3R0b20YCCABKAESEAoIY29u",
            "dGVudHMYCSABKAkSDQoFYW5nbGUYCiABKAEiUwobUGRmaXVtQ2hhck9iamVj",
            "dENvbGxlY3Rpb25QEjQKBXZhbHVlGAEgAygLMiUuaXJvbnBkZmVuZ2luZXBy",
            "b3RvLlBkZml1bUNoYXJPYmplY3RQIrsBCiRQZGZpdW1HZXRDaGFyT2JqZWN0",
            "Q29sbGVjdGlvblJlc3VsdFASQQoGcmVzdWx0GAEgASgLMi8uaXJvbnBkZmVu",
            "Z2luZXByb3RvLlBkZml1bUNoYXJPYmplY3RDb2xsZWN0aW9uUEgAEjkKCWV4",
            "Y2VwdGlvbhgCIAEoCzIkLmlyb25wZGZlbmdpbmVwcm90by5SZW1vdGVFeGNl",
            "cHRpb25QSABCFQoTcmVzdWx0X29yX2V4Y2VwdGlvbiKtAQoeUGRmaXVtUGFn",
            "ZW5hdGVEb2N1bWVudFJlcXVlc3RQEjIKCGRvY3VtZW50GAEgASgLMiAuaXJv",
            "bnBkZmVuZ2luZXByb3RvLlBkZkRvY3VtZW50UBIRCgluZXdfd2lkdGgYAiAB",
            "KAESEgoKbmV3X2hlaWdodBgDIAEoARIMCgRjb2xzGAQgASgFEgwKBHJvd3MY",
            "BSABKAUSFAoMZHJhd19ib3JkZXJzGAYgASgIIj4KHVBkZml1bU9wZW5OZXdE",
            "b2N1bWVudFJlcXVlc3RQEg0KBXdpZHRoGAEgASgBEg4KBmhlaWdodBgCIAEo",
            "ASJvCiVQZGZpdW1HZXRDaGFyT2JqZWN0Q29sbGVjdGlvblJlcXVlc3RQEjIK",
            "CGRvY3VtZW50GAEgASgLMiAuaXJvbnBkZmVuZ2luZXByb3RvLlBkZkRvY3Vt",
            "ZW50UBISCgpwYWdlX2luZGV4GAIgASgFIucBChFQZGZpdW1UZXh0T2JqZWN0",
            "UBIMCgRsZWZ0GAEgASgBEg0KBXJpZ2h0GAIgASgBEgsKA3RvcBgDIAEoARIO",
            "CgZib3R0b20YBCABKAESEAoIY29udGVudHMYBSABKAkSDQoFY29sb3IYBiAB",
            "KAkSEQoJUGFnZUluZGV4GAcgASgFEg8KB01hdHJpeEEYCCABKAESDwoHTWF0",
            "cml4QhgJIAEoARIPCgdNYXRyaXhDGAogASgBEg8KB01hdHJpeEQYCyABKAES",
            "DwoHTWF0cml4RRgMIAEoARIPCgdNYXRyaXhGGA0gASgBIlMKG1BkZml1bVRl",
            "eHRPYmplY3RDb2xsZWN0aW9uUBI0CgV2YWx1ZRgBIAMoCzIlLmlyb25wZGZl",
            "bmdpbmVwcm90by5QZGZpdW1UZXh0T2JqZWN0UCK7AQokUGRmaXVtR2V0VGV4",
            "dE9iamVjdENvbGxlY3Rpb25SZXN1bHRQEkEKBnJlc3VsdBgBIAEoCzIvLmly",
            "b25wZGZlbmdpbmVwcm90by5QZGZpdW1UZXh0T2JqZWN0Q29sbGVjdGlvblBI",
            "ABI5CglleGNlcHRpb24YAiABKAsyJC5pcm9ucGRmZW5naW5lcHJvdG8uUmVt",
            "b3RlRXhjZXB0aW9uUEgAQhUKE3Jlc3VsdF9vcl9leGNlcHRpb24ibwolUGRm",
            "aXVtR2V0VGV4dE9iamVjdENvbGxlY3Rpb25SZXF1ZXN0UBIyCghkb2N1bWVu",
            "dBgBIAEoCzIgLmlyb25wZGZlbmdpbmVwcm90by5QZGZEb2N1bWVudFASEgoK",
            "cGFnZV9pbmRleBgCIAEoBSJQChhQZGZpdW1QYXRoU2VnbWVudE9iamVjdFAS",
            "CQoBeBgBIAEoARIJCgF5GAIgASgBEhAKCGlzX2Nsb3NlGAMgASgIEgwKBHR5",
            "cGUYBCABKAUi0QIKEVBkZml1bVBhdGhPYmplY3RQEgwKBGxlZnQYASABKAES",
            "DQoFcmlnaHQYAiABKAESCwoDdG9wGAMgASgBEg4KBmJvdHRvbRgEIAEoARIR",
            "CglGaWxsQ29sb3IYBSABKAkSEwoLU3Ryb2tlQ29sb3IYBiABKAkSEQoJUGFn",
            "ZUluZGV4GAcgASgFEg8KB01hdHJpeEEYCCABKAESDwoHTWF0cml4QhgJIAEo",
            "ARIPCgdNYXRyaXhDGAogASgBEg8KB01hdHJpeEQYCyABKAESDwoHTWF0cml4",
            "RRgMIAEoARIPCgdNYXRyaXhGGA0gASgBEjwKBnBvaW50cxgOIAMoCzIsLmly",
            "b25wZGZlbmdpbmVwcm90by5QZGZpdW1QYXRoU2VnbWVudE9iamVjdFASEAoI",
            "RmlsbE1vZGUYDyABKAUSEQoJSXNTdHJva2VkGBAgASgIIlMKG1BkZml1bVBh",
            "dGhPYmplY3RDb2xsZWN0aW9uUBI0CgV2YWx1ZRgBIAMoCzIlLmlyb25wZGZl",
            "bmdpbmVwcm90by5QZGZpdW1QYXRoT2JqZWN0UCK7AQokUGRmaXVtR2V0UGF0",
            "aE9iamVjdENvbGxlY3Rpb25SZXN1bHRQEkEKBnJlc3VsdBgBIAEoCzIvLmly",
            "b25wZGZlbmdpbmVwcm90by5QZGZpdW1QYXRoT2JqZWN0Q29sbGVjdGlvblBI",
            "ABI5CglleGNlcHRpb24YAiABKAsyJC5pcm9ucGRmZW5naW5lcHJvdG8uUmVt",
            "b3RlRXhjZXB0aW9uUEgAQhUKE3Jlc3VsdF9vcl9leGNlcHRpb24ibwolUGRm",
            "aXVtR2V0UGF0aE9iamVjdENvbGxlY3Rpb25SZXF1ZXN0UBIyCghkb2N1bWVu",
            "dBgBIAEoCzIgLmlyb25wZGZlbmdpbmVwcm90by5QZGZEb2N1bWVudFASEgoK",
            "cGFnZV9pbmRleBgCIAEoBSLcAQoSUGRmaXVtSW1hZ2VPYmplY3RQEgwKBGxl",
            "ZnQYASABKAESDQoFcmlnaHQYAiABKAESCwoDdG9wGAMgASgBEg4KBmJvdHRv",
            "bRgEIAEoARISCgpwYWdlX2luZGV4GAUgASgFEhIKCmltYWdlX2RhdGEYBiAB",
            "KAwSDwoHTWF0cml4QRgHIAEoARIPCgdNYXRyaXhCGAggASgBEg8KB01hdHJp",
            "eEMYCSABKAESDwoHTWF0cml4RBgKIAEoARIPCgdNYXRyaXhFGAsgASgBEg8K",
            "B01hdHJpeEYYDCABKAEiVQocUGRmaXVtSW1hZ2VPYmplY3RDb2xsZWN0aW9u",
            "UBI1CgV2YWx1ZRgBIAMoCzImLmlyb25wZGZlbmdpbmVwcm90by5QZGZpdW1J",
            "bWFnZU9iamVjdFAivQEKJVBkZml1bUdldEltYWdlT2JqZWN0Q29sbGVjdGlv",
            "blJlc3VsdFASQgoGcmVzdWx0GAEgASgLMjAuaXJvbnBkZmVuZ2luZXByb3Rv",
            "LlBkZml1bUltYWdlT2JqZWN0Q29sbGVjdGlvblBIABI5CglleGNlcHRpb24Y",
            "AiABKAsyJC5pcm9ucGRmZW5naW5lcHJvdG8uUmVtb3RlRXhjZXB0aW9uUEgA",
            "QhUKE3Jlc3VsdF9vcl9leGNlcHRpb24icAomUGRmaXVtR2V0SW1hZ2VPYmpl",
            "Y3RDb2xsZWN0aW9uUmVxdWVzdFASMgoIZG9jdW1lbnQYASABKAsyIC5pcm9u",
            "cGRmZW5naW5lcHJvdG8uUGRmRG9jdW1lbnRQEhIKCnBhZ2VfaW5kZXgYAiAB",
            "KAUidAoPUGRmaXVtRm9udEluZm9QEg8KB29ial9udW0YASABKA0SEwoLaXNf",
            "ZW1iZWRkZWQYAiABKAgSDAoEbmFtZRgDIAEoCRIMCgR0eXBlGAQgASgFEh8K",
            "F2Rlc2NlbmRhbnRfZm9udF9vYmpfbnVtGAUgASgNIk8KGVBkZml1bUZvbnRJ",
            "bmZvQ29sbGVjdGlvblASMgoFdmFsdWUYASADKAsyIy5pcm9ucGRmZW5naW5l",
            "cHJvdG8uUGRmaXVtRm9udEluZm9QIrcBCiJQZGZpdW1HZXRGb250SW5mb0Nv",
            "bGxlY3Rpb25SZXN1bHRQEj8KBnJlc3VsdBgBIAEoCzItLmlyb25wZGZlbmdp",
            "bmVwcm90by5QZGZpdW1Gb250SW5mb0NvbGxlY3Rpb25QSAASOQoJZXhjZXB0",
            "aW9uGAIgASgLMiQuaXJvbnBkZmVuZ2luZXByb3RvLlJlbW90ZUV4Y2VwdGlv",
            "blBIAEIVChNyZXN1bHRfb3JfZXhjZXB0aW9uIlkKI1BkZml1bUdldEZvbnRJ",
            "bmZvQ29sbGVjdGlvblJlcXVlc3RQEjIKCGRvY3VtZW50GAEgASgLMiAuaXJv",
            "bnBkZmVuZ2luZXByb3RvLlBkZkRvY3VtZW50UCKwAgojUGRmaXVtUGRmRG9j",
            "dW1lbnRDb25zdHJ1Y3RvclN0cmVhbVASTQoEaW5mbxgBIAEoCzI9Lmlyb25w",
            "ZGZlbmdpbmVwcm90by5QZGZpdW1QZGZEb2N1bWVudENvbnN0cnVjdG9yU3Ry",
            "ZWFtUC5JbmZvUEgAEhkKD3BkZl9ieXRlc19jaHVuaxgCIAEoDEgAGpMBCgVJ",
            "bmZvUBIaCg11c2VyX3Bhc3N3b3JkGAEgASgJSACIAQESGwoOb3duZXJfcGFz",
            "c3dvcmQYAiABKAlIAYgBARIaCg10cmFja19jaGFuZ2VzGAMgASgFSAKIAQFC",
            "EAoOX3VzZXJfcGFzc3dvcmRCEQoPX293bmVyX3Bhc3N3b3JkQhAKDl90cmFj",
            "a19jaGFuZ2VzQgkKB3JlcXVlc3Qi+QEKIVBkZml1bUNvbnZlcnRUb1BkZkFS",
            "ZXF1ZXN0U3RyZWFtUBJLCgRpbmZvGAEgASgLMjsuaXJvbnBkZmVuZ2luZXBy",
            "b3RvLlBkZml1bUNvbnZlcnRUb1BkZkFSZXF1ZXN0U3RyZWFtUC5JbmZvUEgA",
            "EhkKD2ljY19ieXRlc19jaHVuaxgCIAEoDEgAGmEKBUluZm9QEjIKCGRvY3Vt",
            "ZW50GAEgASgLMiAuaXJvbnBkZmVuZ2luZXByb3RvLlBkZkRvY3VtZW50UBIQ",
            "Cghjb252dFZlchgCIAEoBRISCgppc0FWYXJpYW50GAMgASgIQgkKB3JlcXVl",
            "c3QiYAocUGRmaXVtQ29udmVydFRvUGRmVUFSZXF1ZXN0UBIyCghkb2N1bWVu",
            "dBgBIAEoCzIgLmlyb25wZGZlbmdpbmVwcm90by5QZGZEb2N1bWVudFASDAoE",
            "bGFuZxgCIAEoBSIwCiBQZGZpdW1HZXRQYXBlclNpemVQcmVzZXRSZXF1ZXN0",
            "UBIMCgRuYW1lGAEgASgJIjcKFlBkZml1bVBhcGVyU2l6ZVByZXNldFASDQoF",
            "d2lkdGgYASABKAESDgoGaGVpZ2h0GAIgASgBIrEBCh9QZGZpdW1HZXRQYXBl",
            "clNpemVQcmVzZXRSZXN1bHRQEjwKBnJlc3VsdBgBIAEoCzIqLmlyb25wZGZl",
            "bmdpbmVwcm90by5QZGZpdW1QYXBlclNpemVQcmVzZXRQSAASOQoJZXhjZXB0",
            "aW9uGAIgASgLMiQuaXJvbnBkZmVuZ2luZXByb3RvLlJlbW90ZUV4Y2VwdGlv",
            "blBIAEIVChNyZXN1bHRfb3JfZXhjZXB0aW9uIlkKIVBkZml1bVJhd1NpZ25h",
            "dHVyZUNodW5rV2l0aEluZGV4UBIXCg9zaWduYXR1cmVfaW5kZXgYASABKAUS",
            "GwoTcmF3X3NpZ25hdHVyZV9jaHVuaxgCIAEoDCJNChNQZGZpdW1QZGZTaWdu",
            "YXR1cmVQEg0KBWluZGV4GAEgASgFEhUKDXRpbWVzdGFtcF91cmwYAiABKAkS",
            "EAoIcGFzc3dvcmQYAyABKAkiWwodUGRmaXVtUGRmU2lnbmF0dXJlQ29sbGVj",
            "dGlvblASOgoJc2lnbmF0dXJlGAEgAygLMicuaXJvbnBkZmVuZ2luZXByb3Rv",
            "LlBkZml1bVBkZlNpZ25hdHVyZVAihgMKIVBkZml1bUdldEJpbmFyeURhdGFS",
            "ZXF1ZXN0U3RyZWFtUBJLCgRpbmZvGAEgASgLMjsuaXJvbnBkZmVuZ2luZXBy",
            "b3RvLlBkZml1bUdldEJpbmFyeURhdGFSZXF1ZXN0U3RyZWFtUC5JbmZvUEgA",
            "EkcKCnNpZ25hdHVyZXMYAiABKAsyMS5pcm9ucGRmZW5naW5lcHJvdG8uUGRm",
            "aXVtUGRmU2lnbmF0dXJlQ29sbGVjdGlvblBIABJVChRyYXdfc2lnbmF0dXJl",
            "c19jaHVuaxgDIAEoCzI1Lmlyb25wZGZlbmdpbmVwcm90by5QZGZpdW1SYXdT",
            "aWduYXR1cmVDaHVua1dpdGhJbmRleFBIABppCgVJbmZvUBIyCghkb2N1bWVu",
            "dBgBIAEoCzIgLmlyb25wZGZlbmdpbmVwcm90by5QZGZEb2N1bWVudFASFQoN",
            "aXNJbmNyZW1lbnRhbBgCIAEoCBIVCg1pc1dhdGVybWFya2VkGAMgASgIQgkK",
            "B3JlcXVlc3QiXgoZUGRmaXVtR2V0UmV2aXNpb25SZXF1ZXN0UBIyCghkb2N1",
            "bWVudBgBIAEoCzIgLmlyb25wZGZlbmdpbmVwcm90by5QZGZEb2N1bWVudFAS",
            "DQoFaW5kZXgYAiABKAVCKwonY29tLmlyb25zb2Z0d2FyZS5pcm9ucGRmLmlu",
            "dGVybmFsLnByb3RvUAFiBnByb3RvMw=="));
      // The dependency array hands over BasicReflection.Descriptor for the other file this one
      // depends on. The outer GeneratedClrTypeInfo passes null for enums and extensions and then
      // lists 34 message entries, matched by position to the messages in the decoded bytes. Inside
      // each entry, property names are matched by position to that message's fields. For example,
      // PdfiumGetCharObjectCollectionResultP maps Result and Exception to one oneof,
      // ResultOrException, so setting one clears the other. Six result types and three Request
      // streams follow this pattern. In the nested InfoP of PdfiumPdfDocumentConstructorStreamP,
      // UserPassword, OwnerPassword and TrackChanges each appear again as oneof names, the form
      // used for fields that track presence.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Dalranor.BasicReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumCharObjectP), global::Dalranor.PdfiumCharObjectP.Parser, new[]{ "Left", "Right", "Top", "Bottom", "Looseleft", "Looseright", "Loosetop", "Loosebottom", "Contents", "Angle" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumCharObjectCollectionP), global::Dalranor.PdfiumCharObjectCollectionP.Parser, new[]{ "Value" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumGetCharObjectCollectionResultP), global::Dalranor.PdfiumGetCharObjectCollectionResultP.Parser, new[]{ "Result", "Exception" }, new[]{ "ResultOrException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumPagenateDocumentRequestP), global::Dalranor.PdfiumPagenateDocumentRequestP.Parser, new[]{ "Document", "NewWidth", "NewHeight", "Cols", "Rows", "DrawBorders" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumOpenNewDocumentRequestP), global::Dalranor.PdfiumOpenNewDocumentRequestP.Parser, new[]{ "Width", "Height" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumGetCharObjectCollectionRequestP), global::Dalranor.PdfiumGetCharObjectCollectionRequestP.Parser, new[]{ "Document", "PageIndex" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumTextObjectP), global::Dalranor.PdfiumTextObjectP.Parser, new[]{ "Left", "Right", "Top", "Bottom", "Contents", "Color", "PageIndex", "MatrixA", "MatrixB", "MatrixC", "MatrixD", "MatrixE", "MatrixF" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumTextObjectCollectionP), global::Dalranor.PdfiumTextObjectCollectionP.Parser, new[]{ "Value" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumGetTextObjectCollectionResultP), global::Dalranor.PdfiumGetTextObjectCollectionResultP.Parser, new[]{ "Result", "Exception" }, new[]{ "ResultOrException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumGetTextObjectCollectionRequestP), global::Dalranor.PdfiumGetTextObjectCollectionRequestP.Parser, new[]{ "Document", "PageIndex" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumPathSegmentObjectP), global::Dalranor.PdfiumPathSegmentObjectP.Parser, new[]{ "X", "Y", "IsClose", "Type" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumPathObjectP), global::Dalranor.PdfiumPathObjectP.Parser, new[]{ "Left", "Right", "Top", "Bottom", "FillColor", "StrokeColor", "PageIndex", "MatrixA", "MatrixB", "MatrixC", "MatrixD", "MatrixE", "MatrixF", "Points", "FillMode", "IsStroked" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumPathObjectCollectionP), global::Dalranor.PdfiumPathObjectCollectionP.Parser, new[]{ "Value" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumGetPathObjectCollectionResultP), global::Dalranor.PdfiumGetPathObjectCollectionResultP.Parser, new[]{ "Result", "Exception" }, new[]{ "ResultOrException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumGetPathObjectCollectionRequestP), global::Dalranor.PdfiumGetPathObjectCollectionRequestP.Parser, new[]{ "Document", "PageIndex" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumImageObjectP), global::Dalranor.PdfiumImageObjectP.Parser, new[]{ "Left", "Right", "Top", "Bottom", "PageIndex", "ImageData", "MatrixA", "MatrixB", "MatrixC", "MatrixD", "MatrixE", "MatrixF" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumImageObjectCollectionP), global::Dalranor.PdfiumImageObjectCollectionP.Parser, new[]{ "Value" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumGetImageObjectCollectionResultP), global::Dalranor.PdfiumGetImageObjectCollectionResultP.Parser, new[]{ "Result", "Exception" }, new[]{ "ResultOrException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumGetImageObjectCollectionRequestP), global::Dalranor.PdfiumGetImageObjectCollectionRequestP.Parser, new[]{ "Document", "PageIndex" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumFontInfoP), global::Dalranor.PdfiumFontInfoP.Parser, new[]{ "ObjNum", "IsEmbedded", "Name", "Type", "DescendantFontObjNum" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumFontInfoCollectionP), global::Dalranor.PdfiumFontInfoCollectionP.Parser, new[]{ "Value" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumGetFontInfoCollectionResultP), global::Dalranor.PdfiumGetFontInfoCollectionResultP.Parser, new[]{ "Result", "Exception" }, new[]{ "ResultOrException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumGetFontInfoCollectionRequestP), global::Dalranor.PdfiumGetFontInfoCollectionRequestP.Parser, new[]{ "Document" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumPdfDocumentConstructorStreamP), global::Dalranor.PdfiumPdfDocumentConstructorStreamP.Parser, new[]{ "Info", "PdfBytesChunk" }, new[]{ "Request" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumPdfDocumentConstructorStreamP.Types.InfoP), global::Dalranor.PdfiumPdfDocumentConstructorStreamP.Types.InfoP.Parser, new[]{ "UserPassword", "OwnerPassword", "TrackChanges" }, new[]{ "UserPassword", "OwnerPassword", "TrackChanges" }, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumConvertToPdfARequestStreamP), global::Dalranor.PdfiumConvertToPdfARequestStreamP.Parser, new[]{ "Info", "IccBytesChunk" }, new[]{ "Request" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumConvertToPdfARequestStreamP.Types.InfoP), global::Dalranor.PdfiumConvertToPdfARequestStreamP.Types.InfoP.Parser, new[]{ "Document", "ConvtVer", "IsAVariant" }, null, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumConvertToPdfUARequestP), global::Dalranor.PdfiumConvertToPdfUARequestP.Parser, new[]{ "Document", "Lang" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumGetPaperSizePresetRequestP), global::Dalranor.PdfiumGetPaperSizePresetRequestP.Parser, new[]{ "Name" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumPaperSizePresetP), global::Dalranor.PdfiumPaperSizePresetP.Parser, new[]{ "Width", "Height" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumGetPaperSizePresetResultP), global::Dalranor.PdfiumGetPaperSizePresetResultP.Parser, new[]{ "Result", "Exception" }, new[]{ "ResultOrException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumRawSignatureChunkWithIndexP), global::Dalranor.PdfiumRawSignatureChunkWithIndexP.Parser, new[]{ "SignatureIndex", "RawSignatureChunk" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumPdfSignatureP), global::Dalranor.PdfiumPdfSignatureP.Parser, new[]{ "Index", "TimestampUrl", "Password" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumPdfSignatureCollectionP), global::Dalranor.PdfiumPdfSignatureCollectionP.Parser, new[]{ "Signature" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumGetBinaryDataRequestStreamP), global::Dalranor.PdfiumGetBinaryDataRequestStreamP.Parser, new[]{ "Info", "Signatures", "RawSignaturesChunk" }, new[]{ "Request" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumGetBinaryDataRequestStreamP.Types.InfoP), global::Dalranor.PdfiumGetBinaryDataRequestStreamP.Types.InfoP.Parser, new[]{ "Document", "IsIncremental", "IsWatermarked" }, null, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumGetRevisionRequestP), global::Dalranor.PdfiumGetRevisionRequestP.Parser, new[]{ "Document", "Index" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code

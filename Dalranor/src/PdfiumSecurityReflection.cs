/*
 * Builds and exposes the protobuf reflection descriptor for a group of PDF security messages. A
 * static constructor decodes an embedded serialized descriptor and links it to the Basic
 * descriptor it depends on. It then maps each of the eight messages to its CLR type, parser and
 * property names. Callers reach the result only through the Descriptor property, and the runtime
 * runs the static constructor before that first access.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Dalranor {

  /// <summary>Holder for reflection information generated from pdfium_security.proto</summary>
  public static class PdfiumSecurityReflection {

    #region Descriptor
    /// <summary>File descriptor for pdfium_security.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the field the static constructor filled. If that constructor threw, every access
      // here surfaces a TypeInitializationException instead of a null.
      get { return descriptor; }
    }
    /// <summary>
    /// Written once, in the static constructor; nothing shown assigns it afterwards.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Decoding must happen before FromGeneratedCode. Reading BasicReflection.Descriptor runs that
    /// class's own static initialization, so the dependency exists before this file's descriptor is
    /// built.
    /// </summary>
    static PdfiumSecurityReflection() {
      // string.Concat rejoins the literal pieces exactly, so the split into lines does not change
      // the decoded bytes. Malformed Base64 would throw FormatException inside the type
      // initializer.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChVwZGZpdW1fc2VjdXJpdHkucHJvdG8SEmlyb25wZGZlbmdpbmVwcm90bxoL",
            "YmFzaWMucHJvdG8iYAoqUGRmaXVtUmVtb3ZlUGFzc3dvcmRzQW5kRW5jcnlw",
            "dGlvblJlcXVlc3RQEjIKCGRvY3VtZW50GAEgASgLMiAuaXJvbnBkZmVuZ2lu",
            "ZXByb3RvLlBkZkRvY3VtZW50UCKTAQoaUGRmaXVtUGRmU2VjdXJpdHlTZXR0",
            "aW5nc1ASRgoLcGVybWlzc2lvbnMYASABKAsyMS5pcm9ucGRmZW5naW5lcHJv",
            "dG8uUGRmaXVtUGRmRG9jdW1lbnRQZXJtaXNzaW9uc1ASFgoOb3duZXJfcGFz",
            "c3dvcmQYAiABKAkSFQoNdXNlcl9wYXNzd29yZBgDIAEoCSKcAQokUGRmaXVt",
            "U2V0UGRmU2VjdXJpdHlTZXR0aW5nc1JlcXVlc3RQEjIKCGRvY3VtZW50GAEg",
            "ASgLMiAuaXJvbnBkZmVuZ2luZXByb3RvLlBkZkRvY3VtZW50UBJACghzZXR0",
            "aW5ncxgCIAEoCzIuLmlyb25wZGZlbmdpbmVwcm90by5QZGZpdW1QZGZTZWN1",
            "cml0eVNldHRpbmdzUCJaCiRQZGZpdW1HZXRQZGZTZWN1cml0eVNldHRpbmdz",
            "UmVxdWVzdFASMgoIZG9jdW1lbnQYASABKAsyIC5pcm9ucGRmZW5naW5lcHJv",
            "dG8uUGRmRG9jdW1lbnRQIsQBCiNQZGZpdW1HZXRQZGZTZWN1cml0eVNldHRp",
            "bmdzUmVzdWx0UBJLChFzZWN1cml0eV9zZXR0aW5ncxgBIAEoCzIuLmlyb25w",
            "ZGZlbmdpbmVwcm90by5QZGZpdW1QZGZTZWN1cml0eVNldHRpbmdzUEgAEjkK",
            "CWV4Y2VwdGlvbhgCIAEoCzIkLmlyb25wZGZlbmdpbmVwcm90by5SZW1vdGVF",
            "eGNlcHRpb25QSABCFQoTcmVzdWx0X29yX2V4Y2VwdGlvbiIsChZQZGZpdW1Q",
            "ZGZFZGl0U2VjdXJpdHlQEhIKCmVudW1fdmFsdWUYASABKAUiLQoXUGRmaXVt",
            "UGRmUHJpbnRTZWN1cml0eVASEgoKZW51bV92YWx1ZRgBIAEoBSIzCh1QZGZp",
            "dW1QZGZEb2N1bWVudFBlcm1pc3Npb25zUBISCgplbnVtX3ZhbHVlGAEgASgF",
            "QisKJ2NvbS5pcm9uc29mdHdhcmUuaXJvbnBkZi5pbnRlcm5hbC5wcm90b1AB",
            "YgZwcm90bzM="));
      // The type-info entries are matched by position to the messages declared in the descriptor,
      // so their order must follow that declaration order. Each entry gives the CLR type, its
      // Parser and its property names. The trailing nulls mean no nested enums, extensions or
      // nested types. The result message also names the oneof ResultOrException, so
      // SecuritySettings and Exception cannot both be set.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Dalranor.BasicReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumRemovePasswordsAndEncryptionRequestP), global::Dalranor.PdfiumRemovePasswordsAndEncryptionRequestP.Parser, new[]{ "Document" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumPdfSecuritySettingsP), global::Dalranor.PdfiumPdfSecuritySettingsP.Parser, new[]{ "Permissions", "OwnerPassword", "UserPassword" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumSetPdfSecuritySettingsRequestP), global::Dalranor.PdfiumSetPdfSecuritySettingsRequestP.Parser, new[]{ "Document", "Settings" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumGetPdfSecuritySettingsRequestP), global::Dalranor.PdfiumGetPdfSecuritySettingsRequestP.Parser, new[]{ "Document" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumGetPdfSecuritySettingsResultP), global::Dalranor.PdfiumGetPdfSecuritySettingsResultP.Parser, new[]{ "SecuritySettings", "Exception" }, new[]{ "ResultOrException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumPdfEditSecurityP), global::Dalranor.PdfiumPdfEditSecurityP.Parser, new[]{ "EnumValue" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumPdfPrintSecurityP), global::Dalranor.PdfiumPdfPrintSecurityP.Parser, new[]{ "EnumValue" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumPdfDocumentPermissionsP), global::Dalranor.PdfiumPdfDocumentPermissionsP.Parser, new[]{ "EnumValue" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code

/*
 * Builds the protobuf file descriptor for two request messages and exposes it for reflection. The
 * static constructor decodes the embedded base64 descriptor bytes and links them to the
 * BasicReflection descriptor they depend on. It then maps each message to its CLR class, parser
 * and property names.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Dalranor {

  /// <summary>Holder for reflection information generated from pdfium_compress.proto</summary>
  public static partial class PdfiumCompressReflection {

    #region Descriptor
    /// <summary>
    /// Written only by the static constructor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Reading this property runs the static constructor first, so callers never see an unbuilt
    /// descriptor.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion


    #region Static variables
    static PdfiumCompressReflection() {
      // The string pieces form one base64 payload; malformed input throws FormatException and
      // fails type initialization.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChVwZGZpdW1fY29tcHJlc3MucHJvdG8SEmlyb25wZGZlbmdpbmVwcm90bxoL",
            "YmFzaWMucHJvdG8imwEKHFBkZml1bUNvbXByZXNzSW1hZ2VzUmVxdWVzdFAS",
            "MgoIZG9jdW1lbnQYASABKAsyIC5pcm9ucGRmZW5naW5lcHJvdG8uUGRmRG9j",
            "dW1lbnRQEg8KB3F1YWxpdHkYAiABKAUSHQoVc2NhbGVfdG9fdmlzaWJsZV9z",
            "aXplGAMgASgIEhcKD3VzZV9ocV9zYW1wbGluZxgEIAEoCCJUCh5QZGZpdW1S",
            "ZW1vdmVTdHJ1Y3RUcmVlUmVxdWVzdFASMgoIZG9jdW1lbnQYASABKAsyIC5p",
            "cm9ucGRmZW5naW5lcHJvdG8uUGRmRG9jdW1lbnRQQisKJ2NvbS5pcm9uc29m",
            "dHdhcmUuaXJvbnBkZi5pbnRlcm5hbC5wcm90b1ABYgZwcm90bzM="));
      // Property names follow field order: four for the images request, one for the struct tree
      // request.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Dalranor.BasicReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumCompressImagesRequestP), global::Dalranor.PdfiumCompressImagesRequestP.Parser, new[]{ "Document", "Quality", "ScaleToVisibleSize", "UseHqSampling" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumRemoveStructTreeRequestP), global::Dalranor.PdfiumRemoveStructTreeRequestP.Parser, new[]{ "Document" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code

/*
 * Builds and exposes the protobuf file descriptor for three license request message types. The
 * static constructor decodes an embedded base64 descriptor and passes it to
 * FileDescriptor.FromGeneratedCode with each message's CLR type, parser and property names.
 * Descriptor returns the cached result.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;
namespace Dalranor {

public static class SystemLicenseReflection {

  #region Descriptor
  /// <summary>File descriptor for system_license.proto</summary>
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// The runtime runs this once, before the first use of the class, so Descriptor is set before any
  /// read.
  /// </summary>
  static SystemLicenseReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChRzeXN0ZW1fbGljZW5zZS5wcm90bxISaXJvbnBkZmVuZ2luZXByb3RvIjMK",
          "HFN5c3RlbUlzVmFsaWRMaWNlbnNlUmVxdWVzdFASEwoLbGljZW5zZV9rZXkY",
          "ASABKAkiGgoYU3lzdGVtSXNMaWNlbnNlZFJlcXVlc3RQIjIKG1N5c3RlbVNl",
          "dExpY2Vuc2VLZXlSZXF1ZXN0UBITCgtsaWNlbnNlX2tleRgBIAEoCUIrCidj",
          "b20uaXJvbnNvZnR3YXJlLmlyb25wZGYuaW50ZXJuYWwucHJvdG9QAWIGcHJv",
          "dG8z"));
    // The empty array declares no imported files. The type infos are matched to the descriptor's
    // messages by position. SystemIsLicensedRequestP passes null for its property names because it
    // maps no fields.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.SystemIsValidLicenseRequestP), global::Dalranor.SystemIsValidLicenseRequestP.Parser, new[]{ "LicenseKey" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.SystemIsLicensedRequestP), global::Dalranor.SystemIsLicensedRequestP.Parser, null, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.SystemSetLicenseKeyRequestP), global::Dalranor.SystemSetLicenseKeyRequestP.Parser, new[]{ "LicenseKey" }, null, null, null, null)
        }));
  }
  #endregion

}

}
#endregion Designer generated code

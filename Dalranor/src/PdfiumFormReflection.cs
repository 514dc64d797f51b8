#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Dalranor {

  /// <summary>Holder for reflection information generated from pdfium_form.proto</summary>
  public static class PdfiumFormReflection {

    #region Descriptor
    /// <summary>File descriptor for pdfium_form.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the cached descriptor without rebuilding it. The static constructor is guaranteed
      // to have run before this getter executes, so a caller never sees it unset. If that
      // constructor threw, for example on invalid base64 or a failed dependency, every access here
      // throws TypeInitializationException instead.
      get { return descriptor; }
    }
    /// <summary>
    /// Written only by the static constructor below and never reassigned afterwards. Every read
    /// goes through Descriptor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this once, before the first access to any static member of the class, and
    /// serializes concurrent first accesses, so the descriptor is built once even under contention.
    /// Reading BasicReflection.Descriptor inside it forces that class to initialize first. The
    /// dependency's descriptor therefore exists before this one is cross-linked against it.
    /// </summary>
    static PdfiumFormReflection() {
      // The serialized descriptor is stored as many short base64 chunks that string.Concat joins
      // into one string before decoding. Convert.FromBase64String throws FormatException if the
      // joined text is not valid base64. That exception aborts the whole type initializer, so
      // editing any chunk by hand can break every message class that depends on this descriptor.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChFwZGZpdW1fZm9ybS5wcm90bxISaXJvbnBkZmVuZ2luZXByb3RvGgtiYXNp",
            "Yy5wcm90byI/ChRQZGZpdW1Db21ib0JveEZpZWxkUBIPCgdvcHRpb25zGAEg",
            "AygJEhYKDnNlbGVjdGVkX2luZGV4GAIgASgFIjwKEVBkZml1bVJhZGlvRmll",
            "bGRQEg8KB29wdGlvbnMYASADKAkSFgoOc2VsZWN0ZWRfaW5kZXgYAiABKAUi",
            "LAoUUGRmaXVtQ2hlY2tCb3hGaWVsZFASFAoMQm9vbGVhblZhbHVlGAEgASgI",
            "IhcKFVBkZml1bVNpZ25hdHVyZUZpZWxkUCISChBQZGZpdW1UZXh0RmllbGRQ",
            "IhMKEVBkZml1bUltYWdlRmllbGRQIhUKE1BkZml1bVVua25vd25GaWVsZFAi",
            "iQUKEFBkZml1bUZvcm1GaWVsZFASGAoQYW5ub3RhdGlvbl9pbmRleBgBIAEo",
            "BRIMCgRuYW1lGAIgASgJEhIKCnBhZ2VfaW5kZXgYAyABKAUSEQoJcmVhZF9v",
            "bmx5GAQgASgIEgwKBHR5cGUYBSABKAkSDQoFdmFsdWUYBiABKAkSDQoFd2lk",
            "dGgYByABKAESDgoGaGVpZ2h0GAggASgBEgkKAXgYCSABKAESCQoBeRgKIAEo",
            "ARJDCg9jb21ib19ib3hfZmllbGQYCyABKAsyKC5pcm9ucGRmZW5naW5lcHJv",
            "dG8uUGRmaXVtQ29tYm9Cb3hGaWVsZFBIABJDCg9jaGVja19ib3hfZmllbGQY",
            "DCABKAsyKC5pcm9ucGRmZW5naW5lcHJvdG8uUGRmaXVtQ2hlY2tCb3hGaWVs",
            "ZFBIABI6Cgp0ZXh0X2ZpZWxkGA0gASgLMiQuaXJvbnBkZmVuZ2luZXByb3Rv",
            "LlBkZml1bVRleHRGaWVsZFBIABJACg11bmtub3duX2ZpZWxkGA4gASgLMicu",
            "aXJvbnBkZmVuZ2luZXByb3RvLlBkZml1bVVua25vd25GaWVsZFBIABI8Cgty",
            "YWRpb19maWVsZBgPIAEoCzIlLmlyb25wZGZlbmdpbmVwcm90by5QZGZpdW1S",
            "YWRpb0ZpZWxkUEgAEjwKC2ltYWdlX2ZpZWxkGBAgASgLMiUuaXJvbnBkZmVu",
            "Z2luZXByb3RvLlBkZml1bUltYWdlRmllbGRQSAASRAoPc2lnbmF0dXJlX2Zp",
            "ZWxkGBEgASgLMikuaXJvbnBkZmVuZ2luZXByb3RvLlBkZml1bVNpZ25hdHVy",
            "ZUZpZWxkUEgAQgoKCHN1Yl90eXBlIksKDlBkZml1bVBkZkZvcm1QEjkKC2Zv",
            "cm1fZmllbGRzGAEgAygLMiQuaXJvbnBkZmVuZ2luZXByb3RvLlBkZml1bUZv",
            "cm1GaWVsZFAiSwoVUGRmaXVtR2V0Rm9ybVJlcXVlc3RQEjIKCGRvY3VtZW50",
            "GAEgASgLMiAuaXJvbnBkZmVuZ2luZXByb3RvLlBkZkRvY3VtZW50UCKeAQoU",
            "UGRmaXVtR2V0Rm9ybVJlc3VsdFASNAoGcmVzdWx0GAEgASgLMiIuaXJvbnBk",
            "ZmVuZ2luZXByb3RvLlBkZml1bVBkZkZvcm1QSAASOQoJZXhjZXB0aW9uGAIg",
            "ASgLMiQuaXJvbnBkZmVuZ2luZXByb3RvLlJlbW90ZUV4Y2VwdGlvblBIAEIV",
            "ChNyZXN1bHRfb3JfZXhjZXB0aW9uIoIBChxQZGZpdW1SZW5hbWVGb3JtRmll",
            "bGRSZXN1bHRQEhAKBnJlc3VsdBgBIAEoCUgAEjkKCWV4Y2VwdGlvbhgCIAEo",
            "CzIkLmlyb25wZGZlbmdpbmVwcm90by5SZW1vdGVFeGNlcHRpb25QSABCFQoT",
            "cmVzdWx0X29yX2V4Y2VwdGlvbiKDAQoZUGRmaXVtUmVuYW1lRmllbGRSZXF1",
            "ZXN0UBIyCghkb2N1bWVudBgBIAEoCzIgLmlyb25wZGZlbmdpbmVwcm90by5Q",
            "ZGZEb2N1bWVudFASGgoSY3VycmVudF9maWVsZF9uYW1lGAIgASgJEhYKDm5l",
            "d19maWVsZF9uYW1lGAMgASgJIp0BCh9QZGZpdW1TZXRGb3JtRmllbGRWYWx1",
            "ZVJlcXVlc3RQEjIKCGRvY3VtZW50GAEgASgLMiAuaXJvbnBkZmVuZ2luZXBy",
            "b3RvLlBkZkRvY3VtZW50UBIYChBhbm5vdGF0aW9uX2luZGV4GAIgASgFEhIK",
            "CnBhZ2VfaW5kZXgYAyABKAUSGAoQZm9ybV9maWVsZF92YWx1ZRgEIAEoCSKE",
            "AQoeUGRmaXVtR2V0Rm9ybUZpZWxkVmFsdWVSZXN1bHRQEhAKBnJlc3VsdBgB",
            "IAEoCUgAEjkKCWV4Y2VwdGlvbhgCIAEoCzIkLmlyb25wZGZlbmdpbmVwcm90",
            "by5SZW1vdGVFeGNlcHRpb25QSABCFQoTcmVzdWx0X29yX2V4Y2VwdGlvbiKD",
            "AQofUGRmaXVtR2V0Rm9ybUZpZWxkVmFsdWVSZXF1ZXN0UBIyCghkb2N1bWVu",
            "dBgBIAEoCzIgLmlyb25wZGZlbmdpbmVwcm90by5QZGZEb2N1bWVudFASGAoQ",
            "YW5ub3RhdGlvbl9pbmRleBgCIAEoBRISCgpwYWdlX2luZGV4GAMgASgFIokB",
            "CiNQZGZpdW1HZXRGb3JtRmllbGRJc1JlYWRPbmx5UmVzdWx0UBIQCgZyZXN1",
            "bHQYASABKAhIABI5CglleGNlcHRpb24YAiABKAsyJC5pcm9ucGRmZW5naW5l",
            "cHJvdG8uUmVtb3RlRXhjZXB0aW9uUEgAQhUKE3Jlc3VsdF9vcl9leGNlcHRp",
            "b24iiAEKJFBkZml1bUdldEZvcm1GaWVsZElzUmVhZE9ubHlSZXF1ZXN0UBIy",
            "Cghkb2N1bWVudBgBIAEoCzIgLmlyb25wZGZlbmdpbmVwcm90by5QZGZEb2N1",
            "bWVudFASGAoQYW5ub3RhdGlvbl9pbmRleBgCIAEoBRISCgpwYWdlX2luZGV4",
            "GAMgASgFIosBCiVQZGZpdW1HZXRDb21ib2JveFNlbGVjdGVkSW5kZXhSZXN1",
            "bHRQEhAKBnJlc3VsdBgBIAEoBUgAEjkKCWV4Y2VwdGlvbhgCIAEoCzIkLmly",
            "b25wZGZlbmdpbmVwcm90by5SZW1vdGVFeGNlcHRpb25QSABCFQoTcmVzdWx0",
            "X29yX2V4Y2VwdGlvbiInChZQZGZpdW1Db21ib2JveE9wdGlvbnNQEg0KBXZh",
            "bHVlGAEgAygJIrEBCh9QZGZpdW1HZXRDb21ib2JveE9wdGlvbnNSZXN1bHRQ",
            "EjwKBnJlc3VsdBgBIAEoCzIqLmlyb25wZGZlbmdpbmVwcm90by5QZGZpdW1D",
            "b21ib2JveE9wdGlvbnNQSAASOQoJZXhjZXB0aW9uGAIgASgLMiQuaXJvbnBk",
            "ZmVuZ2luZXByb3RvLlJlbW90ZUV4Y2VwdGlvblBIAEIVChNyZXN1bHRfb3Jf",
            "ZXhjZXB0aW9uIooBCiZQZGZpdW1HZXRDb21ib2JveFNlbGVjdGVkSW5kZXhS",
            "ZXF1ZXN0UBIyCghkb2N1bWVudBgBIAEoCzIgLmlyb25wZGZlbmdpbmVwcm90",
            "by5QZGZEb2N1bWVudFASGAoQYW5ub3RhdGlvbl9pbmRleBgCIAEoBRISCgpw",
            "YWdlX2luZGV4GAMgASgFIoQBCiBQZGZpdW1HZXRDb21ib2JveE9wdGlvbnNS",
            "ZXF1ZXN0UBIyCghkb2N1bWVudBgBIAEoCzIgLmlyb25wZGZlbmdpbmVwcm90",
            "by5QZGZEb2N1bWVudFASGAoQYW5ub3RhdGlvbl9pbmRleBgCIAEoBRISCgpw",
            "YWdlX2luZGV4GAMgASgFIsABCh5QZGZpdW1TZXRGb3JtRmllbGRGb250UmVx",
            "dWVzdFASMgoIZG9jdW1lbnQYASABKAsyIC5pcm9ucGRmZW5naW5lcHJvdG8u",
            "UGRmRG9jdW1lbnRQEhIKCmZpZWxkX25hbWUYAiABKAkSMAoJZm9udF90eXBl",
            "GAMgASgLMh0uaXJvbnBkZmVuZ2luZXByb3RvLkZvbnRUeXBlUBIWCglmb250",
            "X3NpemUYBCABKAVIAIgBAUIMCgpfZm9udF9zaXplImUKGVBkZml1bUZsYXR0",
            "ZW5Gb3JtUmVxdWVzdFASMgoIZG9jdW1lbnQYASABKAsyIC5pcm9ucGRmZW5n",
            "aW5lcHJvdG8uUGRmRG9jdW1lbnRQEhQKDHBhZ2VfaW5kZXhlcxgCIAMoBSKe",
            "AQokUGRmaXVtU2V0Rm9ybUZpZWxkSXNSZWFkT25seVJlcXVlc3RQEjIKCGRv",
            "Y3VtZW50GAEgASgLMiAuaXJvbnBkZmVuZ2luZXByb3RvLlBkZkRvY3VtZW50",
            "UBIYChBhbm5vdGF0aW9uX2luZGV4GAIgASgFEhIKCnBhZ2VfaW5kZXgYAyAB",
            "KAUSFAoMaXNfcmVhZF9vbmx5GAQgASgIIt0DChdQZGZpdW1JRm9ybUZpZWxk",
            "T2JqZWN0UBJDCg9kb2N1bWVudF9vYmplY3QYASABKAsyKi5pcm9ucGRmZW5n",
            "aW5lcHJvdG8uUGRmaXVtSURvY3VtZW50T2JqZWN0UBJECgthbm5vdGF0aW9u",
            "cxgCIAMoCzIvLmlyb25wZGZlbmdpbmVwcm90by5QZGZpdW1JRm9ybUZpZWxk",
            "QW5ub3RhdGlvblASDwoHY2hvaWNlcxgDIAMoCRIaChJkZWZhdWx0X2FwcGVh",
            "cmFuY2UYBCABKAkSQAoKZm9ybV9mbGFncxgFIAEoCzIsLmlyb25wZGZlbmdp",
            "bmVwcm90by5QZGZpdW1QZGZGb3JtRmllbGRGbGFnc1ASEQoJZm9ybV90eXBl",
            "GAYgASgJEhEKCWZ1bGxfbmFtZRgHIAEoCRISCgptYXhfbGVuZ3RoGAggASgF",
            "EgwKBG5hbWUYCSABKAkSEAoIb2JqX3R5cGUYCiABKAkSEQoJcmVhZF9vbmx5",
            "GAsgASgIEhEKCXJpY2hfdGV4dBgMIAEoCRI5CgR0eXBlGA0gASgLMisuaXJv",
            "bnBkZmVuZ2luZXByb3RvLlBkZml1bVBkZkZvcm1GaWVsZFR5cGVQEg0KBXZh",
            "bHVlGA4gASgJItcCChtQZGZpdW1JRm9ybUZpZWxkQW5ub3RhdGlvblASQwoP",
            "ZG9jdW1lbnRfb2JqZWN0GAEgASgLMiouaXJvbnBkZmVuZ2luZXByb3RvLlBk",
            "Zml1bUlEb2N1bWVudE9iamVjdFASUAoRYW5ub3RhdGlvbl9vYmplY3QYAiAB",
            "KAsyNS5pcm9ucGRmZW5naW5lcHJvdG8uUGRmaXVtSUZvcm1GaWVsZEFubm90",
            "YXRpb25PYmplY3RQEhMKC2FwcGVhcmFuY2VzGAMgAygJEhgKEGFwcGVhcmFu",
            "Y2Vfc3RhdGUYBCABKAkSRwoQYW5ub3RhdGlvbl9mbGFncxgFIAEoCzItLmly",
            "b25wZGZlbmdpbmVwcm90by5QZGZpdW1QZGZBbm5vdGF0aW9uRmxhZ3NQEhUK",
            "DW9uX2FwcGVhcmFuY2UYBiABKAkSEgoKamF2YXNjcmlwdBgHIAEoCSIuChhQ",
            "ZGZpdW1QZGZGb3JtRmllbGRGbGFnc1ASEgoKZW51bV92YWx1ZRgBIAEoBSIt",
            "ChdQZGZpdW1QZGZGb3JtRmllbGRUeXBlUBISCgplbnVtX3ZhbHVlGAEgASgF",
            "Ii8KGVBkZml1bVBkZkFubm90YXRpb25GbGFnc1ASEgoKZW51bV92YWx1ZRgB",
            "IAEoBSJsCiFQZGZpdW1JRm9ybUZpZWxkQW5ub3RhdGlvbk9iamVjdFASEgoK",
            "cGFnZV9pbmRleBgBIAEoBRIJCgF4GAIgASgBEgkKAXkYAyABKAESDQoFd2lk",
            "dGgYBCABKAESDgoGaGVpZ2h0GAUgASgBIpIBChpQZGZpdW1BZGRGb3JtRmll",
            "bGRSZXF1ZXN0UBIyCghkb2N1bWVudBgBIAEoCzIgLmlyb25wZGZlbmdpbmVw",
            "cm90by5QZGZEb2N1bWVudFASQAoLZm9ybV9vYmplY3QYAiABKAsyKy5pcm9u",
            "cGRmZW5naW5lcHJvdG8uUGRmaXVtSUZvcm1GaWVsZE9iamVjdFAi3AEKJFBk",
            "Zml1bUFkZEZvcm1GaWVsZEFubm90YXRpb25SZXF1ZXN0UBIyCghkb2N1bWVu",
            "dBgBIAEoCzIgLmlyb25wZGZlbmdpbmVwcm90by5QZGZEb2N1bWVudFASQAoL",
            "Zm9ybV9vYmplY3QYAiABKAsyKy5pcm9ucGRmZW5naW5lcHJvdG8uUGRmaXVt",
            "SUZvcm1GaWVsZE9iamVjdFASPgoFYW5ub3QYAyABKAsyLy5pcm9ucGRmZW5n",
            "aW5lcHJvdG8uUGRmaXVtSUZvcm1GaWVsZEFubm90YXRpb25QIpUBCh1QZGZp",
            "dW1SZW1vdmVGb3JtRmllbGRSZXF1ZXN0UBIyCghkb2N1bWVudBgBIAEoCzIg",
            "Lmlyb25wZGZlbmdpbmVwcm90by5QZGZEb2N1bWVudFASQAoLZm9ybV9vYmpl",
            "Y3QYAiABKAsyKy5pcm9ucGRmZW5naW5lcHJvdG8uUGRmaXVtSUZvcm1GaWVs",
            "ZE9iamVjdFAi3wEKJ1BkZml1bVJlbW92ZUZvcm1GaWVsZEFubm90YXRpb25S",
            "ZXF1ZXN0UBIyCghkb2N1bWVudBgBIAEoCzIgLmlyb25wZGZlbmdpbmVwcm90",
            "by5QZGZEb2N1bWVudFASQAoLZm9ybV9vYmplY3QYAiABKAsyKy5pcm9ucGRm",
            "ZW5naW5lcHJvdG8uUGRmaXVtSUZvcm1GaWVsZE9iamVjdFASPgoFYW5ub3QY",
            "AyABKAsyLy5pcm9ucGRmZW5naW5lcHJvdG8uUGRmaXVtSUZvcm1GaWVsZEFu",
            "bm90YXRpb25QIqcBCiBQZGZpdW1TZXRGb3JtRmllbGRWYWx1ZTJSZXF1ZXN0",
            "UBIyCghkb2N1bWVudBgBIAEoCzIgLmlyb25wZGZlbmdpbmVwcm90by5QZGZE",
            "b2N1bWVudFASQAoLZm9ybV9vYmplY3QYAiABKAsyKy5pcm9ucGRmZW5naW5l",
            "cHJvdG8uUGRmaXVtSUZvcm1GaWVsZE9iamVjdFASDQoFdmFsdWUYAyABKAki",
            "lQEKHVBkZml1bVVwZGF0ZUZvcm1GaWVsZFJlcXVlc3RQEjIKCGRvY3VtZW50",
            "GAEgASgLMiAuaXJvbnBkZmVuZ2luZXByb3RvLlBkZkRvY3VtZW50UBJACgtm",
            "b3JtX29iamVjdBgCIAEoCzIrLmlyb25wZGZlbmdpbmVwcm90by5QZGZpdW1J",
            "Rm9ybUZpZWxkT2JqZWN0UCLfAQonUGRmaXVtVXBkYXRlRm9ybUZpZWxkQW5u",
            "b3RhdGlvblJlcXVlc3RQEjIKCGRvY3VtZW50GAEgASgLMiAuaXJvbnBkZmVu",
            "Z2luZXByb3RvLlBkZkRvY3VtZW50UBJACgtmb3JtX29iamVjdBgCIAEoCzIr",
            "Lmlyb25wZGZlbmdpbmVwcm90by5QZGZpdW1JRm9ybUZpZWxkT2JqZWN0UBI+",
            "CgVhbm5vdBgDIAEoCzIvLmlyb25wZGZlbmdpbmVwcm90by5QZGZpdW1JRm9y",
            "bUZpZWxkQW5ub3RhdGlvblAisAEKGlBkZml1bUdldEZvcm1GaWVsZHNSZXN1",
            "bHRQEkAKBnJlc3VsdBgBIAEoCzIuLmlyb25wZGZlbmdpbmVwcm90by5QZGZp",
            "dW1Gb3JtRmllbGRDb2xsZWN0aW9uUEgAEjkKCWV4Y2VwdGlvbhgCIAEoCzIk",
            "Lmlyb25wZGZlbmdpbmVwcm90by5SZW1vdGVFeGNlcHRpb25QSABCFQoTcmVz",
            "dWx0X29yX2V4Y2VwdGlvbiJTChpQZGZpdW1Gb3JtRmllbGRDb2xsZWN0aW9u",
            "UBI1CgZmaWVsZHMYASADKAsyJS5pcm9ucGRmZW5naW5lcHJvdG8uUGRmaXVt",
            "SUZvcm1GaWVsZFAi7AEKEVBkZml1bUlGb3JtRmllbGRQEkMKD2RvY3VtZW50",
            "X29iamVjdBgBIAEoCzIqLmlyb25wZGZlbmdpbmVwcm90by5QZGZpdW1JRG9j",
            "dW1lbnRPYmplY3RQEkAKC2Zvcm1fb2JqZWN0GAIgASgLMisuaXJvbnBkZmVu",
            "Z2luZXByb3RvLlBkZml1bUlGb3JtRmllbGRPYmplY3RQElAKEWFubm90YXRp",
            "b25fb2JqZWN0GAMgASgLMjUuaXJvbnBkZmVuZ2luZXByb3RvLlBkZml1bUlG",
            "b3JtRmllbGRBbm5vdGF0aW9uT2JqZWN0UCJRChtQZGZpdW1HZXRGb3JtRmll",
            "bGRzUmVxdWVzdFASMgoIZG9jdW1lbnQYASABKAsyIC5pcm9ucGRmZW5naW5l",
            "cHJvdG8uUGRmRG9jdW1lbnRQQisKJ2NvbS5pcm9uc29mdHdhcmUuaXJvbnBk",
            "Zi5pbnRlcm5hbC5wcm90b1ABYgZwcm90bzM="));
      // FromGeneratedCode parses the bytes as a FileDescriptorProto, links type references to the
      // dependency array, and attaches the CLR info tree. The outer GeneratedClrTypeInfo passes
      // null for file-level enums and extensions. Its array lists one entry per top-level message,
      // matched to the descriptor's messages by position, so reordering entries without
      // regenerating the bytes misbinds types. Inside each entry, property names are likewise
      // matched to fields by position. Null property names mark messages with no fields, such as
      // PdfiumTextFieldP. Entries like PdfiumFormFieldP (oneof SubType) and each ...ResultP type
      // (oneof ResultOrException beside Result and Exception) also name their oneofs.
      // PdfiumSetFormFieldFontRequestP lists FontSize both as a property and as a oneof name, the
      // pattern Google.Protobuf uses to track presence of a proto3 optional field.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Dalranor.BasicReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumComboBoxFieldP), global::Dalranor.PdfiumComboBoxFieldP.Parser, new[]{ "Options", "SelectedIndex" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumRadioFieldP), global::Dalranor.PdfiumRadioFieldP.Parser, new[]{ "Options", "SelectedIndex" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumCheckBoxFieldP), global::Dalranor.PdfiumCheckBoxFieldP.Parser, new[]{ "BooleanValue" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumSignatureFieldP), global::Dalranor.PdfiumSignatureFieldP.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumTextFieldP), global::Dalranor.PdfiumTextFieldP.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumImageFieldP), global::Dalranor.PdfiumImageFieldP.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumUnknownFieldP), global::Dalranor.PdfiumUnknownFieldP.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumFormFieldP), global::Dalranor.PdfiumFormFieldP.Parser, new[]{ "AnnotationIndex", "Name", "PageIndex", "ReadOnly", "Type", "Value", "Width", "Height", "X", "Y", "ComboBoxField", "CheckBoxField", "TextField", "UnknownField", "RadioField", "ImageField", "SignatureField" }, new[]{ "SubType" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumPdfFormP), global::Dalranor.PdfiumPdfFormP.Parser, new[]{ "FormFields" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumGetFormRequestP), global::Dalranor.PdfiumGetFormRequestP.Parser, new[]{ "Document" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumGetFormResultP), global::Dalranor.PdfiumGetFormResultP.Parser, new[]{ "Result", "Exception" }, new[]{ "ResultOrException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumRenameFormFieldResultP), global::Dalranor.PdfiumRenameFormFieldResultP.Parser, new[]{ "Result", "Exception" }, new[]{ "ResultOrException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumRenameFieldRequestP), global::Dalranor.PdfiumRenameFieldRequestP.Parser, new[]{ "Document", "CurrentFieldName", "NewFieldName" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumSetFormFieldValueRequestP), global::Dalranor.PdfiumSetFormFieldValueRequestP.Parser, new[]{ "Document", "AnnotationIndex", "PageIndex", "FormFieldValue" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumGetFormFieldValueResultP), global::Dalranor.PdfiumGetFormFieldValueResultP.Parser, new[]{ "Result", "Exception" }, new[]{ "ResultOrException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumGetFormFieldValueRequestP), global::Dalranor.PdfiumGetFormFieldValueRequestP.Parser, new[]{ "Document", "AnnotationIndex", "PageIndex" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumGetFormFieldIsReadOnlyResultP), global::Dalranor.PdfiumGetFormFieldIsReadOnlyResultP.Parser, new[]{ "Result", "Exception" }, new[]{ "ResultOrException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumGetFormFieldIsReadOnlyRequestP), global::Dalranor.PdfiumGetFormFieldIsReadOnlyRequestP.Parser, new[]{ "Document", "AnnotationIndex", "PageIndex" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumGetComboboxSelectedIndexResultP), global::Dalranor.PdfiumGetComboboxSelectedIndexResultP.Parser, new[]{ "Result", "Exception" }, new[]{ "ResultOrException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumComboboxOptionsP), global::Dalranor.PdfiumComboboxOptionsP.Parser, new[]{ "Value" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumGetComboboxOptionsResultP), global::Dalranor.PdfiumGetComboboxOptionsResultP.Parser, new[]{ "Result", "Exception" }, new[]{ "ResultOrException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumGetComboboxSelectedIndexRequestP), global::Dalranor.PdfiumGetComboboxSelectedIndexRequestP.Parser, new[]{ "Document", "AnnotationIndex", "PageIndex" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumGetComboboxOptionsRequestP), global::Dalranor.PdfiumGetComboboxOptionsRequestP.Parser, new[]{ "Document", "AnnotationIndex", "PageIndex" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumSetFormFieldFontRequestP), global::Dalranor.PdfiumSetFormFieldFontRequestP.Parser, new[]{ "Document", "FieldName", "FontType", "FontSize" }, new[]{ "FontSize" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumFlattenFormRequestP), global::Dalranor.PdfiumFlattenFormRequestP.Parser, new[]{ "Document", "PageIndexes" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumSetFormFieldIsReadOnlyRequestP), global::Dalranor.PdfiumSetFormFieldIsReadOnlyRequestP.Parser, new[]{ "Document", "AnnotationIndex", "PageIndex", "IsReadOnly" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumIFormFieldObjectP), global::Dalranor.PdfiumIFormFieldObjectP.Parser, new[]{ "DocumentObject", "Annotations", "Choices", "DefaultAppearance", "FormFlags", "FormType", "FullName", "MaxLength", "Name", "ObjType", "ReadOnly", "RichText", "Type", "Value" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumIFormFieldAnnotationP), global::Dalranor.PdfiumIFormFieldAnnotationP.Parser, new[]{ "DocumentObject", "AnnotationObject", "Appearances", "AppearanceState", "AnnotationFlags", "OnAppearance", "Javascript" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumPdfFormFieldFlagsP), global::Dalranor.PdfiumPdfFormFieldFlagsP.Parser, new[]{ "EnumValue" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumPdfFormFieldTypeP), global::Dalranor.PdfiumPdfFormFieldTypeP.Parser, new[]{ "EnumValue" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumPdfAnnotationFlagsP), global::Dalranor.PdfiumPdfAnnotationFlagsP.Parser, new[]{ "EnumValue" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumIFormFieldAnnotationObjectP), global::Dalranor.PdfiumIFormFieldAnnotationObjectP.Parser, new[]{ "PageIndex", "X", "Y", "Width", "Height" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumAddFormFieldRequestP), global::Dalranor.PdfiumAddFormFieldRequestP.Parser, new[]{ "Document", "FormObject" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumAddFormFieldAnnotationRequestP), global::Dalranor.PdfiumAddFormFieldAnnotationRequestP.Parser, new[]{ "Document", "FormObject", "Annot" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumRemoveFormFieldRequestP), global::Dalranor.PdfiumRemoveFormFieldRequestP.Parser, new[]{ "Document", "FormObject" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumRemoveFormFieldAnnotationRequestP), global::Dalranor.PdfiumRemoveFormFieldAnnotationRequestP.Parser, new[]{ "Document", "FormObject", "Annot" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumSetFormFieldValue2RequestP), global::Dalranor.PdfiumSetFormFieldValue2RequestP.Parser, new[]{ "Document", "FormObject", "Value" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumUpdateFormFieldRequestP), global::Dalranor.PdfiumUpdateFormFieldRequestP.Parser, new[]{ "Document", "FormObject" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumUpdateFormFieldAnnotationRequestP), global::Dalranor.PdfiumUpdateFormFieldAnnotationRequestP.Parser, new[]{ "Document", "FormObject", "Annot" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumGetFormFieldsResultP), global::Dalranor.PdfiumGetFormFieldsResultP.Parser, new[]{ "Result", "Exception" }, new[]{ "ResultOrException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumFormFieldCollectionP), global::Dalranor.PdfiumFormFieldCollectionP.Parser, new[]{ "Fields" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumIFormFieldP), global::Dalranor.PdfiumIFormFieldP.Parser, new[]{ "DocumentObject", "FormObject", "AnnotationObject" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.PdfiumGetFormFieldsRequestP), global::Dalranor.PdfiumGetFormFieldsRequestP.Parser, new[]{ "Document" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code

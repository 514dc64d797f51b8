#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Dalranor {

  /// <summary>Holder for reflection information generated from chrome_render.proto</summary>
  public static class ChromeRenderReflection {

    #region Descriptor
    /// <summary>File descriptor for chrome_render.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the descriptor built in the static constructor, since reading this property is
      // what first triggers that constructor. If construction failed, the access throws
      // TypeInitializationException rather than returning null.
      get { return descriptor; }
    }
    /// <summary>
    /// Holds null only until the static constructor finishes, and nothing else in the class assigns
    /// it afterwards, so every reader after initialization sees the same instance.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The CLR runs this once per application domain, before any static member is touched, and it
    /// blocks other threads until that first run completes, so no lock is needed here. An exception
    /// thrown anywhere inside, such as a malformed base64 piece or a type table that does not agree
    /// with the descriptor bytes, leaves the class unusable for the rest of the process: each later
    /// access rethrows TypeInitializationException.
    /// </summary>
    static ChromeRenderReflection() {
      // The pieces are joined in order by string.Concat, and only the whole string is decoded, so
      // splitting it serves only source layout. Reordering, dropping or editing a piece changes
      // the resulting bytes. Base64 turns every 4 characters into 3 bytes, so each full
      // 60-character piece adds 45 bytes. The single trailing "=" on the last piece marks a final
      // group that yields 2 bytes instead of 3. Convert.FromBase64String throws FormatException on
      // an invalid length or character.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChNjaHJvbWVfcmVuZGVyLnByb3RvEhJpcm9ucGRmZW5naW5lcHJvdG8aC2Jh",
            "c2ljLnByb3RvGhlwZGZpdW1fcGRmX2RvY3VtZW50LnByb3RvIiYKBVNpemVQ",
            "Eg0KBXdpZHRoGAEgASgFEg4KBmhlaWdodBgCIAEoBSKMAQoLU2l6ZVJlc3Vs",
            "dFASKwoGcmVzdWx0GAEgASgLMhkuaXJvbnBkZmVuZ2luZXByb3RvLlNpemVQ",
            "SAASOQoJZXhjZXB0aW9uGAIgASgLMiQuaXJvbnBkZmVuZ2luZXByb3RvLlJl",
            "bW90ZUV4Y2VwdGlvblBIAEIVChNyZXN1bHRfb3JfZXhjZXB0aW9uIt0CCiVD",
            "aHJvbWVSZW5kZXJNZWFzdXJlSHRtbFJlcXVlc3RTdHJlYW1QEk8KBGluZm8Y",
            "ASABKAsyPy5pcm9ucGRmZW5naW5lcHJvdG8uQ2hyb21lUmVuZGVyTWVhc3Vy",
            "ZUh0bWxSZXF1ZXN0U3RyZWFtUC5JbmZvUEgAEhQKCmh0bWxfY2h1bmsYAiAB",
            "KAlIABrBAQoFSW5mb1ASSAoOcmVuZGVyX29wdGlvbnMYASABKAsyKy5pcm9u",
            "cGRmZW5naW5lcHJvdG8uQ2hyb21lUGRmUmVuZGVyT3B0aW9uc1BIAIgBARJK",
            "CgxodHRwX29wdGlvbnMYAiABKAsyLy5pcm9ucGRmZW5naW5lcHJvdG8uQ2hy",
            "b21lSHR0cExvZ2luQ3JlZGVudGlhbHNQSAGIAQFCEQoPX3JlbmRlcl9vcHRp",
            "b25zQg8KDV9odHRwX29wdGlvbnNCCQoHcmVxdWVzdCLtAgotQ2hyb21lUmVu",
            "ZGVyUGRmRG9jdW1lbnRGcm9tSHRtbFJlcXVlc3RTdHJlYW1QElcKBGluZm8Y",
            "ASABKAsyRy5pcm9ucGRmZW5naW5lcHJvdG8uQ2hyb21lUmVuZGVyUGRmRG9j",
            "dW1lbnRGcm9tSHRtbFJlcXVlc3RTdHJlYW1QLkluZm9QSAASFAoKaHRtbF9j",
            "aHVuaxgCIAEoCUgAGsEBCgVJbmZvUBJICg5yZW5kZXJfb3B0aW9ucxgBIAEo",
            "CzIrLmlyb25wZGZlbmdpbmVwcm90by5DaHJvbWVQZGZSZW5kZXJPcHRpb25z",
            "UEgAiAEBEkoKDGh0dHBfb3B0aW9ucxgCIAEoCzIvLmlyb25wZGZlbmdpbmVw",
            "cm90by5DaHJvbWVIdHRwTG9naW5DcmVkZW50aWFsc1BIAYgBAUIRCg9fcmVu",
            "ZGVyX29wdGlvbnNCDwoNX2h0dHBfb3B0aW9uc0IJCgdyZXF1ZXN0IoUDCjBD",
            "aHJvbWVSZW5kZXJQZGZEb2N1bWVudEZyb21aaXBGaWxlUmVxdWVzdFN0cmVh",
            "bVASWgoEaW5mbxgBIAEoCzJKLmlyb25wZGZlbmdpbmVwcm90by5DaHJvbWVS",
            "ZW5kZXJQZGZEb2N1bWVudEZyb21aaXBGaWxlUmVxdWVzdFN0cmVhbVAuSW5m",
            "b1BIABITCgl6aXBfY2h1bmsYAiABKAxIABrUAQoFSW5mb1ASEQoJbWFpbl9m",
            "aWxlGAEgASgJEkgKDnJlbmRlcl9vcHRpb25zGAIgASgLMisuaXJvbnBkZmVu",
            "Z2luZXByb3RvLkNocm9tZVBkZlJlbmRlck9wdGlvbnNQSACIAQESSgoMaHR0",
            "cF9vcHRpb25zGAMgASgLMi8uaXJvbnBkZmVuZ2luZXByb3RvLkNocm9tZUh0",
            "dHBMb2dpbkNyZWRlbnRpYWxzUEgBiAEBQhEKD19yZW5kZXJfb3B0aW9uc0IP",
            "Cg1faHR0cF9vcHRpb25zQgkKB3JlcXVlc3QiLAoWQ2hyb21lUGRmQ3NzTWVk",
            "aWFUeXBlUBISCgplbnVtX3ZhbHVlGAEgASgFIt0CChdDaHJvbWVIdG1sSGVh",
            "ZGVyRm9vdGVyUBIVCghiYXNlX3VybBgBIAEoCUgAiAEBEhcKCm1heF9oZWln",
            "aHQYAiABKAVIAYgBARIeChFkcmF3X2RpdmlkZXJfbGluZRgDIAEoCEgCiAEB",
            "Eh8KEmRpdmlkZXJfbGluZV9jb2xvchgEIAEoCUgDiAEBEhoKDWh0bWxfZnJh",
            "Z21lbnQYBSABKAlIBIgBARIxCiRsb2FkU3R5bGVzQW5kQ1NTRnJvbU1haW5I",
            "dG1sRG9jdW1lbnQYBiABKAhIBYgBAUILCglfYmFzZV91cmxCDQoLX21heF9o",
            "ZWlnaHRCFAoSX2RyYXdfZGl2aWRlcl9saW5lQhUKE19kaXZpZGVyX2xpbmVf",
            "Y29sb3JCEAoOX2h0bWxfZnJhZ21lbnRCJwolX2xvYWRTdHlsZXNBbmRDU1NG",
            "cm9tTWFpbkh0bWxEb2N1bWVudCLmAgoXQ2hyb21lVGV4dEhlYWRlckZvb3Rl",
            "clASFgoJbGVmdF90ZXh0GAEgASgJSACIAQESGAoLY2VudGVyX3RleHQYAiAB",
            "KAlIAYgBARIXCgpyaWdodF90ZXh0GAMgASgJSAKIAQESHgoRZHJhd19kaXZp",
            "ZGVyX2xpbmUYBCABKAhIA4gBARI2CgRmb250GAUgASgLMiMuaXJvbnBkZmVu",
            "Z2luZXByb3RvLlBkZml1bUZvbnRJbmZvUEgEiAEBEhYKCWZvbnRfc2l6ZRgG",
            "IAEoAUgFiAEBEh8KEmRpdmlkZXJfbGluZV9jb2xvchgHIAEoCUgGiAEBQgwK",
            "Cl9sZWZ0X3RleHRCDgoMX2NlbnRlcl90ZXh0Qg0KC19yaWdodF90ZXh0QhQK",
            "El9kcmF3X2RpdmlkZXJfbGluZUIHCgVfZm9udEIMCgpfZm9udF9zaXplQhUK",
            "E19kaXZpZGVyX2xpbmVfY29sb3Ii7wEKJkNocm9tZVJlbmRlclBkZkRvY3Vt",
            "ZW50RnJvbVVyaVJlcXVlc3RQEgsKA3VyaRgBIAEoCRJICg5yZW5kZXJfb3B0",
            "aW9ucxgCIAEoCzIrLmlyb25wZGZlbmdpbmVwcm90by5DaHJvbWVQZGZSZW5k",
            "ZXJPcHRpb25zUEgAiAEBEkoKDGh0dHBfb3B0aW9ucxgDIAEoCzIvLmlyb25w",
            "ZGZlbmdpbmVwcm90by5DaHJvbWVIdHRwTG9naW5DcmVkZW50aWFsc1BIAYgB",
            "AUIRCg9fcmVuZGVyX29wdGlvbnNCDwoNX2h0dHBfb3B0aW9ucyKMAgobQ2hy",
            "b21lSHR0cExvZ2luQ3JlZGVudGlhbHNQEkIKDmN1c3RvbV9jb29raWVzGAEg",
            "ASgLMiUuaXJvbnBkZmVuZ2luZXByb3RvLlN0cmluZ0RpY3Rpb25hcnlQSACI",
            "AQESGwoOZW5hYmxlX2Nvb2tpZXMYAiABKAhIAYgBARIdChBuZXR3b3JrX3Bh",
            "c3N3b3JkGAMgASgJSAKIAQESHQoQbmV0d29ya191c2VybmFtZRgEIAEoCUgD",
            "iAEBQhEKD19jdXN0b21fY29va2llc0IRCg9fZW5hYmxlX2Nvb2tpZXNCEwoR",
            "X25ldHdvcmtfcGFzc3dvcmRCEwoRX25ldHdvcmtfdXNlcm5hbWUixQEKFFJl",
            "bmRlck9wdGlvbldhaXRGb3JQEgwKBFR5cGUYASABKAUSDwoHVGltZW91dBgC",
            "IAEoBRIbChNOZXR3b3JrSWRsZUR1cmF0aW9uGAMgASgFEhoKEk51bUFsbG93",
            "ZWRJbkZsaWdodBgEIAEoBRIbChNSZW5kZXJEZWxheUR1cmF0aW9uGAUgASgF",
            "EiAKE0h0bWxFbGVtZW50UXVlcnlTdHIYBiABKAlIAIgBAUIWChRfSHRtbEVs",
            "ZW1lbnRRdWVyeVN0ciLHEQoXQ2hyb21lUGRmUmVuZGVyT3B0aW9uc1ASJwoa",
            "Y3JlYXRlX3BkZl9mb3Jtc19mcm9tX2h0bWwYASABKAhIAIgBARIbCg5jdXN0",
            "b21fY3NzX3VybBgCIAEoCUgBiAEBEh8KEmVuYWJsZV9qYXZhX3NjcmlwdBgD",
            "IAEoCEgCiAEBEkoKEWZpdF90b19wYXBlcl9tb2RlGAUgASgLMiouaXJvbnBk",
            "ZmVuZ2luZXByb3RvLkNocm9tZUZpdFRvUGFwZXJNb2Rlc1BIA4gBARIXCgpn",
            "cmF5X3NjYWxlGAcgASgISASIAQESGgoNbWFyZ2luX2JvdHRvbRgIIAEoAUgF",
            "iAEBEhgKC21hcmdpbl9sZWZ0GAkgASgBSAaIAQESGQoMbWFyZ2luX3JpZ2h0",
            "GAogASgBSAeIAQESFwoKbWFyZ2luX3RvcBgLIAEoAUgIiAEBEk4KEXBhcGVy",
            "X29yaWVudGF0aW9uGAwgASgLMi4uaXJvbnBkZmVuZ2luZXByb3RvLkNocm9t",
            "ZVBkZlBhcGVyT3JpZW50YXRpb25QSAmIAQESQAoKcGFwZXJfc2l6ZRgNIAEo",
            "CzInLmlyb25wZGZlbmdpbmVwcm90by5DaHJvbWVQZGZQYXBlclNpemVQSAqI",
            "AQESIwoWcHJpbnRfaHRtbF9iYWNrZ3JvdW5kcxgOIAEoCEgLiAEBEhkKDHJl",
            "bmRlcl9kZWxheRgPIAEoBUgMiAEBEhQKB3RpbWVvdXQYECABKAVIDYgBARIS",
            "CgV0aXRsZRgRIAEoCUgOiAEBEh0KEHZpZXdfcG9ydF9oZWlnaHQYEiABKAVI",
            "D4gBARIcCg92aWV3X3BvcnRfd2lkdGgYEyABKAVIEIgBARIRCgR6b29tGBQg",
            "ASgFSBGIAQESGwoOaW5wdXRfZW5jb2RpbmcYFSABKAlIEogBARJHCg5jc3Nf",
            "bWVkaWFfdHlwZRgWIAEoCzIqLmlyb25wZGZlbmdpbmVwcm90by5DaHJvbWVQ",
            "ZGZDc3NNZWRpYVR5cGVQSBOIAQESHwoSY3VzdG9tX3BhcGVyX3dpZHRoGBcg",
            "ASgBSBSIAQESIAoTY3VzdG9tX3BhcGVyX2hlaWdodBgYIAEoAUgViAEBEhcK",
            "CmphdmFzY3JpcHQYGSABKAlIFogBARJFCgtodG1sX2hlYWRlchgaIAEoCzIr",
            "Lmlyb25wZGZlbmdpbmVwcm90by5DaHJvbWVIdG1sSGVhZGVyRm9vdGVyUEgX",
            "iAEBEkUKC2h0bWxfZm9vdGVyGBsgASgLMisuaXJvbnBkZmVuZ2luZXByb3Rv",
            "LkNocm9tZUh0bWxIZWFkZXJGb290ZXJQSBiIAQESRQoLdGV4dF9oZWFkZXIY",
            "HCABKAsyKy5pcm9ucGRmZW5naW5lcHJvdG8uQ2hyb21lVGV4dEhlYWRlckZv",
            "b3RlclBIGYgBARJFCgt0ZXh0X2Zvb3RlchgdIAEoCzIrLmlyb25wZGZlbmdp",
            "bmVwcm90by5DaHJvbWVUZXh0SGVhZGVyRm9vdGVyUEgaiAEBEh4KEWZpcnN0",
            "X3BhZ2VfbnVtYmVyGB4gASgFSBuIAQESUAocdXNlX21hcmdpbnNfb25faGVh",
            "ZGVyX2Zvb3RlchgfIAEoCzIlLmlyb25wZGZlbmdpbmVwcm90by5DaHJvbWVV",
            "c2VNYXJnaW5zUEgciAEBEh0KEGVuYWJsZV9ncmF5c2NhbGUYICABKAhIHYgB",
            "ARIdChBmb3JjZV9wYXBlcl9zaXplGCEgASgISB6IAQESPgoHd2FpdEZvchgi",
            "IAEoCzIoLmlyb25wZGZlbmdpbmVwcm90by5SZW5kZXJPcHRpb25XYWl0Rm9y",
            "UEgfiAEBEkIKDmN1c3RvbV9jb29raWVzGCMgASgLMiUuaXJvbnBkZmVuZ2lu",
            "ZXByb3RvLlN0cmluZ0RpY3Rpb25hcnlQSCCIAQESTwoRdGFibGVfb2ZfY29u",
            "dGVudHMYJCABKAsyLy5pcm9ucGRmZW5naW5lcHJvdG8uQ2hyb21lVGFibGVP",
            "ZkNvbnRlbnRzVHlwZXNQSCGIAQESJgoZZW5hYmxlX21hdGhlbWF0aWNhbF9s",
            "YXRleBglIAEoCEgiiAEBQh0KG19jcmVhdGVfcGRmX2Zvcm1zX2Zyb21faHRt",
            "bEIRCg9fY3VzdG9tX2Nzc191cmxCFQoTX2VuYWJsZV9qYXZhX3NjcmlwdEIU",
            "ChJfZml0X3RvX3BhcGVyX21vZGVCDQoLX2dyYXlfc2NhbGVCEAoOX21hcmdp",
            "bl9ib3R0b21CDgoMX21hcmdpbl9sZWZ0Qg8KDV9tYXJnaW5fcmlnaHRCDQoL",
            "X21hcmdpbl90b3BCFAoSX3BhcGVyX29yaWVudGF0aW9uQg0KC19wYXBlcl9z",
            "aXplQhkKF19wcmludF9odG1sX2JhY2tncm91bmRzQg8KDV9yZW5kZXJfZGVs",
            "YXlCCgoIX3RpbWVvdXRCCAoGX3RpdGxlQhMKEV92aWV3X3BvcnRfaGVpZ2h0",
            "QhIKEF92aWV3X3BvcnRfd2lkdGhCBwoFX3pvb21CEQoPX2lucHV0X2VuY29k",
            "aW5nQhEKD19jc3NfbWVkaWFfdHlwZUIVChNfY3VzdG9tX3BhcGVyX3dpZHRo",
            "QhYKFF9jdXN0b21fcGFwZXJfaGVpZ2h0Qg0KC19qYXZhc2NyaXB0Qg4KDF9o",
            "dG1sX2hlYWRlckIOCgxfaHRtbF9mb290ZXJCDgoMX3RleHRfaGVhZGVyQg4K",
            "DF90ZXh0X2Zvb3RlckIUChJfZmlyc3RfcGFnZV9udW1iZXJCHwodX3VzZV9t",
            "YXJnaW5zX29uX2hlYWRlcl9mb290ZXJCEwoRX2VuYWJsZV9ncmF5c2NhbGVC",
            "EwoRX2ZvcmNlX3BhcGVyX3NpemVCCgoIX3dhaXRGb3JCEQoPX2N1c3RvbV9j",
            "b29raWVzQhQKEl90YWJsZV9vZl9jb250ZW50c0IcChpfZW5hYmxlX21hdGhl",
            "bWF0aWNhbF9sYXRleCLaCwoYQ2hyb21lQ2VmUmVuZGVyU2V0dGluZ3NQEh0K",
            "EEF1dG9TaXplQmVoYXZpb3IYASABKAVIAIgBARIlChhBdXRvU2l6ZVNjcmVl",
            "blRvUGFwZXJQUEkYAiABKAVIAYgBARIeChFFbmFibGVCYWNrZ3JvdW5kcxgD",
            "IAEoCEgCiAEBEikKHEVuYWJsZUVtdWxhdGVTY3JlZW5NZWRpYVR5cGUYBCAB",
            "KAhIA4gBARIhChRFbmFibGVGb3JtR2VuZXJhdGlvbhgFIAEoCEgEiAEBEicK",
            "GkVuYWJsZUxhbmRzY2FwZU9yaWVudGF0aW9uGAYgASgISAWIAQESHAoPRmly",
            "c3RQYWdlTnVtYmVyGAcgASgFSAaIAQESHAoPTWF4SGVhZGVySGVpZ2h0GAgg",
            "ASgFSAeIAQESHAoPTWF4Rm9vdGVySGVpZ2h0GAkgASgFSAiIAQESFQoIU2F2",
            "ZVBhdGgYCiABKAlICYgBARISCgVTY2FsZRgLIAEoAUgKiAEBEhkKDFBhZ2VT",
            "aXplVHlwZRgMIAEoCUgLiAEBEhYKCVBhZ2VXaWR0aBgNIAEoAUgMiAEBEhcK",
            "ClBhZ2VIZWlnaHQYDiABKAFIDYgBARIbCg5QYWdlTWFyZ2luVHlwZRgPIAEo",
            "BUgOiAEBEhoKDVBhZ2VNYXJnaW5Ub3AYECABKAFID4gBARIcCg9QYWdlTWFy",
            "Z2luUmlnaHQYESABKAFIEIgBARIdChBQYWdlTWFyZ2luQm90dG9tGBIgASgB",
            "SBGIAQESGwoOUGFnZU1hcmdpbkxlZnQYEyABKAFIEogBARIXCgpIZWFkZXJI",
            "dG1sGBQgASgJSBOIAQESIwoWSGVhZGVyRGl2aWRlckxpbmVDb2xvchgVIAEo",
            "CUgUiAEBEhcKCkZvb3Rlckh0bWwYFiABKAlIFYgBARIjChZGb290ZXJEaXZp",
            "ZGVyTGluZUNvbG9yGBcgASgJSBaIAQESJQoYUG9zdFByb2Nlc3NpbmdKYXZh",
            "c2NyaXB0GBggASgJSBeIAQESGAoLUmVuZGVyRGVsYXkYGSABKAVIGIgBARIU",
            "CgdUaW1lb3V0GBogASgFSBmIAQESEgoFVGl0bGUYGyABKAlIGogBARIcCg9F",
            "bmFibGVHcmF5U2NhbGUYHCABKAhIG4gBARI+CgdXYWl0Rm9yGB0gASgLMigu",
            "aXJvbnBkZmVuZ2luZXByb3RvLlJlbmRlck9wdGlvbldhaXRGb3JQSByIAQFC",
            "EwoRX0F1dG9TaXplQmVoYXZpb3JCGwoZX0F1dG9TaXplU2NyZWVuVG9QYXBl",
            "clBQSUIUChJfRW5hYmxlQmFja2dyb3VuZHNCHwodX0VuYWJsZUVtdWxhdGVT",
            "Y3JlZW5NZWRpYVR5cGVCFwoVX0VuYWJsZUZvcm1HZW5lcmF0aW9uQh0KG19F",
            "bmFibGVMYW5kc2NhcGVPcmllbnRhdGlvbkISChBfRmlyc3RQYWdlTnVtYmVy",
            "QhIKEF9NYXhIZWFkZXJIZWlnaHRCEgoQX01heEZvb3RlckhlaWdodEILCglf",
            "U2F2ZVBhdGhCCAoGX1NjYWxlQg8KDV9QYWdlU2l6ZVR5cGVCDAoKX1BhZ2VX",
            "aWR0aEINCgtfUGFnZUhlaWdodEIRCg9fUGFnZU1hcmdpblR5cGVCEAoOX1Bh",
            "Z2VNYXJnaW5Ub3BCEgoQX1BhZ2VNYXJnaW5SaWdodEITChFfUGFnZU1hcmdp",
            "bkJvdHRvbUIRCg9fUGFnZU1hcmdpbkxlZnRCDQoLX0hlYWRlckh0bWxCGQoX",
            "X0hlYWRlckRpdmlkZXJMaW5lQ29sb3JCDQoLX0Zvb3Rlckh0bWxCGQoXX0Zv",
            "b3RlckRpdmlkZXJMaW5lQ29sb3JCGwoZX1Bvc3RQcm9jZXNzaW5nSmF2YXNj",
            "cmlwdEIOCgxfUmVuZGVyRGVsYXlCCgoIX1RpbWVvdXRCCAoGX1RpdGxlQhIK",
            "EF9FbmFibGVHcmF5U2NhbGVCCgoIX1dhaXRGb3Ii6wEKGUNocm9tZUNlZkJy",
            "b3dzZXJTZXR0aW5nc1ASHgoRZW5hYmxlX2phdmFzY3JpcHQYASABKAhIAIgB",
            "ARIVCghwYXNzd29yZBgCIAEoCUgBiAEBEhUKCHVzZXJuYW1lGAMgASgJSAKI",
            "AQESGAoLdmlld19oZWlnaHQYBCABKAVIA4gBARIXCgp2aWV3X3dpZHRoGAUg",
            "ASgFSASIAQFCFAoSX2VuYWJsZV9qYXZhc2NyaXB0QgsKCV9wYXNzd29yZEIL",
            "CglfdXNlcm5hbWVCDgoMX3ZpZXdfaGVpZ2h0Qg0KC192aWV3X3dpZHRoIjAK",
            "GkNocm9tZVBkZlBhcGVyT3JpZW50YXRpb25QEhIKCmVudW1fdmFsdWUYASAB",
            "KAUiKQoTQ2hyb21lUGRmUGFwZXJTaXplUBISCgplbnVtX3ZhbHVlGAEgASgF",
            "IicKEUNocm9tZVVzZU1hcmdpbnNQEhIKCmVudW1fdmFsdWUYASABKAUiLAoW",
            "Q2hyb21lRml0VG9QYXBlck1vZGVzUBISCgplbnVtX3ZhbHVlGAEgASgFIv0C",
            "CjJDaHJvbWVSZW5kZXJQZGZEb2N1bWVudEZyb21SdGZTdHJpbmdSZXF1ZXN0",
            "U3RyZWFtUBJcCgRpbmZvGAEgASgLMkwuaXJvbnBkZmVuZ2luZXByb3RvLkNo",
            "cm9tZVJlbmRlclBkZkRvY3VtZW50RnJvbVJ0ZlN0cmluZ1JlcXVlc3RTdHJl",
            "YW1QLkluZm9QSAASGgoQcnRmX3N0cmluZ19jaHVuaxgCIAEoCUgAGsEBCgVJ",
            "bmZvUBJICg5yZW5kZXJfb3B0aW9ucxgBIAEoCzIrLmlyb25wZGZlbmdpbmVw",
            "cm90by5DaHJvbWVQZGZSZW5kZXJPcHRpb25zUEgAiAEBEkoKDGh0dHBfb3B0",
            "aW9ucxgCIAEoCzIvLmlyb25wZGZlbmdpbmVwcm90by5DaHJvbWVIdHRwTG9n",
            "aW5DcmVkZW50aWFsc1BIAYgBAUIRCg9fcmVuZGVyX29wdGlvbnNCDwoNX2h0",
            "dHBfb3B0aW9uc0IJCgdyZXF1ZXN0ImEKGkNocm9tZUFwcGx5Q29va2llc1Jl",
            "cXVlc3RQEgsKA3VybBgBIAEoCRI2Cgdjb29raWVzGAIgASgLMiUuaXJvbnBk",
            "ZmVuZ2luZXByb3RvLlN0cmluZ0RpY3Rpb25hcnlQIhwKGkNocm9tZUNsZWFy",
            "Q29va2llc1JlcXVlc3RQIjEKG0Nocm9tZVRhYmxlT2ZDb250ZW50c1R5cGVz",
            "UBISCgplbnVtX3ZhbHVlGAEgASgFQisKJ2NvbS5pcm9uc29mdHdhcmUuaXJv",
            "bnBkZi5pbnRlcm5hbC5wcm90b1ABYgZwcm90bzM="));
      // FromGeneratedCode parses the bytes and resolves imported types through the two dependency
      // descriptors, whose static constructors run when their Descriptor properties are read here.
      // The GeneratedClrTypeInfo entries match the file's messages by position, and each
      // property-name array matches a message's fields in declaration order, so inserting or
      // reordering one shifts every later binding. On the stream messages, the "Request" oneof
      // holds either Info or the chunk field, so setting one clears the other. Where a oneof array
      // repeats field names, each field sits alone in a group that tracks presence.
      // ChromeClearCookiesRequestP has no fields, hence its null arrays.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Dalranor.BasicReflection.Descriptor, global::Dalranor.PdfiumPdfDocumentReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.SizeP), global::Dalranor.SizeP.Parser, new[]{ "Width", "Height" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.SizeResultP), global::Dalranor.SizeResultP.Parser, new[]{ "Result", "Exception" }, new[]{ "ResultOrException" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.ChromeRenderMeasureHtmlRequestStreamP), global::Dalranor.ChromeRenderMeasureHtmlRequestStreamP.Parser, new[]{ "Info", "HtmlChunk" }, new[]{ "Request" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.ChromeRenderMeasureHtmlRequestStreamP.Types.InfoP), global::Dalranor.ChromeRenderMeasureHtmlRequestStreamP.Types.InfoP.Parser, new[]{ "RenderOptions", "HttpOptions" }, new[]{ "RenderOptions", "HttpOptions" }, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.ChromeRenderPdfDocumentFromHtmlRequestStreamP), global::Dalranor.ChromeRenderPdfDocumentFromHtmlRequestStreamP.Parser, new[]{ "Info", "HtmlChunk" }, new[]{ "Request" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.ChromeRenderPdfDocumentFromHtmlRequestStreamP.Types.InfoP), global::Dalranor.ChromeRenderPdfDocumentFromHtmlRequestStreamP.Types.InfoP.Parser, new[]{ "RenderOptions", "HttpOptions" }, new[]{ "RenderOptions", "HttpOptions" }, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.ChromeRenderPdfDocumentFromZipFileRequestStreamP), global::Dalranor.ChromeRenderPdfDocumentFromZipFileRequestStreamP.Parser, new[]{ "Info", "ZipChunk" }, new[]{ "Request" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.ChromeRenderPdfDocumentFromZipFileRequestStreamP.Types.InfoP), global::Dalranor.ChromeRenderPdfDocumentFromZipFileRequestStreamP.Types.InfoP.Parser, new[]{ "MainFile", "RenderOptions", "HttpOptions" }, new[]{ "RenderOptions", "HttpOptions" }, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.ChromePdfCssMediaTypeP), global::Dalranor.ChromePdfCssMediaTypeP.Parser, new[]{ "EnumValue" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.ChromeHtmlHeaderFooterP), global::Dalranor.ChromeHtmlHeaderFooterP.Parser, new[]{ "BaseUrl", "MaxHeight", "DrawDividerLine", "DividerLineColor", "HtmlFragment", "LoadStylesAndCSSFromMainHtmlDocument" }, new[]{ "BaseUrl", "MaxHeight", "DrawDividerLine", "DividerLineColor", "HtmlFragment", "LoadStylesAndCSSFromMainHtmlDocument" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.ChromeTextHeaderFooterP), global::Dalranor.ChromeTextHeaderFooterP.Parser, new[]{ "LeftText", "CenterText", "RightText", "DrawDividerLine", "Font", "FontSize", "DividerLineColor" }, new[]{ "LeftText", "CenterText", "RightText", "DrawDividerLine", "Font", "FontSize", "DividerLineColor" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.ChromeRenderPdfDocumentFromUriRequestP), global::Dalranor.ChromeRenderPdfDocumentFromUriRequestP.Parser, new[]{ "Uri", "RenderOptions", "HttpOptions" }, new[]{ "RenderOptions", "HttpOptions" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.ChromeHttpLoginCredentialsP), global::Dalranor.ChromeHttpLoginCredentialsP.Parser, new[]{ "CustomCookies", "EnableCookies", "NetworkPassword", "NetworkUsername" }, new[]{ "CustomCookies", "EnableCookies", "NetworkPassword", "NetworkUsername" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.RenderOptionWaitForP), global::Dalranor.RenderOptionWaitForP.Parser, new[]{ "Type", "Timeout", "NetworkIdleDuration", "NumAllowedInFlight", "RenderDelayDuration", "HtmlElementQueryStr" }, new[]{ "HtmlElementQueryStr" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.ChromePdfRenderOptionsP), global::Dalranor.ChromePdfRenderOptionsP.Parser, new[]{ "CreatePdfFormsFromHtml", "CustomCssUrl", "EnableJavaScript", "FitToPaperMode", "GrayScale", "MarginBottom", "MarginLeft", "MarginRight", "MarginTop", "PaperOrientation", "PaperSize", "PrintHtmlBackgrounds", "RenderDelay", "Timeout", "Title", "ViewPortHeight", "ViewPortWidth", "Zoom", "InputEncoding", "CssMediaType", "CustomPaperWidth", "CustomPaperHeight", "Javascript", "HtmlHeader", "HtmlFooter", "TextHeader", "TextFooter", "FirstPageNumber", "UseMarginsOnHeaderFooter", "EnableGrayscale", "ForcePaperSize", "WaitFor", "CustomCookies", "TableOfContents", "EnableMathematicalLatex" }, new[]{ "CreatePdfFormsFromHtml", "CustomCssUrl", "EnableJavaScript", "FitToPaperMode", "GrayScale", "MarginBottom", "MarginLeft", "MarginRight", "MarginTop", "PaperOrientation", "PaperSize", "PrintHtmlBackgrounds", "RenderDelay", "Timeout", "Title", "ViewPortHeight", "ViewPortWidth", "Zoom", "InputEncoding", "CssMediaType", "CustomPaperWidth", "CustomPaperHeight", "Javascript", "HtmlHeader", "HtmlFooter", "TextHeader", "TextFooter", "FirstPageNumber", "UseMarginsOnHeaderFooter", "EnableGrayscale", "ForcePaperSize", "WaitFor", "CustomCookies", "TableOfContents", "EnableMathematicalLatex" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.ChromeCefRenderSettingsP), global::Dalranor.ChromeCefRenderSettingsP.Parser, new[]{ "AutoSizeBehavior", "AutoSizeScreenToPaperPPI", "EnableBackgrounds", "EnableEmulateScreenMediaType", "EnableFormGeneration", "EnableLandscapeOrientation", "FirstPageNumber", "MaxHeaderHeight", "MaxFooterHeight", "SavePath", "Scale", "PageSizeType", "PageWidth", "PageHeight", "PageMarginType", "PageMarginTop", "PageMarginRight", "PageMarginBottom", "PageMarginLeft", "HeaderHtml", "HeaderDividerLineColor", "FooterHtml", "FooterDividerLineColor", "PostProcessingJavascript", "RenderDelay", "Timeout", "Title", "EnableGrayScale", "WaitFor" }, new[]{ "AutoSizeBehavior", "AutoSizeScreenToPaperPPI", "EnableBackgrounds", "EnableEmulateScreenMediaType", "EnableFormGeneration", "EnableLandscapeOrientation", "FirstPageNumber", "MaxHeaderHeight", "MaxFooterHeight", "SavePath", "Scale", "PageSizeType", "PageWidth", "PageHeight", "PageMarginType", "PageMarginTop", "PageMarginRight", "PageMarginBottom", "PageMarginLeft", "HeaderHtml", "HeaderDividerLineColor", "FooterHtml", "FooterDividerLineColor", "PostProcessingJavascript", "RenderDelay", "Timeout", "Title", "EnableGrayScale", "WaitFor" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.ChromeCefBrowserSettingsP), global::Dalranor.ChromeCefBrowserSettingsP.Parser, new[]{ "EnableJavascript", "Password", "Username", "ViewHeight", "ViewWidth" }, new[]{ "EnableJavascript", "Password", "Username", "ViewHeight", "ViewWidth" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.ChromePdfPaperOrientationP), global::Dalranor.ChromePdfPaperOrientationP.Parser, new[]{ "EnumValue" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.ChromePdfPaperSizeP), global::Dalranor.ChromePdfPaperSizeP.Parser, new[]{ "EnumValue" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.ChromeUseMarginsP), global::Dalranor.ChromeUseMarginsP.Parser, new[]{ "EnumValue" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.ChromeFitToPaperModesP), global::Dalranor.ChromeFitToPaperModesP.Parser, new[]{ "EnumValue" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.ChromeRenderPdfDocumentFromRtfStringRequestStreamP), global::Dalranor.ChromeRenderPdfDocumentFromRtfStringRequestStreamP.Parser, new[]{ "Info", "RtfStringChunk" }, new[]{ "Request" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.ChromeRenderPdfDocumentFromRtfStringRequestStreamP.Types.InfoP), global::Dalranor.ChromeRenderPdfDocumentFromRtfStringRequestStreamP.Types.InfoP.Parser, new[]{ "RenderOptions", "HttpOptions" }, new[]{ "RenderOptions", "HttpOptions" }, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.ChromeApplyCookiesRequestP), global::Dalranor.ChromeApplyCookiesRequestP.Parser, new[]{ "Url", "Cookies" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.ChromeClearCookiesRequestP), global::Dalranor.ChromeClearCookiesRequestP.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dalranor.ChromeTableOfContentsTypesP), global::Dalranor.ChromeTableOfContentsTypesP.Parser, new[]{ "EnumValue" }, null, null, null, null)
          }));
    }
    #endregion

  }

}

#endregion Designer generated code

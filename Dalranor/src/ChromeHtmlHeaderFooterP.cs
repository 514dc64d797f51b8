/*
 * Holds one message of six optional values (a base URL string, a height integer, a divider flag, a
 * divider colour string, an HTML fragment string and a style-loading flag) and converts it to and
 * from the protobuf binary format. The three strings record presence by being non-null, and the
 * integer and two booleans record it in bits of _hasBits0. Getters return a default when a value
 * is absent, so callers never see null. Writing goes through WriteTo into InternalWriteTo, sized
 * beforehand by CalculateSize. Reading goes through Parser or MergeFrom into InternalMergeFrom,
 * and unrecognised tags are kept and written back out.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Dalranor {
  #region Messages

  /// <summary>
  /// The chrome html header footer.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ChromeHtmlHeaderFooterP : pb::IMessage<ChromeHtmlHeaderFooterP>
      , pb::IBufferMessage
      , global::System.IEquatable<ChromeHtmlHeaderFooterP>
      , pb::IDeepCloneable<ChromeHtmlHeaderFooterP>
  {
    /// <summary>
    /// Shared parser whose factory builds a fresh empty instance for each parse, so parsed messages
    /// never share state.
    /// </summary>
    private static readonly pb::MessageParser<ChromeHtmlHeaderFooterP> _parser = new pb::MessageParser<ChromeHtmlHeaderFooterP>(() => new ChromeHtmlHeaderFooterP());
    /// <summary>
    /// Stays null until parsing meets an unrecognised tag or a merge brings some in; it takes part
    /// in writing, sizing, equality and hashing.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence bits for the non-string fields: 1 is MaxHeight, 2 is DrawDividerLine and 4 is
    /// LoadStylesAndCSSFromMainHtmlDocument.
    /// </summary>
    private int _hasBits0;

    /// <summary>Field number for the "BaseUrl" field.</summary>
    public const int BaseUrlFieldNumber = 1;
    /// <summary>
    /// Null means unset; the BaseUrl getter substitutes the empty default.
    /// </summary>
    private string baseUrl_;
    private static readonly string BaseUrlDefaultValue = "";

    /// <summary>Field number for the "MaxHeight" field.</summary>
    public const int MaxHeightFieldNumber = 2;
    /// <summary>
    /// Only meaningful while bit 1 of _hasBits0 is set; a cleared field keeps its old value here,
    /// but the getter hides it.
    /// </summary>
    private int maxHeight_;
    private static readonly int MaxHeightDefaultValue = 0;

    /// <summary>Field number for the "DrawDividerLine" field.</summary>
    public const int DrawDividerLineFieldNumber = 3;
    private bool drawDividerLine_;
    private static readonly bool DrawDividerLineDefaultValue = false;

    /// <summary>Field number for the "DividerLineColor" field.</summary>
    public const int DividerLineColorFieldNumber = 4;
    private string dividerLineColor_;
    private static readonly string DividerLineColorDefaultValue = "";

    /// <summary>Field number for the "HtmlFragment" field.</summary>
    public const int HtmlFragmentFieldNumber = 5;
    private string htmlFragment_;
    private static readonly string HtmlFragmentDefaultValue = "";

    /// <summary>Field number for the "LoadStylesAndCSSFromMainHtmlDocument" field.</summary>
    public const int LoadStylesAndCSSFromMainHtmlDocumentFieldNumber = 6;
    private bool loadStylesAndCSSFromMainHtmlDocument_;
    private static readonly bool LoadStylesAndCSSFromMainHtmlDocumentDefaultValue = false;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ChromeHtmlHeaderFooterP> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 6 picks this message among the message types of the ChromeRenderReflection
      // descriptor, so it has to match that descriptor's ordering.
      get { return global::Dalranor.ChromeRenderReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ChromeHtmlHeaderFooterP() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ChromeHtmlHeaderFooterP(ChromeHtmlHeaderFooterP other) : this() {
      // Copying the presence bits along with the values keeps every Has* answer identical on the
      // copy; strings are immutable, so sharing their references is enough.
      _hasBits0 = other._hasBits0;
      baseUrl_ = other.baseUrl_;
      maxHeight_ = other.maxHeight_;
      drawDividerLine_ = other.drawDividerLine_;
      dividerLineColor_ = other.dividerLineColor_;
      htmlFragment_ = other.htmlFragment_;
      loadStylesAndCSSFromMainHtmlDocument_ = other.loadStylesAndCSSFromMainHtmlDocument_;
      // The copy gets its own unknown-field set, so merging into one message does not change the
      // other.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ChromeHtmlHeaderFooterP Clone() {
      // Delegates to the copy constructor, which gives the copy the same presence and unknown
      // fields as this instance.
      return new ChromeHtmlHeaderFooterP(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string BaseUrl {
      // Never returns null; unset reads as the empty string.
      get { return baseUrl_ ?? BaseUrlDefaultValue; }
      set {
        // Null throws instead of unsetting, so use ClearBaseUrl to unset. Assigning "" counts as
        // set: HasBaseUrl turns true and the field is written.
        baseUrl_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "BaseUrl" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasBaseUrl {
      // Presence is a non-null reference, so an explicitly assigned empty string still counts as
      // present.
      get { return baseUrl_ != null; }
    }
    /// <summary>Clears the value of the "BaseUrl" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearBaseUrl() {
      baseUrl_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int MaxHeight {
      // Example: set MaxHeight to 5, then call ClearMaxHeight; bit 1 is off, so this returns 0
      // although maxHeight_ still holds 5.
      get { if ((_hasBits0 & 1) != 0) { return maxHeight_; } else { return MaxHeightDefaultValue; } }
      set {
        // Setting any value, even 0, turns bit 1 on, so HasMaxHeight becomes true and the value
        // gets serialised.
        _hasBits0 |= 1;
        maxHeight_ = value;
      }
    }
    /// <summary>Gets whether the "MaxHeight" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasMaxHeight {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "MaxHeight" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearMaxHeight() {
      // Turns off only bit 1 and leaves the other presence bits and maxHeight_ untouched.
      _hasBits0 &= ~1;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool DrawDividerLine {
      // Reads bit 2; while it is off the result is false whatever drawDividerLine_ holds.
      get { if ((_hasBits0 & 2) != 0) { return drawDividerLine_; } else { return DrawDividerLineDefaultValue; } }
      set {
        _hasBits0 |= 2;
        drawDividerLine_ = value;
      }
    }
    /// <summary>Gets whether the "DrawDividerLine" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDrawDividerLine {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "DrawDividerLine" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDrawDividerLine() {
      // Turns off only bit 2.
      _hasBits0 &= ~2;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string DividerLineColor {
      get { return dividerLineColor_ ?? DividerLineColorDefaultValue; }
      set {
        // Same null rule as BaseUrl: null throws, and ClearDividerLineColor is the way to unset.
        dividerLineColor_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "DividerLineColor" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDividerLineColor {
      get { return dividerLineColor_ != null; }
    }
    /// <summary>Clears the value of the "DividerLineColor" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDividerLineColor() {
      dividerLineColor_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string HtmlFragment {
      get { return htmlFragment_ ?? HtmlFragmentDefaultValue; }
      set {
        // Same null rule as BaseUrl: null throws, and ClearHtmlFragment is the way to unset.
        htmlFragment_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "HtmlFragment" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasHtmlFragment {
      get { return htmlFragment_ != null; }
    }
    /// <summary>Clears the value of the "HtmlFragment" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearHtmlFragment() {
      htmlFragment_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool LoadStylesAndCSSFromMainHtmlDocument {
      // Reads bit 4; while it is off the result is false.
      get { if ((_hasBits0 & 4) != 0) { return loadStylesAndCSSFromMainHtmlDocument_; } else { return LoadStylesAndCSSFromMainHtmlDocumentDefaultValue; } }
      set {
        _hasBits0 |= 4;
        loadStylesAndCSSFromMainHtmlDocument_ = value;
      }
    }
    /// <summary>Gets whether the "LoadStylesAndCSSFromMainHtmlDocument" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasLoadStylesAndCSSFromMainHtmlDocument {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "LoadStylesAndCSSFromMainHtmlDocument" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearLoadStylesAndCSSFromMainHtmlDocument() {
      // Turns off only bit 4.
      _hasBits0 &= ~4;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // The as cast gives null for any other type, and the typed overload then returns false.
      return Equals(other as ChromeHtmlHeaderFooterP);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ChromeHtmlHeaderFooterP other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares values through the getters, so an unset field equals one set to its default: an
      // unset MaxHeight matches MaxHeight = 0.
      if (BaseUrl != other.BaseUrl) return false;
      if (MaxHeight != other.MaxHeight) return false;
      if (DrawDividerLine != other.DrawDividerLine) return false;
      if (DividerLineColor != other.DividerLineColor) return false;
      if (HtmlFragment != other.HtmlFragment) return false;
      if (LoadStylesAndCSSFromMainHtmlDocument != other.LoadStylesAndCSSFromMainHtmlDocument) return false;
      // The static object.Equals treats two null unknown-field sets as equal, and one null set as
      // unequal to a non-null one.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each present field; an absent field contributes
      // nothing.
      int hash = 1;
      if (HasBaseUrl) hash ^= BaseUrl.GetHashCode();
      if (HasMaxHeight) hash ^= MaxHeight.GetHashCode();
      if (HasDrawDividerLine) hash ^= DrawDividerLine.GetHashCode();
      if (HasDividerLineColor) hash ^= DividerLineColor.GetHashCode();
      if (HasHtmlFragment) hash ^= HtmlFragment.GetHashCode();
      if (HasLoadStylesAndCSSFromMainHtmlDocument) hash ^= LoadStylesAndCSSFromMainHtmlDocument.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Gives JSON text for diagnostics; the DebuggerDisplay attribute on the class shows this
      // string.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage sends the work to InternalWriteTo below.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Writes only present fields, in field-number order, and appends unknown fields last.
      if (HasBaseUrl) {
        // A tag is field number shifted left by 3, OR wire type: 1<<3 | 2 (length-delimited) = 10.
        // The other tags follow the same way: 16 = 2<<3|0, 24 = 3<<3|0, 34 = 4<<3|2, 42 = 5<<3|2,
        // 48 = 6<<3|0.
        output.WriteRawTag(10);
        output.WriteString(BaseUrl);
      }
      if (HasMaxHeight) {
        output.WriteRawTag(16);
        output.WriteInt32(MaxHeight);
      }
      if (HasDrawDividerLine) {
        output.WriteRawTag(24);
        output.WriteBool(DrawDividerLine);
      }
      if (HasDividerLineColor) {
        output.WriteRawTag(34);
        output.WriteString(DividerLineColor);
      }
      if (HasHtmlFragment) {
        output.WriteRawTag(42);
        output.WriteString(HtmlFragment);
      }
      if (HasLoadStylesAndCSSFromMainHtmlDocument) {
        output.WriteRawTag(48);
        output.WriteBool(LoadStylesAndCSSFromMainHtmlDocument);
      }
      if (_unknownFields != null) {
        // Re-emitting unrecognised fields lets data this type cannot read survive a
        // parse-then-write round trip.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Has to equal the byte count InternalWriteTo emits. Every tag costs 1 byte because all
      // field numbers are below 16.
      int size = 0;
      if (HasBaseUrl) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes: "abc" gives 1 + 3 = 4,
        // plus 1 for the tag, 5 in all.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(BaseUrl);
      }
      if (HasMaxHeight) {
        // The integer is written as a varint: 300 takes 2 bytes, so 3 with the tag, while any
        // negative value takes 10.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MaxHeight);
      }
      if (HasDrawDividerLine) {
        // A bool is one varint byte, 0 or 1, after its one-byte tag.
        size += 1 + 1;
      }
      if (HasDividerLineColor) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DividerLineColor);
      }
      if (HasHtmlFragment) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(HtmlFragment);
      }
      if (HasLoadStylesAndCSSFromMainHtmlDocument) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ChromeHtmlHeaderFooterP other) {
      // Merging null leaves this instance unchanged.
      if (other == null) {
        return;
      }
      // Only fields present in other overwrite this one, and going through the setters also sets
      // the matching presence bits here.
      if (other.HasBaseUrl) {
        BaseUrl = other.BaseUrl;
      }
      if (other.HasMaxHeight) {
        MaxHeight = other.MaxHeight;
      }
      if (other.HasDrawDividerLine) {
        DrawDividerLine = other.DrawDividerLine;
      }
      if (other.HasDividerLineColor) {
        DividerLineColor = other.DividerLineColor;
      }
      if (other.HasHtmlFragment) {
        HtmlFragment = other.HtmlFragment;
      }
      if (other.HasLoadStylesAndCSSFromMainHtmlDocument) {
        LoadStylesAndCSSFromMainHtmlDocument = other.LoadStylesAndCSSFromMainHtmlDocument;
      }
      // Combines both unknown-field sets, keeping this instance's entries and adding other's.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage runs InternalMergeFrom, which adds to existing values without clearing
      // first; parse into a fresh instance to get only the input.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // A tag of 0 means end of input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are kept, including a known field number with an unexpected wire
            // type: field 2 sent length-delimited arrives as tag 18 and lands here.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // When a field repeats in the input, each read overwrites the last, so the final
            // occurrence wins.
            BaseUrl = input.ReadString();
            break;
          }
          case 16: {
            // The setter turns bit 1 on, so a value explicitly encoded as 0 still reads back as
            // present.
            MaxHeight = input.ReadInt32();
            break;
          }
          case 24: {
            // Going through the setter turns bit 2 on, so a false read from the input still counts
            // as present.
            DrawDividerLine = input.ReadBool();
            break;
          }
          case 34: {
            DividerLineColor = input.ReadString();
            break;
          }
          case 42: {
            HtmlFragment = input.ReadString();
            break;
          }
          case 48: {
            // Going through the setter turns bit 4 on, so HasLoadStylesAndCSSFromMainHtmlDocument
            // becomes true even when false was read.
            LoadStylesAndCSSFromMainHtmlDocument = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code

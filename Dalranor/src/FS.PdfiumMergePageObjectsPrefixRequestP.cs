/*
 * Defines two protobuf message types: a request naming a source document and page index, a
 * destination document and page index, and a copy-annotations flag; and a result that carries
 * either a page-bounds payload or a remote exception, never both. Encoding runs through WriteTo
 * into InternalWriteTo, with CalculateSize giving the byte count that path produces. Decoding runs
 * through MergeFrom(CodedInputStream) into InternalMergeFrom, which reads tags until it reaches 0.
 * Fields holding 0, false or null are neither written nor hashed, so on the wire such a value
 * cannot be told apart from an unset field. Tags the code does not recognise are kept in
 * _unknownFields and written back out on re-encoding.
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
/// Request message with two nested PdfDocumentP sub-messages, two int32 page indexes and one bool,
/// numbered 1 to 5 on the wire.
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed class PdfiumMergePageObjectsPrependRequestP : pb::IMessage<PdfiumMergePageObjectsPrependRequestP>
    , pb::IBufferMessage
{
  /// <summary>
  /// The factory lambda gives each parse a fresh, empty instance, so parsed messages never share
  /// state.
  /// </summary>
  private static readonly pb::MessageParser<PdfiumMergePageObjectsPrependRequestP> _parser = new pb::MessageParser<PdfiumMergePageObjectsPrependRequestP>(() => new PdfiumMergePageObjectsPrependRequestP());
  /// <summary>
  /// Stays null until an unrecognised tag is read or merged in; every method that touches it checks
  /// for null first.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<PdfiumMergePageObjectsPrependRequestP> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Looks up entry 21 in the message list of the reflection descriptor, so it depends on the
    // order of messages in the schema that generated it.
    get { return global::Dalranor.PdfiumPageReflection.Descriptor.MessageTypes[21]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public PdfiumMergePageObjectsPrependRequestP() {
  }

  /// <summary>
  /// Deep copy: the nested documents are cloned, so changing a sub-message of the copy does not
  /// affect the source. Value fields are copied directly.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public PdfiumMergePageObjectsPrependRequestP(PdfiumMergePageObjectsPrependRequestP other) : this() {
    srcDocument_ = other.srcDocument_ != null ? other.srcDocument_.Clone() : null;
    srcPageIndex_ = other.srcPageIndex_;
    destDocument_ = other.destDocument_ != null ? other.destDocument_.Clone() : null;
    destPageIndex_ = other.destPageIndex_;
    copyAnnotations_ = other.copyAnnotations_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public PdfiumMergePageObjectsPrependRequestP Clone() {
    return new PdfiumMergePageObjectsPrependRequestP(this);
  }

  /// <summary>Field number for the "SrcDocument" field.</summary>
  public const int SrcDocumentFieldNumber = 1;
  /// <summary>
  /// Null means the field is absent; it is not written and does not take part in hashing.
  /// </summary>
  private PdfDocumentP srcDocument_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public PdfDocumentP SrcDocument {
    get { return srcDocument_; }
    set {
      srcDocument_ = value;
    }
  }

  /// <summary>Field number for the "SrcPageIndex" field.</summary>
  public const int SrcPageIndexFieldNumber = 2;
  /// <summary>
  /// 0 is the default and is not serialized, so a page index of 0 cannot be told apart from an
  /// unset one.
  /// </summary>
  private int srcPageIndex_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int SrcPageIndex {
    get { return srcPageIndex_; }
    set {
      srcPageIndex_ = value;
    }
  }

  /// <summary>Field number for the "DestDocument" field.</summary>
  public const int DestDocumentFieldNumber = 3;
  private PdfDocumentP destDocument_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public PdfDocumentP DestDocument {
    get { return destDocument_; }
    set {
      destDocument_ = value;
    }
  }

  /// <summary>Field number for the "DestPageIndex" field.</summary>
  public const int DestPageIndexFieldNumber = 4;
  private int destPageIndex_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int DestPageIndex {
    get { return destPageIndex_; }
    set {
      destPageIndex_ = value;
    }
  }

  /// <summary>Field number for the "CopyAnnotations" field.</summary>
  public const int CopyAnnotationsFieldNumber = 5;
  /// <summary>
  /// Only true is written on the wire; false is the default and is omitted.
  /// </summary>
  private bool copyAnnotations_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool CopyAnnotations {
    get { return copyAnnotations_; }
    set {
      copyAnnotations_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    // The as-cast turns a null or a different type into null, and the typed overload then returns
    // false.
    return Equals(other as PdfiumMergePageObjectsPrependRequestP);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(PdfiumMergePageObjectsPrependRequestP other) {
    // Null is unequal. The same reference is equal without comparing any fields.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals copes with null on either side and otherwise calls the nested message's own
    // field-by-field Equals.
    if (!object.Equals(SrcDocument, other.SrcDocument)) return false;
    if (SrcPageIndex != other.SrcPageIndex) return false;
    if (!object.Equals(DestDocument, other.DestDocument)) return false;
    if (DestPageIndex != other.DestPageIndex) return false;
    if (CopyAnnotations != other.CopyAnnotations) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    // Each non-default field is XORed into a seed of 1. Default fields are skipped, the same way
    // serialization skips them, so equal messages get equal hashes.
    int hash = 1;
    if (srcDocument_ != null) hash ^= SrcDocument.GetHashCode();
    if (SrcPageIndex != 0) hash ^= SrcPageIndex.GetHashCode();
    if (destDocument_ != null) hash ^= DestDocument.GetHashCode();
    if (DestPageIndex != 0) hash ^= DestPageIndex.GetHashCode();
    if (CopyAnnotations != false) hash ^= CopyAnnotations.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // WriteRawMessage sends this message through InternalWriteTo below. Fields are written in
    // field-number order.
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Tag 10 is field 1 with wire type 2 (1 shifted left by 3, plus 2). It is followed by a length
    // prefix and the nested document bytes.
    if (srcDocument_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(SrcDocument);
    }
    // Tag 16 is field 2 as a varint (2 shifted left by 3, plus 0). A negative index is still
    // written, and the int32 encoding then takes ten bytes.
    if (SrcPageIndex != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(SrcPageIndex);
    }
    if (destDocument_ != null) {
      output.WriteRawTag(26);
      output.WriteMessage(DestDocument);
    }
    if (DestPageIndex != 0) {
      output.WriteRawTag(32);
      output.WriteInt32(DestPageIndex);
    }
    // Tag 40 is field 5 as a varint. Only true reaches this line, and it is encoded as the single
    // byte 1.
    if (CopyAnnotations != false) {
      output.WriteRawTag(40);
      output.WriteBool(CopyAnnotations);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (srcDocument_ != null) {
      // One byte for the tag, plus a length prefix and the body size. For example, a 3-byte
      // document gives 1 + 1 + 3 = 5.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(SrcDocument);
    }
    if (SrcPageIndex != 0) {
      // The tag byte plus the varint size of the value. An index of 300 takes 2 bytes, so 3 in
      // all; a negative index takes 10, so 11.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(SrcPageIndex);
    }
    if (destDocument_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(DestDocument);
    }
    if (DestPageIndex != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(DestPageIndex);
    }
    if (CopyAnnotations != false) {
      // One tag byte plus one byte for the encoded true.
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(PdfiumMergePageObjectsPrependRequestP other) {
    if (other == null) {
      return;
    }
    // A nested document in other is merged into the existing one rather than replacing it. A fresh
    // instance is created only when this side has none.
    if (other.srcDocument_ != null) {
      if (srcDocument_ == null) {
        SrcDocument = new global::Dalranor.PdfDocumentP();
      }
      SrcDocument.MergeFrom(other.SrcDocument);
    }
    // Scalars are copied only when non-zero. A merge therefore cannot reset an index back to 0,
    // nor the flag back to false.
    if (other.SrcPageIndex != 0) {
      SrcPageIndex = other.SrcPageIndex;
    }
    if (other.destDocument_ != null) {
      if (destDocument_ == null) {
        DestDocument = new global::Dalranor.PdfDocumentP();
      }
      DestDocument.MergeFrom(other.DestDocument);
    }
    if (other.DestPageIndex != 0) {
      DestPageIndex = other.DestPageIndex;
    }
    if (other.CopyAnnotations != false) {
      CopyAnnotations = other.CopyAnnotations;
    }
    // Unknown fields from both messages are combined instead of one replacing the other.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // ReadRawMessage calls InternalMergeFrom below. Values already set stay in place unless the
    // input overrides them.
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or of the current length limit, and that ends the
    // loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
      // Any tag not handled below, including a known field number sent with another wire type, is
      // kept as an unknown field so re-encoding preserves it.
      default:
        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
        break;
      // If field 1 appears more than once, each occurrence is merged into the same SrcDocument, as
      // protobuf requires for embedded messages.
      case 10: {
        if (srcDocument_ == null) {
          SrcDocument = new global::Dalranor.PdfDocumentP();
        }
        // Reads the length prefix and then fills the nested message from exactly that many bytes.
        input.ReadMessage(SrcDocument);
        break;
      }
      // Repeated occurrences of a scalar field overwrite each other, so the last value read wins.
      case 16: {
        SrcPageIndex = input.ReadInt32();
        break;
      }
      case 26: {
        if (destDocument_ == null) {
          DestDocument = new global::Dalranor.PdfDocumentP();
        }
        input.ReadMessage(DestDocument);
        break;
      }
      case 32: {
        DestPageIndex = input.ReadInt32();
        break;
      }
      // Any non-zero varint decodes as true.
      case 40: {
        CopyAnnotations = input.ReadBool();
        break;
      }
      }
    }
  }

}

/// <summary>
/// Result message whose two fields share one oneof slot. resultOrException_ holds the object, and
/// resultOrExceptionCase_ records which property it belongs to.
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed class PdfiumPageBoundsPResultP : pb::IMessage<PdfiumPageBoundsPResultP>
    , pb::IBufferMessage
{
  /// <summary>
  /// Each parse starts from a new instance with the case None.
  /// </summary>
  private static readonly pb::MessageParser<PdfiumPageBoundsPResultP> _parser = new pb::MessageParser<PdfiumPageBoundsPResultP>(() => new PdfiumPageBoundsPResultP());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<PdfiumPageBoundsPResultP> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Entry 22 of the same descriptor's message list, the one right after the request type.
    get { return global::Dalranor.PdfiumPageReflection.Descriptor.MessageTypes[22]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public PdfiumPageBoundsPResultP() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public PdfiumPageBoundsPResultP(PdfiumPageBoundsPResultP other) : this() {
    // Only the active branch is cloned. With the case None, both properties stay empty.
    switch (other.ResultOrExceptionCase) {
      case ResultOrExceptionOneofCase.Result:
        Result = other.Result.Clone();
        break;
      case ResultOrExceptionOneofCase.Exception:
        Exception = other.Exception.Clone();
        break;
    }

    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public PdfiumPageBoundsPResultP Clone() {
    return new PdfiumPageBoundsPResultP(this);
  }

  /// <summary>Field number for the "Result" field.</summary>
  public const int ResultFieldNumber = 1;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public PdfiumPageBoundsP Result {
    // Returns null whenever the other branch is active, even though the shared slot holds an
    // object.
    get { return resultOrExceptionCase_ == ResultOrExceptionOneofCase.Result ? (PdfiumPageBoundsP) resultOrException_ : null; }
    set {
      resultOrException_ = value;
      // Setting a value replaces whatever branch was stored before. Setting null clears the slot
      // entirely, which also drops an Exception.
      resultOrExceptionCase_ = value == null ? ResultOrExceptionOneofCase.None : ResultOrExceptionOneofCase.Result;
    }
  }

  /// <summary>Field number for the "Exception" field.</summary>
  public const int ExceptionFieldNumber = 2;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Dalranor.RemoteExceptionP Exception {
    get { return resultOrExceptionCase_ == ResultOrExceptionOneofCase.Exception ? (global::Dalranor.RemoteExceptionP) resultOrException_ : null; }
    set {
      resultOrException_ = value;
      resultOrExceptionCase_ = value == null ? ResultOrExceptionOneofCase.None : ResultOrExceptionOneofCase.Exception;
    }
  }

  /// <summary>
  /// A single shared slot, so holding a result and an exception at the same time cannot happen.
  /// </summary>
  private object resultOrException_;
  /// <summary>Enum of possible cases for the "ResultOrException" oneof.</summary>
  public enum ResultOrExceptionOneofCase {
    None = 0,
    Result = 1,
    Exception = 2,
  }
  /// <summary>
  /// Starts as None, and every setter and ClearResultOrException keep it consistent with
  /// resultOrException_.
  /// </summary>
  private ResultOrExceptionOneofCase resultOrExceptionCase_ = ResultOrExceptionOneofCase.None;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ResultOrExceptionOneofCase ResultOrExceptionCase {
    get { return resultOrExceptionCase_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearResultOrException() {
    // Both the case and the stored object are reset, so neither getter returns a stale value.
    resultOrExceptionCase_ = ResultOrExceptionOneofCase.None;
    resultOrException_ = null;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as PdfiumPageBoundsPResultP);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(PdfiumPageBoundsPResultP other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(Result, other.Result)) return false;
    if (!object.Equals(Exception, other.Exception)) return false;
    // The case is compared as well as the two properties, which keeps the check strict even when
    // both getters return null.
    if (ResultOrExceptionCase != other.ResultOrExceptionCase) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // Only the active branch is hashed. The case value is XORed in as well, so an empty message
    // hashes to 1 ^ 0 = 1.
    if (resultOrExceptionCase_ == ResultOrExceptionOneofCase.Result) hash ^= Result.GetHashCode();
    if (resultOrExceptionCase_ == ResultOrExceptionOneofCase.Exception) hash ^= Exception.GetHashCode();
    // The case is cast to its enum number: 0, 1 or 2.
    hash ^= (int) resultOrExceptionCase_;
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Only the active branch is written. Tag 10 is field 1 and tag 18 is field 2, both
    // length-delimited.
    if (resultOrExceptionCase_ == ResultOrExceptionOneofCase.Result) {
      output.WriteRawTag(10);
      output.WriteMessage(Result);
    }
    if (resultOrExceptionCase_ == ResultOrExceptionOneofCase.Exception) {
      output.WriteRawTag(18);
      output.WriteMessage(Exception);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (resultOrExceptionCase_ == ResultOrExceptionOneofCase.Result) {
      // Same arithmetic as the request: one tag byte, plus a length prefix, plus the body size.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Result);
    }
    if (resultOrExceptionCase_ == ResultOrExceptionOneofCase.Exception) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Exception);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(PdfiumPageBoundsPResultP other) {
    if (other == null) {
      return;
    }
    // If other is None, only unknown fields are merged. If other holds a different branch from
    // this one, the branch here is replaced rather than combined.
    switch (other.ResultOrExceptionCase) {
      case ResultOrExceptionOneofCase.Result:
        if (Result == null) {
          Result = new global::Dalranor.PdfiumPageBoundsP();
        }
        Result.MergeFrom(other.Result);
        break;
      case ResultOrExceptionOneofCase.Exception:
        // The Exception getter returns null when this side currently holds a Result, so a new
        // exception is created and the result is dropped.
        if (Exception == null) {
          Exception = new global::Dalranor.RemoteExceptionP();
        }
        Exception.MergeFrom(other.Exception);
        break;
    }

    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        // Unrecognised tags are kept for re-encoding, as in the request parser.
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // The branch is decoded into a new builder. It is seeded with the current Result only if
          // that branch is already active, so repeated field-1 data merges together.
          global::Dalranor.PdfiumPageBoundsP subBuilder = new global::Dalranor.PdfiumPageBoundsP();
          // If the Exception branch is active instead, it is not merged, and the assignment below
          // replaces it.
          if (resultOrExceptionCase_ == ResultOrExceptionOneofCase.Result) {
            subBuilder.MergeFrom(Result);
          }
          input.ReadMessage(subBuilder);
          // Assigning through the setter switches the case to Result.
          Result = subBuilder;
          break;
        }
        case 18: {
          // Mirrors the field-1 handling: existing Exception data is merged in only when that
          // branch is active, and the assignment then sets the case to Exception.
          global::Dalranor.RemoteExceptionP subBuilder = new global::Dalranor.RemoteExceptionP();
          if (resultOrExceptionCase_ == ResultOrExceptionOneofCase.Exception) {
            subBuilder.MergeFrom(Exception);
          }
          input.ReadMessage(subBuilder);
          Exception = subBuilder;
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code

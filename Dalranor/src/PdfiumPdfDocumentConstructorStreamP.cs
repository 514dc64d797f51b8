/*
 * Defines a protocol-buffer message whose single "request" slot holds either an InfoP sub-message
 * (field 1) or one PdfBytesChunk byte string (field 2), never both. The two cases share the object
 * field request_, and requestCase_ records which one is live, so assigning either case replaces
 * the other. Writing goes from WriteTo through InternalWriteTo, and parsing goes from Parser or
 * MergeFrom through InternalMergeFrom. Both paths keep unrecognised fields in _unknownFields and
 * write them back out unchanged. The nested InfoP carries two strings and an int, and each one
 * tracks whether it has been set.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Dalranor {
#region Messages
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class PdfiumPdfDocumentConstructorStreamP : pb::IMessage<PdfiumPdfDocumentConstructorStreamP>
    , pb::IBufferMessage
{
  #region Static
  /// <summary>
  /// The shared parser creates each instance with the parameterless constructor and then fills it
  /// through InternalMergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<PdfiumPdfDocumentConstructorStreamP> _parser = new pb::MessageParser<PdfiumPdfDocumentConstructorStreamP>(() => new PdfiumPdfDocumentConstructorStreamP());
  /// <summary>
  /// Holds fields read from input whose tags this type does not handle, so they survive a parse and
  /// re-serialise round trip. It stays null until one is seen.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<PdfiumPdfDocumentConstructorStreamP> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Picks entry 23 of the reflection file's message list. This index must match this message's
    // position in that descriptor, or reflection and JSON formatting would describe the wrong
    // type.
    get { return global::Dalranor.PdfiumPdfDocumentReflection.Descriptor.MessageTypes[23]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }
  #endregion

  #region Constructors
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public PdfiumPdfDocumentConstructorStreamP() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public PdfiumPdfDocumentConstructorStreamP(PdfiumPdfDocumentConstructorStreamP other) : this() {
    // Copies only the live oneof case. Info is deep-cloned so later edits to the copy's
    // sub-message do not reach the original. The ByteString is shared because Google.Protobuf
    // ByteString is immutable. With case None, neither branch runs and the copy's request stays
    // empty.
    switch (other.RequestCase) {
      case RequestOneofCase.Info:
        Info = other.Info.Clone();
        break;
      case RequestOneofCase.PdfBytesChunk:
        PdfBytesChunk = other.PdfBytesChunk;
        break;
    }

    // Clones the unknown fields as well, so the copy serialises to the same bytes as the original.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public PdfiumPdfDocumentConstructorStreamP Clone() {
    return new PdfiumPdfDocumentConstructorStreamP(this);
  }
  #endregion

  #region Properties
  /// <summary>Field number for the "Info" field.</summary>
  public const int InfoFieldNumber = 1;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Dalranor.PdfiumPdfDocumentConstructorStreamP.Types.InfoP Info {
    // Returns null whenever another case is live, including when a chunk is set. Callers must
    // check RequestCase or null rather than assume Info exists.
    get { return requestCase_ == RequestOneofCase.Info ? (global::Dalranor.PdfiumPdfDocumentConstructorStreamP.Types.InfoP) request_ : null; }
    set {
      request_ = value;
      // Assigning null switches the oneof to None instead of storing a null Info. This also clears
      // any chunk that was set before.
      requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.Info;
    }
  }

  /// <summary>Field number for the "Pdf_bytes_chunk" field.</summary>
  public const int PdfBytesChunkFieldNumber = 2;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pb::ByteString PdfBytesChunk {
    // When the chunk case is not live, the getter returns ByteString.Empty rather than null. An
    // empty result alone therefore cannot tell "unset" from "set to zero bytes"; HasPdfBytesChunk
    // can.
    get { return HasPdfBytesChunk ? (pb::ByteString) request_ : pb::ByteString.Empty; }
    set {
      // CheckNotNull throws on null, so a chunk can only be removed through ClearPdfBytesChunk or
      // ClearRequest. Setting a chunk always discards any Info already held.
      request_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      requestCase_ = RequestOneofCase.PdfBytesChunk;
    }
  }
  /// <summary>Gets whether the "Pdf_bytes_chunk" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasPdfBytesChunk {
    get { return requestCase_ == RequestOneofCase.PdfBytesChunk; }
  }
  /// <summary>Clears the value of the "Pdf_bytes_chunk" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearPdfBytesChunk() {
    // The guard stops this method from wiping an Info that happens to be the live case.
    if (HasPdfBytesChunk) {
      ClearRequest();
    }
  }

  /// <summary>
  /// The one storage slot for both oneof cases. It holds an InfoP or a ByteString, and requestCase_
  /// says which cast is valid.
  /// </summary>
  private object request_;
  /// <summary>Enum of possible cases for the "request" oneof.</summary>
  public enum RequestOneofCase {
    None = 0,
    Info = 1,
    PdfBytesChunk = 2,
  }
  /// <summary>
  /// Defaults to None, which is 0, so a new message has no request until a setter or a parse
  /// assigns one.
  /// </summary>
  private RequestOneofCase requestCase_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public RequestOneofCase RequestCase {
    get { return requestCase_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearRequest() {
    // Resets the case and drops the reference together, so the getters and the writers all see an
    // empty request.
    requestCase_ = RequestOneofCase.None;
    request_ = null;
  }
  #endregion

  #region Methods
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as PdfiumPdfDocumentConstructorStreamP);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(PdfiumPdfDocumentConstructorStreamP other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Info comparison is null-safe through object.Equals, and the chunk getter yields Empty when
    // unset. The RequestCase check below separates the remaining ties. For example, a message
    // holding an empty chunk and a message holding nothing both pass these two lines but differ at
    // the case check.
    if (!object.Equals(Info, other.Info)) return false;
    if (PdfBytesChunk != other.PdfBytesChunk) return false;
    // Needed because the getter defaults above make "empty chunk set" and "nothing set" look
    // alike.
    if (RequestCase != other.RequestCase) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // Only the live case adds to the hash. The case number is then mixed in too, so an empty chunk
    // and no request hash differently.
    if (requestCase_ == RequestOneofCase.Info) hash ^= Info.GetHashCode();
    if (HasPdfBytesChunk) hash ^= PdfBytesChunk.GetHashCode();
    hash ^= (int) requestCase_;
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
    // Delegates to the buffer-based path, InternalWriteTo, through WriteRawMessage.
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (requestCase_ == RequestOneofCase.Info) {
      // Tag 10 is field 1 shifted left by 3 with wire type 2 (length-delimited). WriteMessage then
      // writes the sub-message's length followed by its bytes.
      output.WriteRawTag(10);
      output.WriteMessage(Info);
    }
    if (HasPdfBytesChunk) {
      // Tag 18 is field 2 with wire type 2. The chunk is written even when it is empty, because
      // presence is decided by the oneof case and not by the length.
      output.WriteRawTag(18);
      output.WriteBytes(PdfBytesChunk);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (requestCase_ == RequestOneofCase.Info) {
      // One byte for the tag plus the length-prefixed body. This total must match what
      // InternalWriteTo emits, because callers size buffers from it.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Info);
    }
    if (HasPdfBytesChunk) {
      // Example: a 300-byte chunk needs a two-byte varint length, so this adds 1 + 2 + 300 = 303.
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(PdfBytesChunk);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(PdfiumPdfDocumentConstructorStreamP other) {
    // A null source leaves this message unchanged instead of throwing.
    if (other == null) {
      return;
    }
    switch (other.RequestCase) {
      case RequestOneofCase.Info:
        // Info returns null when the chunk case is live, so a fresh InfoP is created here. That
        // replaces the chunk, and the source's Info fields are then merged into it, field by
        // field.
        if (Info == null) {
          Info = new global::Dalranor.PdfiumPdfDocumentConstructorStreamP.Types.InfoP();
        }
        Info.MergeFrom(other.Info);
        break;
      case RequestOneofCase.PdfBytesChunk:
        PdfBytesChunk = other.PdfBytesChunk;
        break;
    }

    // Unknown fields from both messages are combined rather than replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any tag not handled below, including a known field number sent with an unexpected wire
          // type, is kept as an unknown field rather than dropped.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          global::Dalranor.PdfiumPdfDocumentConstructorStreamP.Types.InfoP subBuilder = new global::Dalranor.PdfiumPdfDocumentConstructorStreamP.Types.InfoP();
          // If field 1 appears more than once, the earlier Info is copied into the new builder
          // first, so the occurrences merge instead of the last one replacing the others. If a
          // chunk was live, the builder starts empty.
          if (requestCase_ == RequestOneofCase.Info) {
            subBuilder.MergeFrom(Info);
          }
          input.ReadMessage(subBuilder);
          Info = subBuilder;
          break;
        }
        case 18: {
          // A later field 2 simply overwrites an earlier one or any Info, so the last occurrence
          // in the input decides the oneof.
          PdfBytesChunk = input.ReadBytes();
          break;
        }
      }
    }
  }
  #endregion

  #region Nested types
  /// <summary>Container for nested types declared in the PdfiumPdfDocumentConstructor_StreamP message type.</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static partial class Types {
    [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
    public sealed partial class InfoP : pb::IMessage<InfoP>
        , pb::IBufferMessage
    {
      #region Static
      private static readonly pb::MessageParser<InfoP> _parser = new pb::MessageParser<InfoP>(() => new InfoP());
      private pb::UnknownFieldSet _unknownFields;
      /// <summary>
      /// Bit 0 records whether TrackChanges was set, because an int has no null to mark absence.
      /// The two strings use null for that instead.
      /// </summary>
      private int _hasBits0;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public static pb::MessageParser<InfoP> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public static pbr::MessageDescriptor Descriptor {
        // InfoP is the first nested type declared under the outer message's descriptor.
        get { return global::Dalranor.PdfiumPdfDocumentConstructorStreamP.Descriptor.NestedTypes[0]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }
      #endregion

      #region Constructors
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public InfoP() {
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public InfoP(InfoP other) : this() {
        // The presence bits are copied along with the raw values, so the copy reports the same
        // Has* results and serialises the same fields.
        _hasBits0 = other._hasBits0;
        userPassword_ = other.userPassword_;
        ownerPassword_ = other.ownerPassword_;
        trackChanges_ = other.trackChanges_;
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public InfoP Clone() {
        return new InfoP(this);
      }
      #endregion

      #region Properties
      /// <summary>Field number for the "UserPassword" field.</summary>
      public const int UserPasswordFieldNumber = 1;
      private readonly static string UserPasswordDefaultValue = "";

      private string userPassword_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public string UserPassword {
        // An unset field reads as its default, so the getter alone cannot show presence;
        // HasUserPassword can.
        get { return userPassword_ ?? UserPasswordDefaultValue; }
        set {
          userPassword_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }
      /// <summary>Gets whether the "UserPassword" field is set</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public bool HasUserPassword {
        // Presence means the backing field is not null. The setter rejects null, so only
        // ClearUserPassword or a new instance leaves the field unset.
        get { return userPassword_ != null; }
      }
      /// <summary>Clears the value of the "UserPassword" field</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public void ClearUserPassword() {
        userPassword_ = null;
      }

      /// <summary>Field number for the "OwnerPassword" field.</summary>
      public const int OwnerPasswordFieldNumber = 2;
      private readonly static string OwnerPasswordDefaultValue = "";

      private string ownerPassword_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public string OwnerPassword {
        get { return ownerPassword_ ?? OwnerPasswordDefaultValue; }
        set {
          ownerPassword_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }
      /// <summary>Gets whether the "OwnerPassword" field is set</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public bool HasOwnerPassword {
        get { return ownerPassword_ != null; }
      }
      /// <summary>Clears the value of the "OwnerPassword" field</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public void ClearOwnerPassword() {
        ownerPassword_ = null;
      }

      /// <summary>Field number for the "TrackChanges" field.</summary>
      public const int TrackChangesFieldNumber = 3;
      private readonly static int TrackChangesDefaultValue = 0;

      private int trackChanges_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public int TrackChanges {
        // When bit 0 is clear, the getter returns the default even if trackChanges_ still holds an
        // older value from before ClearTrackChanges.
        get { if ((_hasBits0 & 1) != 0) { return trackChanges_; } else { return TrackChangesDefaultValue; } }
        set {
          // Any assignment, including 0, marks the field present, so it is written out. For
          // example, TrackChanges = 0 still costs two bytes on the wire.
          _hasBits0 |= 1;
          trackChanges_ = value;
        }
      }
      /// <summary>Gets whether the "TrackChanges" field is set</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public bool HasTrackChanges {
        get { return (_hasBits0 & 1) != 0; }
      }
      /// <summary>Clears the value of the "TrackChanges" field</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public void ClearTrackChanges() {
        // Clears only the presence bit and leaves the stored int as it is. The getter and the
        // writers then treat the field as unset.
        _hasBits0 &= ~1;
      }
      #endregion

      #region Methods
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public override bool Equals(object other) {
        return Equals(other as InfoP);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public bool Equals(InfoP other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        // Compares the values the getters return, unset strings included.
        if (UserPassword != other.UserPassword) return false;
        if (OwnerPassword != other.OwnerPassword) return false;
        if (TrackChanges != other.TrackChanges) return false;
        return Equals(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public override int GetHashCode() {
        int hash = 1;
        // Only fields marked present contribute to the hash.
        if (HasUserPassword) hash ^= UserPassword.GetHashCode();
        if (HasOwnerPassword) hash ^= OwnerPassword.GetHashCode();
        if (HasTrackChanges) hash ^= TrackChanges.GetHashCode();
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
        if (HasUserPassword) {
          // Tag 10 is field 1 with wire type 2, and the string is written as UTF-8 behind a length
          // prefix.
          output.WriteRawTag(10);
          output.WriteString(UserPassword);
        }
        if (HasOwnerPassword) {
          output.WriteRawTag(18);
          output.WriteString(OwnerPassword);
        }
        if (HasTrackChanges) {
          // Tag 24 is field 3 with wire type 0 (varint). A negative int32 is sign-extended to ten
          // bytes on the wire.
          output.WriteRawTag(24);
          output.WriteInt32(TrackChanges);
        }
        if (_unknownFields != null) {
          _unknownFields.WriteTo(ref output);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public int CalculateSize() {
        int size = 0;
        if (HasUserPassword) {
          // One tag byte plus the varint length plus the UTF-8 byte count. Non-ASCII characters
          // can therefore make this larger than the string's Length.
          size += 1 + pb::CodedOutputStream.ComputeStringSize(UserPassword);
        }
        if (HasOwnerPassword) {
          size += 1 + pb::CodedOutputStream.ComputeStringSize(OwnerPassword);
        }
        if (HasTrackChanges) {
          // Example: TrackChanges = 5 adds 1 + 1 = 2 bytes, while TrackChanges = -1 adds 1 + 10 =
          // 11 bytes.
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(TrackChanges);
        }
        if (_unknownFields != null) {
          size += _unknownFields.CalculateSize();
        }
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public void MergeFrom(InfoP other) {
        if (other == null) {
          return;
        }
        // Only fields present in the source overwrite this message, so a partial source leaves the
        // other values in place.
        if (other.HasUserPassword) {
          UserPassword = other.UserPassword;
        }
        if (other.HasOwnerPassword) {
          OwnerPassword = other.OwnerPassword;
        }
        if (other.HasTrackChanges) {
          TrackChanges = other.TrackChanges;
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
            default:
              // Unhandled tags are kept so that newer senders' extra fields pass through
              // unchanged.
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
              break;
            case 10: {
              // Repeated occurrences of the same field overwrite each other, so the last one read
              // wins.
              UserPassword = input.ReadString();
              break;
            }
            case 18: {
              OwnerPassword = input.ReadString();
              break;
            }
            case 24: {
              // Reading through the setter also sets the presence bit, so even a decoded 0 counts
              // as present.
              TrackChanges = input.ReadInt32();
              break;
            }
          }
        }
      }
      #endregion
    }

  }
  #endregion
}

#endregion
}

#endregion Designer generated code

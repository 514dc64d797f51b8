/*
 * Defines two message classes for a PDF signature exchange: a request message whose oneof holds
 * either an info header (wrapping a PdfDocumentP) or one raw byte chunk, and a result message
 * whose oneof holds either a verified-signature collection or a RemoteExceptionP. Each class keeps
 * its oneof in an untyped object field paired with a case enum, and every getter, setter,
 * comparison and writer reads the case first. Parsing runs MergeFrom(CodedInputStream) into
 * ReadRawMessage and then the tag loop in InternalMergeFrom. Writing runs WriteTo into
 * WriteRawMessage and then InternalWriteTo, and CalculateSize must report exactly the bytes that
 * writer emits. Fields with tags the classes do not handle are kept in an unknown-field set, so
 * they survive a parse and re-write.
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
  /// Holds a request to get verified signatures from a PDF document.
  /// (This type of request is for gRPC client streaming, allowing the transmission of large PDF files.)
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class PdfiumGetVerifiedSignatureRequestStreamP : pb::IMessage<PdfiumGetVerifiedSignatureRequestStreamP>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory lambda creates a fresh empty message for every parse, so parsed
    /// messages never share state; Parser exposes it for calls such as ParseFrom.
    /// </summary>
    private static readonly pb::MessageParser<PdfiumGetVerifiedSignatureRequestStreamP> _parser = new pb::MessageParser<PdfiumGetVerifiedSignatureRequestStreamP>(() => new PdfiumGetVerifiedSignatureRequestStreamP());
    /// <summary>
    /// Holds fields read under tags this class does not handle. It stays null until the first such
    /// field is read or merged, which is why every method that uses it checks for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<PdfiumGetVerifiedSignatureRequestStreamP> Parser { get { return _parser; } }

    /// <summary>
    /// Looks up this message as entry 4 of the file descriptor's message list in
    /// PdfiumSignatureReflection. The index must match this message's position in that schema, or
    /// reflection and JSON formatting would describe the wrong type.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Dalranor.PdfiumSignatureReflection.Descriptor.MessageTypes[4]; }
    }

    /// <summary>
    /// Explicit interface implementation, so code that holds only an IMessage reaches the same
    /// static descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PdfiumGetVerifiedSignatureRequestStreamP() {
    }

    /// <summary>
    /// Copy constructor. Info is deep-cloned, so later edits to the copy's info do not reach the
    /// source. The chunk is assigned directly; ByteString cannot change after it is created, so
    /// both messages can share it. If the source's case is None, neither branch runs and the copy
    /// stays empty.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PdfiumGetVerifiedSignatureRequestStreamP(PdfiumGetVerifiedSignatureRequestStreamP other) : this() {
      switch (other.RequestCase) {
        case RequestOneofCase.Info:
          Info = other.Info.Clone();
          break;
        case RequestOneofCase.DataChunk:
          DataChunk = other.DataChunk;
          break;
      }

      // Unknown fields are cloned too, so merging more unknown data into the copy leaves the
      // source's set unchanged.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Returns a deep copy through the copy constructor above, including the active oneof member
    /// and the unknown fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PdfiumGetVerifiedSignatureRequestStreamP Clone() {
      return new PdfiumGetVerifiedSignatureRequestStreamP(this);
    }

    /// <summary>Field number for the "info" field.</summary>
    public const int InfoFieldNumber = 1;
    /// <summary>
    /// Returns null unless the oneof is currently on Info. Setting a non-null value switches the
    /// oneof to Info and drops any data chunk. Setting null clears the oneof completely, even when
    /// it held a data chunk.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Dalranor.PdfiumGetVerifiedSignatureRequestStreamP.Types.InfoP Info {
      get { return requestCase_ == RequestOneofCase.Info ? (global::Dalranor.PdfiumGetVerifiedSignatureRequestStreamP.Types.InfoP) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.Info;
      }
    }

    /// <summary>Field number for the "dataChunk" field.</summary>
    public const int DataChunkFieldNumber = 2;
    /// <summary>
    /// Returns ByteString.Empty, not null, when the oneof is not on DataChunk, so "no chunk" and
    /// "empty chunk" read the same and only HasDataChunk tells them apart. The setter throws
    /// ArgumentNullException on null through CheckNotNull, and it always switches the oneof to
    /// DataChunk, replacing any Info.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pb::ByteString DataChunk {
      get { return HasDataChunk ? (pb::ByteString) request_ : pb::ByteString.Empty; }
      set {
        request_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        requestCase_ = RequestOneofCase.DataChunk;
      }
    }
    /// <summary>Gets whether the "dataChunk" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDataChunk {
      get { return requestCase_ == RequestOneofCase.DataChunk; }
    }
    /// <summary> Clears the value of the oneof if it's currently set to "dataChunk" </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDataChunk() {
      // The guard means a call made while Info is active leaves Info in place; it clears only a
      // chunk.
      if (HasDataChunk) {
        ClearRequest();
      }
    }

    /// <summary>
    /// Active oneof value: an InfoP when the case is Info, a ByteString when it is DataChunk, null
    /// when it is None. The getters cast it according to requestCase_, so the two fields must
    /// always change together, as the setters and ClearRequest do.
    /// </summary>
    private object request_;
    /// <summary>Enum of possible cases for the "request" oneof.</summary>
    public enum RequestOneofCase {
      /// <summary>
      /// None is 0, so a new message starts with nothing set. Info (1) and DataChunk (2) equal the
      /// field numbers of the two oneof members.
      /// </summary>
      None = 0,
      Info = 1,
      DataChunk = 2,
    }
    /// <summary>
    /// Tag for the oneof; it decides which cast the getters make and which block the writer, size
    /// and hash methods run.
    /// </summary>
    private RequestOneofCase requestCase_ = RequestOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public RequestOneofCase RequestCase {
      get { return requestCase_; }
    }

    /// <summary>
    /// Resets the case and the value together, which keeps the pairing rule of request_ and
    /// requestCase_.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearRequest() {
      requestCase_ = RequestOneofCase.None;
      request_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as PdfiumGetVerifiedSignatureRequestStreamP);
    }

    /// <summary>
    /// Value equality: both messages must hold the same oneof member with equal content and equal
    /// unknown fields. A null argument gives false, and the same instance gives true without
    /// comparing fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(PdfiumGetVerifiedSignatureRequestStreamP other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // All three checks are needed because the getters hide the inactive member. A message
      // holding an empty chunk and a message holding nothing both return ByteString.Empty on the
      // next line, and only the case check (DataChunk versus None) tells them apart.
      if (!object.Equals(Info, other.Info)) return false;
      if (DataChunk != other.DataChunk) return false;
      if (RequestCase != other.RequestCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// XORs the hash of the active member and the case number into a seed of 1. For example, with
    /// nothing set and no unknown fields the result is 1 ^ 0 = 1. The same fields feed Equals, so
    /// equal messages hash alike.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (requestCase_ == RequestOneofCase.Info) hash ^= Info.GetHashCode();
      if (HasDataChunk) hash ^= DataChunk.GetHashCode();
      hash ^= (int) requestCase_;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Renders the message as diagnostic JSON; the DebuggerDisplay attribute on the class shows
      // this text in the debugger.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands the message to the buffer-based writer, which calls back into InternalWriteTo below.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Tag 10 is field 1 with wire type 2 (length-delimited): (1 << 3) | 2 = 10. Only the active
      // oneof member is written, so at most one of the two blocks runs.
      if (requestCase_ == RequestOneofCase.Info) {
        output.WriteRawTag(10);
        output.WriteMessage(Info);
      }
      if (HasDataChunk) {
        // Tag 18 is (2 << 3) | 2, field 2 length-delimited. An empty chunk is still written
        // because the check is on the case, not on the length.
        output.WriteRawTag(18);
        output.WriteBytes(DataChunk);
      }
      // Unknown fields are written after the known ones, keeping data this class could not
      // interpret.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// Computes the encoded size without writing anything; the result must match InternalWriteTo
    /// byte for byte.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      // Each tag here is below 128, so it takes one varint byte, hence the 1 +. For example, a
      // 300-byte chunk needs a two-byte varint length (300 >= 128), so ComputeBytesSize gives 302
      // and the total is 303.
      if (requestCase_ == RequestOneofCase.Info) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Info);
      }
      if (HasDataChunk) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(DataChunk);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Merges another message into this one, following the oneof rules below.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(PdfiumGetVerifiedSignatureRequestStreamP other) {
      // A null argument is ignored instead of throwing.
      if (other == null) {
        return;
      }
      // When other holds Info, the info is merged field by field into this message's info. If this
      // message held a chunk, the Info getter returns null, so a new InfoP replaces the chunk. A
      // chunk in other overwrites whatever this message holds. When other's case is None, only the
      // unknown fields are merged.
      switch (other.RequestCase) {
        case RequestOneofCase.Info:
          if (Info == null) {
            Info = new global::Dalranor.PdfiumGetVerifiedSignatureRequestStreamP.Types.InfoP();
          }
          Info.MergeFrom(other.Info);
          break;
        case RequestOneofCase.DataChunk:
          DataChunk = other.DataChunk;
          break;
      }

      // Combines both unknown-field sets and stores the result, which may be a newly created set
      // when this one was null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Reads from a coded stream through the buffer-based reader, which ends in InternalMergeFrom
      // below.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      // Reads tags until ReadTag returns 0, which marks the end of the input or of the current
      // length-limited message. Field 1 or 2 sent with another wire type gives a different tag and
      // is kept in the unknown fields.
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // A new builder is filled with the current info, if any, before reading, so repeated
          // info fields combine as protobuf requires for message fields. Assigning the builder
          // afterwards switches the case to Info, which discards any chunk read earlier.
          case 10: {
            global::Dalranor.PdfiumGetVerifiedSignatureRequestStreamP.Types.InfoP subBuilder = new global::Dalranor.PdfiumGetVerifiedSignatureRequestStreamP.Types.InfoP();
            if (requestCase_ == RequestOneofCase.Info) {
              subBuilder.MergeFrom(Info);
            }
            input.ReadMessage(subBuilder);
            Info = subBuilder;
            break;
          }
          // A later chunk replaces an earlier one, and a chunk replaces an info read before it.
          // The last oneof member on the wire decides the final case.
          case 18: {
            DataChunk = input.ReadBytes();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the PdfiumGetVerifiedSignatureRequestStreamP message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static class Types {
      /// <summary>
      /// Message holding info about request.
      /// </summary>
      [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
      public sealed class InfoP : pb::IMessage<InfoP>
          , pb::IBufferMessage {
        /// <summary>
        /// Shared parser for InfoP, working the same way as the outer message's parser.
        /// </summary>
        private static readonly pb::MessageParser<InfoP> _parser = new pb::MessageParser<InfoP>(() => new InfoP());
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<InfoP> Parser { get { return _parser; } }

        /// <summary>
        /// Resolves as the first nested type of the outer message's descriptor, so it depends on
        /// the outer Descriptor lookup being correct.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
          get { return global::Dalranor.PdfiumGetVerifiedSignatureRequestStreamP.Descriptor.NestedTypes[0]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        /// <summary>
        /// Empty constructor; Document starts as null, meaning the field is absent.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public InfoP() {
        }

        /// <summary>
        /// Deep-clones the document when present; a null document stays null in the copy.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public InfoP(InfoP other) : this() {
          document_ = other.document_ != null ? other.document_.Clone() : null;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public InfoP Clone() {
          return new InfoP(this);
        }

        /// <summary>Field number for the "document" field.</summary>
        public const int DocumentFieldNumber = 1;
        /// <summary>
        /// Single plain message field with no oneof; null means absent, and setting it affects
        /// nothing else in the message.
        /// </summary>
        private global::Dalranor.PdfDocumentP document_;
        /// <summary>
        /// The setter accepts null, which removes the document from the encoded output and from
        /// equality and hashing.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::Dalranor.PdfDocumentP Document {
          get { return document_; }
          set {
            document_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
          return Equals(other as InfoP);
        }

        /// <summary>
        /// Equal when the documents compare equal (both null counts as equal) and the unknown
        /// fields match.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(InfoP other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (!object.Equals(Document, other.Document)) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        /// <summary>
        /// Seeds the hash with 1 and XORs in the document's hash only when one is set, so an empty
        /// InfoP with no unknown fields hashes to 1.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
          int hash = 1;
          if (document_ != null) hash ^= Document.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }

        /// <summary>
        /// Writes the document under tag 10 (field 1, length-delimited) only when it is non-null,
        /// then appends any unknown fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          if (document_ != null) {
            output.WriteRawTag(10);
            output.WriteMessage(Document);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        /// <summary>
        /// One tag byte plus the document's length-prefixed size, matching what InternalWriteTo
        /// emits.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
          int size = 0;
          if (document_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(Document);
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        /// <summary>
        /// Merging does not replace the document: other's document is merged field by field into
        /// this one, and a new document is created first only when this one is null. A null
        /// document in other leaves this one untouched.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(InfoP other) {
          if (other == null) {
            return;
          }
          if (other.document_ != null) {
            if (document_ == null) {
              Document = new global::Dalranor.PdfDocumentP();
            }
            Document.MergeFrom(other.Document);
          }
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }

        /// <summary>
        /// Same tag loop as the outer message; tag 0 ends it, and unhandled tags go to the unknown
        /// fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              default:
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              // A repeated document field is read into the same instance, so later occurrences
              // merge into earlier ones instead of replacing them.
              case 10: {
                if (document_ == null) {
                  Document = new global::Dalranor.PdfDocumentP();
                }
                input.ReadMessage(Document);
                break;
              }
            }
          }
        }

      }

    }
    #endregion

  }

  /// <summary>
  /// Holds the result of getting signatures of a PDF document.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class PdfiumGetVerifySignatureResultP : pb::IMessage<PdfiumGetVerifySignatureResultP>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser for the result message, creating a new empty instance for every parse.
    /// </summary>
    private static readonly pb::MessageParser<PdfiumGetVerifySignatureResultP> _parser = new pb::MessageParser<PdfiumGetVerifySignatureResultP>(() => new PdfiumGetVerifySignatureResultP());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<PdfiumGetVerifySignatureResultP> Parser { get { return _parser; } }

    /// <summary>
    /// Looks up entry 5 of the file descriptor's message list; like the request's index 4, it must
    /// match the schema order.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Dalranor.PdfiumSignatureReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PdfiumGetVerifySignatureResultP() {
    }

    /// <summary>
    /// Copy constructor that deep-clones whichever member is active, the signature collection or
    /// the exception, so the copy shares no mutable sub-message with the source.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PdfiumGetVerifySignatureResultP(PdfiumGetVerifySignatureResultP other) : this() {
      switch (other.ResultOrExceptionCase) {
        case ResultOrExceptionOneofCase.VerifiedSignatures:
          VerifiedSignatures = other.VerifiedSignatures.Clone();
          break;
        case ResultOrExceptionOneofCase.Exception:
          Exception = other.Exception.Clone();
          break;
      }

      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Returns a deep copy through the copy constructor above.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PdfiumGetVerifySignatureResultP Clone() {
      return new PdfiumGetVerifySignatureResultP(this);
    }

    /// <summary>Field number for the "verifiedSignatures" field.</summary>
    public const int VerifiedSignaturesFieldNumber = 1;
    /// <summary>
    /// Returns null unless the oneof is on VerifiedSignatures. A non-null value switches the oneof
    /// and drops any exception; null clears the oneof even when it held an exception.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Dalranor.PdfiumVerifiedSignatureCollectionP VerifiedSignatures {
      get { return resultOrExceptionCase_ == ResultOrExceptionOneofCase.VerifiedSignatures ? (global::Dalranor.PdfiumVerifiedSignatureCollectionP) resultOrException_ : null; }
      set {
        resultOrException_ = value;
        resultOrExceptionCase_ = value == null ? ResultOrExceptionOneofCase.None : ResultOrExceptionOneofCase.VerifiedSignatures;
      }
    }

    /// <summary>Field number for the "exception" field.</summary>
    public const int ExceptionFieldNumber = 2;
    /// <summary>
    /// Same pattern as VerifiedSignatures: the getter returns null unless the exception is active,
    /// a non-null value replaces any signature collection, and null clears the oneof whatever it
    /// held.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Dalranor.RemoteExceptionP Exception {
      get { return resultOrExceptionCase_ == ResultOrExceptionOneofCase.Exception ? (global::Dalranor.RemoteExceptionP) resultOrException_ : null; }
      set {
        resultOrException_ = value;
        resultOrExceptionCase_ = value == null ? ResultOrExceptionOneofCase.None : ResultOrExceptionOneofCase.Exception;
      }
    }

    /// <summary>
    /// Active member: a PdfiumVerifiedSignatureCollectionP, a RemoteExceptionP, or null when the
    /// case is None. It must always change together with resultOrExceptionCase_.
    /// </summary>
    private object resultOrException_;
    /// <summary>Enum of possible cases for the "resultOrException" oneof.</summary>
    public enum ResultOrExceptionOneofCase {
      /// <summary>
      /// None (0) is the state of a new message; 1 and 2 equal the field numbers of
      /// verifiedSignatures and exception.
      /// </summary>
      None = 0,
      VerifiedSignatures = 1,
      Exception = 2,
    }
    private ResultOrExceptionOneofCase resultOrExceptionCase_ = ResultOrExceptionOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ResultOrExceptionOneofCase ResultOrExceptionCase {
      get { return resultOrExceptionCase_; }
    }

    /// <summary>
    /// Resets the case and the value together, leaving the message with neither a result nor an
    /// exception.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearResultOrException() {
      resultOrExceptionCase_ = ResultOrExceptionOneofCase.None;
      resultOrException_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as PdfiumGetVerifySignatureResultP);
    }

    /// <summary>
    /// Both getters return null for the inactive member, so comparing each getter plus the case is
    /// enough to find a mismatch. For example, one message holding a collection and another holding
    /// an exception differ on the first comparison.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(PdfiumGetVerifySignatureResultP other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(VerifiedSignatures, other.VerifiedSignatures)) return false;
      if (!object.Equals(Exception, other.Exception)) return false;
      if (ResultOrExceptionCase != other.ResultOrExceptionCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Seeds the hash with 1, then XORs in the active member's hash, the case number and any
    /// unknown fields, mirroring the fields that Equals compares.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (resultOrExceptionCase_ == ResultOrExceptionOneofCase.VerifiedSignatures) hash ^= VerifiedSignatures.GetHashCode();
      if (resultOrExceptionCase_ == ResultOrExceptionOneofCase.Exception) hash ^= Exception.GetHashCode();
      hash ^= (int) resultOrExceptionCase_;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    /// <summary>
    /// Both members are length-delimited messages: tag 10 is (1 &lt;&lt; 3) | 2 for the collection
    /// and tag 18 is (2 &lt;&lt; 3) | 2 for the exception. The case checks allow only one of them
    /// to be written.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (resultOrExceptionCase_ == ResultOrExceptionOneofCase.VerifiedSignatures) {
        output.WriteRawTag(10);
        output.WriteMessage(VerifiedSignatures);
      }
      if (resultOrExceptionCase_ == ResultOrExceptionOneofCase.Exception) {
        output.WriteRawTag(18);
        output.WriteMessage(Exception);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// One tag byte plus the length-prefixed size of the active member; a message with case None
    /// and no unknown fields has size 0.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (resultOrExceptionCase_ == ResultOrExceptionOneofCase.VerifiedSignatures) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(VerifiedSignatures);
      }
      if (resultOrExceptionCase_ == ResultOrExceptionOneofCase.Exception) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Exception);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Merges the active member of other into the matching member here, creating it if absent. If
    /// this message held the other member, its getter returns null, so the new instance replaces
    /// it. A null other is ignored.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(PdfiumGetVerifySignatureResultP other) {
      if (other == null) {
        return;
      }
      switch (other.ResultOrExceptionCase) {
        case ResultOrExceptionOneofCase.VerifiedSignatures:
          if (VerifiedSignatures == null) {
            VerifiedSignatures = new global::Dalranor.PdfiumVerifiedSignatureCollectionP();
          }
          VerifiedSignatures.MergeFrom(other.VerifiedSignatures);
          break;
        case ResultOrExceptionOneofCase.Exception:
          if (Exception == null) {
            Exception = new global::Dalranor.RemoteExceptionP();
          }
          Exception.MergeFrom(other.Exception);
          break;
      }

      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    /// <summary>
    /// Tag loop ending when ReadTag returns 0; tags outside 10 and 18, including fields 1 and 2
    /// sent with another wire type, are kept as unknown fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // The builder first takes the current collection, if it is active, so repeated
          // occurrences merge. Assigning it switches the case and discards any exception read
          // earlier.
          case 10: {
            global::Dalranor.PdfiumVerifiedSignatureCollectionP subBuilder = new global::Dalranor.PdfiumVerifiedSignatureCollectionP();
            if (resultOrExceptionCase_ == ResultOrExceptionOneofCase.VerifiedSignatures) {
              subBuilder.MergeFrom(VerifiedSignatures);
            }
            input.ReadMessage(subBuilder);
            VerifiedSignatures = subBuilder;
            break;
          }
          // Same merge-then-assign steps for the exception, so the last member read decides
          // whether the result holds signatures or an exception.
          case 18: {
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

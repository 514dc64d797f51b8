/*
 * Holds one streamed stamp request as a protocol buffers message whose "request" oneof carries at
 * most one of three members: a nested InfoP settings block, a string stamp value, or raw image
 * bytes. Writing goes through InternalWriteTo, and CalculateSize must agree with it byte for byte.
 * Parsing goes through InternalMergeFrom, which reads tags until the input ends and keeps
 * unrecognized ones in _unknownFields so they survive a round trip. InfoP tracks presence of its
 * plain scalars in the _hasBits0 bit mask and presence of its strings and sub-messages by null,
 * and it keeps its own "stamper_type_info" oneof in one object slot plus a case enum. The copy
 * constructors, MergeFrom, Equals, GetHashCode, the writers, the size calculators and the parsers
 * each walk the same field set, so a field added to one of them has to appear in each of the
 * others.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Dalranor {
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class ChromeApplyStampRequestStreamP : pb::IMessage<ChromeApplyStampRequestStreamP>
      , pb::IBufferMessage {
    /// <summary>
    /// Shared parser for this type. Its factory lambda creates an empty message that the parser
    /// then fills from bytes or a stream, and the Parser property below hands out this single
    /// instance.
    /// </summary>
    private static readonly pb::MessageParser<ChromeApplyStampRequestStreamP> _parser = new pb::MessageParser<ChromeApplyStampRequestStreamP>(() => new ChromeApplyStampRequestStreamP());
    /// <summary>
    /// Stays null until a tag with no matching case is parsed or merged in. WriteTo, CalculateSize,
    /// Equals and GetHashCode each treat null as "no extra fields", so a message that never met
    /// unknown data carries no set.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ChromeApplyStampRequestStreamP> Parser { get { return _parser; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Resolves to the first message type declared in the ChromeStampReflection file descriptor.
      // The index follows declaration order in that descriptor, so reordering the messages there
      // changes which descriptor this returns.
      get { return global::Dalranor.ChromeStampReflection.Descriptor.MessageTypes[0]; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Explicit IMessage implementation that forwards to the static descriptor, so
      // reflection-based code such as the JSON formatter sees one descriptor per type rather than
      // one per instance.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ChromeApplyStampRequestStreamP() {
      // OnConstruction is a partial method, so under C# partial-method rules the call vanishes
      // when no other part of the class declares a body for it.
      OnConstruction();
    }

    /// <summary>
    /// Extension hook for another part of this partial class; it returns void and takes no out
    /// parameters, which is what lets it stay optional.
    /// </summary>
    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ChromeApplyStampRequestStreamP(ChromeApplyStampRequestStreamP other) : this() {
      // Copies only the active oneof member. Info gets a deep copy through InfoP.Clone, so later
      // edits to either message stay separate, while the string and the ByteString are immutable
      // and can be shared. When the source's RequestCase is None, no branch runs and the copy
      // keeps the empty oneof set up by this().
      switch (other.RequestCase) {
        case RequestOneofCase.Info:
          Info = other.Info.Clone();
          break;
        case RequestOneofCase.StampValue:
          StampValue = other.StampValue;
          break;
        case RequestOneofCase.StampImageBytes:
          StampImageBytes = other.StampImageBytes;
          break;
      }

      // A null source set yields null, so a message that never held unknown fields produces a copy
      // that also holds none.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ChromeApplyStampRequestStreamP Clone() {
      // Delegates to the copy constructor, so the returned message is a deep copy that can be
      // changed without affecting this one.
      return new ChromeApplyStampRequestStreamP(this);
    }

    /// <summary>Field number for the "info" field.</summary>
    public const int InfoFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Dalranor.ChromeApplyStampRequestStreamP.Types.InfoP Info {
      // Returns null unless the oneof currently holds Info. The shared request_ slot may hold a
      // string or a ByteString instead, which is why the cast is guarded by the case check.
      get { return requestCase_ == RequestOneofCase.Info ? (global::Dalranor.ChromeApplyStampRequestStreamP.Types.InfoP) request_ : null; }
      set {
        // Assigning null clears the whole oneof to None rather than throwing. Assigning any InfoP
        // replaces a held StampValue or StampImageBytes, because all three members share request_.
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.Info;
      }
    }

    /// <summary>Field number for the "stamp_value" field.</summary>
    public const int StampValueFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string StampValue {
      // When another member is active, or none is, this returns "" rather than null, so only
      // HasStampValue tells an unset value from an empty one.
      get { return HasStampValue ? (string) request_ : ""; }
      set {
        // CheckNotNull throws ArgumentNullException on null, so unlike Info a null here never
        // clears the oneof. Even "" selects this case: HasStampValue becomes true, and the empty
        // string is written as tag 18 followed by a zero length.
        request_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        requestCase_ = RequestOneofCase.StampValue;
      }
    }
    /// <summary>Gets whether the "stamp_value" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasStampValue {
      // Presence rests on the case enum alone; the stored object is not inspected.
      get { return requestCase_ == RequestOneofCase.StampValue; }
    }
    /// <summary>Clears the value of the oneof if it's currently set to "stamp_value"</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearStampValue() {
      // Clears only when this member is the active one, so calling it while Info or image bytes
      // are held leaves them in place.
      if (HasStampValue) {
        ClearRequest();
      }
    }

    /// <summary>Field number for the "stamp_image_bytes" field.</summary>
    public const int StampImageBytesFieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pb::ByteString StampImageBytes {
      // Falls back to ByteString.Empty when another member is active, mirroring the "" fallback of
      // StampValue.
      get { return HasStampImageBytes ? (pb::ByteString) request_ : pb::ByteString.Empty; }
      set {
        // Null throws, while ByteString.Empty is accepted and still selects this case. The writer
        // then emits tag 26 followed by a zero length.
        request_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        requestCase_ = RequestOneofCase.StampImageBytes;
      }
    }
    /// <summary>Gets whether the "stamp_image_bytes" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasStampImageBytes {
      // As with HasStampValue, presence is the case value alone; a selected empty ByteString still
      // reports true.
      get { return requestCase_ == RequestOneofCase.StampImageBytes; }
    }
    /// <summary>Clears the value of the oneof if it's currently set to "stamp_image_bytes"</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearStampImageBytes() {
      // Leaves the oneof alone when Info or StampValue is active, so it never discards a member it
      // does not name.
      if (HasStampImageBytes) {
        ClearRequest();
      }
    }

    /// <summary>
    /// Single storage slot shared by the three oneof members. Its runtime type is InfoP, string or
    /// ByteString and has to match requestCase_, because each getter checks the case before it
    /// casts this object.
    /// </summary>
    private object request_;
    /// <summary>Enum of possible cases for the "request" oneof.</summary>
    public enum RequestOneofCase {
      /// <summary>
      /// Each value equals its field number (1 to 3), so a case can be compared with the matching
      /// FieldNumber constant. None is 0, which is never a valid field number.
      /// </summary>
      None = 0,
      Info = 1,
      StampValue = 2,
      StampImageBytes = 3,
    }
    /// <summary>
    /// Starts at None, so a fresh message has no active member and serializes to zero bytes until
    /// something is set or unknown fields arrive.
    /// </summary>
    private RequestOneofCase requestCase_ = RequestOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public RequestOneofCase RequestCase {
      get { return requestCase_; }
    }
    /// <summary>Clears the value of the oneof if it's currently set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearRequest() {
      // Resets both the case and the slot, so the old object is no longer referenced and no stale
      // value can be reached through a later cast.
      requestCase_ = RequestOneofCase.None;
      request_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // The as cast yields null for any other type, and the typed overload turns that null into
      // false.
      return Equals(other as ChromeApplyStampRequestStreamP);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ChromeApplyStampRequestStreamP other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares through the getters, which return null, "" or ByteString.Empty for inactive
      // members, so these three checks alone cannot tell every state apart.
      if (!object.Equals(Info, other.Info)) return false;
      // Worked case: a message holding StampValue "" and an empty message both read "" here and
      // pass this check; only the RequestCase comparison further down separates them (StampValue
      // versus None).
      if (StampValue != other.StampValue) return false;
      // ByteString's == operator compares contents rather than references, so two separately
      // parsed copies of the same image bytes count as equal.
      if (StampImageBytes != other.StampImageBytes) return false;
      // Needed because inactive getters return defaults that can match an active member's value,
      // as in the empty-string example above.
      if (RequestCase != other.RequestCase) return false;
      // With two arguments this resolves to the static object.Equals: two null sets are equal,
      // null against non-null is not, and otherwise UnknownFieldSet decides.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts from 1 and XORs in only the active member, then the case number, then any unknown
      // fields. XOR ignores order, and mixing in the case adds 2 for an active StampValue, which a
      // message with no active member never includes.
      int hash = 1;
      if (requestCase_ == RequestOneofCase.Info) hash ^= Info.GetHashCode();
      if (HasStampValue) hash ^= StampValue.GetHashCode();
      if (HasStampImageBytes) hash ^= StampImageBytes.GetHashCode();
      hash ^= (int) requestCase_;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Produces diagnostic JSON through the protobuf JSON formatter, which suits logging and the
      // DebuggerDisplay attribute on the class.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands off to WriteRawMessage, which reaches InternalWriteTo below through the
      // IBufferMessage interface.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Tag 10 is field 1 with wire type 2 (length-delimited): (1 << 3) | 2 = 10. WriteMessage
      // then writes the sub-message's length followed by its bytes.
      if (requestCase_ == RequestOneofCase.Info) {
        output.WriteRawTag(10);
        output.WriteMessage(Info);
      }
      if (HasStampValue) {
        // Tag 18 = (2 << 3) | 2, because strings travel as length-prefixed UTF-8.
        output.WriteRawTag(18);
        output.WriteString(StampValue);
      }
      if (HasStampImageBytes) {
        // Tag 26 = (3 << 3) | 2. At most one of these three blocks runs, since each one tests the
        // same requestCase_.
        output.WriteRawTag(26);
        output.WriteBytes(StampImageBytes);
      }
      // Unknown fields are written after every known field, so a parse-and-write round trip may
      // move them relative to where they sat in the input.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (requestCase_ == RequestOneofCase.Info) {
        // Each one-byte tag adds 1, and ComputeMessageSize already includes the varint length
        // prefix. This sum has to match InternalWriteTo exactly, since the writer relies on it
        // when sizing output.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Info);
      }
      if (HasStampValue) {
        // For a 5-character ASCII value this adds 1 tag byte + 1 length byte + 5 data bytes = 7.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(StampValue);
      }
      if (HasStampImageBytes) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(StampImageBytes);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ChromeApplyStampRequestStreamP other) {
      // A null source is ignored rather than rejected.
      if (other == null) {
        return;
      }
      // Follows protobuf merge rules: an incoming Info merges field by field into an existing
      // Info, while an incoming string or bytes value overwrites. When the source holds a
      // different case from this message, the previous member is dropped and the source's member
      // takes over the oneof.
      switch (other.RequestCase) {
        case RequestOneofCase.Info:
          // Info reads null whenever this message holds another case, so a fresh InfoP is assigned
          // first. That switches the case to Info and gives MergeFrom an instance to fill.
          if (Info == null) {
            Info = new global::Dalranor.ChromeApplyStampRequestStreamP.Types.InfoP();
          }
          Info.MergeFrom(other.Info);
          break;
        case RequestOneofCase.StampValue:
          StampValue = other.StampValue;
          break;
        case RequestOneofCase.StampImageBytes:
          StampImageBytes = other.StampImageBytes;
          break;
      }

      // Unknown fields from the source are added to this message's set, and a set is created if
      // this message had none.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Routes into InternalMergeFrom; fields already set here are merged with the parsed ones,
      // not cleared before parsing.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length-limited sub-message,
      // which ends the loop. Each tag is (field << 3) | wire type, so every case below matches
      // field number and wire type together.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed, including a known field number that arrives with another wire
            // type (field 2 as a varint gives tag 16), is kept in _unknownFields instead of being
            // dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // A repeated Info record merges with the earlier one: the current Info is first copied
            // into subBuilder, the new bytes are read on top, and the result replaces request_. If
            // another case was active, the copy step is skipped and Info simply takes over the
            // oneof.
            global::Dalranor.ChromeApplyStampRequestStreamP.Types.InfoP subBuilder = new global::Dalranor.ChromeApplyStampRequestStreamP.Types.InfoP();
            if (requestCase_ == RequestOneofCase.Info) {
              subBuilder.MergeFrom(Info);
            }
            input.ReadMessage(subBuilder);
            Info = subBuilder;
            break;
          }
          case 18: {
            // A later string or bytes record overwrites whatever member was held before, so the
            // last oneof record in the input wins.
            StampValue = input.ReadString();
            break;
          }
          case 26: {
            StampImageBytes = input.ReadBytes();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the ChromeApplyStampRequestStreamP message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static partial class Types {
      [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
      public sealed partial class InfoP : pb::IMessage<InfoP>
          , pb::IBufferMessage {
        /// <summary>
        /// Plays the same role as the outer message's field: null until unknown tags are parsed or
        /// merged in.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;
        /// <summary>
        /// Presence mask for the six scalar fields that have no null state: 1 opacity, 2 rotation,
        /// 4 scale, 8 is_stamp_behind_content, 16 timeout, 32 render_delay. Strings and
        /// message-typed fields track presence through null instead.
        /// </summary>
        private int _hasBits0;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<InfoP> Parser { get { return _parser; } }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
          // InfoP's descriptor is the first nested type of the outer message's descriptor, tying
          // its reflection data to the parent message.
          get { return global::Dalranor.ChromeApplyStampRequestStreamP.Descriptor.NestedTypes[0]; }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public InfoP() {
          OnConstruction();
        }

        partial void OnConstruction();

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public InfoP(InfoP other) : this() {
          // Presence bits are copied as they are, together with the raw backing fields, so a
          // cleared field's old value travels along but stays hidden behind its cleared bit.
          // Message-typed fields are cloned when non-null and stay null when absent; strings and
          // value types are copied directly.
          _hasBits0 = other._hasBits0;
          document_ = other.document_ != null ? other.document_.Clone() : null;
          // Cloning a RepeatedField of messages deep-clones each element, so the copy's page list
          // and its pages can be edited without touching the source.
          targetPages_ = other.targetPages_.Clone();
          opacity_ = other.opacity_;
          rotation_ = other.rotation_;
          horizontalAlignment_ = other.horizontalAlignment_ != null ? other.horizontalAlignment_.Clone() : null;
          verticalAlignment_ = other.verticalAlignment_ != null ? other.verticalAlignment_.Clone() : null;
          horizontalOffset_ = other.horizontalOffset_ != null ? other.horizontalOffset_.Clone() : null;
          verticalOffset_ = other.verticalOffset_ != null ? other.verticalOffset_.Clone() : null;
          maxWidth_ = other.maxWidth_ != null ? other.maxWidth_.Clone() : null;
          maxHeight_ = other.maxHeight_ != null ? other.maxHeight_.Clone() : null;
          minWidth_ = other.minWidth_ != null ? other.minWidth_.Clone() : null;
          minHeight_ = other.minHeight_ != null ? other.minHeight_.Clone() : null;
          hyperlink_ = other.hyperlink_;
          scale_ = other.scale_;
          isStampBehindContent_ = other.isStampBehindContent_;
          ownerPassword_ = other.ownerPassword_;
          userPassword_ = other.userPassword_;
          timeout_ = other.timeout_;
          renderDelay_ = other.renderDelay_;
          // Only the active stamper member is deep-cloned. With None, no branch runs and the copy
          // keeps an empty oneof.
          switch (other.StamperTypeInfoCase) {
            case StamperTypeInfoOneofCase.HtmlStamper:
              HtmlStamper = other.HtmlStamper.Clone();
              break;
            case StamperTypeInfoOneofCase.ImageStamper:
              ImageStamper = other.ImageStamper.Clone();
              break;
            case StamperTypeInfoOneofCase.TextStamper:
              TextStamper = other.TextStamper.Clone();
              break;
            case StamperTypeInfoOneofCase.BarcodeStamper:
              BarcodeStamper = other.BarcodeStamper.Clone();
              break;
          }

          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public InfoP Clone() {
          return new InfoP(this);
        }

        /// <summary>Field number for the "document" field.</summary>
        public const int DocumentFieldNumber = 1;
        /// <summary>
        /// Null means absent. The setter accepts null, which removes the field from serialization,
        /// hashing and size calculation.
        /// </summary>
        private global::Dalranor.PdfDocumentP document_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::Dalranor.PdfDocumentP Document {
          get { return document_; }
          set {
            document_ = value;
          }
        }

        /// <summary>Field number for the "target_pages" field.</summary>
        public const int TargetPagesFieldNumber = 2;
        /// <summary>
        /// The codec carries tag 18 = (2 &lt;&lt; 3) | 2. It writes each page as its own tagged
        /// length-prefixed record, and AddEntriesFrom uses it to read them back.
        /// </summary>
        private static readonly pb::FieldCodec<global::Dalranor.PdfiumPageP> _repeated_targetPages_codec
            = pb::FieldCodec.ForMessage(18, global::Dalranor.PdfiumPageP.Parser);
        /// <summary>
        /// Read-only with no setter on TargetPages, so callers change the list's contents but never
        /// replace the list. It is never null, and an empty list writes nothing.
        /// </summary>
        private readonly pbc::RepeatedField<global::Dalranor.PdfiumPageP> targetPages_ = new pbc::RepeatedField<global::Dalranor.PdfiumPageP>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public pbc::RepeatedField<global::Dalranor.PdfiumPageP> TargetPages {
          get { return targetPages_; }
        }

        /// <summary>Field number for the "opacity" field.</summary>
        public const int OpacityFieldNumber = 3;
        private int opacity_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int Opacity {
          // Returns OpacityDefaultValue whenever bit 1 is clear, even if opacity_ still holds an
          // older number.
          get { if ((_hasBits0 & 1) != 0) { return opacity_; } else { return OpacityDefaultValue; } }
          set {
            // Any assignment, including 0, sets the bit, so an explicit 0 is written to the wire
            // while an untouched field is not.
            _hasBits0 |= 1;
            opacity_ = value;
          }
        }
        /// <summary>Gets whether the "opacity" field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasOpacity {
          get { return (_hasBits0 & 1) != 0; }
        }
        /// <summary>Clears the value of the "opacity" field</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearOpacity() {
          // Clears only the bit, leaving the old number in opacity_ but unreachable. Example:
          // Opacity = 50 sets _hasBits0 to 1; ClearOpacity returns it to 0, and Opacity then reads
          // 0 while opacity_ still holds 50.
          _hasBits0 &= ~1;
        }

        /// <summary>Field number for the "rotation" field.</summary>
        public const int RotationFieldNumber = 4;
        private int rotation_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int Rotation {
          // Same scheme as Opacity, on bit 2 of _hasBits0.
          get { if ((_hasBits0 & 2) != 0) { return rotation_; } else { return RotationDefaultValue; } }
          set {
            _hasBits0 |= 2;
            rotation_ = value;
          }
        }
        /// <summary>Gets whether the "rotation" field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasRotation {
          get { return (_hasBits0 & 2) != 0; }
        }
        /// <summary>Clears the value of the "rotation" field</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearRotation() {
          // Like ClearOpacity, this leaves rotation_ untouched and only hides it.
          _hasBits0 &= ~2;
        }

        /// <summary>Field number for the "horizontal_alignment" field.</summary>
        public const int HorizontalAlignmentFieldNumber = 5;
        /// <summary>
        /// This and the following message-typed fields have no has-bit: null means absent, and
        /// assigning null removes the field.
        /// </summary>
        private global::Dalranor.HorizontalAlignmentP horizontalAlignment_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::Dalranor.HorizontalAlignmentP HorizontalAlignment {
          get { return horizontalAlignment_; }
          set {
            horizontalAlignment_ = value;
          }
        }

        /// <summary>Field number for the "vertical_alignment" field.</summary>
        public const int VerticalAlignmentFieldNumber = 6;
        private global::Dalranor.VerticalAlignmentP verticalAlignment_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::Dalranor.VerticalAlignmentP VerticalAlignment {
          get { return verticalAlignment_; }
          set {
            verticalAlignment_ = value;
          }
        }

        /// <summary>Field number for the "horizontal_offset" field.</summary>
        public const int HorizontalOffsetFieldNumber = 7;
        /// <summary>
        /// The six LengthP fields are each cloned or merged on their own in the copy constructor
        /// and MergeFrom, and each is written under its own tag from 58 to 98.
        /// </summary>
        private global::Dalranor.LengthP horizontalOffset_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::Dalranor.LengthP HorizontalOffset {
          get { return horizontalOffset_; }
          set {
            horizontalOffset_ = value;
          }
        }

        /// <summary>Field number for the "vertical_offset" field.</summary>
        public const int VerticalOffsetFieldNumber = 8;
        private global::Dalranor.LengthP verticalOffset_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::Dalranor.LengthP VerticalOffset {
          get { return verticalOffset_; }
          set {
            verticalOffset_ = value;
          }
        }

        /// <summary>Field number for the "max_width" field.</summary>
        public const int MaxWidthFieldNumber = 9;
        private global::Dalranor.LengthP maxWidth_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::Dalranor.LengthP MaxWidth {
          get { return maxWidth_; }
          set {
            maxWidth_ = value;
          }
        }

        /// <summary>Field number for the "max_height" field.</summary>
        public const int MaxHeightFieldNumber = 10;
        private global::Dalranor.LengthP maxHeight_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::Dalranor.LengthP MaxHeight {
          get { return maxHeight_; }
          set {
            maxHeight_ = value;
          }
        }

        /// <summary>Field number for the "min_width" field.</summary>
        public const int MinWidthFieldNumber = 11;
        private global::Dalranor.LengthP minWidth_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::Dalranor.LengthP MinWidth {
          get { return minWidth_; }
          set {
            minWidth_ = value;
          }
        }

        /// <summary>Field number for the "min_height" field.</summary>
        public const int MinHeightFieldNumber = 12;
        private global::Dalranor.LengthP minHeight_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::Dalranor.LengthP MinHeight {
          get { return minHeight_; }
          set {
            minHeight_ = value;
          }
        }

        /// <summary>Field number for the "hyperlink" field.</summary>
        public const int HyperlinkFieldNumber = 13;
        private string hyperlink_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string Hyperlink {
          // Presence is hyperlink_ != null. The getter maps absent to HyperlinkDefaultValue, so
          // HasHyperlink is the only way to tell absent from an explicitly empty value.
          get { return hyperlink_ ?? HyperlinkDefaultValue; }
          set {
            // Null throws ArgumentNullException; ClearHyperlink is the way to reset the field to
            // absent.
            hyperlink_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }
        /// <summary>Gets whether the "hyperlink" field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasHyperlink {
          get { return hyperlink_ != null; }
        }
        /// <summary>Clears the value of the "hyperlink" field</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearHyperlink() {
          hyperlink_ = null;
        }

        /// <summary>Field number for the "scale" field.</summary>
        public const int ScaleFieldNumber = 14;
        private double scale_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public double Scale {
          // Same has-bit scheme as Opacity, on bit 4 of _hasBits0.
          get { if ((_hasBits0 & 4) != 0) { return scale_; } else { return ScaleDefaultValue; } }
          set {
            _hasBits0 |= 4;
            scale_ = value;
          }
        }
        /// <summary>Gets whether the "scale" field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasScale {
          get { return (_hasBits0 & 4) != 0; }
        }
        /// <summary>Clears the value of the "scale" field</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearScale() {
          _hasBits0 &= ~4;
        }

        /// <summary>Field number for the "is_stamp_behind_content" field.</summary>
        public const int IsStampBehindContentFieldNumber = 15;
        private bool isStampBehindContent_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool IsStampBehindContent {
          // Same has-bit scheme, on bit 8; false set explicitly is still present and written.
          get { if ((_hasBits0 & 8) != 0) { return isStampBehindContent_; } else { return IsStampBehindContentDefaultValue; } }
          set {
            _hasBits0 |= 8;
            isStampBehindContent_ = value;
          }
        }
        /// <summary>Gets whether the "is_stamp_behind_content" field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasIsStampBehindContent {
          get { return (_hasBits0 & 8) != 0; }
        }
        /// <summary>Clears the value of the "is_stamp_behind_content" field</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearIsStampBehindContent() {
          _hasBits0 &= ~8;
        }

        /// <summary>Field number for the "owner_password" field.</summary>
        public const int OwnerPasswordFieldNumber = 16;
        private string ownerPassword_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string OwnerPassword {
          // Uses the same null-based presence as Hyperlink, so the getter's fallback and an
          // explicitly set value are told apart only by HasOwnerPassword.
          get { return ownerPassword_ ?? OwnerPasswordDefaultValue; }
          set {
            // Null throws; ClearOwnerPassword sets the backing field to null instead.
            ownerPassword_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }
        /// <summary>Gets whether the "owner_password" field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasOwnerPassword {
          get { return ownerPassword_ != null; }
        }
        /// <summary>Clears the value of the "owner_password" field</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearOwnerPassword() {
          ownerPassword_ = null;
        }

        /// <summary>Field number for the "user_password" field.</summary>
        public const int UserPasswordFieldNumber = 17;
        private string userPassword_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string UserPassword {
          // Same null-based presence and fallback as OwnerPassword.
          get { return userPassword_ ?? UserPasswordDefaultValue; }
          set {
            userPassword_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }
        /// <summary>Gets whether the "user_password" field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasUserPassword {
          get { return userPassword_ != null; }
        }
        /// <summary>Clears the value of the "user_password" field</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearUserPassword() {
          userPassword_ = null;
        }

        /// <summary>Field number for the "timeout" field.</summary>
        public const int TimeoutFieldNumber = 22;
        /// <summary>
        /// Field 22 comes after the stamper oneof's numbers 18 to 21, which is why its tag needs
        /// two bytes on the wire.
        /// </summary>
        private int timeout_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int Timeout {
          // Same has-bit scheme, on bit 16 of _hasBits0.
          get { if ((_hasBits0 & 16) != 0) { return timeout_; } else { return TimeoutDefaultValue; } }
          set {
            _hasBits0 |= 16;
            timeout_ = value;
          }
        }
        /// <summary>Gets whether the "timeout" field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasTimeout {
          get { return (_hasBits0 & 16) != 0; }
        }
        /// <summary>Clears the value of the "timeout" field</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearTimeout() {
          _hasBits0 &= ~16;
        }

        /// <summary>Field number for the "render_delay" field.</summary>
        public const int RenderDelayFieldNumber = 23;
        private int renderDelay_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int RenderDelay {
          // Same has-bit scheme, on bit 32; this is the last bit used in _hasBits0.
          get { if ((_hasBits0 & 32) != 0) { return renderDelay_; } else { return RenderDelayDefaultValue; } }
          set {
            _hasBits0 |= 32;
            renderDelay_ = value;
          }
        }
        /// <summary>Gets whether the "render_delay" field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasRenderDelay {
          get { return (_hasBits0 & 32) != 0; }
        }
        /// <summary>Clears the value of the "render_delay" field</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearRenderDelay() {
          _hasBits0 &= ~32;
        }

        /// <summary>Field number for the "html_stamper" field.</summary>
        public const int HtmlStamperFieldNumber = 18;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::Dalranor.ChromeHtmlStamperInfoP HtmlStamper {
          // Like Info in the outer message, each stamper getter returns null unless its own case
          // is active, and setting null clears the whole oneof.
          get { return stamperTypeInfoCase_ == StamperTypeInfoOneofCase.HtmlStamper ? (global::Dalranor.ChromeHtmlStamperInfoP) stamperTypeInfo_ : null; }
          set {
            stamperTypeInfo_ = value;
            stamperTypeInfoCase_ = value == null ? StamperTypeInfoOneofCase.None : StamperTypeInfoOneofCase.HtmlStamper;
          }
        }

        /// <summary>Field number for the "image_stamper" field.</summary>
        public const int ImageStamperFieldNumber = 19;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::Dalranor.ChromeImageStamperInfoP ImageStamper {
          get { return stamperTypeInfoCase_ == StamperTypeInfoOneofCase.ImageStamper ? (global::Dalranor.ChromeImageStamperInfoP) stamperTypeInfo_ : null; }
          set {
            stamperTypeInfo_ = value;
            stamperTypeInfoCase_ = value == null ? StamperTypeInfoOneofCase.None : StamperTypeInfoOneofCase.ImageStamper;
          }
        }

        /// <summary>Field number for the "text_stamper" field.</summary>
        public const int TextStamperFieldNumber = 20;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::Dalranor.ChromeTextStamperInfoP TextStamper {
          get { return stamperTypeInfoCase_ == StamperTypeInfoOneofCase.TextStamper ? (global::Dalranor.ChromeTextStamperInfoP) stamperTypeInfo_ : null; }
          set {
            stamperTypeInfo_ = value;
            stamperTypeInfoCase_ = value == null ? StamperTypeInfoOneofCase.None : StamperTypeInfoOneofCase.TextStamper;
          }
        }

        /// <summary>Field number for the "barcode_stamper" field.</summary>
        public const int BarcodeStamperFieldNumber = 21;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::Dalranor.ChromeBarcodeStamperInfoP BarcodeStamper {
          get { return stamperTypeInfoCase_ == StamperTypeInfoOneofCase.BarcodeStamper ? (global::Dalranor.ChromeBarcodeStamperInfoP) stamperTypeInfo_ : null; }
          set {
            stamperTypeInfo_ = value;
            stamperTypeInfoCase_ = value == null ? StamperTypeInfoOneofCase.None : StamperTypeInfoOneofCase.BarcodeStamper;
          }
        }

        /// <summary>
        /// One slot shared by the four stamper types; stamperTypeInfoCase_ records which type it
        /// holds, and each getter checks that case before casting.
        /// </summary>
        private object stamperTypeInfo_;
        /// <summary>Enum of possible cases for the "stamper_type_info" oneof.</summary>
        public enum StamperTypeInfoOneofCase {
          None = 0,
          /// <summary>
          /// As in the outer enum, each value equals its field number, so (int)StamperTypeInfoCase
          /// is the field number of the active stamper, from 18 to 21.
          /// </summary>
          HtmlStamper = 18,
          ImageStamper = 19,
          TextStamper = 20,
          BarcodeStamper = 21,
        }
        /// <summary>
        /// Starts at None, so a fresh InfoP holds no stamper until one is assigned or parsed.
        /// </summary>
        private StamperTypeInfoOneofCase stamperTypeInfoCase_ = StamperTypeInfoOneofCase.None;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public StamperTypeInfoOneofCase StamperTypeInfoCase {
          get { return stamperTypeInfoCase_; }
        }
        /// <summary>Clears the value of the oneof if it's currently set</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearStamperTypeInfo() {
          // Resets the case and the slot together so no stale stamper stays reachable.
          stamperTypeInfoCase_ = StamperTypeInfoOneofCase.None;
          stamperTypeInfo_ = null;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
          // Any non-InfoP argument becomes null through the as cast, and the typed overload
          // returns false for it.
          return Equals(other as InfoP);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(InfoP other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // Compares through getters, so an unset scalar equals one explicitly set to its default:
          // Opacity absent and Opacity = 0 both read 0 and pass.
          if (!object.Equals(Document, other.Document)) return false;
          // Compares count and then each element in order, so the same pages in a different order
          // make the messages unequal.
          if(!targetPages_.Equals(other.targetPages_)) return false;
          if (Opacity != other.Opacity) return false;
          if (Rotation != other.Rotation) return false;
          if (!object.Equals(HorizontalAlignment, other.HorizontalAlignment)) return false;
          if (!object.Equals(VerticalAlignment, other.VerticalAlignment)) return false;
          if (!object.Equals(HorizontalOffset, other.HorizontalOffset)) return false;
          if (!object.Equals(VerticalOffset, other.VerticalOffset)) return false;
          if (!object.Equals(MaxWidth, other.MaxWidth)) return false;
          if (!object.Equals(MaxHeight, other.MaxHeight)) return false;
          if (!object.Equals(MinWidth, other.MinWidth)) return false;
          if (!object.Equals(MinHeight, other.MinHeight)) return false;
          if (Hyperlink != other.Hyperlink) return false;
          // Scale uses a bitwise comparer: NaN equals NaN when the bit patterns match, while 0.0
          // and -0.0 differ because their bits differ.
          if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Scale, other.Scale)) return false;
          if (IsStampBehindContent != other.IsStampBehindContent) return false;
          if (OwnerPassword != other.OwnerPassword) return false;
          if (UserPassword != other.UserPassword) return false;
          if (Timeout != other.Timeout) return false;
          if (RenderDelay != other.RenderDelay) return false;
          if (!object.Equals(HtmlStamper, other.HtmlStamper)) return false;
          if (!object.Equals(ImageStamper, other.ImageStamper)) return false;
          if (!object.Equals(TextStamper, other.TextStamper)) return false;
          if (!object.Equals(BarcodeStamper, other.BarcodeStamper)) return false;
          // Needed because inactive stamper getters all return null, and the case comparison then
          // separates the remaining states.
          if (StamperTypeInfoCase != other.StamperTypeInfoCase) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
          // Only present fields contribute, using the same presence tests as the writer.
          int hash = 1;
          if (document_ != null) hash ^= Document.GetHashCode();
          hash ^= targetPages_.GetHashCode();
          if (HasOpacity) hash ^= Opacity.GetHashCode();
          if (HasRotation) hash ^= Rotation.GetHashCode();
          if (horizontalAlignment_ != null) hash ^= HorizontalAlignment.GetHashCode();
          if (verticalAlignment_ != null) hash ^= VerticalAlignment.GetHashCode();
          if (horizontalOffset_ != null) hash ^= HorizontalOffset.GetHashCode();
          if (verticalOffset_ != null) hash ^= VerticalOffset.GetHashCode();
          if (maxWidth_ != null) hash ^= MaxWidth.GetHashCode();
          if (maxHeight_ != null) hash ^= MaxHeight.GetHashCode();
          if (minWidth_ != null) hash ^= MinWidth.GetHashCode();
          if (minHeight_ != null) hash ^= MinHeight.GetHashCode();
          if (HasHyperlink) hash ^= Hyperlink.GetHashCode();
          // Uses the same bitwise comparer as Equals, so values that compare equal there also hash
          // alike.
          if (HasScale) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Scale);
          if (HasIsStampBehindContent) hash ^= IsStampBehindContent.GetHashCode();
          if (HasOwnerPassword) hash ^= OwnerPassword.GetHashCode();
          if (HasUserPassword) hash ^= UserPassword.GetHashCode();
          if (HasTimeout) hash ^= Timeout.GetHashCode();
          if (HasRenderDelay) hash ^= RenderDelay.GetHashCode();
          if (stamperTypeInfoCase_ == StamperTypeInfoOneofCase.HtmlStamper) hash ^= HtmlStamper.GetHashCode();
          if (stamperTypeInfoCase_ == StamperTypeInfoOneofCase.ImageStamper) hash ^= ImageStamper.GetHashCode();
          if (stamperTypeInfoCase_ == StamperTypeInfoOneofCase.TextStamper) hash ^= TextStamper.GetHashCode();
          if (stamperTypeInfoCase_ == StamperTypeInfoOneofCase.BarcodeStamper) hash ^= BarcodeStamper.GetHashCode();
          // Mixes in the case number (0 or 18 to 21) after the active stamper's own hash.
          hash ^= (int) stamperTypeInfoCase_;
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          // Fields are written in ascending field-number order: 1 to 17, then the oneof members 18
          // to 21, then 22 and 23, even though Timeout and RenderDelay are declared before the
          // stampers.
          if (document_ != null) {
            output.WriteRawTag(10);
            output.WriteMessage(Document);
          }
          // Writes nothing for an empty list; otherwise each page is emitted as tag 18 followed by
          // its length-prefixed bytes.
          targetPages_.WriteTo(ref output, _repeated_targetPages_codec);
          if (HasOpacity) {
            // Tag 24 = (3 << 3) | 0 marks a varint. A negative Int32 is sign-extended and takes 10
            // bytes.
            output.WriteRawTag(24);
            output.WriteInt32(Opacity);
          }
          if (HasRotation) {
            output.WriteRawTag(32);
            output.WriteInt32(Rotation);
          }
          if (horizontalAlignment_ != null) {
            output.WriteRawTag(42);
            output.WriteMessage(HorizontalAlignment);
          }
          if (verticalAlignment_ != null) {
            output.WriteRawTag(50);
            output.WriteMessage(VerticalAlignment);
          }
          if (horizontalOffset_ != null) {
            output.WriteRawTag(58);
            output.WriteMessage(HorizontalOffset);
          }
          if (verticalOffset_ != null) {
            output.WriteRawTag(66);
            output.WriteMessage(VerticalOffset);
          }
          if (maxWidth_ != null) {
            output.WriteRawTag(74);
            output.WriteMessage(MaxWidth);
          }
          if (maxHeight_ != null) {
            output.WriteRawTag(82);
            output.WriteMessage(MaxHeight);
          }
          if (minWidth_ != null) {
            output.WriteRawTag(90);
            output.WriteMessage(MinWidth);
          }
          if (minHeight_ != null) {
            output.WriteRawTag(98);
            output.WriteMessage(MinHeight);
          }
          if (HasHyperlink) {
            output.WriteRawTag(106);
            output.WriteString(Hyperlink);
          }
          if (HasScale) {
            // Tag 113 = (14 << 3) | 1; wire type 1 is fixed 64-bit, so the double always takes 8
            // bytes.
            output.WriteRawTag(113);
            output.WriteDouble(Scale);
          }
          if (HasIsStampBehindContent) {
            // Tag 120 = (15 << 3) | 0, the largest tag here that still fits in one byte.
            output.WriteRawTag(120);
            output.WriteBool(IsStampBehindContent);
          }
          if (HasOwnerPassword) {
            // Field 16 gives (16 << 3) | 2 = 130, which is above 127 and needs a two-byte varint:
            // 130 becomes the byte 130 (low seven bits 2 with the continuation bit set) followed
            // by 1.
            output.WriteRawTag(130, 1);
            output.WriteString(OwnerPassword);
          }
          if (HasUserPassword) {
            output.WriteRawTag(138, 1);
            output.WriteString(UserPassword);
          }
          if (stamperTypeInfoCase_ == StamperTypeInfoOneofCase.HtmlStamper) {
            // 146 = (18 << 3) | 2, written as the varint bytes 146, 1; the other stampers follow
            // the same pattern at 154, 162 and 170.
            output.WriteRawTag(146, 1);
            output.WriteMessage(HtmlStamper);
          }
          if (stamperTypeInfoCase_ == StamperTypeInfoOneofCase.ImageStamper) {
            output.WriteRawTag(154, 1);
            output.WriteMessage(ImageStamper);
          }
          if (stamperTypeInfoCase_ == StamperTypeInfoOneofCase.TextStamper) {
            output.WriteRawTag(162, 1);
            output.WriteMessage(TextStamper);
          }
          if (stamperTypeInfoCase_ == StamperTypeInfoOneofCase.BarcodeStamper) {
            output.WriteRawTag(170, 1);
            output.WriteMessage(BarcodeStamper);
          }
          if (HasTimeout) {
            // 176 = (22 << 3) | 0, a varint field with a two-byte tag; RenderDelay follows at 184.
            output.WriteRawTag(176, 1);
            output.WriteInt32(Timeout);
          }
          if (HasRenderDelay) {
            output.WriteRawTag(184, 1);
            output.WriteInt32(RenderDelay);
          }
          if (_unknownFields != null) {
            // Unknown fields go last, as in the outer message.
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
          int size = 0;
          if (document_ != null) {
            // One-byte tags for fields 1 to 15 add 1 each; ComputeMessageSize already counts the
            // length prefix.
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(Document);
          }
          // Adds one tag byte plus each page's length-prefixed size, or 0 for an empty list.
          size += targetPages_.CalculateSize(_repeated_targetPages_codec);
          if (HasOpacity) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(Opacity);
          }
          if (HasRotation) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(Rotation);
          }
          if (horizontalAlignment_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(HorizontalAlignment);
          }
          if (verticalAlignment_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(VerticalAlignment);
          }
          if (horizontalOffset_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(HorizontalOffset);
          }
          if (verticalOffset_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(VerticalOffset);
          }
          if (maxWidth_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(MaxWidth);
          }
          if (maxHeight_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(MaxHeight);
          }
          if (minWidth_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(MinWidth);
          }
          if (minHeight_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(MinHeight);
          }
          if (HasHyperlink) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Hyperlink);
          }
          if (HasScale) {
            // Scale always costs 1 tag byte + 8 data bytes, whatever the value.
            size += 1 + 8;
          }
          if (HasIsStampBehindContent) {
            // One tag byte plus one varint byte for true or false.
            size += 1 + 1;
          }
          if (HasOwnerPassword) {
            // Fields 16 and above add 2 for their two-byte tags; for example OwnerPassword "abc"
            // costs 2 + 1 length byte + 3 = 6.
            size += 2 + pb::CodedOutputStream.ComputeStringSize(OwnerPassword);
          }
          if (HasUserPassword) {
            size += 2 + pb::CodedOutputStream.ComputeStringSize(UserPassword);
          }
          if (HasTimeout) {
            // Example: Timeout = 300 needs 9 bits, so its varint takes 2 bytes and the field costs
            // 2 + 2 = 4.
            size += 2 + pb::CodedOutputStream.ComputeInt32Size(Timeout);
          }
          if (HasRenderDelay) {
            size += 2 + pb::CodedOutputStream.ComputeInt32Size(RenderDelay);
          }
          if (stamperTypeInfoCase_ == StamperTypeInfoOneofCase.HtmlStamper) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(HtmlStamper);
          }
          if (stamperTypeInfoCase_ == StamperTypeInfoOneofCase.ImageStamper) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(ImageStamper);
          }
          if (stamperTypeInfoCase_ == StamperTypeInfoOneofCase.TextStamper) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(TextStamper);
          }
          if (stamperTypeInfoCase_ == StamperTypeInfoOneofCase.BarcodeStamper) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(BarcodeStamper);
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(InfoP other) {
          // A null source leaves this message unchanged.
          if (other == null) {
            return;
          }
          // Sub-messages merge recursively: a missing target is created first so MergeFrom has an
          // instance to fill, and an absent source leaves this field as it was.
          if (other.document_ != null) {
            if (document_ == null) {
              Document = new global::Dalranor.PdfDocumentP();
            }
            Document.MergeFrom(other.Document);
          }
          // Pages are appended, neither replaced nor de-duplicated: merging a source with 2 pages
          // into a message with 3 leaves 5.
          targetPages_.Add(other.targetPages_);
          // Scalars copy only when set in the source, so an unset source field never overwrites a
          // set target field, while a source explicitly set to 0 does.
          if (other.HasOpacity) {
            Opacity = other.Opacity;
          }
          if (other.HasRotation) {
            Rotation = other.Rotation;
          }
          if (other.horizontalAlignment_ != null) {
            if (horizontalAlignment_ == null) {
              HorizontalAlignment = new global::Dalranor.HorizontalAlignmentP();
            }
            HorizontalAlignment.MergeFrom(other.HorizontalAlignment);
          }
          if (other.verticalAlignment_ != null) {
            if (verticalAlignment_ == null) {
              VerticalAlignment = new global::Dalranor.VerticalAlignmentP();
            }
            VerticalAlignment.MergeFrom(other.VerticalAlignment);
          }
          if (other.horizontalOffset_ != null) {
            if (horizontalOffset_ == null) {
              HorizontalOffset = new global::Dalranor.LengthP();
            }
            HorizontalOffset.MergeFrom(other.HorizontalOffset);
          }
          if (other.verticalOffset_ != null) {
            if (verticalOffset_ == null) {
              VerticalOffset = new global::Dalranor.LengthP();
            }
            VerticalOffset.MergeFrom(other.VerticalOffset);
          }
          if (other.maxWidth_ != null) {
            if (maxWidth_ == null) {
              MaxWidth = new global::Dalranor.LengthP();
            }
            MaxWidth.MergeFrom(other.MaxWidth);
          }
          if (other.maxHeight_ != null) {
            if (maxHeight_ == null) {
              MaxHeight = new global::Dalranor.LengthP();
            }
            MaxHeight.MergeFrom(other.MaxHeight);
          }
          if (other.minWidth_ != null) {
            if (minWidth_ == null) {
              MinWidth = new global::Dalranor.LengthP();
            }
            MinWidth.MergeFrom(other.MinWidth);
          }
          if (other.minHeight_ != null) {
            if (minHeight_ == null) {
              MinHeight = new global::Dalranor.LengthP();
            }
            MinHeight.MergeFrom(other.MinHeight);
          }
          if (other.HasHyperlink) {
            Hyperlink = other.Hyperlink;
          }
          if (other.HasScale) {
            Scale = other.Scale;
          }
          if (other.HasIsStampBehindContent) {
            IsStampBehindContent = other.IsStampBehindContent;
          }
          if (other.HasOwnerPassword) {
            OwnerPassword = other.OwnerPassword;
          }
          if (other.HasUserPassword) {
            UserPassword = other.UserPassword;
          }
          if (other.HasTimeout) {
            Timeout = other.Timeout;
          }
          if (other.HasRenderDelay) {
            RenderDelay = other.RenderDelay;
          }
          // An incoming stamper merges into this message's stamper only when both hold the same
          // case. Otherwise the getter here returns null, a new instance is assigned (switching
          // the case), and the old stamper is dropped.
          switch (other.StamperTypeInfoCase) {
            case StamperTypeInfoOneofCase.HtmlStamper:
              if (HtmlStamper == null) {
                HtmlStamper = new global::Dalranor.ChromeHtmlStamperInfoP();
              }
              HtmlStamper.MergeFrom(other.HtmlStamper);
              break;
            case StamperTypeInfoOneofCase.ImageStamper:
              if (ImageStamper == null) {
                ImageStamper = new global::Dalranor.ChromeImageStamperInfoP();
              }
              ImageStamper.MergeFrom(other.ImageStamper);
              break;
            case StamperTypeInfoOneofCase.TextStamper:
              if (TextStamper == null) {
                TextStamper = new global::Dalranor.ChromeTextStamperInfoP();
              }
              TextStamper.MergeFrom(other.TextStamper);
              break;
            case StamperTypeInfoOneofCase.BarcodeStamper:
              if (BarcodeStamper == null) {
                BarcodeStamper = new global::Dalranor.ChromeBarcodeStamperInfoP();
              }
              BarcodeStamper.MergeFrom(other.BarcodeStamper);
              break;
          }

          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
          // Routes into InternalMergeFrom below; parsed values merge with any already set.
          input.ReadRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          // The loop ends when ReadTag returns 0 at the end of this sub-message's length-limited
          // input.
          while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
              default:
                // Tags without a case, such as a known number with an unexpected wire type, are
                // kept in _unknownFields.
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              // A repeated Document record is read straight into the existing instance, so its
              // fields merge with those read earlier.
              case 10: {
                if (document_ == null) {
                  Document = new global::Dalranor.PdfDocumentP();
                }
                input.ReadMessage(Document);
                break;
              }
              case 18: {
                // Each tag-18 record adds one page; records may be interleaved with other fields
                // and are appended in the order they arrive.
                targetPages_.AddEntriesFrom(ref input, _repeated_targetPages_codec);
                break;
              }
              case 24: {
                // Setting through the property also sets the presence bit, so a 0 read from the
                // wire is still reported by HasOpacity and written back out.
                Opacity = input.ReadInt32();
                break;
              }
              case 32: {
                Rotation = input.ReadInt32();
                break;
              }
              case 42: {
                if (horizontalAlignment_ == null) {
                  HorizontalAlignment = new global::Dalranor.HorizontalAlignmentP();
                }
                input.ReadMessage(HorizontalAlignment);
                break;
              }
              case 50: {
                if (verticalAlignment_ == null) {
                  VerticalAlignment = new global::Dalranor.VerticalAlignmentP();
                }
                input.ReadMessage(VerticalAlignment);
                break;
              }
              case 58: {
                if (horizontalOffset_ == null) {
                  HorizontalOffset = new global::Dalranor.LengthP();
                }
                input.ReadMessage(HorizontalOffset);
                break;
              }
              case 66: {
                if (verticalOffset_ == null) {
                  VerticalOffset = new global::Dalranor.LengthP();
                }
                input.ReadMessage(VerticalOffset);
                break;
              }
              case 74: {
                if (maxWidth_ == null) {
                  MaxWidth = new global::Dalranor.LengthP();
                }
                input.ReadMessage(MaxWidth);
                break;
              }
              case 82: {
                if (maxHeight_ == null) {
                  MaxHeight = new global::Dalranor.LengthP();
                }
                input.ReadMessage(MaxHeight);
                break;
              }
              case 90: {
                if (minWidth_ == null) {
                  MinWidth = new global::Dalranor.LengthP();
                }
                input.ReadMessage(MinWidth);
                break;
              }
              case 98: {
                if (minHeight_ == null) {
                  MinHeight = new global::Dalranor.LengthP();
                }
                input.ReadMessage(MinHeight);
                break;
              }
              case 106: {
                // Assigning through the property runs the null check, and since ReadString returns
                // a string the field becomes present even when the string is empty.
                Hyperlink = input.ReadString();
                break;
              }
              case 113: {
                // Tag 113 reads exactly 8 little-endian bytes as a double.
                Scale = input.ReadDouble();
                break;
              }
              case 120: {
                // Tag 120 reads a varint bool and marks bit 8 as present.
                IsStampBehindContent = input.ReadBool();
                break;
              }
              case 130: {
                // ReadTag returns the whole decoded tag, so the two bytes 130, 1 written for
                // OwnerPassword arrive here as the single value 130.
                OwnerPassword = input.ReadString();
                break;
              }
              case 138: {
                UserPassword = input.ReadString();
                break;
              }
              case 146: {
                // Same merge-then-replace pattern as Info in the outer message: an earlier
                // HtmlStamper is folded into subBuilder before the new bytes are read, and then
                // subBuilder takes over the oneof.
                global::Dalranor.ChromeHtmlStamperInfoP subBuilder = new global::Dalranor.ChromeHtmlStamperInfoP();
                if (stamperTypeInfoCase_ == StamperTypeInfoOneofCase.HtmlStamper) {
                  subBuilder.MergeFrom(HtmlStamper);
                }
                input.ReadMessage(subBuilder);
                HtmlStamper = subBuilder;
                break;
              }
              case 154: {
                // Image stamper records follow the same pattern, merging only when the current
                // case is already ImageStamper.
                global::Dalranor.ChromeImageStamperInfoP subBuilder = new global::Dalranor.ChromeImageStamperInfoP();
                if (stamperTypeInfoCase_ == StamperTypeInfoOneofCase.ImageStamper) {
                  subBuilder.MergeFrom(ImageStamper);
                }
                input.ReadMessage(subBuilder);
                ImageStamper = subBuilder;
                break;
              }
              case 162: {
                global::Dalranor.ChromeTextStamperInfoP subBuilder = new global::Dalranor.ChromeTextStamperInfoP();
                if (stamperTypeInfoCase_ == StamperTypeInfoOneofCase.TextStamper) {
                  subBuilder.MergeFrom(TextStamper);
                }
                input.ReadMessage(subBuilder);
                TextStamper = subBuilder;
                break;
              }
              case 170: {
                global::Dalranor.ChromeBarcodeStamperInfoP subBuilder = new global::Dalranor.ChromeBarcodeStamperInfoP();
                if (stamperTypeInfoCase_ == StamperTypeInfoOneofCase.BarcodeStamper) {
                  subBuilder.MergeFrom(BarcodeStamper);
                }
                input.ReadMessage(subBuilder);
                BarcodeStamper = subBuilder;
                break;
              }
              case 176: {
                // Tag 176 is the varint decode of the two-byte tag 176, 1, and the property sets
                // bit 16.
                Timeout = input.ReadInt32();
                break;
              }
              case 184: {
                RenderDelay = input.ReadInt32();
                break;
              }
            }
          }
        }

        /// <summary>
        /// Parser shared by the static Parser property; each parse starts from a new empty InfoP.
        /// </summary>
        private static readonly pb::MessageParser<InfoP> _parser = new pb::MessageParser<InfoP>(() => new InfoP());

        /// <summary>
        /// Getters return these values when a field is absent; each is the zero value for its type.
        /// </summary>
        private static readonly int OpacityDefaultValue = 0;

        private static readonly int RotationDefaultValue = 0;

        private static readonly string HyperlinkDefaultValue = "";

        private static readonly double ScaleDefaultValue = 0D;

        private static readonly bool IsStampBehindContentDefaultValue = false;

        private static readonly string OwnerPasswordDefaultValue = "";

        private static readonly string UserPasswordDefaultValue = "";

        private static readonly int TimeoutDefaultValue = 0;

        private static readonly int RenderDelayDefaultValue = 0;

      }

    }
    #endregion

  }

}

#endregion Designer generated code

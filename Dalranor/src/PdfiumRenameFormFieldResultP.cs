/*
 * Defines three protobuf message types for form-field operations: a reply that holds either a
 * string result or a RemoteExceptionP, a rename request that holds a PdfDocumentP with current and
 * new field names, and a set-value request that holds a PdfDocumentP, annotation and page indexes
 * and a string value. Each type writes itself through WriteTo, which hands off to InternalWriteTo,
 * and reads itself through MergeFrom(CodedInputStream), which hands off to InternalMergeFrom.
 * CalculateSize must agree byte for byte with what InternalWriteTo emits. Schema metadata comes
 * from PdfiumFormReflection at message indexes 11, 12 and 13. Fields the parser does not recognise
 * are kept in an UnknownFieldSet and written back out, so a round trip does not drop them.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

namespace Dalranor {

  #region Messages
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public sealed partial class PdfiumRenameFormFieldResultP : pb::IMessage<PdfiumRenameFormFieldResultP>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory lambda gives each parse a fresh empty instance, which
    /// InternalMergeFrom then fills.
    /// </summary>
    private static readonly pb::MessageParser<PdfiumRenameFormFieldResultP> _parser = new pb::MessageParser<PdfiumRenameFormFieldResultP>(() => new PdfiumRenameFormFieldResultP());
    /// <summary>
    /// Holds fields read by InternalMergeFrom that match no known tag. It stays null until one
    /// arrives, and the write, size, equality and hash paths all check for that null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<PdfiumRenameFormFieldResultP> Parser { get { return _parser; } }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 11 must match this message's position in the PdfiumFormReflection descriptor list. A
      // wrong index would make reflection and JSON formatting describe a different message.
      get { return global::Dalranor.PdfiumFormReflection.Descriptor.MessageTypes[11]; }
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PdfiumRenameFormFieldResultP() {
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PdfiumRenameFormFieldResultP(PdfiumRenameFormFieldResultP other) : this() {
      // Copies only the active oneof member. With case None neither branch runs and the copy stays
      // empty.
      switch (other.ResultOrExceptionCase) {
        case ResultOrExceptionOneofCase.Result:
          Result = other.Result;
          break;
        case ResultOrExceptionOneofCase.Exception:
          // The exception message is deep-cloned so later edits to the copy's Exception do not
          // reach the source. The string result needs no clone because strings are immutable.
          Exception = other.Exception.Clone();
          break;
      }

      // Unknown fields are cloned too, so a copied message serializes to the same bytes as its
      // source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PdfiumRenameFormFieldResultP Clone() {
      return new PdfiumRenameFormFieldResultP(this);
    }

    /// <summary>Field number for the "Result" field.</summary>
    public const int ResultFieldNumber = 1;
    /// <summary>Field number for the "Exception" field.</summary>
    public const int ExceptionFieldNumber = 2;
    /// <summary>
    /// Single storage slot for the oneof: a string when the case is Result, a RemoteExceptionP when
    /// it is Exception, and null when it is None. The getters cast it according to
    /// resultOrExceptionCase_, so the two fields must always be updated together.
    /// </summary>
    private object resultOrException_;
    /// <summary>Enum of possible cases for the "ResultOrException" oneof.</summary>
    public enum ResultOrExceptionOneofCase {
      None = 0,
      Result = 1,
      Exception = 2,
    }
    /// <summary>
    /// Tracks which member of resultOrException_ is live. It starts at None, so a new message has
    /// neither a result nor an exception.
    /// </summary>
    private ResultOrExceptionOneofCase resultOrExceptionCase_ = ResultOrExceptionOneofCase.None;
/// <summary>
    ///Result Oneof.
    /// </summary>
    public string Result {
      // Returns an empty string rather than null when the case is Exception or None. An unset
      // result therefore looks like an empty one through this getter; use HasResult to tell them
      // apart.
      get { return HasResult ? (string) resultOrException_ : ""; }
      set {
        // Null throws. Assigning any string, even an empty one, switches the case to Result and
        // discards any Exception set before.
        resultOrException_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        resultOrExceptionCase_ = ResultOrExceptionOneofCase.Result;
      }
    }
    /// <summary>Gets whether the "Result" field is set</summary>
    public bool HasResult {
      get { return resultOrExceptionCase_ == ResultOrExceptionOneofCase.Result; }
    }
    /// <summary>Clears the value of the oneof if it's currently set to "Result"</summary>
    public void ClearResult() {
      if (HasResult) {
        // Clears only when Result is the live member, so calling this while an Exception is set
        // leaves the Exception in place.
        ClearResultOrException();
      }
    }

    /// <summary>
    ///Exception Oneof
    /// </summary>
    public global::Dalranor.RemoteExceptionP Exception {
      // Returns null unless the case is Exception, so a message carrying a Result reads as having
      // no exception.
      get { return resultOrExceptionCase_ == ResultOrExceptionOneofCase.Exception ? (global::Dalranor.RemoteExceptionP) resultOrException_ : null; }
      set {
        resultOrException_ = value;
        // Assigning null is accepted and clears the whole oneof to None, which also drops a Result
        // set earlier. A non-null value replaces any Result.
        resultOrExceptionCase_ = value == null ? ResultOrExceptionOneofCase.None : ResultOrExceptionOneofCase.Exception;
      }
    }

    public ResultOrExceptionOneofCase ResultOrExceptionCase {
      get { return resultOrExceptionCase_; }
    }
    /// <summary>Clears the value of the oneof if it's currently set to "ResultOrException"</summary>
    public void ClearResultOrException() {
      // Resets both the case and the slot so no stale object stays referenced.
      resultOrExceptionCase_ = ResultOrExceptionOneofCase.None;
      resultOrException_ = null;
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // A null argument, or one of another type, becomes null through 'as', and the typed Equals
      // then returns false.
      return Equals(other as PdfiumRenameFormFieldResultP);
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(PdfiumRenameFormFieldResultP other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares through the getters, so a message holding an Exception and one holding nothing
      // both give "" here and go on to the next check.
      if (Result != other.Result) return false;
      if (!object.Equals(Exception, other.Exception)) return false;
      // Needed because an empty-string Result and an unset oneof both read as "" from Result and
      // null from Exception. Only the case value separates them.
      if (ResultOrExceptionCase != other.ResultOrExceptionCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Only the live member contributes, matching Equals. The case test guards the Exception
      // read, so GetHashCode is never called on null.
      if (HasResult) hash ^= Result.GetHashCode();
      if (resultOrExceptionCase_ == ResultOrExceptionOneofCase.Exception) hash ^= Exception.GetHashCode();
      // Mixing in the case value helps messages that differ only in which member is set hash
      // differently, in line with Equals.
      hash ^= (int) resultOrExceptionCase_;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Produces a JSON rendering for diagnostics, which is also what the DebuggerDisplay
      // attribute shows.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Delegates to InternalWriteTo through the buffer-based writer.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (HasResult) {
        // Tag 10 is field 1 with wire type 2 (length-delimited): (1 << 3) | 2. It is written for
        // any set Result, even an empty string, because a oneof member is emitted whenever its
        // case is active.
        output.WriteRawTag(10);
        output.WriteString(Result);
      }
      if (resultOrExceptionCase_ == ResultOrExceptionOneofCase.Exception) {
        // Tag 18 is field 2 with wire type 2: (2 << 3) | 2. WriteMessage prefixes the nested
        // message with its length.
        output.WriteRawTag(18);
        output.WriteMessage(Exception);
      }
      if (_unknownFields != null) {
        // Unrecognised fields from an earlier parse are written after the known ones so they
        // survive a round trip.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (HasResult) {
        // One byte for the tag plus the length-prefixed UTF-8 string. For a Result of "abc" that
        // is 1 + (1 + 3) = 5 bytes. These conditions must mirror those in InternalWriteTo exactly.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Result);
      }
      if (resultOrExceptionCase_ == ResultOrExceptionOneofCase.Exception) {
        // One tag byte plus the nested message's length prefix and body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Exception);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(PdfiumRenameFormFieldResultP other) {
      if (other == null) {
        return;
      }
      // The last writer wins: a Result in other overwrites whatever this message holds, and an
      // Exception in other displaces a Result here.
      switch (other.ResultOrExceptionCase) {
        case ResultOrExceptionOneofCase.Result:
          Result = other.Result;
          break;
        case ResultOrExceptionOneofCase.Exception:
          // If this message holds a Result, Exception reads as null, so a new exception is
          // created; assigning it switches the case and drops the Result. If it already holds an
          // Exception, other's fields are merged into it rather than replacing it.
          if (Exception == null) {
            Exception = new global::Dalranor.RemoteExceptionP();
          }
          Exception.MergeFrom(other.Exception);
          break;
      }

      // Unknown fields from other are added to this message's set, which is created if it is null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Parses to the end of the input, or to the current length limit, merging into this instance
      // without clearing it first.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag yields 0 at the end of the input, which ends the loop. Each non-zero tag selects
      // one field.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed below, including a known field number with an unexpected wire
            // type, is stored as an unknown field rather than rejected.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Assigning through the Result setter switches the oneof, so if both fields appear in
            // the stream, the one read last is kept.
            Result = input.ReadString();
            break;
          }
          case 18: {
            // Reads into a new builder rather than straight into Exception, because the shared
            // slot may hold a string when the case is Result.
            global::Dalranor.RemoteExceptionP subBuilder = new global::Dalranor.RemoteExceptionP();
            // If an Exception was read earlier in the stream, its contents are copied in first, so
            // a repeated field 2 merges with it instead of replacing it.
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

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public sealed partial class PdfiumRenameFieldRequestP : pb::IMessage<PdfiumRenameFieldRequestP>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser that produces empty rename requests for InternalMergeFrom to fill.
    /// </summary>
    private static readonly pb::MessageParser<PdfiumRenameFieldRequestP> _parser = new pb::MessageParser<PdfiumRenameFieldRequestP>(() => new PdfiumRenameFieldRequestP());
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>Field number for the "Document" field.</summary>
    public const int DocumentFieldNumber = 1;
    /// <summary>
    /// Null means no document was sent. Unlike the string fields, this message field has presence,
    /// so null and an empty PdfDocumentP are different states on the wire.
    /// </summary>
    private global::Dalranor.PdfDocumentP document_;
    /// <summary>Field number for the "CurrentFieldName" field.</summary>
    public const int CurrentFieldNameFieldNumber = 2;
    /// <summary>
    /// Both names default to the empty string and are never null, because the setters reject null.
    /// An empty name counts as unset and is not serialized.
    /// </summary>
    private string currentFieldName_ = "";
    /// <summary>Field number for the "NewFieldName" field.</summary>
    public const int NewFieldNameFieldNumber = 3;
    private string newFieldName_ = "";
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<PdfiumRenameFieldRequestP> Parser { get { return _parser; } }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Position 12 in the PdfiumFormReflection descriptor list, which must stay in step with the
      // schema order.
      get { return global::Dalranor.PdfiumFormReflection.Descriptor.MessageTypes[12]; }
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PdfiumRenameFieldRequestP() {
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PdfiumRenameFieldRequestP(PdfiumRenameFieldRequestP other) : this() {
      // Deep-clones the document so the copy owns its own PdfDocumentP. The strings are shared
      // because they are immutable.
      document_ = other.document_ != null ? other.document_.Clone() : null;
      currentFieldName_ = other.currentFieldName_;
      newFieldName_ = other.newFieldName_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PdfiumRenameFieldRequestP Clone() {
      return new PdfiumRenameFieldRequestP(this);
    }

/// <summary>
    ///Document Field.
    /// </summary>
    public global::Dalranor.PdfDocumentP Document {
      get { return document_; }
      set {
        // There is no null check here: assigning null is how the document is cleared.
        document_ = value;
      }
    }

    public string CurrentFieldName {
      get { return currentFieldName_; }
      set {
        // Throws on null; assign an empty string to clear the name instead.
        currentFieldName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public string NewFieldName {
      get { return newFieldName_; }
      set {
        newFieldName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as PdfiumRenameFieldRequestP);
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(PdfiumRenameFieldRequestP other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two null documents as equal and otherwise uses PdfDocumentP's own
      // value equality.
      if (!object.Equals(Document, other.Document)) return false;
      if (CurrentFieldName != other.CurrentFieldName) return false;
      if (NewFieldName != other.NewFieldName) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (document_ != null) hash ^= Document.GetHashCode();
      // Empty names are skipped, matching the rule that empty equals unset. Equal messages still
      // hash alike because both skip the same fields.
      if (CurrentFieldName.Length != 0) hash ^= CurrentFieldName.GetHashCode();
      if (NewFieldName.Length != 0) hash ^= NewFieldName.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (document_ != null) {
        // Tag 10 is field 1, length-delimited. The document is written whenever it is non-null,
        // even if it is empty, which produces a two-byte entry: the tag and a zero length.
        output.WriteRawTag(10);
        output.WriteMessage(Document);
      }
      if (CurrentFieldName.Length != 0) {
        // Tag 18 is field 2, length-delimited. An empty CurrentFieldName is left out entirely, so
        // a receiver sees the default empty string.
        output.WriteRawTag(18);
        output.WriteString(CurrentFieldName);
      }
      if (NewFieldName.Length != 0) {
        // Tag 26 is (3 << 3) | 2, for NewFieldName.
        output.WriteRawTag(26);
        output.WriteString(NewFieldName);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (document_ != null) {
        // The conditions below mirror InternalWriteTo one for one. Changing one without the other
        // makes the reported size disagree with the bytes written.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Document);
      }
      if (CurrentFieldName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(CurrentFieldName);
      }
      if (NewFieldName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(NewFieldName);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(PdfiumRenameFieldRequestP other) {
      if (other == null) {
        return;
      }
      // A document in other is merged field by field into an existing one rather than swapped in,
      // so fields set only here survive.
      if (other.document_ != null) {
        if (document_ == null) {
          Document = new global::Dalranor.PdfDocumentP();
        }
        Document.MergeFrom(other.Document);
      }
      // An empty name in other does not overwrite a name set here, because an empty string counts
      // as absent.
      if (other.CurrentFieldName.Length != 0) {
        CurrentFieldName = other.CurrentFieldName;
      }
      if (other.NewFieldName.Length != 0) {
        NewFieldName = other.NewFieldName;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // A repeated field 1 in the stream merges into the document already read instead of
            // replacing it.
            if (document_ == null) {
              Document = new global::Dalranor.PdfDocumentP();
            }
            input.ReadMessage(Document);
            break;
          }
          case 18: {
            // A later occurrence of field 2 overwrites an earlier one.
            CurrentFieldName = input.ReadString();
            break;
          }
          case 26: {
            NewFieldName = input.ReadString();
            break;
          }
        }
      }
    }
  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public sealed partial class PdfiumSetFormFieldValueRequestP : pb::IMessage<PdfiumSetFormFieldValueRequestP>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<PdfiumSetFormFieldValueRequestP> _parser = new pb::MessageParser<PdfiumSetFormFieldValueRequestP>(() => new PdfiumSetFormFieldValueRequestP());
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>Field number for the "Document" field.</summary>
    public const int DocumentFieldNumber = 1;
    /// <summary>
    /// Null until a document is set or parsed. It is tested for presence, unlike the two indexes
    /// and the value.
    /// </summary>
    private global::Dalranor.PdfDocumentP document_;
    /// <summary>Field number for the "AnnotationIndex" field.</summary>
    public const int AnnotationIndexFieldNumber = 2;
    /// <summary>
    /// The indexes are plain int32 fields with no presence. 0 is both the default and a real index,
    /// and it is never written to the wire, so a receiver cannot tell index 0 from an unset index.
    /// </summary>
    private int annotationIndex_;
    /// <summary>Field number for the "PageIndex" field.</summary>
    public const int PageIndexFieldNumber = 3;
    private int pageIndex_;
    /// <summary>Field number for the "FormFieldValue" field.</summary>
    public const int FormFieldValueFieldNumber = 4;
    private string formFieldValue_ = "";
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<PdfiumSetFormFieldValueRequestP> Parser { get { return _parser; } }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Position 13 in the PdfiumFormReflection descriptor list.
      get { return global::Dalranor.PdfiumFormReflection.Descriptor.MessageTypes[13]; }
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PdfiumSetFormFieldValueRequestP() {
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PdfiumSetFormFieldValueRequestP(PdfiumSetFormFieldValueRequestP other) : this() {
      // Deep-clones the document. The ints are copied by value and the string is shared because it
      // is immutable.
      document_ = other.document_ != null ? other.document_.Clone() : null;
      annotationIndex_ = other.annotationIndex_;
      pageIndex_ = other.pageIndex_;
      formFieldValue_ = other.formFieldValue_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PdfiumSetFormFieldValueRequestP Clone() {
      return new PdfiumSetFormFieldValueRequestP(this);
    }

/// <summary>
    ///"Document" Field.
    /// </summary>
    public global::Dalranor.PdfDocumentP Document {
      get { return document_; }
      set {
        document_ = value;
      }
    }

    public int AnnotationIndex {
      get { return annotationIndex_; }
      set {
        // Any int is accepted, including negatives; nothing here checks it against actual pages or
        // annotations.
        annotationIndex_ = value;
      }
    }

    public int PageIndex {
      get { return pageIndex_; }
      set {
        pageIndex_ = value;
      }
    }

    public string FormFieldValue {
      get { return formFieldValue_; }
      set {
        // Null throws. An empty value is allowed, but it is not serialized and reads back as
        // empty.
        formFieldValue_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as PdfiumSetFormFieldValueRequestP);
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(PdfiumSetFormFieldValueRequestP other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(Document, other.Document)) return false;
      if (AnnotationIndex != other.AnnotationIndex) return false;
      if (PageIndex != other.PageIndex) return false;
      if (FormFieldValue != other.FormFieldValue) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (document_ != null) hash ^= Document.GetHashCode();
      // Zero indexes are left out, consistent with their being omitted on the wire.
      if (AnnotationIndex != 0) hash ^= AnnotationIndex.GetHashCode();
      if (PageIndex != 0) hash ^= PageIndex.GetHashCode();
      if (FormFieldValue.Length != 0) hash ^= FormFieldValue.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (document_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Document);
      }
      if (AnnotationIndex != 0) {
        // Tag 16 is field 2 with wire type 0 (varint): (2 << 3) | 0.
        output.WriteRawTag(16);
        output.WriteInt32(AnnotationIndex);
      }
      if (PageIndex != 0) {
        // Tag 24 is field 3 as a varint. Negative values are sign-extended to ten bytes on the
        // wire.
        output.WriteRawTag(24);
        output.WriteInt32(PageIndex);
      }
      if (FormFieldValue.Length != 0) {
        // Tag 34 is field 4, length-delimited: (4 << 3) | 2.
        output.WriteRawTag(34);
        output.WriteString(FormFieldValue);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (document_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Document);
      }
      if (AnnotationIndex != 0) {
        // ComputeInt32Size gives 1 byte for 0 to 127, 2 bytes for 128 to 16383 and 10 bytes for
        // any negative value. So an AnnotationIndex of 5 adds 1 + 1 = 2 bytes, and -1 adds 1 + 10
        // = 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AnnotationIndex);
      }
      if (PageIndex != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PageIndex);
      }
      if (FormFieldValue.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(FormFieldValue);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(PdfiumSetFormFieldValueRequestP other) {
      if (other == null) {
        return;
      }
      if (other.document_ != null) {
        if (document_ == null) {
          Document = new global::Dalranor.PdfDocumentP();
        }
        Document.MergeFrom(other.Document);
      }
      // A zero index in other counts as absent and leaves this index untouched, so a merge can
      // never reset an index to 0.
      if (other.AnnotationIndex != 0) {
        AnnotationIndex = other.AnnotationIndex;
      }
      if (other.PageIndex != 0) {
        PageIndex = other.PageIndex;
      }
      if (other.FormFieldValue.Length != 0) {
        FormFieldValue = other.FormFieldValue;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Style", "IDE0079:Remove unnecessary suppression", Justification = "protogen, do not modify")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Repeated occurrences of field 1 merge into the same PdfDocumentP.
            if (document_ == null) {
              Document = new global::Dalranor.PdfDocumentP();
            }
            input.ReadMessage(Document);
            break;
          }
          case 16: {
            // ReadInt32 reads a varint and keeps its low 32 bits, so a ten-byte negative encoding
            // reads back as the original negative number.
            AnnotationIndex = input.ReadInt32();
            break;
          }
          case 24: {
            PageIndex = input.ReadInt32();
            break;
          }
          case 34: {
            // Each later occurrence of field 4 replaces the earlier value.
            FormFieldValue = input.ReadString();
            break;
          }
        }
      }
    }
  }

  #endregion

}

#endregion Designer generated code

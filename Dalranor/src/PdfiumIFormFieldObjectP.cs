/*
 * Holds one form-field record as a protobuf message with fourteen numbered fields. These are three
 * nested messages (document object, form flags, field type), two repeated lists (annotations and
 * choice strings), seven strings, one int32 and one bool. Writing goes through WriteTo into
 * InternalWriteTo, with CalculateSize giving the same byte count up front; reading goes through
 * MergeFrom(CodedInputStream) or Parser into InternalMergeFrom, which dispatches on the wire tag.
 * Fields at their default (empty string, zero, false, null message) are left off the wire, skipped
 * in hashing and not copied by MergeFrom. Tags the reader does not recognise are kept in
 * _unknownFields, which is copied, compared, hashed, merged and written back, so that data
 * survives a round trip.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Dalranor {

  /// <summary>
  /// The debugger shows the JSON diagnostic text from ToString instead of the bare type name.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class PdfiumIFormFieldObjectP : pb::IMessage<PdfiumIFormFieldObjectP>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Holds wire data whose tag the switch in InternalMergeFrom does not handle. It stays null
    /// until the first such tag arrives, which is why every use either checks for null or goes
    /// through the static UnknownFieldSet helpers.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// Leaves every string empty, MaxLength zero, ReadOnly false, both lists empty and the three
    /// message fields null, which is exactly the state that serialises to zero bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PdfiumIFormFieldObjectP() {
    }

    /// <summary>
    /// Deep copy: nested messages and both lists are cloned so edits to the copy do not reach the
    /// source, while strings are assigned directly because they are immutable. A null nested
    /// message stays null rather than becoming an empty instance, so the copy stays equal to the
    /// source and has the same serialized size.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PdfiumIFormFieldObjectP(PdfiumIFormFieldObjectP other) : this() {
      documentObject_ = other.documentObject_ != null ? other.documentObject_.Clone() : null;
      annotations_ = other.annotations_.Clone();
      choices_ = other.choices_.Clone();
      defaultAppearance_ = other.defaultAppearance_;
      formFlags_ = other.formFlags_ != null ? other.formFlags_.Clone() : null;
      formType_ = other.formType_;
      fullName_ = other.fullName_;
      maxLength_ = other.maxLength_;
      name_ = other.name_;
      objType_ = other.objType_;
      readOnly_ = other.readOnly_;
      richText_ = other.richText_;
      type_ = other.type_ != null ? other.type_.Clone() : null;
      value_ = other.value_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PdfiumIFormFieldObjectP Clone() {
      // Goes through the copy constructor, so the result shares no mutable nested message or list
      // with this instance.
      return new PdfiumIFormFieldObjectP(this);
    }

    /// <summary>Field number for the "documentObject" field.</summary>
    public const int DocumentObjectFieldNumber = 1;
    /// <summary>
    /// Null means the field is absent; the setter accepts null, and writing, sizing, hashing and
    /// merging all test for it before use.
    /// </summary>
    private global::Dalranor.PdfiumIDocumentObjectP documentObject_;
    /// <summary>
    /// PdfiumIDocumentObjectP DocumentObject = 1
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Dalranor.PdfiumIDocumentObjectP DocumentObject {
      get { return documentObject_; }
      set {
        documentObject_ = value;
      }
    }

    /// <summary>Field number for the "annotations" field.</summary>
    public const int AnnotationsFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 with wire type 2 (length-delimited), computed as 2 &lt;&lt; 3 | 2. This
    /// one codec is shared by writing, sizing and reading, so all three agree on how each
    /// annotation is framed.
    /// </summary>
    private static readonly pb::FieldCodec<global::Dalranor.PdfiumIFormFieldAnnotationP> _repeated_annotations_codec
        = pb::FieldCodec.ForMessage(18, global::Dalranor.PdfiumIFormFieldAnnotationP.Parser);
    /// <summary>
    /// Readonly and exposed only through a getter, so callers can change the list contents but
    /// cannot replace it or set it to null; Equals, GetHashCode and the copy constructor rely on it
    /// never being null.
    /// </summary>
    private readonly pbc::RepeatedField<global::Dalranor.PdfiumIFormFieldAnnotationP> annotations_ = new pbc::RepeatedField<global::Dalranor.PdfiumIFormFieldAnnotationP>();
    /// <summary>
    /// repeated PdfiumIFormFieldAnnotationP Annotations = 2;
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Dalranor.PdfiumIFormFieldAnnotationP> Annotations {
      get { return annotations_; }
    }

    /// <summary>Field number for the "choices" field.</summary>
    public const int ChoicesFieldNumber = 3;
    /// <summary>
    /// Tag 26 is field 3, length-delimited (3 &lt;&lt; 3 | 2); each string in the list is written
    /// as its own tagged entry.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_choices_codec
        = pb::FieldCodec.ForString(26);
    private readonly pbc::RepeatedField<string> choices_ = new pbc::RepeatedField<string>();
    /// <summary>
    /// repeated string Choices = 3
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<string> Choices {
      get { return choices_; }
    }

    /// <summary>Field number for the "defaultAppearance" field.</summary>
    public const int DefaultAppearanceFieldNumber = 4;
    /// <summary>
    /// Starts empty, and the setter rejects null, so the Length checks in writing, sizing and
    /// merging never meet a null string.
    /// </summary>
    private string defaultAppearance_ = "";
    /// <summary>
    /// string DefaultAppearance = 4
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string DefaultAppearance {
      get { return defaultAppearance_; }
      set {
        // CheckNotNull throws ArgumentNullException on null; to clear the field, assign an empty
        // string, which also drops it from the serialized output.
        defaultAppearance_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "formFlags" field.</summary>
    public const int FormFlagsFieldNumber = 5;
    /// <summary>
    /// Null means absent, as with DocumentObject; MergeFrom and parsing create an instance only
    /// when one is needed.
    /// </summary>
    private global::Dalranor.PdfiumPdfFormFieldFlagsP formFlags_;
    /// <summary>
    /// PdfiumPdfFormFieldFlagsP FormFlags = 5
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Dalranor.PdfiumPdfFormFieldFlagsP FormFlags {
      get { return formFlags_; }
      set {
        formFlags_ = value;
      }
    }

    /// <summary>Field number for the "formType" field.</summary>
    public const int FormTypeFieldNumber = 6;
    private string formType_ = "";
    /// <summary>
    /// string FormType = 6
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string FormType {
      get { return formType_; }
      set {
        formType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "fullName" field.</summary>
    public const int FullNameFieldNumber = 7;
    private string fullName_ = "";
    /// <summary>
    /// string FullName = 7
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string FullName {
      get { return fullName_; }
      set {
        fullName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "maxLength" field.</summary>
    public const int MaxLengthFieldNumber = 8;
    /// <summary>
    /// Zero is the default and is never written, so after a round trip a stored zero and a value
    /// that was never set look the same.
    /// </summary>
    private int maxLength_;
    /// <summary>
    /// int32 MaxLength = 8
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int MaxLength {
      get { return maxLength_; }
      set {
        maxLength_ = value;
      }
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 9;
    private string name_ = "";
    /// <summary>
    /// string Name = 9
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Name {
      get { return name_; }
      set {
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "objType" field.</summary>
    public const int ObjTypeFieldNumber = 10;
    private string objType_ = "";
    /// <summary>
    /// string ObjType = 10
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ObjType {
      get { return objType_; }
      set {
        objType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "readOnly" field.</summary>
    public const int ReadOnlyFieldNumber = 11;
    /// <summary>
    /// Only true is written; false is the default and is indistinguishable from unset after
    /// serialization.
    /// </summary>
    private bool readOnly_;
    /// <summary>
    /// bool ReadOnly = 11
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool ReadOnly {
      get { return readOnly_; }
      set {
        readOnly_ = value;
      }
    }

    /// <summary>Field number for the "richText" field.</summary>
    public const int RichTextFieldNumber = 12;
    private string richText_ = "";
    /// <summary>
    /// string RichText = 12
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string RichText {
      get { return richText_; }
      set {
        richText_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 13;
    /// <summary>
    /// Null means absent; reading tag 106 creates an instance on demand before filling it.
    /// </summary>
    private global::Dalranor.PdfiumPdfFormFieldTypeP type_;
    /// <summary>
    /// PdfiumPdfFormFieldTypeP Type = 13
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Dalranor.PdfiumPdfFormFieldTypeP Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "value" field.</summary>
    public const int ValueFieldNumber = 14;
    private string value_ = "";
    /// <summary>
    /// string Value = 14
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Value {
      get { return value_; }
      set {
        value_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // The 'as' cast yields null for any object of another type, and the typed overload turns
      // null into false.
      return Equals(other as PdfiumIFormFieldObjectP);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(PdfiumIFormFieldObjectP other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals deals with one or both nested messages being null before calling their own
      // Equals.
      if (!object.Equals(DocumentObject, other.DocumentObject)) return false;
      // RepeatedField equality compares count and then elements in order, so the same items in a
      // different order make two messages unequal.
      if(!annotations_.Equals(other.annotations_)) return false;
      if(!choices_.Equals(other.choices_)) return false;
      if (DefaultAppearance != other.DefaultAppearance) return false;
      if (!object.Equals(FormFlags, other.FormFlags)) return false;
      if (FormType != other.FormType) return false;
      if (FullName != other.FullName) return false;
      if (MaxLength != other.MaxLength) return false;
      if (Name != other.Name) return false;
      if (ObjType != other.ObjType) return false;
      if (ReadOnly != other.ReadOnly) return false;
      if (RichText != other.RichText) return false;
      if (!object.Equals(Type, other.Type)) return false;
      if (Value != other.Value) return false;
      // Unknown fields take part in equality, so messages with identical known fields still differ
      // if one carried extra data from the wire.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each field that differs from its default, covering the same fields
      // Equals compares, so equal messages produce equal hashes; default-valued fields contribute
      // nothing.
      int hash = 1;
      if (documentObject_ != null) hash ^= DocumentObject.GetHashCode();
      hash ^= annotations_.GetHashCode();
      hash ^= choices_.GetHashCode();
      if (DefaultAppearance.Length != 0) hash ^= DefaultAppearance.GetHashCode();
      if (formFlags_ != null) hash ^= FormFlags.GetHashCode();
      if (FormType.Length != 0) hash ^= FormType.GetHashCode();
      if (FullName.Length != 0) hash ^= FullName.GetHashCode();
      if (MaxLength != 0) hash ^= MaxLength.GetHashCode();
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (ObjType.Length != 0) hash ^= ObjType.GetHashCode();
      if (ReadOnly != false) hash ^= ReadOnly.GetHashCode();
      if (RichText.Length != 0) hash ^= RichText.GetHashCode();
      if (type_ != null) hash ^= Type.GetHashCode();
      if (Value.Length != 0) hash ^= Value.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Produces JSON text for diagnostics; the debugger display on the class shows this string.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands off to the buffer-based path, which ends up in InternalWriteTo below.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields are written in ascending field number, each as a one-byte tag followed by its
      // payload. Tag 10 is field 1 length-delimited (1 << 3 | 2), and WriteMessage prefixes the
      // nested bytes with their length.
      if (documentObject_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(DocumentObject);
      }
      // A repeated field writes nothing when empty; otherwise it writes one tagged entry per
      // element.
      annotations_.WriteTo(ref output, _repeated_annotations_codec);
      choices_.WriteTo(ref output, _repeated_choices_codec);
      if (DefaultAppearance.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(DefaultAppearance);
      }
      if (formFlags_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(FormFlags);
      }
      if (FormType.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(FormType);
      }
      if (FullName.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(FullName);
      }
      // Tag 64 is field 8 with wire type 0 (varint), 8 << 3 | 0; a negative MaxLength is
      // sign-extended and takes ten bytes on the wire.
      if (MaxLength != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(MaxLength);
      }
      if (Name.Length != 0) {
        output.WriteRawTag(74);
        output.WriteString(Name);
      }
      if (ObjType.Length != 0) {
        output.WriteRawTag(82);
        output.WriteString(ObjType);
      }
      // Tag 88 is field 11 as a varint, written only when true.
      if (ReadOnly != false) {
        output.WriteRawTag(88);
        output.WriteBool(ReadOnly);
      }
      if (RichText.Length != 0) {
        output.WriteRawTag(98);
        output.WriteString(RichText);
      }
      if (type_ != null) {
        output.WriteRawTag(106);
        output.WriteMessage(Type);
      }
      if (Value.Length != 0) {
        output.WriteRawTag(114);
        output.WriteString(Value);
      }
      // Unknown fields are written after every known field.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must agree with InternalWriteTo byte for byte, since this count is used to size length
      // prefixes for nested messages. Each singular field adds one tag byte because every field
      // number here is at most 15. For example, Name = "abc" adds 1 + (1 length byte + 3 UTF-8
      // bytes) = 5.
      int size = 0;
      if (documentObject_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DocumentObject);
      }
      size += annotations_.CalculateSize(_repeated_annotations_codec);
      size += choices_.CalculateSize(_repeated_choices_codec);
      if (DefaultAppearance.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DefaultAppearance);
      }
      if (formFlags_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(FormFlags);
      }
      if (FormType.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(FormType);
      }
      if (FullName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(FullName);
      }
      if (MaxLength != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MaxLength);
      }
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (ObjType.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ObjType);
      }
      if (ReadOnly != false) {
        // One tag byte plus one byte for the varint value 1.
        size += 1 + 1;
      }
      if (RichText.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RichText);
      }
      if (type_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Type);
      }
      if (Value.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Value);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(PdfiumIFormFieldObjectP other) {
      // Merging null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // A nested message merges field by field into the existing instance, creating one only when
      // this side is null, so values set here that the other side leaves at default are kept.
      if (other.documentObject_ != null) {
        if (documentObject_ == null) {
          DocumentObject = new global::Dalranor.PdfiumIDocumentObjectP();
        }
        DocumentObject.MergeFrom(other.DocumentObject);
      }
      // Lists are appended, not replaced: merging choices [a] into a message that already has [a]
      // gives [a, a].
      annotations_.Add(other.annotations_);
      choices_.Add(other.choices_);
      // Scalars are copied only when the other side's value is non-default, so a merge can never
      // clear a set field back to empty, zero or false.
      if (other.DefaultAppearance.Length != 0) {
        DefaultAppearance = other.DefaultAppearance;
      }
      if (other.formFlags_ != null) {
        if (formFlags_ == null) {
          FormFlags = new global::Dalranor.PdfiumPdfFormFieldFlagsP();
        }
        FormFlags.MergeFrom(other.FormFlags);
      }
      if (other.FormType.Length != 0) {
        FormType = other.FormType;
      }
      if (other.FullName.Length != 0) {
        FullName = other.FullName;
      }
      if (other.MaxLength != 0) {
        MaxLength = other.MaxLength;
      }
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.ObjType.Length != 0) {
        ObjType = other.ObjType;
      }
      if (other.ReadOnly != false) {
        ReadOnly = other.ReadOnly;
      }
      if (other.RichText.Length != 0) {
        RichText = other.RichText;
      }
      if (other.type_ != null) {
        if (type_ == null) {
          Type = new global::Dalranor.PdfiumPdfFormFieldTypeP();
        }
        Type.MergeFrom(other.Type);
      }
      if (other.Value.Length != 0) {
        Value = other.Value;
      }
      // UnknownFieldSet.MergeFrom returns the combined set, creating one when this side had none.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Delegates to ReadRawMessage, which calls InternalMergeFrom; parsing into an existing
      // instance merges into it rather than resetting it first.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at end of input, which ends the loop; each case value is the field
      // number shifted left three bits, ORed with its wire type.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag not listed, including a known field number arriving with an unexpected wire
            // type, is stored in _unknownFields so it is written back unchanged.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // A second occurrence of field 1 merges into the instance already read instead of
            // replacing it.
            if (documentObject_ == null) {
              DocumentObject = new global::Dalranor.PdfiumIDocumentObjectP();
            }
            input.ReadMessage(DocumentObject);
            break;
          }
          case 18: {
            // Each occurrence of tag 18 appends one annotation to the existing list.
            annotations_.AddEntriesFrom(ref input, _repeated_annotations_codec);
            break;
          }
          case 26: {
            // Each occurrence of tag 26 appends one string, so choices accumulate across the whole
            // input.
            choices_.AddEntriesFrom(ref input, _repeated_choices_codec);
            break;
          }
          case 34: {
            // For singular scalar fields the last occurrence on the wire wins.
            DefaultAppearance = input.ReadString();
            break;
          }
          case 42: {
            if (formFlags_ == null) {
              FormFlags = new global::Dalranor.PdfiumPdfFormFieldFlagsP();
            }
            input.ReadMessage(FormFlags);
            break;
          }
          case 50: {
            FormType = input.ReadString();
            break;
          }
          case 58: {
            FullName = input.ReadString();
            break;
          }
          case 64: {
            // ReadInt32 reads a varint and keeps its low 32 bits, so the ten-byte form of a
            // negative value comes back as the same negative number.
            MaxLength = input.ReadInt32();
            break;
          }
          case 74: {
            Name = input.ReadString();
            break;
          }
          case 82: {
            ObjType = input.ReadString();
            break;
          }
          case 88: {
            ReadOnly = input.ReadBool();
            break;
          }
          case 98: {
            RichText = input.ReadString();
            break;
          }
          case 106: {
            // Like the other nested fields, repeated occurrences of tag 106 merge into one
            // instance.
            if (type_ == null) {
              Type = new global::Dalranor.PdfiumPdfFormFieldTypeP();
            }
            input.ReadMessage(Type);
            break;
          }
          case 114: {
            Value = input.ReadString();
            break;
          }
        }
      }
    }

    /// <summary>
    /// Factory that gives Parser a fresh empty instance for each parse, which InternalMergeFrom
    /// then fills.
    /// </summary>
    private static readonly pb::MessageParser<PdfiumIFormFieldObjectP> _parser = new pb::MessageParser<PdfiumIFormFieldObjectP>(() => new PdfiumIFormFieldObjectP());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<PdfiumIFormFieldObjectP> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 26 selects this message's entry in the reflection class's list of message types; the
      // index has to match this message's position in that descriptor.
      get { return global::Dalranor.PdfiumFormReflection.Descriptor.MessageTypes[26]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }
  }

}

#endregion Designer generated code

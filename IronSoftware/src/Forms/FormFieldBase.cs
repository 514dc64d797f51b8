/*
 * Base for form fields; it wraps a field object read from a document and pushes edits back. The
 * constructor fills the backing fields directly, so building a field sends nothing. The setters of
 * FormFlags, MaxLength and Name, and ReadOnly through FormFlags, send the whole field with
 * UpdateFormField. Value sends only the new value with SetFormFieldValue. Client and DocumentId
 * are copied down to every annotation, so widgets and field address the same document. Subclasses
 * only supply the PDF field type code and the enum value.
 */
using System.Collections.Generic;
using System.Linq;
using IronSoftware.Pdfium;
using Newtonsoft.Json;

namespace IronSoftware.Forms
{
    /// <summary>
    /// What the text, combo box and check box fields share. As with the other field classes, a
    /// change is sent to the document only while the field has both a document and a client.
    /// </summary>
    public abstract class FormFieldBase : IFormField
    {
        private IPdfClient _Client;
        private IDocumentId _DocumentId;
        private PdfFormFieldFlags _FormFlags;
        private int _MaxLength;
        private string _Name;
        private string _Value;

        internal FormFieldBase(IFormFieldObject obj)
        {
            // Each annotation is wrapped and pointed back at this field, so an annotation can
            // reach its owner.
            Annotations = obj.Annotations.Select(a => new FormFieldAnnotation(a) { FormField = this }).Cast<IFormFieldAnnotation>().ToList();
            // The list itself is shared with the source object, not copied.
            Choices = obj.Choices;
            _Client = obj.Client;
            _DocumentId = obj.DocumentId;
            _FormFlags = obj.FormFlags;
            _MaxLength = obj.MaxLength;
            _Name = obj.Name;
            _Value = obj.Value;
            DefaultAppearance = obj.DefaultAppearance;
            FullName = obj.FullName;
            ObjNum = obj.ObjNum;
            RichText = obj.RichText;
        }

        public abstract string FormType { get; }

        public abstract PdfFormFieldType Type { get; }

        public string ObjType => "Form";

        public List<IFormFieldAnnotation> Annotations { get; protected set; }

        public List<string> Choices { get; protected set; }

        public string DefaultAppearance { get; protected set; }

        public string FullName { get; protected set; }

        public uint ObjNum { get; set; }

        public string RichText { get; set; }

        /// <summary>
        /// Left out of JSON output; the same holds for DocumentId.
        /// </summary>
        [JsonIgnore]
        public IPdfClient Client
        {
            get => _Client;
            set
            {
                _Client = value;
                // The annotations get the same client, so widget edits go to the same place as
                // field edits.
                foreach (IFormFieldAnnotation annot in Annotations)
                    annot.Client = value;
            }
        }

        [JsonIgnore]
        public IDocumentId DocumentId
        {
            get => _DocumentId;
            set
            {
                _DocumentId = value;
                foreach (IFormFieldAnnotation annot in Annotations)
                    annot.DocumentId = value;
            }
        }

        public PdfFormFieldFlags FormFlags
        {
            get => _FormFlags;
            set
            {
                _FormFlags = value;
                Update();
            }
        }

        public int MaxLength
        {
            get => _MaxLength;
            set
            {
                _MaxLength = value;
                Update();
            }
        }

        public string Name
        {
            get => _Name;
            set
            {
                _Name = value;
                Update();
            }
        }

        public bool ReadOnly
        {
            get => FormFlags.HasFlag(PdfFormFieldFlags.ReadOnly);
            // Goes through FormFlags so that Update runs. For example, true on flags without
            // ReadOnly adds that bit, and false clears only that bit.
            set => FormFlags = value ? FormFlags | PdfFormFieldFlags.ReadOnly : FormFlags & ~PdfFormFieldFlags.ReadOnly;
        }

        public string Value
        {
            get => _Value;
            set
            {
                // The new value is kept locally even when there is no document or client to send
                // it to.
                _Value = value;
                if (DocumentId != null && Client != null)
                    Client.SetFormFieldValue(DocumentId, this, value);
            }
        }

        /// <summary>
        /// The page of the first widget; 0 without widgets.
        /// </summary>
        public uint PageIndex
        {
            // Only the first widget is read, even when the field has widgets on several pages.
            get => Annotations.Count == 0 ? 0U : Annotations.First().PageIndex;
            set
            {
                // With no widgets, the value is dropped.
                if (Annotations.Count != 0)
                    Annotations.First().PageIndex = value;
            }
        }

        /// <summary>
        /// Without both a document and a client, the change stays local and nothing reports it.
        /// </summary>
        private void Update()
        {
            if (DocumentId != null && Client != null)
                Client.UpdateFormField(DocumentId, this);
        }
    }

    public class TextFormField : FormFieldBase
    {
        internal TextFormField(IFormFieldObject obj) : base(obj)
        {
        }

        /// <summary>
        /// Tx, Ch and Btn are the PDF field type names for text, choice and button fields.
        /// </summary>
        public override string FormType => "Tx";

        public override PdfFormFieldType Type => PdfFormFieldType.Textfield;
    }

    public class ComboboxFormField : FormFieldBase
    {
        internal ComboboxFormField(IFormFieldObject obj) : base(obj)
        {
        }

        public override string FormType => "Ch";

        public override PdfFormFieldType Type => PdfFormFieldType.Combobox;
    }

    public class CheckboxFormField : FormFieldBase
    {
        internal CheckboxFormField(IFormFieldObject obj) : base(obj)
        {
        }

        public override string FormType => "Btn";

        public override PdfFormFieldType Type => PdfFormFieldType.Checkbox;
    }
}

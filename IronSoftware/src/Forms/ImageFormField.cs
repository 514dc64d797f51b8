using System;
using System.Collections.Generic;
using System.Linq;
using IronSoftware.Pdfium;
using Newtonsoft.Json;

namespace IronSoftware.Forms
{
    /// <summary>
    /// Creates a button which imports an Image from the user
    /// </summary>
    public class ImageFormField : IFormField
    {
        #region Private Variables

        /// <summary>
        /// Script placed on new image buttons; it has the button ask the viewer for an icon to
        /// import.
        /// </summary>
        private const string JS_IMAGE_BUTTON = "event.target.buttonImportIcon();";

        private string _DefaultAppearance;
        private int _MaxLength;
        private string _Name;
        private string _Value;

        /// <summary>
        /// New image fields start as push buttons.
        /// </summary>
        private PdfFormFieldFlags _FormFlags = PdfFormFieldFlags.PushButton;
        private IPdfClient _Client;
        private IDocumentId _DocumentId;

        #endregion

        #region IFormField Properties

        /// <summary>
        /// Default PDF PL/SQL function defintions to use in this field. Should not be changed without good reason.
        /// </summary>
        public string DefaultAppearance
        {
            get => _DefaultAppearance;

            set
            {
                _DefaultAppearance = value;

                // Updates go to the document only while the field has both a document and a
                // client.
                if (DocumentId != null && Client != null)
                    Client.UpdateFormField(DocumentId, this);
            }
        }

        /// <summary>
        /// The Form flags. PushButton is forced on for this type of field.
        /// </summary>
        public PdfFormFieldFlags FormFlags
        {
            // PushButton is OR-ed in on read, so it is always reported even when the stored flags
            // lack it. For example, storing only ReadOnly still reads back as ReadOnly |
            // PushButton.
            get => _FormFlags | PdfFormFieldFlags.PushButton;

            set
            {
                _FormFlags = value;

                if (DocumentId != null && Client != null)
                    Client.UpdateFormField(DocumentId, this);
            }
        }

        /// <summary>
        /// Gets the FormType of this form.
        /// </summary>
        public string FormType => "Btn";

        /// <summary>
        /// The "full" name of this form element. Includes any hierarchical prefixing etc. Can return a null value if the full name is identical to the regular name.
        /// </summary>
        public string FullName { get; protected set; }

        /// <summary>
        /// Maximum length of a text field.
        /// </summary>
        public int MaxLength
        {
            get => _MaxLength;

            set
            {
                _MaxLength = value;

                if (DocumentId != null && Client != null)
                    Client.UpdateFormField(DocumentId, this);
            }
        }

        /// <summary>
        /// Name of this form element.
        /// </summary>
        public string Name
        {
            get => _Name;

            set
            {
                _Name = value;

                if (DocumentId != null && Client != null)
                    Client.UpdateFormField(DocumentId, this);
            }
        }

        /// <summary>
        /// Gets the type of this object in the document.
        /// </summary>
        public string ObjType => "Form";

        /// <summary>
        /// If true, this object is read only and cannot be updated.
        /// </summary>
        public bool ReadOnly
        {
            // Goes through FormFlags, so a change reaches the document through the FormFlags
            // setter.
            get => this.FormFlags.HasFlag(PdfFormFieldFlags.ReadOnly);

            set
            {
                if (value) this.FormFlags |= PdfFormFieldFlags.ReadOnly;
                else this.FormFlags &= ~PdfFormFieldFlags.ReadOnly;
            }
        }

        /// <summary>
        /// The text to display in longhover ("tooltip") mode while this form is selected. Can be null.
        /// </summary>
        public string RichText { get; set; }

        /// <summary>
        /// The value of this field. Setting it has no effect.
        /// </summary>
        public string Value
        {
            get
            {
                // The value is only ever what the document supplied at load or through the
                // internal constructor.
                return _Value;
            }
            // Writes are dropped and nothing is sent to the document.
            set
            {
                // Probably not a good idea to set the value of this field at
                // all. It is better to leave it alone if there is not value yet
            }
        }

        #endregion

        #region IPdfDocumentObject Properties

        /// <summary>
        /// Reference to the PDF client containing this object, for things like retrieving rendering information later.
        /// </summary>
        [JsonIgnore]
        public IPdfClient Client
        {
            get => _Client;

            set
            {
                _Client = value;

                // Passing the client down lets each annotation send its own updates.
                foreach (IFormFieldAnnotation annot in Annotations)
                    annot.Client = value;
            }
        }

        /// <summary>
        /// Reference to the PDF document containing this object.
        /// </summary>
        [JsonIgnore]
        public IDocumentId DocumentId
        {
            get => _DocumentId;

            set
            {
                _DocumentId = value;

                // Passing the document down keeps the annotations bound to the same document as
                // the field.
                foreach (IFormFieldAnnotation annot in Annotations)
                    annot.DocumentId = value;
            }
        }

        /// <summary>
        /// The unique object # for this object in the document.
        /// </summary>
        public uint ObjNum { get; set; }

        #endregion

        #region IFormFieldAnnotationObject Properties

        /// <summary>
        /// The page containing the first annotation.
        /// </summary>
        public uint PageIndex
        {
            get
            {
                // With no annotations, the page reads as 0 and writes are ignored.
                return Annotations.Count == 0 ? 0U : Annotations.First().PageIndex;
            }

            set
            {
                if (Annotations.Count != 0)
                    Annotations.First().PageIndex = value;
            }
        }

        /// <summary>
        /// The X value of the first annotation.
        /// </summary>
        public double X
        {
            get
            {
                // -1 is returned when there are no annotations; real positions are 1-indexed, so
                // -1 never clashes with one.
                return Annotations.Count == 0 ? -1D : Annotations.First().X;
            }

            set
            {
                if (Annotations.Count != 0)
                    Annotations.First().X = value;
            }
        }

        /// <summary>
        /// The Y value of the first annotation.
        /// </summary>
        public double Y
        {
            get
            {
                return Annotations.Count == 0 ? -1D : Annotations.First().Y;
            }

            set
            {
                if (Annotations.Count != 0)
                    Annotations.First().Y = value;
            }
        }

        /// <summary>
        /// The width of the first annotation.
        /// </summary>
        public double Width
        {
            get
            {
                return Annotations.Count == 0 ? -1D : Annotations.First().Width;
            }

            set
            {
                if (Annotations.Count != 0)
                    Annotations.First().Width = value;
            }
        }

        /// <summary>
        /// The height of the first annotation.
        /// </summary>
        public double Height
        {
            get
            {
                return Annotations.Count == 0 ? -1D : Annotations.First().Height;
            }

            set
            {
                if (Annotations.Count != 0)
                    Annotations.First().Height = value;
            }
        }

        #endregion

        #region IFormField Properties

        /// <summary>
        /// The type of this form field element
        /// </summary>
        public PdfFormFieldType Type => PdfFormFieldType.Pushbutton;

        /// <summary>
        /// Returns a list of all annotations attached to this specific field. (Annotations are the actual field widget coordinates vs the field itself, which does not have a set location.)
        /// </summary>
        public List<IFormFieldAnnotation> Annotations { get; protected set; } = new List<IFormFieldAnnotation>();

        /// <summary>
        /// For a field with multiple options, this gets all options. For fields with only one option (text, signature), it is one.
        /// </summary>
        public List<string> Choices { get; protected set; } = new List<string>();
        #endregion Properties

        #region Constructors
        /// <summary>
        /// Internal use - instantiates an ImageFormField object with data that comes from a PDF document loaded by PDFium itself.
        /// </summary>
        /// <param name="obj">IFormFieldObject from IPdfClient</param>
        internal ImageFormField(IFormFieldObject obj) : base()
        {
            // Each annotation is copied and pointed at this field, so updates from the copies name
            // this field rather than the source object.
            Annotations = obj.Annotations.Select(a => new FormFieldAnnotation(a) { FormField = this }).Cast<IFormFieldAnnotation>().ToList();
            // Set after Annotations, so the client also reaches the copied annotations.
            Client = obj.Client;
            _DefaultAppearance = obj.DefaultAppearance;
            _FormFlags = obj.FormFlags;
            _Name = obj.Name;
            _MaxLength = obj.MaxLength;
            ObjNum = obj.ObjNum;
            // Set through the property after Annotations, so the copies are also bound to this
            // document.
            DocumentId = obj.DocumentId;
            FullName = obj.FullName;
            _Value = obj.Value;
        }

        /// <summary>
        /// No client is set here; until one is assigned, changes stay in memory.
        /// </summary>
        internal ImageFormField(IDocumentId id, uint obj_num, string name, string value, IEnumerable<IFormFieldAnnotation> annots)
        {
            _DocumentId = id;
            ObjNum = obj_num;
            _DefaultAppearance = "/Helv 0 Tf 0 0 0 rg";
            _Name = name;
            FullName = name;
            _Value = value;

            Annotations.AddRange(annots);
            // Every supplied annotation is taken over by this field and bound to the given
            // document.
            Annotations.ForEach(a => { a.FormField = this; a.DocumentId = id; });

        }

        /// <summary>
        /// Creates a new blank image form field.
        /// </summary>
        /// <param name="name">The name of this form field (for labelling in menus, determines how it interacts with external software)</param>
        /// <param name="page_index">The zero-indexed page number to add this form field to</param>
        /// <param name="x">One-indexed X coordinate</param>
        /// <param name="y">One-indexed Y coordinate</param>
        /// <param name="width">Width of the added form element</param>
        /// <param name="height">Height of the added form element</param>
        public ImageFormField(string name, uint page_index, double x, double y, double width, double height)
        {
            // Default text appearance for new image buttons.
            _DefaultAppearance = "/Helv 0 Tf 0 0 0 rg";
            _Name = name;
            FullName = name;
            // The field has no document or client yet, so setting these values sends no updates.
            Annotations.Add(new FormFieldAnnotation()
            {
                PageIndex = page_index,
                X = x,
                Y = y,
                Width = width,
                Height = height,
                Javascript = JS_IMAGE_BUTTON,
                AnnotationFlags = PdfAnnotationFlags.Print,
                FormField = this
            });
        }
        #endregion
    }
}

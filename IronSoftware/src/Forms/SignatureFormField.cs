using System;
using System.Collections.Generic;
using System.Linq;
using IronSoftware.Pdfium;
using Newtonsoft.Json;

namespace IronSoftware.Forms
{
    /// <summary>
    /// Creates a signature field.
    /// </summary>
    public class SignatureFormField : IFormField
    {
        #region Properties
        #region Private Variables

        private IPdfClient _Client;
        private IDocumentId _DocumentId;

        private string _DefaultAppearance;
        /// <summary>
        /// Starts with no flags set.
        /// </summary>
        private PdfFormFieldFlags _FormFlags;
        private int _MaxLength;
        private string _Name;
        private string _Value;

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

                foreach (IFormFieldAnnotation annot in Annotations)
                    annot.DocumentId = value;
            }
        }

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

                if (DocumentId != null && Client != null)
                    Client.UpdateFormField(DocumentId, this);
            }
        }

        /// <summary>
        /// The Form flags of this element.
        /// </summary>
        public PdfFormFieldFlags FormFlags
        {
            get => _FormFlags;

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
        public string FormType => "Sig";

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
            get => this.FormFlags.HasFlag(PdfFormFieldFlags.ReadOnly);

            set
            {
                // Goes through FormFlags, whose setter already sends an update, so one more update
                // is sent below.
                if (value) this.FormFlags |= PdfFormFieldFlags.ReadOnly;
                else this.FormFlags &= ~PdfFormFieldFlags.ReadOnly;
                
                if (DocumentId != null && Client != null) 
                    Client.UpdateFormField(DocumentId, this);
            }
        }

        /// <summary>
        /// The text to display in longhover ("tooltip") mode while this form is selected. Can be null.
        /// </summary>
        public string RichText { get; set; }

        /// <summary>
        /// The type of this form field element
        /// </summary>
        public PdfFormFieldType Type => PdfFormFieldType.Signature;
        
        /// <summary>
        /// The value of this signature field.
        /// </summary>
        public string Value
        {
            get
            {
                return _Value;
            }
            set
            {
                _Value = value;
                if(DocumentId != null && Client != null)
                {
                    // Sent even when the value is null; no check is made here.
                    Client.SetFormFieldValue(DocumentId, this, value);
                }
            }
        }

        #endregion

        #region IFormFieldObject Properties

        /// <summary>
        /// The unique object # for this object in the document.
        /// </summary>
        public uint ObjNum { get; set; }

        #endregion

        #region IFormFieldAnnotationObject Properties

        /// <summary>
        /// The page containing the first annotation..
        /// </summary>
        public uint PageIndex
        {
            get
            {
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
        /// Returns a list of all annotations attached to this specific field. (Annotations are the actual field widget coordinates vs the field itself, which does not have a set location.)
        /// </summary>
        public List<IFormFieldAnnotation> Annotations { get; protected set; } = new List<IFormFieldAnnotation>();

        /// <summary>
        /// For a field with multiple options, this gets all options. For fields with only one option (text, signature), it is one.
        /// </summary>
        public List<string> Choices { get; protected set; } = new List<string>();

        #endregion Properties
        #endregion
        #region Constructors
        /// <summary>
        /// Internal use - instantiates an SignatureFormField object with data that comes from a PDF document loaded by PDFium itself.
        /// </summary>
        /// <param name="obj">IFormFieldObject from IPdfClient</param>
        internal SignatureFormField(IFormFieldObject obj) : base()
        {
            // Each annotation is copied and pointed at this field.
            Annotations = obj.Annotations.Select(a => new FormFieldAnnotation(a) { FormField = this }).Cast<IFormFieldAnnotation>().ToList();
            // Both backing fields are set directly, so the copied annotations keep their source's
            // client and document.
            _Client = obj.Client;
            _DefaultAppearance = obj.DefaultAppearance;
            _FormFlags = obj.FormFlags;
            _Name = obj.Name;
            ObjNum = obj.ObjNum;
            _DocumentId = obj.DocumentId;
            FullName = obj.FullName;
            _Value = obj.Value;
        }

        internal SignatureFormField(IDocumentId id, uint obj_num, string name, string value, IEnumerable<IFormFieldAnnotation> annots)
        {
            _DocumentId = id;
            ObjNum = obj_num;
            _Name = name;
            FullName = name;
            _Value = value;

            Annotations.AddRange(annots);
            // Every supplied annotation is taken over by this field and bound to the given
            // document.
            Annotations.ForEach(a => { a.FormField = this; a.DocumentId = id; });

        }

        /// <summary>
        /// Creates a new blank signature form field.
        /// </summary>
        /// <param name="name">The name of this form field (for labelling in menus, determines how it interacts with external software)</param>
        /// <param name="page_index">The zero-indexed page number to add this form field to</param>
        /// <param name="x">One-indexed X coordinate</param>
        /// <param name="y">One-indexed Y coordinate</param>
        /// <param name="width">Width of the added form element</param>
        /// <param name="height">Height of the added form element</param>
        public SignatureFormField(string name, uint page_index, double x, double y, double width, double height)
        {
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
                FormField = this
            });
        }
        #endregion
    }
}

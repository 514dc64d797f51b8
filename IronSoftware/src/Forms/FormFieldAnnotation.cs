using System.Collections.Generic;
using IronSoftware.Pdfium;
using Newtonsoft.Json;

namespace IronSoftware.Forms
{
    /// <summary>
    /// An annotation ("widget") representing how / when a particular IFormField appears.
    /// </summary>
    public class FormFieldAnnotation : IFormFieldAnnotation
    {
        private string _AppearanceState;
        private string _Javascript;
        private double _Height;
        private uint _ObjNum;
        private string _OnAppearance;
        private uint _PageIndex;
        private double _X;
        private double _Y;
        private double _Width;

        /// <summary>
        /// A value related to the appearence of the field corresponding to this annotation.
        /// </summary>
        public string AppearanceState
        {
            get => _AppearanceState;
            set
            {
                _AppearanceState = value;

                // A change is sent to the document only once the annotation is bound to a
                // document, a field and a client; before that the value is only stored, so a new
                // annotation can be filled in first and attached later.
                if (DocumentId != null && FormField != null && Client != null)
                    Client.UpdateFormFieldAnnotation(DocumentId, FormField, this);
            }
        }

        /// <summary>
        /// The list of appearances that this annotation can take on.
        /// </summary>
        public List<string> Appearances { get; protected set; } = new();

        /// <summary>
        /// Any custom JavaScript that is executed when interacting with the element that this annotation corresponds to.
        /// </summary>
        public string Javascript
        {
            get => _Javascript;
            set
            {
                _Javascript = value;

                if (DocumentId != null && FormField != null && Client != null)
                    Client.UpdateFormFieldAnnotation(DocumentId, FormField, this);
            }
        }

        /// <summary>
        /// Actionable annotation flags.
        /// </summary>
        public PdfAnnotationFlags AnnotationFlags
        {
            get => _AnnotationFlags;
            set
            {
                _AnnotationFlags = value;

                if (DocumentId != null && FormField != null && Client != null)
                    Client.UpdateFormFieldAnnotation(DocumentId, FormField, this);
            }
        }

        /// <summary>
        /// The IFormField object that this annotation corresponds to.
        /// </summary>
        [JsonIgnore]
        public IFormFieldObject FormField { get; set; }

        /// <summary>
        /// The reference to the IPdfClient object that this form field annotation was returned by.
        /// </summary>
        [JsonIgnore]
        public IPdfClient Client { get; set; }

        /// <summary>
        /// Height of the annotation on the PDF document page.
        /// </summary>
        public double Height
        {
            get => _Height;
            set
            {
                _Height = value;

                if (DocumentId != null && FormField != null && Client != null)
                    Client.UpdateFormFieldAnnotation(DocumentId, FormField, this);
            }
        }

        /// <summary>
        /// The unique object # for this annotation in the document.
        /// </summary>
        public uint ObjNum
        {
            get
            {
                // An ObjNum of 0 counts as unset, so the annotation reports its field's object
                // number. For example, a widget built with no number of its own under a field with
                // ObjNum 12 reports 12.
                if (_ObjNum < 1 && FormField != null)
                    return FormField.ObjNum;

                // A number of its own (1 or more) always wins over the field's.
                return _ObjNum;
            }
            // Setting ObjNum never updates the document, unlike the other settable values.
            set => _ObjNum = value;
        }

        /// <summary>
        /// A value related to the appearence of the field corresponding to this annotation.
        /// </summary>
        public string OnAppearance
        {
            get => _OnAppearance;
            set
            {
                _OnAppearance = value;

                if (DocumentId != null && FormField != null && Client != null)
                    Client.UpdateFormFieldAnnotation(DocumentId, FormField, this);
            }
        }

        /// <summary>
        /// The 0-indexed page number of the document that this annotation sits on.
        /// </summary>
        public uint PageIndex
        {
            get => _PageIndex;
            set
            {
                _PageIndex = value;

                if (DocumentId != null && FormField != null && Client != null)
                    Client.UpdateFormFieldAnnotation(DocumentId, FormField, this);
            }
        }

        /// <summary>
        /// The reference to the PDF document the annotation sits on.
        /// </summary>
        public IDocumentId DocumentId { get; set; }

        /// <summary>
        /// The 1-indexed x coordinate of the annotation on the PDF document page.
        /// </summary>
        public double X
        {
            get => _X;
            set
            {
                _X = value;

                if (DocumentId != null && FormField != null && Client != null)
                    Client.UpdateFormFieldAnnotation(DocumentId, FormField, this);
            }
        }

        /// <summary>
        /// The 1-indexed y coordinate of the annotation on the PDF document page.
        /// </summary>
        public double Y
        {
            get => _Y;
            set
            {
                _Y = value;

                if (DocumentId != null && FormField != null && Client != null)
                    Client.UpdateFormFieldAnnotation(DocumentId, FormField, this);
            }
        }

        /// <summary>
        /// Width of the annotation on the PDF document page.
        /// </summary>
        public double Width
        {
            get => _Width;
            set
            {
                _Width = value;

                if (DocumentId != null && FormField != null && Client != null)
                    Client.UpdateFormFieldAnnotation(DocumentId, FormField, this);
            }
        }

        /// <summary>
        /// New annotations are printable unless told otherwise; the constructor that copies another
        /// annotation replaces this with that annotation's flags.
        /// </summary>
        private PdfAnnotationFlags _AnnotationFlags = PdfAnnotationFlags.Print;

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public FormFieldAnnotation() : base() { }

        /// <summary>
        /// Copies from another annotation through the backing fields, so no update is sent while
        /// copying even when the source is bound. The Appearances list is shared with the source,
        /// not duplicated.
        /// </summary>
        internal FormFieldAnnotation(IFormFieldAnnotation obj) : base()
        {
            _AnnotationFlags = obj.AnnotationFlags;
            _AppearanceState = obj.AppearanceState;
            Appearances = obj.Appearances;
            Client = obj.Client;
            FormField = obj.FormField;
            // Reading ObjNum from the source may give the source field's number when the source
            // has none of its own, and that number is then stored here as the annotation's own.
            ObjNum = obj.ObjNum;
            _OnAppearance = obj.OnAppearance;
            DocumentId = obj.DocumentId;
            _PageIndex = obj.PageIndex;
            _X = obj.X;
            _Y = obj.Y;
            _Width = obj.Width;
            _Height = obj.Height;
            _Javascript = obj.Javascript;
        }
    }
}

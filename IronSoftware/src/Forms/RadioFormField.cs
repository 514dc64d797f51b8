using System;
using System.Collections.Generic;
using System.Linq;
using IronSoftware.Exceptions;
using IronSoftware.Pdfium;
using Newtonsoft.Json;

namespace IronSoftware.Forms
{
    /// <summary>
    /// Creates a radio group. Multiple clickable annotations, but only one form value.
    /// </summary>
    public class RadioFormField : ICheckableFormField
    {
        #region Static Configuration Properties
        /// <summary>
        /// A string identifier for the "OFF" value in a radio button group state, used when clearing this field.
        /// </summary>
        public static string OffValue = "None";
        #endregion

        #region Private Variables

        /// <summary>
        /// Radio groups keep one value for the whole group; each annotation is one button.
        /// </summary>
        private string _DefaultAppearance;
        private int _MaxLength;
        private string _Name;
        private string _RichText;
        private string _Value;

        /// <summary>
        /// New radio groups start with the radio button flag set.
        /// </summary>
        private PdfFormFieldFlags _FormFlags = PdfFormFieldFlags.RadioButton;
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
            // Goes through FormFlags, whose setter already sends an update, so one more update is
            // sent below.
            get => this.FormFlags.HasFlag(PdfFormFieldFlags.ReadOnly);

            set
            {
                if (value) this.FormFlags |= PdfFormFieldFlags.ReadOnly; 
                else this.FormFlags &= ~PdfFormFieldFlags.ReadOnly;

                if (DocumentId != null && Client != null)
                    Client.UpdateFormField(DocumentId, this);
            }
        }

        /// <summary>
        /// The text to display in longhover ("tooltip") mode while this form is selected. Can be null.
        /// </summary>
        public string RichText
        {
            get => _RichText; 
            
            set
            {
                _RichText = value; 
                
                if (DocumentId != null && Client != null) 
                    Client.UpdateFormField(DocumentId, this);
            }
        }

        /// <summary>
        /// For a field with multiple options, this gets all options.
        /// </summary>
        public List<string> Choices
        {
            get
            {
                // Choices are built from the annotations' appearance names, leaving out "off" in
                // any case or spacing. An annotation whose Appearances is null makes this throw.
                return Annotations.SelectMany(a => a?.Appearances).Where(c => c?.ToLower().Trim() != "off").ToList();
            }
        }

        /// <summary>
        /// The selected choice. Works in two ways. Returns the index of the string value in this.Choices once set.
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                // The match ignores case and spacing. An "off" or "none" value gives -1, and a
                // null value throws.
                return this.Choices.Select(c => c.Trim().ToLower()).ToList().IndexOf(this.Value.Trim().ToLower());
            }
            // The index is checked and applied by Select.
            set
            {
                this.Select(value);
            }
        }

        /// <summary>
        /// The type of this form field element
        /// </summary>
        public PdfFormFieldType Type => PdfFormFieldType.Radiobutton;

        /// <summary>
        /// The selected choice of this radio group.
        /// </summary>
        public string Value
        {
            get
            {
                return _Value;
            }
            set
            {
                var choices = Choices;
                // Case and spacing are ignored in the check, but the value is stored and sent
                // exactly as given.
                var valueNormalized = value.Trim().ToLower();
                // "off" and "none" are always accepted, so a group can be cleared even though
                // those names are not choices. A null value throws here.
                if (!choices.Select(c => c.Trim().ToLower()).Contains(valueNormalized) && valueNormalized != "off" && valueNormalized != "none") 
                    throw new IronSoftwareNativeException($"Invalid value '{value}' specified for radio button field. Valid options are: '{choices.Aggregate((c1, c2) => c1 + "," + c2)}'");
                // Stored only after the check passes, so an invalid value leaves the old value in
                // place.
                _Value = value;
                if (DocumentId != null && Client != null)
                {
                    // The value is sent with SetFormFieldValue, not UpdateFormField.
                    Client.SetFormFieldValue(DocumentId, this, value);
                }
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
            get => this._Client;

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
            get => this._DocumentId;
            
            set
            {
                _DocumentId = value;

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
        #endregion

        #region Constructors
        /// <summary>
        /// Internal use - instantiates an RadioFormField object with data that comes from a PDF document loaded by PDFium itself.
        /// </summary>
        /// <param name="obj">IFormFieldObject from IPdfClient</param>
        internal RadioFormField(IFormFieldObject obj) : base()
        {
            Annotations = obj.Annotations.Select(a => new FormFieldAnnotation(a) { FormField = this }).Cast<IFormFieldAnnotation>().ToList();
            // The backing field is set, so the client is not passed down to the copied
            // annotations; their Client comes from their source.
            _Client = obj.Client;
            _DefaultAppearance = obj.DefaultAppearance;
            _FormFlags = obj.FormFlags;
            _Name = obj.Name;
            ObjNum = obj.ObjNum;
            // The property is used here, so the copied annotations are bound to this document.
            DocumentId = obj.DocumentId;
            FullName = obj.FullName;
            _Value = obj.Value;
        }

        internal RadioFormField(IDocumentId id, uint obj_num, string name, string value, IEnumerable<IFormFieldAnnotation> annots)
        {
            _DocumentId = id;
            ObjNum = obj_num;
            _Name = name;
            FullName = name;
            _Value = value;

            Annotations.AddRange(annots);
            Annotations.ForEach(a => { a.FormField = this; a.DocumentId = id; });

        }

        /// <summary>
        /// Creates a new blank radio form field.
        /// </summary>
        /// <param name="name">The name of this form field (for labelling in menus, determines how it interacts with external software)</param>
        /// <param name="value">The default value of this form field when it is rendered onscreen</param>
        /// <param name="page_index">The zero-indexed page number to add this form field to</param>
        /// <param name="x">One-indexed X coordinate</param>
        /// <param name="y">One-indexed Y coordinate</param>
        /// <param name="width">Width of the added form element</param>
        /// <param name="height">Height of the added form element</param>
        public RadioFormField(string name, string value, uint page_index, double x, double y, double width, double height)
        {
            _Name = name;
            FullName = name;
            _Value = value;
            // Only one button is created, so Choices stays empty until the annotation has
            // appearance names.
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

        #region Public Methods

        /// <summary>
        /// Selects and returns the value of the desired annotation at position Index.
        /// </summary>
        /// <param name="Index">Index of the annotation/"choice" to select. If there is more than one choice provided, an index must be provided.</param>
        /// <returns>Returns the item in Choices at the specified index if successful.</returns>
        public string Select(int Index = -1)
        {
            // Choices is rebuilt on every access, so the checks and the lookup below read the
            // annotations again each time.
            if (Choices.Count < 1) throw new Exception("This radio button has no selectable options.");
            // Index may be left out only when there is exactly one choice.
            if (Choices.Count > 1 && Index < 0) throw new Exception("This radio button has more than one selectable option! Please provide an index.");
            if (Choices.Count > 0 && Index >= Choices.Count) throw new Exception($"This radio button only has {Choices.Count} choices available.");
            // A single choice with the default index of -1 selects that choice.
            if (Index < 0) Index = 0;
            // Goes through the Value setter, which checks the value and sends it to the document.
            this.Value = Choices[Index];
            return Value;
        }

        /// <summary>
        /// Clears any selections and resets this radio element to the "off" value.
        /// </summary>
        public void Clear()
        {
            // OffValue can be changed through the static field. Only "off" and "none" are always
            // accepted; any other value must be one of the choices or the setter throws.
            this.Value = OffValue;
        }
        #endregion Public Methods
    }
}

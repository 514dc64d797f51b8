/*
 * Converts form fields between the library's form model and Dalranor messages. ToPdfiumPdfFormP
 * gives a flat view of each field with one typed sub-message. ToPdfiumIFormFieldP and the private
 * ToProto pair send the full field with all its widgets. The FromProto pair rebuilds a
 * FormFieldDescriptor with FormFieldAnnotation widgets. Null strings and lists are sent as empty
 * values, and missing document or annotation objects read back as 0.
 */
using System.Linq;
using Dalranor;
using IronSoftware;
using IronSoftware.Forms;
using IronSoftware.Pdfium;

namespace IronPdf.GrpcLayer.Converters
{
    /// <summary>
    /// Form fields and their widget annotations. A field is known to clients by its object number
    /// (the annotation index of the form messages); its place is that of its first widget.
    /// </summary>
    public static class FormConverters
    {
        public static PdfiumPdfFormP ToPdfiumPdfFormP(FormFieldCollection fields)
        {
            var form = new PdfiumPdfFormP();
            foreach (var field in fields)
            {
                // A field with no widgets keeps its own page index and gets a zero-sized box at
                // 0,0.
                var widget = field.Annotations?.FirstOrDefault();
                var formField = new PdfiumFormFieldP
                {
                    AnnotationIndex = (int)field.ObjNum,
                    Name = field.Name ?? "",
                    PageIndex = (int)(widget?.PageIndex ?? field.PageIndex),
                    ReadOnly = field.ReadOnly,
                    Type = field.Type.ToString(),
                    Value = field.Value ?? "",
                    Width = widget?.Width ?? 0,
                    Height = widget?.Height ?? 0,
                    X = widget?.X ?? 0,
                    Y = widget?.Y ?? 0
                };
                switch (field.Type)
                {
                    case PdfFormFieldType.Combobox:
                    case PdfFormFieldType.Listbox:
                        // Combo boxes and list boxes share the combo box message, and
                        // SelectedIndex is the value's position among the choices as IndexOf
                        // reports it.
                        formField.ComboBoxField = new PdfiumComboBoxFieldP { SelectedIndex = field.Choices.IndexOf(field.Value) };
                        formField.ComboBoxField.Options.AddRange(field.Choices);
                        break;
                    case PdfFormFieldType.Radiobutton:
                        // A field that implements ICheckableFormField supplies its own
                        // SelectedIndex, and other fields fall back to the value's position among
                        // the choices.
                        formField.RadioField = new PdfiumRadioFieldP { SelectedIndex = (field as ICheckableFormField)?.SelectedIndex ?? field.Choices.IndexOf(field.Value) };
                        formField.RadioField.Options.AddRange(field.Choices);
                        break;
                    case PdfFormFieldType.Checkbox:
                        // Any value other than empty or "Off" counts as checked. For example,
                        // "Yes" gives true and "Off" gives false.
                        formField.CheckBoxField = new PdfiumCheckBoxFieldP { BooleanValue = !string.IsNullOrEmpty(field.Value) && field.Value != "Off" };
                        break;
                    case PdfFormFieldType.Textfield:
                        formField.TextField = new PdfiumTextFieldP();
                        break;
                    case PdfFormFieldType.Pushbutton:
                        formField.ImageField = new PdfiumImageFieldP();
                        break;
                    case PdfFormFieldType.Signature:
                        formField.SignatureField = new PdfiumSignatureFieldP();
                        break;
                    // Every branch sets one sub-message, so unrecognised types still send an empty
                    // one.
                    default:
                        formField.UnknownField = new PdfiumUnknownFieldP();
                        break;
                }
                form.FormFields.Add(formField);
            }
            return form;
        }

        /// <summary>
        /// Sends the full field plus the geometry of its first widget. With no widgets,
        /// AnnotationObject is left null, which leaves that message field unset.
        /// </summary>
        public static PdfiumIFormFieldP ToPdfiumIFormFieldP(IFormField field)
        {
            var widget = field.Annotations?.FirstOrDefault();
            return new PdfiumIFormFieldP
            {
                DocumentObject = new PdfiumIDocumentObjectP { ObjNum = field.ObjNum },
                FormObject = ToProto(field),
                AnnotationObject = widget == null ? null : ToProto((IFormFieldAnnotationObject)widget)
            };
        }

        /// <summary>
        /// A missing DocumentObject gives ObjNum 0, and a missing flags message gives flags 0.
        /// </summary>
        public static IFormFieldObject FromProto(PdfiumIFormFieldObjectP formObject)
        {
            var field = new FormFieldDescriptor
            {
                ObjNum = formObject.DocumentObject?.ObjNum ?? 0,
                Choices = formObject.Choices.ToList(),
                DefaultAppearance = formObject.DefaultAppearance,
                FormFlags = (PdfFormFieldFlags)(formObject.FormFlags?.EnumValue ?? 0),
                FormType = formObject.FormType,
                FullName = formObject.FullName,
                MaxLength = formObject.MaxLength,
                Name = formObject.Name,
                ObjType = formObject.ObjType,
                RichText = formObject.RichText,
                Value = formObject.Value
            };
            // ReadOnly is only ever set to true here, so a false in the message leaves the
            // descriptor's default as it is.
            if (formObject.ReadOnly)
            {
                field.ReadOnly = true;
            }
            // Each widget message goes through the widget overload of FromProto below.
            field.Annotations.AddRange(formObject.Annotations.Select(FromProto));
            return field;
        }

        public static IFormFieldAnnotation FromProto(PdfiumIFormFieldAnnotationP annotation)
        {
            var widget = new FormFieldAnnotation
            {
                ObjNum = annotation.DocumentObject?.ObjNum ?? 0,
                PageIndex = (uint)(annotation.AnnotationObject?.PageIndex ?? 0),
                X = annotation.AnnotationObject?.X ?? 0,
                Y = annotation.AnnotationObject?.Y ?? 0,
                Width = annotation.AnnotationObject?.Width ?? 0,
                Height = annotation.AnnotationObject?.Height ?? 0,
                AppearanceState = annotation.AppearanceState,
                AnnotationFlags = (PdfAnnotationFlags)(annotation.AnnotationFlags?.EnumValue ?? 0),
                OnAppearance = annotation.OnAppearance,
                Javascript = annotation.Javascript
            };
            widget.Appearances.AddRange(annotation.Appearances);
            return widget;
        }

        /// <summary>
        /// Flags and type are wrapped as numeric enum messages, and null choices, annotations or
        /// appearances are sent as empty lists.
        /// </summary>
        private static PdfiumIFormFieldObjectP ToProto(IFormFieldObject field)
        {
            var result = new PdfiumIFormFieldObjectP
            {
                DocumentObject = new PdfiumIDocumentObjectP { ObjNum = field.ObjNum },
                DefaultAppearance = field.DefaultAppearance ?? "",
                FormFlags = new PdfiumPdfFormFieldFlagsP { EnumValue = (int)field.FormFlags },
                FormType = field.FormType ?? "",
                FullName = field.FullName ?? "",
                MaxLength = field.MaxLength,
                Name = field.Name ?? "",
                ObjType = field.ObjType ?? "",
                ReadOnly = field.ReadOnly,
                RichText = field.RichText ?? "",
                Type = new PdfiumPdfFormFieldTypeP { EnumValue = (int)field.Type },
                Value = field.Value ?? ""
            };
            result.Choices.AddRange(field.Choices ?? Enumerable.Empty<string>());
            foreach (var annotation in field.Annotations ?? Enumerable.Empty<IFormFieldAnnotation>())
            {
                var widget = new PdfiumIFormFieldAnnotationP
                {
                    DocumentObject = new PdfiumIDocumentObjectP { ObjNum = annotation.ObjNum },
                    AnnotationObject = ToProto((IFormFieldAnnotationObject)annotation),
                    AppearanceState = annotation.AppearanceState ?? "",
                    AnnotationFlags = new PdfiumPdfAnnotationFlagsP { EnumValue = (int)annotation.AnnotationFlags },
                    OnAppearance = annotation.OnAppearance ?? "",
                    Javascript = annotation.Javascript ?? ""
                };
                widget.Appearances.AddRange(annotation.Appearances ?? Enumerable.Empty<string>());
                result.Annotations.Add(widget);
            }
            return result;
        }

        /// <summary>
        /// The uint page index is cast to int for the message.
        /// </summary>
        private static PdfiumIFormFieldAnnotationObjectP ToProto(IFormFieldAnnotationObject widget)
        {
            return new PdfiumIFormFieldAnnotationObjectP
            {
                PageIndex = (int)widget.PageIndex,
                X = widget.X,
                Y = widget.Y,
                Width = widget.Width,
                Height = widget.Height
            };
        }
    }
}

using IronSoftware.Pdfium;
using System;
using System.Collections.Generic;

namespace IronSoftware.Forms
{
    /// <summary>
    /// Represent Form Data Object in PDF document after processed by PDFium Engine
    /// </summary>
    public interface IFormFieldObject : IPdfDocumentObject
    {
        /// <summary>
        /// Gets the type of the object.
        /// </summary>
        /// <value>
        /// The type of the object.
        /// </value>
        string ObjType { get; }

        /// <summary>
        /// Gets the associated list of annotations.
        /// </summary>
        /// <value>
        /// The field annotation data.
        /// </value>
        List<IFormFieldAnnotation> Annotations { get; }

        /// <summary>
        /// Gets the form's type.  This could be combobox, text, listbox, checkbox, etc...
        /// </summary>
        /// <value>
        /// The form's type.
        /// </value>
        PdfFormFieldType Type { get; }

        /// <summary>
        /// Gets or sets the value of the form field.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        string Value { get; set; }

        /// <summary>
        /// Gets the Form Field Flags from <see cref="PdfFormFieldFlags"/>.
        /// </summary>
        /// <value>
        /// The Form Field Flags.
        /// </value>
        PdfFormFieldFlags FormFlags { get; }

        /// <summary>
        /// Gets a list of Choices for this form.  This is typically only available for the following <see cref="Type"/> s <see cref="PdfFormFieldType.ComboBox" />, <see cref="PdfFormFieldType.ListBox" />.  NULL is returned otherwise.
        /// </summary>
        /// <value>
        /// The choices.
        /// </value>
        List<string> Choices { get; }

        /// <summary>
        /// Gets the partial name or non-fully qualified name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        /// <remarks>This is equal to a nonfully qualified name in the Foxit SDK</remarks>
        string Name { get; set; }

        /// <summary>
        /// Gets the full name ( qualified name ) of this form.
        /// </summary>
        /// <value>
        /// The full name.
        /// </value>
        string FullName { get; }

        /// <summary>
        /// Gets the form field type.  Type could be combobox, text, etc...
        /// </summary>
        /// <value>
        /// The type as string.
        /// </value>
        string FormType { get; }

        /// <summary>
        /// Gets the default appearance of this form field.
        /// </summary>
        /// <value>
        /// The default appearance.
        /// </value>
        string DefaultAppearance { get; }

        /// <summary>
        /// Gets the max length.
        /// </summary>
        /// <value>
        /// The max length.
        /// </value>
        int MaxLength { get; set; }

        /// <summary>
        /// Gets a value indicating whether this <see cref="IFormFieldObject"/> is modifiable.
        /// </summary>
        /// <value>
        /// <c>true</c> if readonly; otherwise, <c>false</c>.
        /// </value>
        bool ReadOnly { get; set; }

        /// <summary>
        /// Gets or sets the rich text.
        /// </summary>
        /// <value>
        /// The rich text.
        /// </value>
        string RichText { get; set; }


    }
}

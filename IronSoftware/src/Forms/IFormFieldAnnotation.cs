using IronSoftware.Pdfium;
using System;
using System.Collections.Generic;

namespace IronSoftware.Forms
{
    /// <summary>
    /// Interface describes the actual element that could be visual from the PDF file.
    /// </summary>
    public interface IFormFieldAnnotation: IPdfDocumentObject, IFormFieldAnnotationObject
    {
        /// <summary>
        /// Gets the available and supported appearance modes.
        /// </summary>
        List<string> Appearances { get; }

        /// <summary>
        /// The appearance state.
        /// </summary>
        string AppearanceState { get; set; }

        /// <summary>
        /// Understaning PDF Annotation Flags
        /// See Pdf spec section 12.5.3 and table 165
        /// </summary>
        PdfAnnotationFlags AnnotationFlags { get; set; }

        /// <summary>
        /// The form field that belongs to this.
        /// </summary>
        IFormFieldObject FormField { get; set; }

        /// <summary>
        /// The on appearance.
        /// </summary>
        string OnAppearance { get; set; }

        /// <summary>
        /// The javascript annot.
        /// </summary>
        string Javascript { get; set; }
    }

    /// <summary>
    /// Defines the boundaries of this element.
    /// </summary>
    public interface IFormFieldAnnotationObject: IPdfDocumentObject
    {
        /// <summary>
        /// X Position.
        /// </summary>
        double X { get; set; }

        /// <summary>
        /// Y Position.
        /// </summary>
        double Y { get; set; }

        /// <summary>
        /// Width of this object.
        /// </summary>
        double Width { get; set; }

        /// <summary>
        /// Height of this object.
        /// </summary>
        double Height { get; set; }
    }
}

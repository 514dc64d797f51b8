/*
 * Holds an annotation's kind, position, size, name and contents as values fixed at construction.
 * One internal constructor copies them from the native interop struct and converts its string
 * pointers, and the other takes managed values and turns null text into empty strings.
 */
using IronPdf.Annotations;
using IronSoftware.Pdfium;
using System;

namespace IronPdf.Annotations
{
    /// <summary>
    /// Represents common properties of a PDF Annotation.
    /// </summary>
    public abstract class PdfAnnotation
    {
        public PdfAnnotationType Type { get; private set; }
        public double X { get; private set; }
        public double Y { get; private set; }
        public double Width { get; private set; }
        public double Height { get; private set; }

        public string Contents { get; private set; }
        public string Name { get; private set; }

        internal PdfAnnotation(PdfAnnotationStruct interopObj)
        {
            // The native integer is cast without a check, so a number outside the enum's range is
            // kept as an unnamed PdfAnnotationType value.
            Type = (PdfAnnotationType)interopObj.Type;

            X = interopObj.X;
            Y = interopObj.Y;
            Width = interopObj.Width;
            Height = interopObj.Height;

            Name = StringMarshaler.PointerToString(interopObj.Name);
            Contents = StringMarshaler.PointerToString(interopObj.Contents);
        }
        internal PdfAnnotation(PdfAnnotationType type, int x, int y, int width, int height, string name, string contents)
        {
            Type = type;
            X = x;
            Y = y;
            Width = width;
            Height = height;
            Name = name ?? string.Empty;
            Contents = contents ?? string.Empty;
        }
    }
}

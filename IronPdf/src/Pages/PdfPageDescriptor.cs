/*
 * Describes a PDF page by size, rotation and index without loading any page content. Height and
 * Width are held in millimetres, and PrintHeight and PrintWidth in points. A point value that was
 * never set is derived from the millimetre value, and the constructors taking points derive
 * millimetres the same way. Every content member (text, characters, lines, chunks, object model)
 * throws NotImplementedException.
 */
using System;
using IronSoftware;
using IronSoftware.Pdfium.Dom;
using IronPdf.Rendering;
using IronSoftware.Abstractions;
using IronSoftware.Pdfium.Helpers;

namespace IronPdf.Pages
{
    /// <summary>
    /// This class is an implementation of IPdfPage interface. It has only basic information, but never creates sizable default fields.
    /// </summary>
    /// <remarks>It may be used for getting basic information about a document when actual rendering or even enumerating text objects is not needed.
    /// So it is indended for internal use only. </remarks>
    internal class PdfPageDescriptor : IPdfPage
    {
        /// <summary>
        /// Stays zero unless a constructor sets point sizes, and zero triggers the conversion from
        /// Height in the getter.
        /// </summary>
        private double _printHeight;
        private double _printWidth;

        internal PdfPageDescriptor()
        {
        }

        /// <summary>
        /// Takes millimetres only, so PrintWidth and PrintHeight are computed from Width and Height
        /// on every read. Its parameter order is width then height, while the other constructors
        /// put height first.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Bindable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        internal PdfPageDescriptor(int pageIndex, double width, double height, PdfPageRotation pageRotation)
        {
            PageIndex = pageIndex;
            Height = height;
            Width = width;
            PageRotation = pageRotation;
        }

        /// <summary>
        /// Stores both unit systems as given, without checking that they agree with each other.
        /// </summary>
        internal PdfPageDescriptor(double heightMM, double widthMM, double heightPt, double widthPt, PdfPageRotation rotation)
        {
            Height = heightMM;
            Width = widthMM;
            PrintHeight = heightPt;
            PrintWidth = widthPt;
            PageRotation = rotation;
        }

        /// <summary>
        /// Point sizes are the source here, and the millimetre sizes are converted from them once
        /// at construction.
        /// </summary>
        internal PdfPageDescriptor(double heightPt, double widthPt, PdfPageRotation rotation)
        {
            PrintHeight = heightPt;
            PrintWidth = widthPt;
            Height = UnitConverter.ConvertPointToMM(PrintHeight);
            Width = UnitConverter.ConvertPointToMM(PrintWidth);
            PageRotation = rotation;
        }

        /// <summary>
        /// Same as the previous constructor but also records the page index, which otherwise stays
        /// 0.
        /// </summary>
        internal PdfPageDescriptor(double heightPt, double widthPt, PdfPageRotation rotation, int pageIndex)
        {
            PrintHeight = heightPt;
            PrintWidth = widthPt;
            Height = UnitConverter.ConvertPointToMM(PrintHeight);
            Width = UnitConverter.ConvertPointToMM(PrintWidth);
            PageRotation = rotation;
            PageIndex = pageIndex;
        }

        public double Height { get; private set; }
        public PdfPageRotation PageRotation { get; private set; }
        public double PrintHeight
        {
            // A stored value of zero or less counts as unset, so the getter converts from Height
            // instead.
            get => _printHeight > 0 ? _printHeight : UnitConverter.ConvertMMToPoint(Height);
            private set => _printHeight = value;
        }
        public double PrintWidth
        {
            get => _printWidth > 0 ? _printWidth : UnitConverter.ConvertMMToPoint(Width);
            private set => _printWidth = value;
        }
        public double Width { get; private set; }
        public int PageIndex { get; private set; }
        /// <summary>
        /// Any caller that needs page content must use a full page implementation, because every
        /// content member throws.
        /// </summary>
        public IPdfPageObjectModel ObjectModel => throw new System.NotImplementedException("Object model is not implemented for the basic descriptor class");
        public string Text => throw new System.NotImplementedException("Page text is not implemented for the basic descriptor class");
        public IPdfTextObjectCollection TextChunks => throw new System.NotImplementedException("Text chunks are not implemented for the basic descriptor class");

        public IDocumentCharCollection Characters => throw new System.NotImplementedException("Characters are not implemented for the basic descriptor class");

        public IPdfTextObjectCollection Lines => throw new System.NotImplementedException("Lines are not implemented for the basic descriptor class");
    }
}

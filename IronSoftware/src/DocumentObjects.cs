using System;
using System.Collections.Generic;
using IronSoftware.Pdfium;

namespace IronSoftware
{
    /// <summary>
    /// An object that lives in a document: which document, its PDF object number and its page.
    /// </summary>
    public interface IDocumentObject
    {
        IDocumentId DocumentId { get; set; }

        uint ObjNum { get; set; }

        uint PageIndex { get; set; }
    }

    public interface IBounded
    {
        System.Drawing.RectangleF BoundingBox { get; }
    }

    public interface ITransformable
    {
        System.Drawing.PointF Scale { get; }

        System.Drawing.PointF Translate { get; }

        MatrixStruct Matrix { get; }
    }

    /// <summary>
    /// Marks the document objects that are sent as JSON.
    /// </summary>
    public interface IJsonSerializable
    {
    }

    public interface IAnyImage
    {
        int Width { get; }

        int Height { get; }

        byte[] ExportBytesAsJpg();
    }

    public interface IDocumentFontObject : IDocumentObject
    {
        byte[] FontData { get; }

        float FontSize { get; }

        bool IsEmbedded { get; }

        string Name { get; }
    }

    public interface IDocumentTextObject : IDocumentObject, IBounded, ITransformable
    {
        string Contents { get; }

        System.Drawing.Color FillColor { get; }

        System.Drawing.Color StrokeColor { get; }

        TextRenderModes RenderMode { get; }

        float FontSize { get; }

        IDocumentFontObject Font { get; }
    }

    public interface IPdfTextObject : IDocumentTextObject, IPdfDocumentObject, IDisposable
    {
    }

    public interface IDocumentPathObject : IDocumentObject, IBounded, ITransformable
    {
        System.Drawing.Color FillColor { get; }

        System.Drawing.Color StrokeColor { get; }

        /// <summary>
        /// The fill rule: 0 none, 1 alternate (even-odd), 2 winding.
        /// </summary>
        int FillMode { get; }

        bool IsStroked { get; }

        List<IPathSegment> Segments { get; }
    }

    public interface IPathSegment
    {
        PathSegmentTypes Type { get; }

        bool IsClose { get; }

        System.Drawing.PointF Coordinate { get; }
    }

    public interface IDocumentImageObject : IDocumentObject
    {
        IAnyImage Image { get; }
    }

    /// <summary>
    /// The transformation matrix [A B C D E F] of a page object.
    /// </summary>
    public struct MatrixStruct
    {
        public double A;
        public double B;
        public double C;
        public double D;
        public double E;
        public double F;
    }

    /// <summary>
    /// Same values as the engine's path segment types.
    /// </summary>
    public enum PathSegmentTypes
    {
        Unknown = -1,
        LineTo = 0,
        BezierTo = 1,
        MoveTo = 2
    }

    /// <summary>
    /// Same values as the PDF text rendering modes (Tr operator).
    /// </summary>
    public enum TextRenderModes
    {
        Unknown = -1,
        Fill = 0,
        Stroke = 1,
        FillStroke = 2,
        Invisible = 3,
        FillClip = 4,
        StrokeClip = 5,
        FillStrokeClip = 6,
        Clip = 7
    }

    /// <summary>
    /// A font known only by its properties, not (yet) tied to a font object of a document.
    /// </summary>
    public class FontObject : IDocumentFontObject
    {
        public IDocumentId DocumentId { get; set; }

        public uint ObjNum { get; set; }

        public uint PageIndex { get; set; }

        public byte[] FontData { get; set; }

        public float FontSize { get; set; }

        public bool IsEmbedded { get; set; }

        public string Name { get; set; }
    }
}

namespace IronSoftware.Abstractions
{
    public interface IDocumentPage<T>
    {
        int PageIndex { get; }

        T ObjectModel { get; }
    }

    public interface IDocumentPageWithDimensions
    {
        /// <summary>
        /// Millimetres.
        /// </summary>
        double Width { get; }

        /// <summary>
        /// Millimetres.
        /// </summary>
        double Height { get; }
    }
}

namespace IronSoftware.Pdfium.Dom
{
    public interface IPdfPageObjectModel
    {
    }

    public interface IPdfTextObjectCollection
    {
    }
}

using IronSoftware;

namespace IronPdf.Annotations
{
    public interface IAnnotation
    {
        /// <summary>
        /// Only the index, DocumentId, Contents and Title are settable; position and size are
        /// fixed.
        /// </summary>
        int AnnotationIndex { get; set; }
        IDocumentId DocumentId { get; set; }
        int PageIndex { get; }
        int X { get; }
        int Y { get; }
        int Width { get; }
        int Height { get; }
        string Contents { get; set; }
        string Title { get; set; }
    }
}

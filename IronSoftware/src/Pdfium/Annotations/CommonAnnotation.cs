using IronPdf.Annotations;

namespace IronSoftware.Pdfium.Annotations
{
    /// <summary>
    /// A text annotation read back from a document by its index: title and contents only, the
    /// engine reports no rectangle for it.
    /// </summary>
    internal class CommonAnnotation : IAnnotation
    {
        public int AnnotationIndex { get; set; }
        public IDocumentId DocumentId { get; set; }
        public int PageIndex { get; }
        public int X => 0;
        public int Y => 0;
        public int Width => 0;
        public int Height => 0;
        public string Contents { get; set; }
        public string Title { get; set; }

        internal CommonAnnotation(IDocumentId documentId, int pageIndex, int annotationIndex, string title, string contents)
        {
            DocumentId = documentId;
            PageIndex = pageIndex;
            AnnotationIndex = annotationIndex;
            Title = title;
            Contents = contents;
        }
    }
}

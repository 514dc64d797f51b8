using IronSoftware;

namespace IronPdf.Annotations
{
    /// <summary>
    /// A text annotation to add or edit, with its rectangle on the page.
    /// </summary>
    public class TextAnnotation : IAnnotation
    {
        public TextAnnotation(int pageIndex, int x, int y, int width, int height)
        {
            PageIndex = pageIndex;
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public int AnnotationIndex { get; set; }

        public IDocumentId DocumentId { get; set; }

        public int PageIndex { get; }

        public int X { get; }

        public int Y { get; }

        public int Width { get; }

        public int Height { get; }

        public string Contents { get; set; }

        public string Title { get; set; }
    }
}

using IronPdf.Rendering;
using IronSoftware.Abstractions;
using IronSoftware.Pdfium.Dom;

namespace IronPdf.Pages
{
    /// <summary>
    /// Width and Height come from IDocumentPageWithDimensions. PdfPageDescriptor fills them in
    /// millimetres, while PrintWidth and PrintHeight carry points.
    /// </summary>
    public interface IPdfPage : IDocumentPage<IPdfPageObjectModel>, IDocumentPageWithDimensions
    {
        IDocumentCharCollection Characters { get; }
        IPdfTextObjectCollection Lines { get; }
        PdfPageRotation PageRotation { get; }
        /// <summary>
        /// Pdf point width
        /// </summary>
        /// <remarks>Unlike <see cref="IDocumentPageWithDimensions.Width"/>, this property provides unmodified point width</remarks>
        double PrintWidth { get; }

        /// <summary>
        /// Pdf point height
        /// </summary>
        /// <remarks>Unlike <see cref="IDocumentPageWithDimensions.Height"/>, this property provides unmodified point height</remarks>
        double PrintHeight { get; }
        string Text { get; }
        IPdfTextObjectCollection TextChunks { get; }
    }
}

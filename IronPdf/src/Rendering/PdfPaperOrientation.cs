using System.ComponentModel;

namespace IronPdf.Rendering
{
    /// <summary>
    /// Defines the paper orientation of rendered PDFs as either Portrait or Landscape.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Bindable(false)]
    [Browsable(false)]
    public enum PdfPaperOrientation
    {
        /// <summary>
        /// Sets PDF page orientation as portrait. This is the default and preferred setting.
        /// </summary>
        Portrait = 0,
        /// <summary>
        /// Sets PDF page orientation as landscape.
        /// </summary>
        Landscape = 1
    }
}

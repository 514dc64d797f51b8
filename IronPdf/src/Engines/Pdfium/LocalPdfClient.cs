using IronSoftware.Pdfium;

namespace IronPdf.Engines.Pdfium
{
    /// <summary>
    /// The PDF client of this process: drives the native engine deployed beside the application.
    /// </summary>
    public class LocalPdfClient : PdfClient<PdfiumEngineDeployment>
    {
        public LocalPdfClient() : base(true)
        {
        }
    }
}

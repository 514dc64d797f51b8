using IronSoftware.Deployment;

namespace IronPdf.Engines.Pdfium
{
    /// <summary>
    /// The package the PDF engine's native library is built against (libpdfium).
    /// </summary>
    public class PdfiumVersionFactory : BaseVersionFactory
    {
        public override string GetExpectedNuGetName()
        {
            return "bblanchon.PDFium.Linux";
        }

        public override string GetExpectedNuGetVersion()
        {
            return "158.0.8111";
        }
    }
}

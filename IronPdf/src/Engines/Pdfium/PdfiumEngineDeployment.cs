using IronSoftware.Pdfium;

namespace IronPdf.Engines.Pdfium
{
    /// <summary>
    /// Deployment of the native PDF engine library "PdfiumEngine" (PdfiumEngine.so in
    /// runtimes/&lt;platform&gt;-&lt;arch&gt;/native below the install directory).
    /// </summary>
    public class PdfiumEngineDeployment : PdfiumDeploymentBase
    {
        public PdfiumEngineDeployment(string installDirectory) : base("PdfiumEngine", installDirectory)
        {
        }
    }
}

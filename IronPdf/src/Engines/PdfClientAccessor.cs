using IronSoftware.Pdfium;
using Ninject;

namespace IronPdf.Engines
{
    /// <summary>
    /// Reaches the process's PDF client through the kernel.
    /// </summary>
    public class PdfClientAccessor
    {
        public IPdfClient PdfClient => NinjectKernelFactory.Kernel.Get<IPdfClient>();
    }
}

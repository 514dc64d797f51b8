using IronPdf.Engines;
using IronPdf.Engines.Chrome;
using Ninject;

namespace IronPdf
{
    public class ChromePdfRenderer
    {
        /// <summary>
        /// Forgets every cookie given to the renderer.
        /// </summary>
        public void ClearCookies()
        {
            NinjectKernelFactory.Kernel.Get<IChromeClient>().ClearCookies();
        }
    }
}

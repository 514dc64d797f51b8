/*
 * Builds one Ninject kernel the first time it is needed, under a lock, and binds the Pdfium and
 * Chrome client interfaces as singletons. Every caller of Kernel therefore shares one kernel and
 * one instance of each engine.
 */
using IronPdf.Engines.Chrome;
using IronPdf.Engines.Pdfium;
using IronSoftware.Pdfium;
using Ninject;

namespace IronPdf.Engines
{
    /// <summary>
    /// The one kernel of the process: it hands out the engines, each made once.
    /// </summary>
    public static class NinjectKernelFactory
    {
        private static readonly object Lock = new object();
        private static IKernel _kernel;

        public static IKernel Kernel
        {
            get
            {
                // Every read takes the lock, so two first callers cannot build two kernels.
                lock (Lock)
                {
                    if (_kernel == null)
                    {
                        // Extensions are not loaded automatically, so only the two bindings below
                        // exist.
                        var kernel = new StandardKernel(new NinjectSettings { LoadExtensions = false });
                        kernel.Bind<IPdfClient>().To<LocalPdfClient>().InSingletonScope();
                        kernel.Bind<IChromeClient>().To<ChromeClient>().InSingletonScope();
                        _kernel = kernel;
                    }
                    return _kernel;
                }
            }
        }
    }
}

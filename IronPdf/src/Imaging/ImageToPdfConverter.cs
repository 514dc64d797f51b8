using System.Collections.Generic;
using IronPdf.Engines;
using IronPdf.Engines.Chrome;
using Ninject;

namespace IronPdf.Imaging
{
    public static class ImageToPdfConverter
    {
        /// <summary>
        /// A document of the images (encoded bytes with their file type), laid out by the renderer.
        /// </summary>
        public static PdfDocument ImageByteToPdf(IEnumerable<(byte[] filebytes, string type)> images, ImageBehavior behavior, ChromePdfRenderOptions options)
        {
            return NinjectKernelFactory.Kernel.Get<IChromeClient>().RenderPDFFromImages(null, images, behavior, options);
        }
    }
}

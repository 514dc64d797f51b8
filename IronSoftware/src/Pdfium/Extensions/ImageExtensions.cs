using System;
using System.Runtime.InteropServices;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;

namespace IronSoftware.Pdfium.Extensions
{
    /// <summary>
    /// Pixel access for handing images to the engine: rows top to bottom, 4 bytes per pixel in
    /// R, G, B, A order, no padding between rows.
    /// </summary>
    internal static class ImageExtensions
    {
        internal static int GetStride(this Image<Rgba32> image)
        {
            return image.Width * 4;
        }

        /// <summary>
        /// A native copy of the pixels; the caller releases it with Marshal.FreeHGlobal.
        /// </summary>
        internal static IntPtr GetFirstPixelData(this Image<Rgba32> image)
        {
            var pixels = new byte[image.GetStride() * image.Height];
            image.CopyPixelDataTo(pixels);
            var pointer = Marshal.AllocHGlobal(pixels.Length);
            Marshal.Copy(pixels, 0, pointer, pixels.Length);
            return pointer;
        }

        /// <summary>
        /// One alpha byte per pixel; throws NotSupportedException when the image is fully opaque,
        /// as there is no transparency to pass on.
        /// </summary>
        internal static byte[] ExtractAlphaData(this Image<Rgba32> image)
        {
            var pixels = new Rgba32[image.Width * image.Height];
            image.CopyPixelDataTo(pixels);
            var alpha = new byte[pixels.Length];
            var transparent = false;
            for (var i = 0; i < pixels.Length; i++)
            {
                alpha[i] = pixels[i].A;
                transparent |= alpha[i] != 255;
            }
            if (!transparent)
            {
                throw new NotSupportedException("The image has no transparency");
            }
            return alpha;
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using IronSoftware.Drawing;

namespace IronPdf.Imaging
{
    public static class ImageHelpers
    {
        /// <summary>
        /// Each image encoded as PNG, with its file type.
        /// </summary>
        public static List<(byte[] Bytes, string FileType)> PrepareImageByteArraysWithFileFormats(IEnumerable<AnyBitmap> images)
        {
            return images.Select(image => (image.GetBytes(), "png")).ToList();
        }
    }
}

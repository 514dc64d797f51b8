using System.IO;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;

namespace IronSoftware.Drawing
{
    /// <summary>
    /// A decoded image of any format ImageSharp reads, held as 32-bit RGBA pixels.
    /// </summary>
    public class AnyBitmap : IAnyImage
    {
        private readonly Image<Rgba32> _image;

        public AnyBitmap(byte[] bytes)
        {
            _image = Image.Load<Rgba32>(bytes);
        }

        public int Width => _image.Width;

        public int Height => _image.Height;

        public static AnyBitmap FromBytes(byte[] bytes)
        {
            return new AnyBitmap(bytes);
        }

        public static AnyBitmap FromFile(string path)
        {
            return new AnyBitmap(File.ReadAllBytes(path));
        }

        public static AnyBitmap FromStream(Stream stream)
        {
            using (var ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                return new AnyBitmap(ms.ToArray());
            }
        }

        public byte[] ExportBytesAsJpg()
        {
            using (var ms = new MemoryStream())
            {
                _image.SaveAsJpeg(ms);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Gives a copy, so the caller may change or dispose it freely.
        /// </summary>
        public static explicit operator Image<Rgba32>(AnyBitmap bitmap)
        {
            return bitmap._image.Clone();
        }
    }
}

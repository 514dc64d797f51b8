using System.Collections.Generic;
using System.IO;
using System.Linq;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Formats;
using SixLabors.ImageSharp.Formats.Jpeg;
using SixLabors.ImageSharp.Formats.Png;
using SixLabors.ImageSharp.Formats.Tiff;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing;

namespace IronSoftware.Drawing
{
    /// <summary>
    /// A decoded image of any format ImageSharp reads, held as 32-bit RGBA pixels. It is saved in
    /// the format it was read from (PNG for an image made from pixels).
    /// </summary>
    public class AnyBitmap : IAnyImage
    {
        private readonly Image<Rgba32> _image;
        private readonly IImageFormat _format;

        public AnyBitmap(byte[] bytes)
        {
            _image = Image.Load<Rgba32>(bytes, out _format);
        }

        public AnyBitmap(Stream stream)
        {
            _image = Image.Load<Rgba32>(stream, out _format);
        }

        private AnyBitmap(Image<Rgba32> image, IImageFormat format)
        {
            _image = image;
            _format = format;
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

        /// <summary>
        /// One TIFF image holding the images as its frames, in order. Frames share one size, so
        /// each image is centred unscaled on a white canvas of the largest width and height.
        /// </summary>
        public static AnyBitmap CreateMultiFrameTiff(IEnumerable<AnyBitmap> images)
        {
            var list = images.ToList();
            var size = new Size(list.Max(i => i.Width), list.Max(i => i.Height));
            var frames = list.Select(i => i._image.Clone(x => x.Resize(new ResizeOptions { Size = size, Mode = ResizeMode.BoxPad, PadColor = SixLabors.ImageSharp.Color.White }))).ToList();
            var tiff = frames[0];
            foreach (var frame in frames.Skip(1))
            {
                tiff.Frames.AddFrame(frame.Frames.RootFrame);
            }
            return new AnyBitmap(tiff, TiffFormat.Instance);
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
        /// The image encoded in its own format.
        /// </summary>
        public byte[] GetBytes()
        {
            return Encode(75);
        }

        /// <summary>
        /// The image encoded in the format; quality (1-100) applies when that format is JPEG.
        /// </summary>
        public MemoryStream ToStream(ImageFormat format, int quality)
        {
            return new MemoryStream(Encode(quality));
        }

        private byte[] Encode(int quality)
        {
            var encoder = Configuration.Default.ImageFormatsManager.FindEncoder(_format ?? PngFormat.Instance);
            if (encoder is JpegEncoder)
            {
                encoder = new JpegEncoder { Quality = quality };
            }
            using (var ms = new MemoryStream())
            {
                _image.Save(ms, encoder);
                return ms.ToArray();
            }
        }

        public enum ImageFormat
        {
            /// <summary>
            /// The image's own format.
            /// </summary>
            Default
        }

        /// <summary>
        /// Gives a copy, so the caller may change or dispose it freely.
        /// </summary>
        public static implicit operator Image<Rgba32>(AnyBitmap bitmap)
        {
            return bitmap._image.Clone();
        }

        /// <summary>
        /// Takes a copy of the pixels; saved as PNG.
        /// </summary>
        public static explicit operator AnyBitmap(Image<Rgba32> image)
        {
            return new AnyBitmap(image.Clone(), PngFormat.Instance);
        }
    }
}

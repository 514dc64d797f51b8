/*
 * Reads assets embedded in this assembly (a color profile, a font and three watermark images) by
 * finding the first manifest resource name that ends with a known file name, ignoring case, and
 * also offers a string hash and an invariant case-insensitive comparison. The stream getters open
 * a new stream on every call, which the caller must dispose. The watermark getters load their
 * image once, keep it in a static field and hand that same object to every later caller, taking
 * one shared lock so the images load one at a time.
 */
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Image = SixLabors.ImageSharp.Image;
using IronSoftware.Pdfium.Deployment;

namespace IronSoftware.Pdfium.Extensions
{
    internal static class Util
    {
        /// <summary>
        /// Starts at 23, then for each character multiplies by 31 and adds the character code,
        /// wrapping on overflow in an unchecked context. For "ab": 23*31+97 = 810, then 810*31+98 =
        /// 25208. Null and the empty string both give 23.
        /// </summary>
        internal static int Hash(this string text)
        {
            int hash = 23;
            if (text == null)
            {
                return hash;
            }

            foreach (char c in text)
            {
                hash = (hash * 31) + c;
            }
            return hash;
        }

        internal static System.IO.Stream GetColorProfile()
        {
            var assembly = typeof(IPdfClient).Assembly;
            var resources = assembly.GetManifestResourceNames();
            // First throws InvalidOperationException when no resource name ends with the file
            // name; if several do, the earliest one listed wins.
            var rsrcCanvasBase = resources.First(n => n.EndsWith("srgb.icc", StringComparison.OrdinalIgnoreCase));

            return assembly.GetManifestResourceStream(rsrcCanvasBase);
        }

        internal static bool EqualsIgnoreCase(string s1, string s2)
        {
            // Compares under the invariant culture, so the result does not depend on the current
            // thread's culture setting.
            return CultureInfo.InvariantCulture.CompareInfo.Compare(s1, s2, CompareOptions.IgnoreCase) == 0;
        }

        /// <summary>
        /// Used only as the target of lock statements, which take its monitor rather than acquiring
        /// the operating-system mutex; the three image getters share it.
        /// </summary>
        private static readonly System.Threading.Mutex _mutex = new System.Threading.Mutex();

        private static Image<Rgba32> _waterMarkImage = null;
        internal static Image<Rgba32> GetDeveloperWatermark()
        {
            // Checking and filling the cache inside the lock means concurrent first callers load
            // the image at most once. If loading throws, the field stays null and the next call
            // tries again.
            lock (_mutex)
            {
                if (_waterMarkImage is not null)
                {
                    return _waterMarkImage; // image already loaded
                }
                var assembly = typeof(IPdfClient).Assembly;
                // An unrecognized or unset language name falls back to the same file as "csharp".
                string filename = ExternalSettings.GetProgrammingLanguage() switch
                {
                    "csharp" => "watermark.development.png",
                    "java" => "watermark.development.java.png",
                    "python" => "watermark.development.python.png",
                    "nodejs" => "watermark.development.nodejs.png",
                    _ => "watermark.development.png",
                };
                var rsrcPdfExtWatermarkName = assembly.GetManifestResourceNames().First(n => n.EndsWith(filename, StringComparison.OrdinalIgnoreCase));
                using (var resourceStream = assembly.GetManifestResourceStream(rsrcPdfExtWatermarkName))
                {
                    // CloneAs converts the decoded image to 32-bit RGBA pixels, whatever format
                    // the file was stored in.
                    _waterMarkImage = Image.Load(assembly.GetManifestResourceStream(rsrcPdfExtWatermarkName)).CloneAs<Rgba32>();
                }
                return _waterMarkImage;
            }
        }

        internal static System.IO.Stream GetEmbeddingFontFile()
        {
            var assembly = typeof(IPdfClient).Assembly;
            var resources = assembly.GetManifestResourceNames();
            var fontFile = resources.First(n => n.EndsWith("Helvetica.ttf", StringComparison.OrdinalIgnoreCase));

            return assembly.GetManifestResourceStream(fontFile);
        }

        private static Image<Rgba32> _waterMarkTile = null;
        internal static Image<Rgba32> GetFullDeploymentTiles()
        {
            lock (_mutex)
            {
                if (_waterMarkTile is not null)
                {
                    return _waterMarkTile; // image already loaded
                }
                var assembly = typeof(IPdfClient).Assembly;
                // Unlike the two other watermarks, the tile's file name does not depend on the
                // programming language.
                var filename = "watermark.deployment.tile.png";
                var rsrcPdfExtWatermarkName = assembly.GetManifestResourceNames().First(n => n.EndsWith(filename, StringComparison.OrdinalIgnoreCase));
                using (var resourceStream = assembly.GetManifestResourceStream(rsrcPdfExtWatermarkName))
                {
                    _waterMarkTile = Image.Load(assembly.GetManifestResourceStream(rsrcPdfExtWatermarkName)).CloneAs<Rgba32>();
                }
                return _waterMarkTile;
            }
        }

        private static Image<Rgba32> _waterMarkFullImage = null;
        internal static Image<Rgba32> GetFullDeploymentWatermark()
        {
            lock (_mutex)
            {
                if (_waterMarkFullImage is not null)
                {
                    return _waterMarkFullImage; // image already loaded
                }
                var assembly = typeof(IPdfClient).Assembly;
                string filename = ExternalSettings.GetProgrammingLanguage() switch
                {
                    "csharp" => "watermark.deployment.png",
                    "java" => "watermark.deployment.java.png",
                    "python" => "watermark.deployment.python.png",
                    "nodejs" => "watermark.deployment.nodejs.png",
                    _ => "watermark.deployment.png",
                };
                var rsrcPdfExtWatermarkName = assembly.GetManifestResourceNames().First(n => n.EndsWith(filename, StringComparison.OrdinalIgnoreCase));
                using (var resourceStream = assembly.GetManifestResourceStream(rsrcPdfExtWatermarkName))
                {
                    _waterMarkFullImage = Image.Load(assembly.GetManifestResourceStream(rsrcPdfExtWatermarkName)).CloneAs<Rgba32>();
                }
                return _waterMarkFullImage;
            }
        }
    }
}

using System.IO;
using System.IO.Compression;

namespace IronSoftware.Deployment
{
    public static class ZipManager
    {
        /// <summary>
        /// Extracts every entry below toPath, replacing files already there.
        /// </summary>
        public static void UnzipStreamTo(Stream stream, string toPath)
        {
            Directory.CreateDirectory(toPath);
            using (var archive = new ZipArchive(stream, ZipArchiveMode.Read, true))
            {
                archive.ExtractToDirectory(toPath, true);
            }
        }
    }
}

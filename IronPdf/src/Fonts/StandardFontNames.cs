using System;
using System.Linq;

namespace IronPdf.Fonts
{
    /// <summary>
    /// The PDF names of the 14 standard fonts, in StandardFont order.
    /// </summary>
    internal static class StandardFontNames
    {
        private static readonly string[] Names =
        {
            "Courier", "Courier-Bold", "Courier-BoldOblique", "Courier-Oblique",
            "Helvetica", "Helvetica-Bold", "Helvetica-BoldOblique", "Helvetica-Oblique",
            "Times-Roman", "Times-Bold", "Times-BoldItalic", "Times-Italic",
            "Symbol", "ZapfDingbats"
        };

        internal static string ToFontName(this StandardFont font)
        {
            return Names[(int)font];
        }

        /// <summary>
        /// The PDF name of the standard font the text names, or null. Case, spaces, hyphens and
        /// underscores are ignored, and both the PDF name and the StandardFont name are accepted:
        /// "helvetica bold", "HelveticaBold" and "Helvetica-Bold" all give "Helvetica-Bold".
        /// </summary>
        internal static string GetStandardFontName(this string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                return null;
            }

            var key = Normalize(name);
            foreach (StandardFont font in Enum.GetValues(typeof(StandardFont)))
            {
                if (Normalize(font.ToString()) == key || Normalize(font.ToFontName()) == key)
                {
                    return font.ToFontName();
                }
            }
            return null;
        }

        private static string Normalize(string name)
        {
            return new string(name.Where(c => !char.IsWhiteSpace(c) && c != '-' && c != '_').ToArray()).ToLowerInvariant();
        }
    }
}

using System.Collections.Generic;
using IronPdf.Fonts;
using IronPdf.Rendering;
using IronSoftware.Drawing;

namespace IronPdf
{
    /// <summary>
    /// How HTML is laid out on PDF pages. Lengths in millimetres.
    /// </summary>
    public class ChromePdfRenderOptions : IHeaderFooter
    {
        public PdfPaperSize PaperSize { get; set; } = PdfPaperSize.A4;

        /// <summary>
        /// Used when PaperSize is Custom.
        /// </summary>
        public double CustomPaperWidth { get; set; }

        public double CustomPaperHeight { get; set; }

        public PdfPaperOrientation PaperOrientation { get; set; } = PdfPaperOrientation.Portrait;

        public double MarginTop { get; set; } = 25;

        public double MarginBottom { get; set; } = 25;

        public double MarginLeft { get; set; } = 25;

        public double MarginRight { get; set; } = 25;

        /// <summary>
        /// The number of the first page, for {page} in headers and footers.
        /// </summary>
        public int FirstPageNumber { get; set; } = 1;

        /// <summary>
        /// The document's title; the HTML's own title when null.
        /// </summary>
        public string Title { get; set; }

        public ITextHeaderFooter TextHeader { get; set; }

        public ITextHeaderFooter TextFooter { get; set; }

        public HtmlHeaderFooter HtmlHeader { get; set; }

        public HtmlHeaderFooter HtmlFooter { get; set; }
    }

    /// <summary>
    /// A header or footer of text in three places; the texts may hold {page}, {total-pages}, {url},
    /// {date}, {time}, {html-title} and {pdf-title}.
    /// </summary>
    public class TextHeaderFooter : ITextHeaderFooter
    {
        public string LeftText { get; set; }

        public string CenterText { get; set; }

        public string RightText { get; set; }

        public bool DrawDividerLine { get; set; }

        public Color DrawDividerLineColor { get; set; } = Color.Black;

        public PdfFont Font { get; set; } = new PdfFont(StandardFont.Helvetica);

        public double FontSize { get; set; } = 12;

        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    /// <summary>
    /// A header or footer rendered from an HTML fragment, which may hold the same tags as a
    /// TextHeaderFooter's texts.
    /// </summary>
    public class HtmlHeaderFooter
    {
        public string HtmlFragment { get; set; }

        /// <summary>
        /// Resolves the fragment's relative links.
        /// </summary>
        public string BaseUrl { get; set; }

        /// <summary>
        /// Millimetres; the fragment's own height when null.
        /// </summary>
        public int? MaxHeight { get; set; }

        public bool DrawDividerLine { get; set; }

        public Color DrawDividerLineColor { get; set; } = Color.Black;

        public bool LoadStylesAndCSSFromMainHtmlDocument { get; set; }
    }

    /// <summary>
    /// What a renderer sends when it fetches a URL.
    /// </summary>
    public class ChromeHttpLoginCredentials
    {
        public bool EnableCookies { get; set; }

        public Dictionary<string, string> CustomCookies { get; set; } = new Dictionary<string, string>();

        public string NetworkUsername { get; set; }

        public string NetworkPassword { get; set; }
    }
}

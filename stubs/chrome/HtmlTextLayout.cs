// Stand-in for the Chrome renderer (part of stubs/chrome): the plain layout it uses. HTML is reduced to
// its text and images (no styles, no scripts), the text is word-wrapped in Courier, the standard font
// whose every glyph is 0.6 em wide, and laid out top to bottom on pages through the PDF client.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using IronPdf.Fonts;
using IronSoftware;
using IronSoftware.Drawing;
using IronSoftware.Pdfium;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using Color = IronSoftware.Drawing.Color;

namespace IronPdf.Engines.Chrome
{
    internal static class HtmlTextLayout
    {
        internal const double FontSize = 12;
        internal const double LineSpacing = 1.2;
        private const double GlyphWidth = 0.6;

        /// <summary>
        /// CSS pixels (96 per inch) to points (72 per inch).
        /// </summary>
        internal const double PixelToPoint = 0.75;

        internal static readonly PdfFont Font = new PdfFont(StandardFont.Courier);

        private static readonly Regex Hidden = new Regex(@"<!--.*?-->|<(script|style|head)\b.*?</\1\s*>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
        private static readonly Regex Title = new Regex(@"<title[^>]*>(.*?)</title\s*>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
        private static readonly Regex Tag = new Regex(@"<(/?)([a-zA-Z][a-zA-Z0-9]*)([^>]*)>");
        private static readonly Regex Src = new Regex(@"\bsrc\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+))", RegexOptions.IgnoreCase);

        private static readonly HashSet<string> Blocks = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "p", "div", "br", "hr", "h1", "h2", "h3", "h4", "h5", "h6", "li", "ul", "ol", "tr", "table", "pre",
            "blockquote", "section", "article", "header", "footer", "body", "html"
        };

        /// <summary>
        /// The HTML's blocks in order: a paragraph of text (Src null) or an image (the img's src).
        /// </summary>
        internal static List<(string Text, string Src)> Parse(string html, out string title)
        {
            html ??= "";
            var match = Title.Match(html);
            title = match.Success ? Collapse(match.Groups[1].Value) : null;

            var blocks = new List<(string Text, string Src)>();
            var text = new StringBuilder();
            void Flush()
            {
                var paragraph = Collapse(text.ToString());
                if (paragraph.Length > 0)
                {
                    blocks.Add((paragraph, null));
                }
                text.Clear();
            }

            var body = Hidden.Replace(html, " ");
            var position = 0;
            foreach (Match tag in Tag.Matches(body))
            {
                text.Append(body, position, tag.Index - position);
                position = tag.Index + tag.Length;
                if (tag.Groups[2].Value.Equals("img", StringComparison.OrdinalIgnoreCase))
                {
                    Flush();
                    var src = Src.Match(tag.Groups[3].Value);
                    if (src.Success)
                    {
                        blocks.Add((null, WebUtility.HtmlDecode(src.Groups[1].Value + src.Groups[2].Value + src.Groups[3].Value)));
                    }
                }
                else if (Blocks.Contains(tag.Groups[2].Value))
                {
                    Flush();
                }
            }
            text.Append(body, position, body.Length - position);
            Flush();
            return blocks;
        }

        /// <summary>
        /// The text of an HTML fragment, one line per block.
        /// </summary>
        internal static List<string> TextLines(string html)
        {
            return Parse(html, out _).Where(b => b.Text != null).Select(b => b.Text).ToList();
        }

        private static string Collapse(string text)
        {
            return Regex.Replace(WebUtility.HtmlDecode(text), @"\s+", " ").Trim();
        }

        internal static double TextWidth(string text, double fontSize)
        {
            return text.Length * GlyphWidth * fontSize;
        }

        /// <summary>
        /// The text word-wrapped into lines no wider than width points; longer words are cut.
        /// </summary>
        internal static List<string> Wrap(string text, double width, double fontSize)
        {
            var max = Math.Max(1, (int)(width / (GlyphWidth * fontSize)));
            var lines = new List<string>();
            var line = "";
            foreach (var word in text.Split(' ', StringSplitOptions.RemoveEmptyEntries))
            {
                var rest = word;
                while (rest.Length > max)
                {
                    if (line.Length > 0)
                    {
                        lines.Add(line);
                        line = "";
                    }
                    lines.Add(rest.Substring(0, max));
                    rest = rest.Substring(max);
                }
                if (rest.Length == 0)
                {
                    continue;
                }
                if (line.Length == 0)
                {
                    line = rest;
                }
                else if (line.Length + 1 + rest.Length <= max)
                {
                    line += " " + rest;
                }
                else
                {
                    lines.Add(line);
                    line = rest;
                }
            }
            if (line.Length > 0)
            {
                lines.Add(line);
            }
            return lines;
        }

        /// <summary>
        /// The blocks as lines of text and images, each with its size in points, fitted to a box of
        /// width x height points. Images that cannot be loaded or decoded are left out, as a
        /// browser shows nothing for them.
        /// </summary>
        internal static List<(string Line, Image<Rgba32> Image, double Width, double Height)> Layout(
            List<(string Text, string Src)> blocks, double width, double height, Func<string, byte[]> loadAsset)
        {
            var items = new List<(string Line, Image<Rgba32> Image, double Width, double Height)>();
            foreach (var block in blocks)
            {
                if (block.Text != null)
                {
                    items.AddRange(Wrap(block.Text, width, FontSize).Select(line => (line, (Image<Rgba32>)null, TextWidth(line, FontSize), FontSize * LineSpacing)));
                    continue;
                }

                Image<Rgba32> image;
                try
                {
                    image = Image.Load<Rgba32>(loadAsset(block.Src));
                }
                catch (Exception)
                {
                    continue;
                }
                var w = image.Width * PixelToPoint;
                var h = image.Height * PixelToPoint;
                var scale = Math.Min(1, Math.Min(width / w, height / h));
                items.Add((null, image, w * scale, h * scale));
            }
            return items;
        }

        /// <summary>
        /// A new document of pages width x height points holding the items top to bottom inside the
        /// margins (points), a new page begun where the next item does not fit.
        /// </summary>
        internal static IDocumentId Draw(IPdfClient client, List<(string Line, Image<Rgba32> Image, double Width, double Height)> items,
            double width, double height, double marginLeft, double marginTop, double marginBottom)
        {
            var document = client.OpenEmptyDocument(width, height);
            var page = 0;
            var y = height - marginTop;
            var pageEmpty = true;
            foreach (var item in items)
            {
                if (!pageEmpty && y - item.Height < marginBottom)
                {
                    client.AddPage(document, width, height);
                    page++;
                    y = height - marginTop;
                }
                pageEmpty = false;
                y -= item.Height;
                if (item.Image != null)
                {
                    client.DrawImage(document, item.Image, page, marginLeft, y, item.Width, item.Height);
                    item.Image.Dispose();
                }
                else
                {
                    client.DrawText(document, item.Line, Font, FontSize, page, marginLeft, Math.Max(0, y + 0.25 * FontSize), Color.Black, 1, 0);
                }
            }
            return document;
        }
    }
}

/*
 * Builds Chrome render options, login credentials, rectangles and lengths from Dalranor messages.
 * Optional scalars are copied only when their Has flag is set, and enum wrappers only when
 * present, so a zero sent on purpose stays distinct from an absent value. Private overloads build
 * headers and footers, and they return null for absent messages.
 */
using Dalranor;
using IronPdf.Editing;
using IronPdf.Fonts;
using IronPdf.Rendering;
using IronSoftware;
using IronSoftware.Drawing;
using IronSoftware.Pdfium;

namespace IronPdf.GrpcLayer.Converters
{
    /// <summary>
    /// Rendering options. What a client leaves unset keeps the default of ChromePdfRenderOptions.
    /// </summary>
    public static class RenderingConverter
    {
        /// <summary>
        /// A text header or footer's font is one of the document's fonts (client and document
        /// given) or a standard font by name.
        /// </summary>
        public static ChromePdfRenderOptions FromProto(this ChromePdfRenderOptionsP options, IPdfClient client, IDocumentId document = null)
        {
            var result = new ChromePdfRenderOptions();
            // A null message yields the default options unchanged.
            if (options == null)
            {
                return result;
            }
            // Paper size and orientation are cast from their numbers without a range check.
            if (options.PaperSize != null) result.PaperSize = (PdfPaperSize)options.PaperSize.EnumValue;
            if (options.HasCustomPaperWidth) result.CustomPaperWidth = options.CustomPaperWidth;
            if (options.HasCustomPaperHeight) result.CustomPaperHeight = options.CustomPaperHeight;
            if (options.PaperOrientation != null) result.PaperOrientation = (PdfPaperOrientation)options.PaperOrientation.EnumValue;
            if (options.HasMarginTop) result.MarginTop = options.MarginTop;
            if (options.HasMarginBottom) result.MarginBottom = options.MarginBottom;
            if (options.HasMarginLeft) result.MarginLeft = options.MarginLeft;
            if (options.HasMarginRight) result.MarginRight = options.MarginRight;
            if (options.HasFirstPageNumber) result.FirstPageNumber = options.FirstPageNumber;
            if (options.HasTitle) result.Title = options.Title;
            // Headers and footers are always assigned, so an absent one replaces the default with
            // null.
            result.TextHeader = FromProto(options.TextHeader, client, document);
            result.TextFooter = FromProto(options.TextFooter, client, document);
            result.HtmlHeader = FromProto(options.HtmlHeader);
            result.HtmlFooter = FromProto(options.HtmlFooter);
            return result;
        }

        public static ChromeHttpLoginCredentials FromProto(this ChromeHttpLoginCredentialsP login)
        {
            if (login == null)
            {
                return null;
            }
            // EnableCookies is always copied, so it is false when absent, while username and
            // password stay null unless their Has flags are set.
            return new ChromeHttpLoginCredentials
            {
                EnableCookies = login.EnableCookies,
                CustomCookies = StringDictionaryConverter.FromProto(login.CustomCookies),
                NetworkUsername = login.HasNetworkUsername ? login.NetworkUsername : null,
                NetworkPassword = login.HasNetworkPassword ? login.NetworkPassword : null
            };
        }

        public static RectangleF FromProto(Dalranor.Rectangle rectangle)
        {
            return new RectangleF((float)rectangle.X, (float)rectangle.Y, (float)rectangle.Width, (float)rectangle.Height);
        }

        public static Length FromProto(this LengthP length)
        {
            // A missing unit message gives the unit numbered 0.
            return new Length(length.Value, (MeasurementUnit)(length.Unit?.EnumValue ?? 0));
        }

        private static TextHeaderFooter FromProto(ChromeTextHeaderFooterP header, IPdfClient client, IDocumentId document)
        {
            if (header == null)
            {
                return null;
            }
            // Each side's text stays null unless its Has flag is set, and DrawDividerLine is
            // copied as is.
            var result = new TextHeaderFooter
            {
                LeftText = header.HasLeftText ? header.LeftText : null,
                CenterText = header.HasCenterText ? header.CenterText : null,
                RightText = header.HasRightText ? header.RightText : null,
                DrawDividerLine = header.DrawDividerLine
            };
            // The font type is cast from its number, and PdfFont receives the client and document
            // passed into the top-level FromProto.
            if (header.Font != null) result.Font = new PdfFont(client, document, header.Font.ObjNum, header.Font.IsEmbedded, header.Font.Name, (FontType)header.Font.Type, header.Font.DescendantFontObjNum);
            if (header.HasFontSize) result.FontSize = header.FontSize;
            // The divider colour is built only when one was sent, so otherwise the default colour
            // stays.
            if (header.HasDividerLineColor) result.DrawDividerLineColor = new Color(header.DividerLineColor);
            return result;
        }

        private static HtmlHeaderFooter FromProto(ChromeHtmlHeaderFooterP header)
        {
            if (header == null)
            {
                return null;
            }
            var result = new HtmlHeaderFooter
            {
                HtmlFragment = header.HasHtmlFragment ? header.HtmlFragment : null,
                BaseUrl = header.HasBaseUrl ? header.BaseUrl : null,
                MaxHeight = header.HasMaxHeight ? header.MaxHeight : null,
                DrawDividerLine = header.DrawDividerLine,
                LoadStylesAndCSSFromMainHtmlDocument = header.LoadStylesAndCSSFromMainHtmlDocument
            };
            if (header.HasDividerLineColor) result.DrawDividerLineColor = new Color(header.DividerLineColor);
            return result;
        }
    }
}

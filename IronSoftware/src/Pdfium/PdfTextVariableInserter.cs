/*
 * Fills text placeholders such as {page} or {url} with page numbers, titles, the URL and the
 * current date and time. It also builds the HTML page that hosts header and footer content.
 * WrapHeaderFooterHtml substitutes the ^NAME^ tokens in the HEADER_FOOTER template, which puts
 * each fragment in a top or bottom iframe whose height follows its content up to a pixel limit.
 */
using System;
using System.Globalization;
using System.Net;

using IronSoftware.Drawing;

namespace IronSoftware.Pdfium;

internal static class PdfTextVariableInserter
{

    /// <summary>
    /// These placeholders are replaced by ReplacePdfVariableText, and matching is exact and
    /// case-sensitive.
    /// </summary>
    private const string VAR_PAGE = "{page}";
    private const string VAR_TOTAL_PAGES = "{total-pages}";

    private const string VAR_PDF_TITLE = "{pdf-title}";
    private const string VAR_HTML_TITLE = "{html-title}";

    private const string VAR_URL = "{url}";

    private const string VAR_DATE = "{date}";
    private const string VAR_TIME = "{time}";

    /// <summary>
    /// Each frame's load handler resets its height to 0, measures the inner document's scrollHeight
    /// and caps it at the given limit, so a frame can shrink as well as grow. It also strips body
    /// margin and padding, sets the divider border, and attaches a ResizeObserver that measures
    /// again whenever the outer body resizes.
    /// </summary>
    private const string HEADER_FOOTER =
@"<script>
    function onHeaderFrameResize() {
        var iframe = document.getElementById('topframe');
        iframe.style.height = 0;
        iframe.style.height = Math.min(iframe.contentWindow.document.documentElement.scrollHeight,^HEADER_HEIGHT^) + 'px';
    }
    function onFooterFrameResize() {
        var iframe = document.getElementById('bottomframe');
        iframe.style.height = 0;
        iframe.style.height = Math.min(iframe.contentWindow.document.documentElement.scrollHeight,^FOOTER_HEIGHT^) + 'px';
    }
    function onHeaderFrameLoad() {
        var iframe = document.getElementById('topframe');
        iframe.style.height = 0;
        iframe.style.height = Math.min(iframe.contentWindow.document.documentElement.scrollHeight,^HEADER_HEIGHT^) + 'px';
        iframe.contentWindow.document.body.style.margin = '0px';
        iframe.contentWindow.document.body.style.padding = '0px';
        var divHeader = document.getElementById('Header');		divHeader.style.borderBottom  = '^HEADER_DIVIDER^';
        var ro = new ResizeObserver(entries => {onHeaderFrameResize()});
        ro.observe(document.body);
    }
    function onFooterFrameLoad() {
        var iframe = document.getElementById('bottomframe');
        iframe.style.height = 0;
        iframe.style.height = Math.min(iframe.contentWindow.document.documentElement.scrollHeight,^FOOTER_HEIGHT^) + 'px';
        iframe.contentWindow.document.body.style.margin = '0px';
        iframe.contentWindow.document.body.style.padding = '0px';
        var divFooter = document.getElementById('Footer');
        divFooter.style.borderTop  = '^FOOTER_DIVIDER^';
        var ro = new ResizeObserver(entries => {onFooterFrameResize()});
        ro.observe(document.body);
    }
</script>
<body style='margin:0px'>
	<div id='Header' style='position: absolute; left:0; width:100%; margin:0; padding:0; top:0;'>
		<iframe id='topframe' style='width:^WIDTH^mm; height:0px; overflow: hidden;' srcdoc='^HEADER^' frameborder='0' scrolling='no' onload='onHeaderFrameLoad()'></iframe>
	</div>
	<div id='Footer' style='position: absolute; left:0; width:100%; margin:0; padding:0; bottom:0;'>
		<iframe id='bottomframe' style='width:^WIDTH^mm; height:0px; overflow: hidden;' srcdoc='^FOOTER^' frameborder='0' scrolling='no' onload='onFooterFrameLoad()'></iframe>
	</div>
</body>
";


    /// <summary>
    /// Numbers are offset by first_page so counting can start above 1. With page_count 10,
    /// first_page 3 and page_index 0, {total-pages} becomes 10 + 3 - 1 = 12 and {page} becomes 0 +
    /// 3 = 3.
    /// </summary>
    internal static string ReplacePdfVariableText(this string text, int page_count, int first_page, int page_index, string url, string htmlTitle, string pdfTitle)
    {
        string sWorkingText = text.Replace(VAR_TOTAL_PAGES, $"{page_count + first_page - 1}");
        sWorkingText = sWorkingText.Replace(VAR_PAGE, $"{page_index + first_page}");
        // A null title removes the placeholder, because string.Replace treats a null replacement
        // as empty.
        sWorkingText = sWorkingText.Replace(VAR_PDF_TITLE, pdfTitle);
        sWorkingText = sWorkingText.Replace(VAR_HTML_TITLE, htmlTitle);
        sWorkingText = sWorkingText.Replace(VAR_URL, url);
        // One timestamp feeds both {date} and {time}, each formatted with the current culture's
        // short pattern.
        DateTime dateTime = DateTime.Now;
        sWorkingText = sWorkingText.Replace(VAR_DATE, dateTime.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern));
        sWorkingText = sWorkingText.Replace(VAR_TIME, dateTime.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern));
        return sWorkingText;
    }

    internal static string WrapHeaderFooterHtml(string header, string footer, double width, int header_height, int footer_height, Color header_divider_color, Color footer_divider_color)
    {
        // A null divider color gives the CSS border value none; any other color gives a 1px solid
        // border in that color's CSS code.
        string headerDividerColor = header_divider_color == null ? "none" : "1px solid " + header_divider_color.ToHtmlCssColorCode();
        string footerDividerColor = footer_divider_color == null ? "none" : "1px solid " + footer_divider_color.ToHtmlCssColorCode();
        // Header and footer are HTML-encoded for the single-quoted srcdoc attributes, and width
        // is formatted with the invariant culture so the CSS stays valid.
        string strOut = HEADER_FOOTER.Replace("^HEADER^", WebUtility.HtmlEncode(header)).Replace("^FOOTER^", WebUtility.HtmlEncode(footer)).Replace("^WIDTH^", width.ToString(CultureInfo.InvariantCulture)).
        Replace("^HEADER_HEIGHT^", header_height.ToString()).Replace("^FOOTER_HEIGHT^", footer_height.ToString()).
        Replace("^HEADER_DIVIDER^", headerDividerColor).Replace("^FOOTER_DIVIDER^", footerDividerColor);
        return strOut;
    }

}

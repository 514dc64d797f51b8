/*
 * Converts RTF to a minimal HTML page in one pass over the characters. A stack tracks group depth,
 * so destination groups and groups marked with \* are dropped together with everything nested in
 * them. Paragraph, line, tab and Unicode control words produce markup, other control words are
 * dropped, and plain characters are HTML-encoded.
 */
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace IronPdf.Extensions
{
    public static class RtfExtensions
    {
        /// <summary>
        /// Groups whose text is not part of the document's body.
        /// </summary>
        private static readonly HashSet<string> Destinations = new HashSet<string>
        {
            "fonttbl", "colortbl", "stylesheet", "info", "pict", "header", "footer", "headerl", "headerr",
            "footerl", "footerr", "object", "listtable", "listoverridetable", "rsidtbl", "generator", "xmlnstbl"
        };

        /// <summary>
        /// The RTF document's text as HTML: one paragraph per \par, line breaks for \line, the
        /// formatting dropped.
        /// </summary>
        public static string RtfStringToHtmlConvertor(this string rtf)
        {
            var html = new StringBuilder("<html><body><p>");
            // One entry per open group: the skipping state to restore when that group closes.
            var skipDepths = new Stack<bool>();
            var skipping = false;
            var unicodeSkip = 1;
            for (var i = 0; i < rtf.Length; i++)
            {
                var c = rtf[i];
                if (c == '{')
                {
                    skipDepths.Push(skipping);
                }
                else if (c == '}')
                {
                    // Closing a group restores the state of the enclosing group, and an unmatched
                    // } resets skipping to false.
                    skipping = skipDepths.Count > 0 && skipDepths.Pop();
                }
                else if (c == '\\' && i + 1 < rtf.Length)
                {
                    var next = rtf[i + 1];
                    // The escapes \\, \{ and \} are literal text, not group markers.
                    if (next == '\\' || next == '{' || next == '}')
                    {
                        if (!skipping) html.Append(WebUtility.HtmlEncode(next.ToString()));
                        i++;
                    }
                    else if (next == '*')
                    {
                        // Because the flag is restored on }, only the group that holds \* is
                        // skipped.
                        skipping = true;
                        i++;
                    }
                    else if (next == '\'' && i + 3 < rtf.Length)
                    {
                        // \'hh is one byte in hex, read as Latin-1. For example, \'e9 becomes the
                        // single character é before it is encoded.
                        if (!skipping) html.Append(WebUtility.HtmlEncode(Encoding.Latin1.GetString(new[] { System.Convert.ToByte(rtf.Substring(i + 2, 2), 16) })));
                        i += 3;
                    }
                    else if (char.IsLetter(next))
                    {
                        // The word starts at the letter after the backslash, and i stops on the
                        // first character that is not a letter.
                        var start = ++i;
                        while (i < rtf.Length && char.IsLetter(rtf[i])) i++;
                        var word = rtf.Substring(start, i - start);
                        var numberStart = i;
                        while (i < rtf.Length && (char.IsDigit(rtf[i]) || (i == numberStart && rtf[i] == '-'))) i++;
                        // With no digits the parse fails, and number stays 0.
                        int.TryParse(rtf.Substring(numberStart, i - numberStart), out var number);
                        // One space after a control word is its delimiter and is consumed.
                        // Otherwise i steps back, so the loop's i++ lands on the next character.
                        if (i >= rtf.Length || rtf[i] != ' ') i--;
                        if (Destinations.Contains(word)) skipping = true;
                        else if (word == "uc") unicodeSkip = number;
                        else if (skipping) continue;
                        else if (word == "par") html.Append("</p><p>");
                        else if (word == "line") html.Append("<br>");
                        else if (word == "tab") html.Append("&#9;");
                        else if (word == "u")
                        {
                            html.Append(WebUtility.HtmlEncode(((char)(number < 0 ? number + 65536 : number)).ToString()));
                            i += unicodeSkip;
                        }
                    }
                    else
                    {
                        // Other control symbols, such as \~, are dropped together with their
                        // character.
                        i++;
                    }
                }
                else if (!skipping && c != '\r' && c != '\n')
                {
                    // Raw carriage returns and line feeds are not content in RTF.
                    html.Append(WebUtility.HtmlEncode(c.ToString()));
                }
            }
            // Closes the paragraph opened at the start, so empty input gives one empty paragraph.
            return html.Append("</p></body></html>").ToString();
        }
    }
}

/*
 * Holds one settable HTML string and nothing else; it has no behavior of its own.
 */
namespace IronPdf.Rendering
{
    public class HtmlToMeasure
    {
        public string Html { get; set; }
    }
}

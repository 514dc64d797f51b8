using System.ComponentModel;

namespace IronPdf
{
    /// <summary>
    /// Describes methods and properties of this type.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Bindable(false)]
    [Browsable(false)]
    public interface IHeaderFooter : IMargins
    {
        /// <summary>
        /// Document page to start counting pages from for page numbering.
        /// Example: 1 (default)
        /// </summary>
        /// <summary>
        /// Gets or sets the first page number.
        /// </summary>
        /// <value>The first page number.</value>
        int FirstPageNumber { get; set; }

        /// <summary>
        /// Text Header or Footer. May be combined with HtmlFooter on the LayoutDescription.
        /// Example: new IO.TextHeaderFooter(){CenterText = \"Center Header\", LeftText = \"Left Page {page}\", RightText = Right Page {page}, DrawDividerLine = True }
        /// </summary>
        /// <remarks></remarks>
        ITextHeaderFooter TextFooter { get; set; }

        /// <summary>
        /// Text Header or Footer, may be combined with HtmlFooter on the LayoutDescription.
        /// Example: new IO.TextHeaderFooter(){CenterText = \"Center Header\", LeftText = \"Left Page {page}\", RightText = Right Page {page}, DrawDividerLine = True }
        /// </summary>
        /// <remarks></remarks>
        ITextHeaderFooter TextHeader { get; set; }
    }
}

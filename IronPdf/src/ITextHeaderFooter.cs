using IronPdf.Fonts;
using IronSoftware.Drawing;
using System;
using System.ComponentModel;

namespace IronPdf
{
    /// <summary>
    /// Describes methods and properties of this type.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Bindable(false)]
    [Browsable(false)]
    public interface ITextHeaderFooter: ICloneable
    {

        /// <summary>
        /// Prints text in the center of the Header or Footer.
        /// You may use the special tags {page}, {total-pages}, {url}, {date}, {time}, {html-title} And {pdf-title}.
        /// Example: Centered Text Header
        /// </summary>
        string CenterText { get; set; }


        /// <summary>
        /// Draw a horizontal line across the top of the Header, or bottom of the Footer.
        /// Example: True
        /// </summary>
        bool DrawDividerLine { get; set; }


        /// <summary>
        /// The color used to draw a horizontal divider line

        /// </summary>
        Color DrawDividerLineColor { get; set; }
        /// <summary>
        /// The font used for the header or footer
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        PdfFont Font { get; set; }


        /// <summary>
        /// Font size in points for all header or footer text.

        /// Example: 14.5
        /// </summary>
        double FontSize { get; set; }


        /// <summary>
        /// Prints text to Left of the Header or Footer.
        /// You may use the special tags {page}, {total-pages}, {url}, {date}, {time}, {html-title} And {pdf-title}.
        /// Example: Page 12 of 32
        /// </summary>
        string LeftText { get; set; }


        /// <summary>
        /// Prints text to Right of the Header or Footer.
        /// You may use the special tags {page}, {total-pages}, {url}, {date}, {time}, {html-title} And {pdf-title}.
        /// Example: Generated PDF
        /// </summary>
        string RightText { get; set; }
    }


}

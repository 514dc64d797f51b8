using IronSoftware.Drawing;

namespace IronPdf.Editing
{
    /// <summary>
    /// Something drawn onto existing pages: where, how large, how opaque.
    /// </summary>
    public abstract class Stamper
    {
        public HorizontalAlignment HorizontalAlignment { get; set; } = HorizontalAlignment.Center;

        public VerticalAlignment VerticalAlignment { get; set; } = VerticalAlignment.Middle;

        public Length HorizontalOffset { get; set; } = new Length(0, MeasurementUnit.Millimeter);

        public Length VerticalOffset { get; set; } = new Length(0, MeasurementUnit.Millimeter);

        /// <summary>
        /// Limits of the stamp's size; no limit when null.
        /// </summary>
        public Length MaxWidth { get; set; }

        public Length MaxHeight { get; set; }

        public Length MinWidth { get; set; }

        public Length MinHeight { get; set; }

        public bool IsStampBehindContent { get; set; }

        /// <summary>
        /// The link the stamp's area opens; none when null.
        /// </summary>
        public string Hyperlink { get; set; }

        /// <summary>
        /// Percent, 0 (invisible) to 100.
        /// </summary>
        public int Opacity { get; set; } = 100;

        /// <summary>
        /// Degrees clockwise.
        /// </summary>
        public int Rotation { get; set; }

        /// <summary>
        /// Percent of the stamp's own size.
        /// </summary>
        public double Scale { get; set; } = 100;

        /// <summary>
        /// Milliseconds to wait before an HTML stamp is rendered.
        /// </summary>
        public int RenderDelay { get; set; }
    }

    public class HtmlStamper : Stamper
    {
        public HtmlStamper(string html)
        {
            Html = html;
        }

        public string Html { get; set; }
    }

    public class TextStamper : Stamper
    {
        public TextStamper(string text)
        {
            Text = text;
        }

        public string Text { get; set; }
    }

    public class ImageStamper : Stamper
    {
        public ImageStamper(AnyBitmap image)
        {
            Image = image;
        }

        public AnyBitmap Image { get; set; }
    }

    /// <summary>
    /// Stamps the value as a barcode.
    /// </summary>
    public class BarcodeStamper : Stamper
    {
        public BarcodeStamper(string value)
        {
            Value = value;
        }

        public string Value { get; set; }
    }

    public enum HorizontalAlignment
    {
        Left = 0,
        Center,
        Right
    }

    public enum VerticalAlignment
    {
        Top = 0,
        Middle,
        Bottom
    }

    public enum MeasurementUnit
    {
        Pixel = 0,
        Millimeter,
        Inch,
        Percentage,
        Points
    }

    /// <summary>
    /// A length in a unit; Percentage is of the page's width or height.
    /// </summary>
    public class Length
    {
        public Length(double value, MeasurementUnit unit)
        {
            Value = value;
            Unit = unit;
        }

        public double Value { get; set; }

        public MeasurementUnit Unit { get; set; }
    }
}

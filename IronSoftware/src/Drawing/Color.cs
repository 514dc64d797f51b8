namespace IronSoftware.Drawing
{
    /// <summary>
    /// An RGBA colour with 8 bits per channel.
    /// </summary>
    public class Color
    {
        public static Color Black { get; } = new Color(0, 0, 0, 255);

        public byte R { get; }

        public byte G { get; }

        public byte B { get; }

        public byte A { get; }

        private Color(byte r, byte g, byte b, byte a)
        {
            R = r;
            G = g;
            B = b;
            A = a;
        }

        /// <summary>
        /// A colour by its CSS hex code ("#RGB", "#RRGGBB", "#RRGGBBAA") or CSS name ("red").
        /// </summary>
        public Color(string color)
        {
            var rgba = SixLabors.ImageSharp.Color.Parse(color).ToPixel<SixLabors.ImageSharp.PixelFormats.Rgba32>();
            R = rgba.R;
            G = rgba.G;
            B = rgba.B;
            A = rgba.A;
        }

        /// <summary>
        /// "#RRGGBB" for an opaque colour, "#RRGGBBAA" otherwise.
        /// </summary>
        public string ToHtmlCssColorCode()
        {
            return $"#{R:X2}{G:X2}{B:X2}" + (A == 255 ? "" : $"{A:X2}");
        }
    }
}

namespace IronPdf
{

    /// <summary>

    /// The Pixel Format used to compose new bitmap images.
    /// Use Format32bppArgb on images which contain an alpha channel.
    /// </summary>
    public enum PixelFormat
    {
        /// <summary>
        /// Values are set explicitly rather than numbered 0 and 1, so code that passes the number
        /// on depends on these exact values.
        /// </summary>
        Format32bppRgb = 139273,
        Format32bppArgb = 2498570,

    }

}

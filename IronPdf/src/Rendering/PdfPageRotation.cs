namespace IronPdf.Rendering
{
    /// <summary>
    /// Represents a clockwise rotation in degrees of 0°, 90°, 180° or 270°.
    /// </summary>
    public enum PdfPageRotation
    {
        /// <summary>
        /// No rotation in a PDF render. This is the default and preferred mode.
        /// </summary>
        None = 0,
        /// <summary>
        /// Rotate the PDF render 90 degrees clockwise.
        /// </summary>
        Clockwise90,
        /// <summary>
        /// Rotate the PDF render 90 degrees clockwise twice (180 degrees).
        /// </summary>
        Clockwise180,
        /// <summary>
        /// Rotate the PDF render 90 degrees clockwise three times (270 degrees).
        /// </summary>
        Clockwise270
    }
}

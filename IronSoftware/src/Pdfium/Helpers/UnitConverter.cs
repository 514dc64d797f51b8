/*
 * Converts lengths between points, millimetres and pixels.
 */
namespace IronSoftware.Pdfium.Helpers
{
    internal static class UnitConverter
    {
        private const double POINT_TO_INCH = 0.0138888888746798;
        private const double MM_TO_POINT = 2.8346456693;

        /// <summary>
        /// For 72 points at 96 dpi: 72 times about 1/72 inch gives one inch, so 96 pixels.
        /// </summary>
        internal static double ConvertPointToPixels(this double point, int dpi ) => point * POINT_TO_INCH * dpi;
        internal static double ConvertMMToPoint(this double mm) => mm * MM_TO_POINT;
        internal static double ConvertPointToMM(this double point) => point / MM_TO_POINT;
    }
}

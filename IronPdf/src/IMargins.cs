namespace IronPdf
{
    /// <summary>
    /// Margins for a HTML or Text header or footer. Specified in millimeters.
    /// </summary>
    public interface IMargins
    {

        /// <summary>
        /// Bottom margin in CM
        /// Example: 20
        /// </summary>
        double MarginBottom { get; set; }


        /// <summary>
        /// Left margin in CM
        /// Example: 0
        /// </summary>
        double MarginLeft { get; set; }


        /// <summary>
        /// Right margin in CM
        /// Example: 0
        /// </summary>

        double MarginRight { get; set; }


        /// <summary>
        /// Top margin in CM
        /// Example: 20
        /// </summary>
        double MarginTop { get; set; }
    }
}

namespace IronPdf.Signing
{
    /// <summary>
    /// Digital signature permission levels.
    /// See <see href="https://opensource.adobe.com/dc-acrobat-sdk-docs/library/PDFSigRef.pdf#page=23"/>
    /// (or PDFSigRef.pdf, section '3.3.1 - Transform data (Permission is a PDF 1.5 feature)', page 23)
    /// </summary>
    public enum SignaturePermissions
    {
        /// <summary>
        /// No changes to the document shall be permitted;
        /// any change to the document shall invalidate the signature.
        /// </summary>
        /// <remarks>Corresponds to value "P: 1".</remarks>
        NoChangesAllowed = 1,
        /// <summary>
        /// Permitted changes shall be filling in forms,
        /// instantiating page templates,
        /// and signing;
        /// other changes shall invalidate the signature.
        /// </summary>
        /// <remarks>Corresponds to value "P: 2".</remarks>
        AdditionalSignaturesAndFormFillingAllowed = 2,
        /// <summary>
        /// Permitted changes shall be the same as for <see cref="AdditionalSignaturesAndFormFillingAllowed"/>, as well as annotation creation,
        /// deletion,
        /// and modification;
        /// other changes shall invalidate the signature.
        /// </summary>
        /// <remarks>Corresponds to value "P: 3".</remarks>
        AdditionalSignaturesFormFillingAndAnnotationsAllowed = 3
    }
}

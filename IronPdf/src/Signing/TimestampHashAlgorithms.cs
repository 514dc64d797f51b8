namespace IronPdf.Signing
{
    /// <summary>
    /// Hash algorithms used for timestamping a signature.
    /// </summary>
    public enum TimestampHashAlgorithms
    {
        /// <summary>
        /// Values are explicit so that reordering members cannot change what a stored number
        /// selects.
        /// </summary>
        SHA1 = 0,
        SHA256 = 1,
        SHA512 = 2
    }
}

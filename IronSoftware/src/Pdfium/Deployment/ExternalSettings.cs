namespace IronSoftware.Pdfium.Deployment
{
    /// <summary>
    /// Settings handed in by the host program.
    /// </summary>
    internal static class ExternalSettings
    {
        /// <summary>
        /// The language of the calling client ("csharp", "java", "python", "nodejs", ...).
        /// </summary>
        internal static string ProgrammingLanguage { get; set; }

        /// <summary>
        /// Lower case; "csharp" when no language was set.
        /// </summary>
        internal static string GetProgrammingLanguage()
        {
            return string.IsNullOrWhiteSpace(ProgrammingLanguage) ? "csharp" : ProgrammingLanguage.Trim().ToLowerInvariant();
        }
    }
}

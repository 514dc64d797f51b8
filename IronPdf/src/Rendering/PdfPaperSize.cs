namespace IronPdf.Rendering
{
    /// <summary>
    /// Paper sizes by the names of the engine's paper size presets (PdfClient.GetPaperSizePreset);
    /// Custom takes ChromePdfRenderOptions.CustomPaperWidth and CustomPaperHeight.
    /// </summary>
    public enum PdfPaperSize
    {
        A4 = 0,
        Letter,
        Legal,
        A3,
        A5,
        B4,
        B5,
        Tabloid,
        Ledger,
        Executive,
        Custom
    }
}

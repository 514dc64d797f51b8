namespace IronPdf.Imaging
{
    /// <summary>
    /// Where an image goes on its page.
    /// </summary>
    public enum ImageBehavior
    {
        /// <summary>
        /// Its own size, centred on the page.
        /// </summary>
        CenteredOnPage = 0,

        /// <summary>
        /// Stretched to the page's printable area.
        /// </summary>
        FitToPage,

        /// <summary>
        /// Scaled to the page's printable area, keeping its aspect ratio.
        /// </summary>
        FitToPageAndMaintainAspectRatio,

        /// <summary>
        /// The page takes the image's size.
        /// </summary>
        CropPage,

        /// <summary>
        /// Its own size, at the top left corner of the printable area.
        /// </summary>
        TopLeftCornerOfPage
    }
}

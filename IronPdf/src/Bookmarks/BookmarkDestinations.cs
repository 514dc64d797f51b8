namespace IronPdf.Bookmarks
{
    /// <summary>
    /// types of destinations for Bookmarks
    /// </summary>
    public enum BookmarkDestinations
    {
        /// <summary>
        /// Page Destination.
        /// </summary>
        Page = 0,


    }
}

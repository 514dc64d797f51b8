/*
 * Adds a bookmark next to this one by passing its text, its page index and this descriptor, as the
 * anchor, to Siblings.
 */
namespace IronPdf.Bookmarks
{
    public partial class PdfBookmarkDescriptor
    {
        public IPdfBookmark InsertBookMarkAfter(string text, int pageIndex)
        {
            return Siblings.InsertBookMarkAfter(text, pageIndex, this);
        }

        public IPdfBookmark InsertBookMarkBefore(string text, int pageIndex)
        {
            return Siblings.InsertBookMarkBefore(text, pageIndex, this);
        }
    }
}

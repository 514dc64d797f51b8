using System.ComponentModel;

namespace IronPdf.Bookmarks
{
    /// <summary>
    /// Describes a Pdf Bookmark.
    /// A Bookmark is a special location for navigating within a document.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Bindable(false)]
    [Browsable(false)]
    public partial class PdfBookmarkDescriptor: IPdfBookmark
    {

        /// <summary>
        /// Retrieve Children of the current BookMark
        /// </summary>
        /// <remarks></remarks>
        public IPdfBookMarkCollection Children
        {
            // Get-only auto-properties can be assigned only in a constructor; no constructor is
            // declared here, so these stay at their defaults (null for references) unless another
            // part of this partial class sets them.
            get;
        }

        /// <summary>
        /// The Destination(action) for the Bookmark.
        /// </summary>
        /// <remarks></remarks>
        public BookmarkDestinations DestinationType
        {
            get;
        }

        /// <summary>
        /// Retrieve the next bookmark. At properties may be Nothing
        /// </summary>
        /// <remarks></remarks>
        public IPdfBookmark NextBookmark
        {
            get;
        }

        /// <summary>
        /// Retrieve the Parent bookmark. At properties may be Nothing
        /// </summary>
        /// <remarks></remarks>
        public IPdfBookmark Parent
        {
            get;
        }

        /// <summary>
        /// Gets or sets the page index.
        /// </summary>
        /// <value>The page index.</value>
        /// <remarks></remarks>
        public int PageIndex { get; set; }

        /// <summary>
        /// Settable here, although IPdfBookmark exposes ParentText as get-only, so callers using
        /// the interface cannot change it.
        /// </summary>
        public string ParentText { get; set; }

        /// <summary>
        /// Retrieve the previous bookmark. At properties may be Nothing.
        /// </summary>
        /// <remarks></remarks>
        public IPdfBookmark PreviousBookmark
        {
            get;
        }
        /// <summary>
        /// Gets the previous text.
        /// </summary>
        /// <value>The previous text.</value>
        /// <remarks></remarks>
        public string PreviousText { get; set; }

        /// <summary>
        /// Retrieve the siblings of this bookmark
        /// </summary>
        /// <remarks>Siblings are Bookmarks that reside at the same level as the current bookmark</remarks>
        public IPdfBookMarkCollection Siblings
        {
            get;
        }

        /// <summary>
        /// Gets or sets the Text associated with the current Bookmark
        /// </summary>
        /// <remarks></remarks>
        public string Text
        {
            get;
            // Text has no validation, so null or empty values are stored as given.
            set;
        }

    }

}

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
        public interface IPdfBookmark
        {

            /// <summary>
            /// Retrieve Children of the current BookMark
            /// </summary>
            /// <remarks></remarks>
            IPdfBookMarkCollection Children { get; }

            /// <summary>
            /// The Destination(action) for the Bookmark.
            /// </summary>
            /// <remarks></remarks>
            BookmarkDestinations DestinationType { get; }

            /// <summary>
            /// Retrieve the next bookmark. At properties may be Nothing
            /// </summary>
            /// <remarks></remarks>
            IPdfBookmark NextBookmark { get; }

            /// <summary>
            /// Retrieve the Parent bookmark. At properties may be Nothing
            /// </summary>
            /// <remarks></remarks>
            IPdfBookmark Parent { get; }

            /// <summary>
            /// Gets the parent text.
            /// </summary>
            /// <value>The parent text.</value>
            /// <remarks></remarks>
            string ParentText { get; }

            /// <summary>
            /// Gets the previous text.
            /// </summary>
            /// <value>The previous text.</value>
            /// <remarks></remarks>
            string PreviousText { get; }

            /// <summary>
            /// Gets or sets the page index.
            /// </summary>
            /// <value>The page index.</value>
            /// <remarks></remarks>
            int PageIndex { get; set; }

            /// <summary>
            /// Retrieve the previous bookmark. At properties may be Nothing.
            /// </summary>
            /// <remarks></remarks>
            IPdfBookmark PreviousBookmark { get; }

            /// <summary>
            /// Retrieve the siblings of this bookmark
            /// </summary>
            /// <remarks>Siblings are Bookmarks that reside at the same level as the current bookmark</remarks>
            IPdfBookMarkCollection Siblings { get; }

            /// <summary>
            /// Gets or sets the Text associated with the current Bookmark
            /// </summary>
            /// <remarks></remarks>
            string Text { get; set; }

            /// <summary>
            /// Inserts a bookmark after the current bookmark
            /// </summary>
            /// <param name="text">The text to display in the bookmark</param>
            /// <param name="pageIndex">The page index to associate with the Bookmark's action</param>
            /// <returns>The new bookmark</returns>
            IPdfBookmark InsertBookMarkAfter(string text, int pageIndex);

            /// <summary>
            /// Inserts a bookmark before the current bookmark
            /// </summary>
            /// <param name="text">The text to display in the bookmark</param>
            /// <param name="pageIndex">The page index to associate with the Bookmark's action</param>
            /// <returns>The new bookmark</returns>
            IPdfBookmark InsertBookMarkBefore(string text, int pageIndex);
    }
}

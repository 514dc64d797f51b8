using System;

namespace IronPdf.Bookmarks
{
        /// <summary>
        /// Describes Methods and properties of a Collection of PdfBookmarks
        /// </summary>
        /// <remarks></remarks>
        public interface IPdfBookMarkCollection
        {

            /// <summary>
            /// Gets number Of bookmarks.
            /// </summary>
            /// <value>The count.</value>
            /// <remarks></remarks>
            int Count { get; }

            /// <summary>
            /// Gets the first bookmark.
            /// </summary>
            /// <value>The first bookmark.</value>
            /// <remarks></remarks>
            IPdfBookmark FirstBookmark { get; }

            /// <summary>
            /// Gets the last bookmark.
            /// </summary>
            /// <value>The last bookmark.</value>
            /// <remarks></remarks>
            IPdfBookmark LastBookmark { get; }

            /// <summary>
            /// Gets the bookmark Parent (bookmark).
            /// </summary>
            /// <value>The parent.</value>
            /// <remarks></remarks>
            IPdfBookmark Parent { get; }

            /// <summary>
            /// Adds the Pdf BookMark At the end of the current collection.
            /// </summary>
            /// <param name="text">The Text of the BookMark.</param>
            /// <param name="pageIndex">The page to display when the BookMark is opened.</param>
            /// <returns>A new PdfBookMark</returns>
            /// <remarks></remarks>
            IPdfBookmark AddBookMarkAtEnd(string text, int pageIndex);


            /// <summary>
            /// Adds a PdfBookMark at the beginning of the collection.
            /// </summary>
            /// <param name="text">The Text of the BookMark.</param>
            /// <param name="pageIndex">The page to display When the BookMark is opened.</param>
            /// <returns>A new PdfBookMark</returns>
            /// <remarks></remarks>
            IPdfBookmark AddBookMarkAtStart(string text, int pageIndex);


            /// <summary>
            /// Gets whether the Child BookMark Is valid
            /// </summary>
            /// <param name="index">An 0 Based Index of the child bookmark.</param>
            /// <returns>True or False depending on whether the Child BookMark is valid.</returns>
            /// <remarks></remarks>
            bool IsValidBookMark(int index);


            /// <summary>
            /// Gets a pdf bookmark, located after the given bookmark object.
            /// </summary>
            /// <param name="previousBookmark">The previous bookmark.</param>
            /// <returns></returns>
            /// <remarks></remarks>
            IPdfBookmark GetBookmarkAfter(IPdfBookmark previousBookmark);

            /// <summary>
            /// Gets a pdf bookmark, located before the given bookmark object.
            /// </summary>
            /// <param name="nextBookmark">The next bookmark.</param>
            /// <returns></returns>
            /// <remarks></remarks>
            IPdfBookmark GetBookmarkBefore(IPdfBookmark nextBookmark);

            /// <summary>
            /// Returns an enumerator that iterates through a collection.
            /// </summary>
            /// <returns> An System.Collections.IEnumerator object that can be used to iterate through the collection.</returns>
            System.Collections.Generic.IEnumerator<IPdfBookmark> GetEnumerator();

            /// <summary>
            /// Inserts a bookmark after a given bookmark
            /// </summary>
            /// <param name="text">The text to display in the bookmark</param>
            /// <param name="pageIndex">The page index to associate with the Bookmark's action</param>
            /// <param name="previousBookmark">The bookmark after which to insert the new bookmark</param>
            /// <returns>The new bookmark</returns>
            /// <remarks></remarks>
            IPdfBookmark InsertBookMarkAfter(string text, int pageIndex, IPdfBookmark previousBookmark);

            /// <summary>
            /// Inserts a bookmark before a given bookmark
            /// </summary>
            /// <param name="text">The text to display in the bookmark</param>
            /// <param name="pageIndex">The page index to associate with the Bookmark's action</param>
            /// <param name="nextBookmark">The bookmark before which to insert the new bookmark</param>
            /// <returns>The new bookmark</returns>
            /// <remarks></remarks>
            IPdfBookmark InsertBookMarkBefore(string text, int pageIndex, IPdfBookmark nextBookmark);

            /// <summary>
            /// Retrieve a list of all bookmarks known to this collection including all levels.
            /// </summary>
            System.Collections.Generic.List<IPdfBookmark> GetAllBookmarks();
 
            /// <summary>
            /// Removes a bookmark, and all of its child bookmarks, from the parent bookmark collection.
            /// If the bookmark is not present in the collection, nothing will happen.
            /// </summary>
            /// <param name="bookmark">The bookmark to be removed.</param>
            void RemoveBookMark(IPdfBookmark bookmark);
            /// <summary>
            /// Removes by 0-based position, matching the indexing described for IsValidBookMark.
            /// </summary>
            void RemoveBookMarkAt(int index);
        }
    }

/*
 * Converts bookmark descriptors between the library and Dalranor messages. Incoming messages
 * become PdfBookmarkDescriptor. Outgoing Pdfium descriptors carry text, parent text, page index
 * and hierarchy, with null strings sent as empty.
 */
using System.Collections.Generic;
using Dalranor;
using IronPdf.Bookmarks;
using IronSoftware.Pdfium;

namespace IronPdf.GrpcLayer.Converters
{
    /// <summary>
    /// A bookmark is found by its text and the texts of its parent and previous sibling.
    /// </summary>
    public static class BookmarkConverter
    {
        public static PdfBookmarkDescriptor FromProto(PdfiumBookmarkDescriptorP bookmark)
        {
            return new PdfBookmarkDescriptor
            {
                Text = bookmark.Text,
                ParentText = bookmark.ParentText,
                PreviousText = bookmark.PreviousText,
                PageIndex = bookmark.PageIndex
            };
        }

        public static PdfiumBookmarkDescriptorCollectionP ToProto(List<PdfiumBookmarkDescriptor> bookmarks)
        {
            var result = new PdfiumBookmarkDescriptorCollectionP();
            foreach (var bookmark in bookmarks)
            {
                result.Bookmarks.Add(new PdfiumBookmarkDescriptorP
                {
                    Text = bookmark.Text ?? "",
                    ParentText = bookmark.Parent ?? "",
                    PageIndex = bookmark.PageIndex,
                    Hierarchy = bookmark.Hierarchy ?? ""
                });
            }
            return result;
        }
    }
}

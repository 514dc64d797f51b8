/*
 * Pairs a decoded bitmap with the zero-based page index and rectangle where the signature
 * appearance is placed. Three constructors load the bitmap from an AnyBitmap, a file path or a
 * byte array. Each constructor rejects a null rectangle, so a new instance starts with a non-null
 * Image and Rectangle and the default rectangle is always replaced. The public setters can change
 * any value afterwards without checks.
 */
using IronSoftware.Drawing;

namespace IronPdf.Signing
{
    /// <summary>
    /// Represents an image that is used as a signature appearance.
    /// </summary>
    public class PdfSignatureImage
    {
        /// <summary>
        /// Gets or sets the image.
        /// </summary>
        /// <value>The image.</value>
        public AnyBitmap Image { get; set; }


        /// <summary>
        /// Gets or sets the index of the page ([starting by 0]).
        /// </summary>
        /// <value>The index of the page.</value>
        public int PageIndex { get; set; } 

        /// <summary>
        /// Gets or sets the rectangle.
        /// </summary>
        /// <value>The rectangle.</value>
        public Rectangle Rectangle { get; set; } = new Rectangle(0, 0, 100, 100);
        
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PdfSignatureImage"/> class.
        /// </summary>
        /// <param name="bitmap">The bitmap.</param>
        /// <param name="page_index">Index of the page. [starting by 0]</param>
        /// <param name="rectangle">The rectangle.</param>
        /// <exception cref="System.ArgumentNullException">
        /// bitmap - Bitmap cannot be null.
        /// or
        /// rectangle - Rectangle cannot be null.
        /// </exception>
        public PdfSignatureImage(AnyBitmap bitmap, int page_index, Rectangle rectangle)
        {
            // The throw expressions run in order, so Image is assigned before the rectangle is
            // checked; either failure still aborts construction.
            Image = bitmap ?? throw new System.ArgumentNullException(nameof(bitmap));
            // PageIndex is stored unchecked; a negative or out-of-range index is not caught here.
            PageIndex = page_index;
            Rectangle = rectangle ?? throw new System.ArgumentNullException(nameof(rectangle));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PdfSignatureImage"/> class from a file.
        /// </summary>
        /// <param name="path">The path to a valid image file.</param>
        /// <param name="pageIndex">Index of the page. [starting by 0]</param>
        /// <param name="rectangle">The rectangle.</param>
        /// <exception cref="System.ArgumentNullException">
        /// path or rectangle
        /// </exception>
        /// <exception cref="System.ArgumentNullException">rectangle -> Rectangle cannot be null</exception>
        public PdfSignatureImage(string path, int pageIndex, Rectangle rectangle)
        {
            // Empty and whitespace-only paths are rejected with ArgumentNullException as well, not
            // ArgumentException.
            if (string.IsNullOrWhiteSpace(path))
            {
                throw new System.ArgumentNullException(nameof(path));
            }
            // The file is loaded before the rectangle check below, so a null rectangle still costs
            // a full image read before ArgumentNullException.
            Image = AnyBitmap.FromFile(path);
            PageIndex = pageIndex;
            Rectangle = rectangle ?? throw new System.ArgumentNullException(nameof(rectangle));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PdfSignatureImage"/> class from a bytes.
        /// </summary>
        /// <param name="bytes">The bytes array of a valid image.</param>
        /// <param name="page_index">Index of the page.</param>
        /// <param name="rectangle">The rectangle.</param>
        /// <exception cref="System.ArgumentNullException">
        /// bytes or rectangle - Bytes cannot be null
        /// or
        /// rectangle - Bitmap cannot be null.
        /// </exception>
        public PdfSignatureImage(byte[] bytes, int page_index, Rectangle rectangle)
        {
            // Only null is rejected here; an empty array goes on to AnyBitmap.FromBytes.
            if (bytes == null)
            {
                throw new System.ArgumentNullException(nameof(bytes));
            }
            Image = AnyBitmap.FromBytes(bytes);
            PageIndex = page_index;
            Rectangle = rectangle ?? throw new System.ArgumentNullException(nameof(rectangle));
        }


    }
}

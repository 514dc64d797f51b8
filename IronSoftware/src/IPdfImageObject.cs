using IronSoftware.Drawing;

namespace IronSoftware
{
    /// <summary>
    /// Represent an finalized image object on PDF document, that contain many useful information from PdfiumEngine
    /// </summary>
    public interface IPdfImageObject: IPdfDocumentObject, IDocumentObject, IDocumentImageObject, IBounded, ITransformable, IJsonSerializable
    {
        /// <summary>
        /// Flag indicating whether the internal image content is changed. If yes, binary pixel data will be updated based on the latest version of bitmap image.
        /// </summary>
        bool ImageChanged { get; }
    }
}

/*
 * Adds to IDocumentObject an IPdfClient that can be read and replaced.
 */
using IronSoftware.Pdfium;

namespace IronSoftware
{
    public interface IPdfDocumentObject : IDocumentObject
    {
        IPdfClient Client { get; set; }
    }
}

/*
 * Declares the operations for storing PDF documents under ids, then copying, fetching and
 * disposing them and counting references to them.
 */
using IronPdf;
#nullable enable

namespace ObviLia;

public interface IObjectStore
{
    IronSoftware.IDocumentId AddDocument(PdfDocument document);
    IronSoftware.IDocumentId CopyDocument(IronSoftware.IDocumentId id);
    int DisposeDocument(IronSoftware.IDocumentId id);
    IronSoftware.IDocumentId FetchDocument(IronSoftware.IDocumentId id);
    int IncrementReference(IronSoftware.IDocumentId id);
}

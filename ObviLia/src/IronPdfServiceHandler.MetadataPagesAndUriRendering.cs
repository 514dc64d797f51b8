/*
 * Exposes PDF metadata, page operations and Chrome URI rendering as gRPC handlers. Each handler
 * turns the request's document id into a stored document through ObjectStore, calls
 * PdfClientAccessor.PdfClient or ChromeClient, and wraps the outcome in a result message.
 * Operations that build a new PDF register it with ObjectStore.AddDocument and return only its
 * remote id. Edits such as transforming, resizing or inserting change the stored document in place
 * and return an empty result. Almost every handler catches every exception and puts it in the
 * response's Exception field, so clients get failures as data rather than as a failed RPC.
 */
using System.Text;
using Grpc.Core;
using IronPdf;
using IronPdf.GrpcLayer;
using IronPdf.GrpcLayer.Converters;
using ObviLia.Handlers;
using IronPdf.Pages;
using IronPdf.Engines.Chrome;
using IronSoftware;

using Dalranor;
using ExceptionConverter = IronPdf.GrpcLayer.Converters.ExceptionConverter;
using Logger = IronSoftware.Logger;
using Path = System.IO.Path;

namespace ObviLia;

public partial class IronPdfServiceHandler : IronPdfService.IronPdfServiceBase
{
    /// <summary>
    /// Applies the client's license key unless the process is already licensed; a valid license in
    /// place is kept, and the incoming key is only logged as skipped, never applied.
    /// </summary>
    public override Task<EmptyResultP> System_License_SetLicenseKey(SystemSetLicenseKeyRequestP request, ServerCallContext context)
    {
        try
        {
            // Starts false so that if reading the license state fails, the code falls through to
            // setting the key.
            var isSet = false;
            try
            {
                // Any exception from this read is swallowed by the empty catch below, leaving
                // isSet false, so a broken license check never blocks the key from being set.
                isSet = IronPdf.License.IsLicensed;
            }
            catch { }

            if (isSet)
            {

                Logger.Log($"A valid license has been set", ConsoleColor.DarkYellow);
            }
            else
            {
                // Only runs when no valid license was found; errors raised by assigning the key
                // reach the outer catch and come back as a remote exception.
                IronPdf.License.LicenseKey = request.LicenseKey;
            }

            return Task.FromResult(new EmptyResultP
            {
                Result = new EmptyP()
            });

        }
        catch (Exception e)
        {
            // Sets only Exception and leaves Result unset, the same error shape every handler in
            // this class returns.
            return Task.FromResult(
                new EmptyResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                }
            );
        }
    }

    /// <summary>
    /// Switches logging between all messages and none. It has no try/catch, so unlike the other
    /// handlers any failure here would surface as a gRPC error rather than in the result.
    /// </summary>
    public override Task<EmptyResultP> System_Logger_SetIsDebug(SystemSetIsDebugRequestP request, ServerCallContext context)
    {
        // As the enable_debug argument does at start.
        Logger.LoggingMode = request.IsDebug ? Logger.LoggingModes.All : Logger.LoggingModes.None;
        // Built with an empty Result so the client sees a normal success reply.
        return Task.FromResult(new EmptyResultP { Result = new EmptyP() });
    }

    public override Task<PdfiumMetadataFieldResultP> Pdfium_Metadata_GetMetadata(PdfiumGetMetadataRequestP request, ServerCallContext context)
    {
        try
        {
            // Looks up one metadata value by key on the stored document; the request's document id
            // is wrapped in a DocumentId before the store lookup.
            var result = PdfClientAccessor.PdfClient.GetMetadata(ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId)), request.Key);
            // Echoes the requested Key next to the value, so the client can match the reply to its
            // request.
            return Task.FromResult(
                new PdfiumMetadataFieldResultP
                {
                    Result = new PdfiumMetadataFieldP()
                    {
                        Key = request.Key,
                        Value = result
                    }
                }
            );
        }
        catch (Exception e)
        {
            return Task.FromResult(
                new PdfiumMetadataFieldResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                }
            );
        }
    }

    public override Task<EmptyResultP> Pdfium_Metadata_SetMetadata(PdfiumSetMetadataRequestP request, ServerCallContext context)
    {
        try
        {
            // Writes one key/value pair onto the stored document in place; nothing new is added to
            // ObjectStore.
            PdfClientAccessor.PdfClient.SetMetadata(ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId)), request.Key, request.Value);
            return Task.FromResult(new EmptyResultP { Result = new EmptyP() });
        }
        catch (Exception e)
        {
            return Task.FromResult(
                new EmptyResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                }
            );
        }
    }

    public override Task<EmptyResultP> Pdfium_Metadata_RemoveMetadata(PdfiumRemoveMetadataRequestP request, ServerCallContext context)
    {
        try
        {
            // Removes a single key from the stored document in place; how a missing key is handled
            // is left to PdfClient, and any exception it raises is returned as a remote exception.
            PdfClientAccessor.PdfClient.RemoveMetadataKey(ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId)), request.Key);
            return Task.FromResult(new EmptyResultP { Result = new EmptyP() });
        }
        catch (Exception e)
        {
            return Task.FromResult(
                new EmptyResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                }
            );
        }
    }

    public override Task<ListStringResultP> Pdfium_Metadata_GetMetadataKeys(PdfiumGetMetadataKeysRequestP request, ServerCallContext context)
    {
        try
        {
            // Reads every metadata key name of the document.
            var result = PdfClientAccessor.PdfClient.GetMetadataKeys(ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId)));
            var resultListStringP = new ListStringP();
            // Copies the keys into the protobuf repeated field; an empty key list gives an empty
            // Items, not an error.
            resultListStringP.Items.AddRange(result);

            return Task.FromResult(
                new ListStringResultP
                {
                    Result = resultListStringP
                }
            );
        }
        catch (Exception e)
        {
            return Task.FromResult(
                new ListStringResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                }
            );
        }
    }

    public override Task<StringDictionaryResultP> Pdfium_Metadata_GetMetadataDict(PdfiumGetMetadataDictRequestP request, ServerCallContext context)
    {
        try
        {
            // Fetches all metadata as a dictionary, and StringDictionaryConverter turns it into
            // the proto form.
            var result = PdfClientAccessor.PdfClient.GetMetadataDict(ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId)));
            return Task.FromResult(
                new StringDictionaryResultP
                {
                    Result = StringDictionaryConverter.ToProto(result)
                }
            );
        }
        catch (Exception e)
        {
            return Task.FromResult(
                new StringDictionaryResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                }
            );
        }
    }

    public override Task<EmptyResultP> Pdfium_Metadata_SetMetadataDict(PdfiumSetMetadataDictRequestP request, ServerCallContext context)
    {
        try
        {
            // The proto dictionary is converted back to a .NET dictionary before PdfClient writes
            // it onto the stored document.
            PdfClientAccessor.PdfClient.SetMetadataDict(ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId)), StringDictionaryConverter.FromProto(request.MetadataDict));
            return Task.FromResult(new EmptyResultP { Result = new EmptyP() });
        }
        catch (Exception e)
        {
            return Task.FromResult(
                new EmptyResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                }
            );
        }
    }

    /// <summary>
    /// Lays out the document's pages on a grid of Cols by Rows cells on sheets of NewWidth by
    /// NewHeight, optionally with borders, and returns the result as a new stored document.
    /// </summary>
    public override Task<PdfDocumentResultP> Pdfium_Form_PagenateDocument(PdfiumPagenateDocumentRequestP request, ServerCallContext context)
    {
        try
        {
            var document = ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId));
            // CombinePages builds a separate PDF; the source document stays in ObjectStore
            // unchanged.
            var combined = PdfClientAccessor.PdfClient.CombinePages(document, request.NewWidth, request.NewHeight, request.Cols, request.Rows, request.DrawBorders);
            // The combined PDF is registered as its own entry, so the client gets a new id and
            // must treat it as a distinct document from then on.
            var doc = ObjectStore.AddDocument(combined.ToDocument());

            // PdfDocumentApi.ToProto turns the stored document's id into the reply; CopyPages and
            // Merge build the same message by hand from RemoteId.
            return Task.FromResult(new PdfDocumentResultP { Result = PdfDocumentApi.ToProto(doc) });
        }
        catch (Exception e)
        {
            return Task.FromResult(
                new PdfDocumentResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                }
            );
        }
    }

    /// <summary>
    /// Applies a translation and a scale to one page, chosen by PageIndex, of the stored document
    /// in place; the reply carries no data.
    /// </summary>
    public override Task<EmptyResultP> Pdfium_Page_TransformPage(PdfiumTransformPageRequestP request, ServerCallContext context)
    {
        try
        {
            var document = ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId));
            PdfClientAccessor.PdfClient.TransformPage(document, request.PageIndex, request.TranslateX, request.TranslateY, request.ScaleX, request.ScaleY);
            return Task.FromResult(new EmptyResultP { Result = new EmptyP() });
        }
        catch (Exception e)
        {
            return Task.FromResult(
                new EmptyResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                }
            );
        }
    }

    public override Task<EmptyResultP> Pdfium_Page_ExtendPage(PdfiumExtendPageRequestP request, ServerCallContext context)
    {
        try
        {
            var document = ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId));
            // Grows one page by the four side amounts given; the page is changed in the stored
            // document itself.
            PdfClientAccessor.PdfClient.ExtendPageSize(document, request.PageIndex, request.ExtLeft, request.ExtRight, request.ExtTop, request.ExtBot);
            return Task.FromResult(new EmptyResultP { Result = new EmptyP() });
        }
        catch (Exception e)
        {
            return Task.FromResult(
                new EmptyResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                }
            );
        }
    }

    /// <summary>
    /// Returns the page information PdfClient reports for the page at Index, converted by
    /// PageConverter.
    /// </summary>
    public override Task<PdfiumGetPageResultP> Pdfium_Page_GetPage(PdfiumGetPageRequestP request, ServerCallContext context)
    {
        try
        {
            var document = ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId));
            // An Index outside the document's pages fails inside PdfClient and is returned as a
            // remote exception.
            var page = PdfClientAccessor.PdfClient.GetPageInfo(document, request.Index);
            return Task.FromResult(
               new PdfiumGetPageResultP
               {
                   Result = PageConverter.ToProto(page)
               }
           );
        }
        catch (Exception e)
        {
            return Task.FromResult(
                new PdfiumGetPageResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                }
            );
        }
    }

    public override Task<PdfiumGetPageCountResultP> Pdfium_Page_GetPageCount(PdfiumGetPageCountRequestP request, ServerCallContext context)
    {
        try
        {
            var document = ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId));
            // Page count comes straight from PdfClient and is sent back as a plain number.
            var pageCount = PdfClientAccessor.PdfClient.GetPageCount(document);
            return Task.FromResult(
               new PdfiumGetPageCountResultP
               {
                   Result = pageCount
               }
           );
        }
        catch (Exception e)
        {
            return Task.FromResult(
                new PdfiumGetPageCountResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                }
            );
        }
    }

    /// <summary>
    /// Copies the chosen pages into a new PDF, stores it and returns its id, leaving the source
    /// document as it was.
    /// </summary>
    public override Task<PdfDocumentResultP> Pdfium_Page_CopyPages(PdfiumCopyPagesRequestP request, ServerCallContext context)
    {
        try
        {
            var document = ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId));
            // The requested indexes go through GetPagesOrDefault with the document before
            // CopyPages sees them; the same helper is used by removal, rotation and text
            // extraction.
            var pageDocument = PdfClientAccessor.PdfClient.CopyPages(document, GetPagesOrDefault(document, request.PageIndexes)).ToDocument();
            var doc = ObjectStore.AddDocument(pageDocument);

            // Builds the reply from RemoteId directly rather than through PdfDocumentApi.ToProto.
            return Task.FromResult(
               new PdfDocumentResultP
               {
                   Result = new PdfDocumentP
                   {
                       DocumentId = doc.RemoteId
                   }
               }
            );
        }
        catch (Exception e)
        {
            return Task.FromResult(
                new PdfDocumentResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                }
            );
        }
    }

    /// <summary>
    /// Returns one proto entry for each page of the document.
    /// </summary>
    public override Task<PdfiumGetPagesResultP> Pdfium_Page_GetPages(PdfiumGetPagesRequestP request, ServerCallContext context)
    {
        try
        {
            // Unlike the other handlers, the id is read through PdfDocumentApi.FromProto instead
            // of new DocumentId.
            var doc = ObjectStore.FetchDocument(PdfDocumentApi.FromProto(request.Document));
            var pages = doc.ToDocument().Pages;
            var resultPagesCollection = new PdfiumPageCollectionP();
            // Each page is mapped with PageConverter.ToProto, keeping page order in the reply.
            resultPagesCollection.Pages.AddRange(pages.Select(x => PageConverter.ToProto(x)));
            return Task.FromResult(new PdfiumGetPagesResultP { Result = resultPagesCollection });
        }
        catch (Exception e)
        {
            return Task.FromResult(
                new PdfiumGetPagesResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                }
            );
        }
    }

    /// <summary>
    /// Inserts the whole of the second stored document into the first at InsertionIndex. Only the
    /// main document changes; the inserted one stays in the store as it was.
    /// </summary>
    public override Task<EmptyResultP> Pdfium_Page_InsertPdf(PdfiumPdfDocumentInsertRequestP request, ServerCallContext context)
    {
        try
        {
            var mainDoc = ObjectStore.FetchDocument(new DocumentId(request.MainDocument.DocumentId));
            var insDoc = ObjectStore.FetchDocument(new DocumentId(request.InsertedDocument.DocumentId));
            PdfClientAccessor.PdfClient.InsertPdf(mainDoc, insDoc, request.InsertionIndex);
            return Task.FromResult(new EmptyResultP { Result = new EmptyP() });
        }
        catch (Exception e)
        {
            return Task.FromResult(
                new EmptyResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                }
            );
        }
    }

    public override Task<PdfDocumentResultP> Pdfium_Page_Merge(PdfiumPdfDocumentMergeRequestP request, ServerCallContext context)
    {
        try
        {
            // Select is lazy, so each id is looked up in ObjectStore only while Merge walks the
            // sequence. An unknown id therefore fails inside Merge and still lands in the catch
            // below. Document order follows the request's order.
            var docIds = request.Documents.Select(d => ObjectStore.FetchDocument(new DocumentId(d.DocumentId)));
            // Merge produces a new PDF; none of the input documents are changed or removed from
            // the store.
            var doc = PdfClientAccessor.PdfClient.Merge(docIds).ToDocument();
            var newDocId = ObjectStore.AddDocument(doc);

            return Task.FromResult(new PdfDocumentResultP
            {
                Result = new PdfDocumentP() { DocumentId = newDocId.RemoteId }
            });
        }
        catch (Exception e)
        {
            return Task.FromResult(
                new PdfDocumentResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                }
            );
        }
    }

    /// <summary>
    /// Deletes the chosen pages in place and returns the number PdfClient reports as removed.
    /// </summary>
    public override Task<PdfiumRemovePagesResultP> Pdfium_Page_RemovePages(PdfiumRemovePagesRequestP request, ServerCallContext context)
    {
        try
        {
            var document = ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId));
            var removedCount = PdfClientAccessor.PdfClient.RemovePages(document, GetPagesOrDefault(document, request.PageIndexes));
            return Task.FromResult(new PdfiumRemovePagesResultP
            {
                Result = removedCount
            });
        }
        catch (Exception e)
        {
            return Task.FromResult(
                new PdfiumRemovePagesResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                }
            );
        }
    }

    /// <summary>
    /// Sets one rotation on every chosen page; EnumConverter maps the proto rotation value to the
    /// library's enum first.
    /// </summary>
    public override Task<EmptyResultP> Pdfium_Page_SetPagesRotation(PdfiumSetPagesRotationRequestP request, ServerCallContext context)
    {
        try
        {
            var doc = ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId));
            PdfClientAccessor.PdfClient.SetPageRotation(doc, GetPagesOrDefault(doc, request.PageIndexes), EnumConverter.FromProto(request.PageRotation));
            return Task.FromResult(new EmptyResultP { Result = new EmptyP() });
        }
        catch (Exception e)
        {
            return Task.FromResult(
                new EmptyResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                }
            );
        }
    }

    /// <summary>
    /// Sets the width and height of a single page in the stored document in place.
    /// </summary>
    public override Task<EmptyResultP> Pdfium_Page_ResizePage(PdfiumResizePageRequestP request, ServerCallContext context)
    {
        try
        {
            var doc = ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId));
            PdfClientAccessor.PdfClient.ResizePage(doc, request.PageIndex, request.PageWidth, request.PageHeight);
            return Task.FromResult(new EmptyResultP { Result = new EmptyP() });
        }
        catch (Exception e)
        {
            return Task.FromResult(
                new EmptyResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                }
            );
        }
    }

    /// <summary>
    /// Reads the four edges of one page through ref parameters and returns them as a bounds
    /// message.
    /// </summary>
    public override Task<PdfiumPageBoundsPResultP> Pdfium_Page_GetPageBounds(PdfiumGetPageBoundsRequestP request, ServerCallContext context)
    {
        try
        {
            // Each edge starts at zero because ref arguments must be assigned before the call;
            // PdfClient fills them with the real bounds.
            double left = 0, right = 0, top = 0, bottom = 0;
            var doc = ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId));
            PdfClientAccessor.PdfClient.GetPageBounds(doc, request.PageIndex, ref left, ref right, ref top, ref bottom);
            return Task.FromResult(new PdfiumPageBoundsPResultP
            {
                Result = new PdfiumPageBoundsP
                {
                    Left = left,
                    Right = right,
                    Top = top,
                    Bottom = bottom,
                }
            });
        }
        catch (Exception e)
        {
            return Task.FromResult(
                new PdfiumPageBoundsPResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                }
            );
        }
    }

    /// <summary>
    /// Appends the objects of one source page onto a destination page. Annotations are copied too
    /// only when CopyAnnotations is true. Only the destination document changes.
    /// </summary>
    public override Task<EmptyResultP> Pdfium_Page_MergePageObjectsAppend(PdfiumMergePageObjectsAppendRequestP request, ServerCallContext context)
    {
        try
        {
            // Source and destination are looked up separately, so either id being unknown fails
            // the call as a whole.
            var srcDoc = ObjectStore.FetchDocument(new DocumentId(request.SrcDocument.DocumentId));
            var destDoc = ObjectStore.FetchDocument(new DocumentId(request.DestDocument.DocumentId));
            PdfClientAccessor.PdfClient.MergePageObjectsAppend(srcDoc, request.SrcPageIndex, destDoc, request.DestPageIndex,
                request.CopyAnnotations);

            return Task.FromResult(new EmptyResultP { Result = new EmptyP() });
        }
        catch (Exception e)
        {
            return Task.FromResult(
                new EmptyResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                }
            );
        }
    }

    /// <summary>
    /// Renders the page at the given URI with Chrome and stores the PDF as a new document.
    /// </summary>
    public override Task<PdfDocumentResultP> Chrome_Render_FromUri(ChromeRenderPdfDocumentFromUriRequestP request, ServerCallContext context)
    {
        try
        {
            // new Uri throws on a malformed or relative string, which the catch returns as a
            // remote exception. Render options are converted with the PdfClient, and HTTP options
            // are converted separately.
            var rendered = ChromeClient.RenderPDFFromURI(new Uri(request.Uri), RenderingConverter.FromProto(request.RenderOptions, PdfClientAccessor.PdfClient), RenderingConverter.FromProto(request.HttpOptions)).ToDocument();
            // The rendered PDF only becomes visible to clients after it is added to ObjectStore
            // and its id is returned.
            var doc = ObjectStore.AddDocument(rendered);
            return Task.FromResult(
                new PdfDocumentResultP
                {
                    Result = new PdfDocumentP
                    {
                        DocumentId = doc.RemoteId
                    }
                }
            );

        }
        catch (Exception e)
        {
            return Task.FromResult(
                new PdfDocumentResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                }
            );
        }
    }

    public override Task<EmptyResultP> Chrome_Render_ApplyCookies(ChromeApplyCookiesRequestP request, ServerCallContext context)
    {
        try
        {
            // Passes the cookie dictionary for the given Url to ChromeClient so later Chrome
            // renders can use it.
            ChromeClient.ApplyCookies(request.Url, StringDictionaryConverter.FromProto(request.Cookies));
            return Task.FromResult(new EmptyResultP { Result = new EmptyP() });
        }
        catch (Exception e)
        {
            return Task.FromResult(
                new EmptyResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                }
            );
        }
    }

    public override Task<EmptyResultP> Chrome_Render_ClearCookies(ChromeClearCookiesRequestP request, ServerCallContext context)
    {
        try
        {
            // Uses a fresh ChromePdfRenderer only to clear cookies; no field of the request is
            // read.
            new ChromePdfRenderer().ClearCookies();
            return Task.FromResult(new EmptyResultP { Result = new EmptyP() });
        }
        catch (Exception e)
        {
            return Task.FromResult(
                new EmptyResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                }
            );
        }
    }

}

/*
 * Exposes PDF security, signatures, redaction, page-object queries and text operations as gRPC
 * handlers. Each handler resolves the request's document id through ObjectStore, calls
 * PdfClientAccessor.PdfClient, and converts the outcome with the SecurityConverter,
 * RenderingConverter or ToProto helpers. Exceptions are caught and sent back in the reply's
 * Exception field rather than failing the call. Changing security settings yields a new stored
 * document, while removing encryption or signatures and drawing, replacing or redacting text
 * change the stored document in place. Image objects are sent over a server stream that always
 * carries exactly one message.
 */
using Grpc.Core;
using Google.Protobuf.Collections;
using Dalranor;
using IronPdf;
using IronPdf.Bookmarks;
using IronPdf.Fonts;
using IronPdf.GrpcLayer;
using IronPdf.GrpcLayer.Converters;
using IronPdf.GrpcLayer.Drawing;
using IronPdf.GrpcLayer.Forms;
using IronPdf.GrpcLayer.Rendering;
using IronPdf.GrpcLayer.Security;
using IronSoftware;
using IronSoftware.Drawing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using static Dalranor.IronPdfService;

namespace ObviLia;

public partial class IronPdfServiceHandler : IronPdfServiceBase
{
    /// <summary>
    /// Static, so a single value is shared by every handler instance in the process; it is true
    /// unless set otherwise.
    /// </summary>
    public static bool AssertVersion { get; set; } = true;

    #region --Security--

    public override Task<PdfiumGetPdfSecuritySettingsResultP> Pdfium_Security_GetPdfSecuritySettings(PdfiumGetPdfSecuritySettingsRequestP request, ServerCallContext context)
    {
        try
        {
            // Reads the permission flags of the stored document; SecurityConverter then maps them
            // to proto form.
            IronSoftware.Pdfium.PdfDocumentPermissions permissions = PdfClientAccessor.PdfClient.GetPermissions(ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId)));
            
            PdfiumPdfSecuritySettingsP pdfSecuritySettings = new()
            {
                Permissions = SecurityConverter.ToProto(permissions)
            };

            // Only Permissions is filled in the settings returned; passwords are not part of this
            // reply.
            return Task.FromResult(new PdfiumGetPdfSecuritySettingsResultP
            {
                SecuritySettings = pdfSecuritySettings
            });
        }
        catch (Exception ex)
        {
            return Task.FromResult(new PdfiumGetPdfSecuritySettingsResultP
            {
                Exception = ExceptionConverter.CreateRemoteException(ex)
            });
        }
    }

    public override Task<PdfDocumentResultP> Pdfium_Security_SetPdfSecuritySettings(PdfiumSetPdfSecuritySettingsRequestP request, ServerCallContext context)
    {
        try
        {
            PdfDocument result = PdfClientAccessor.PdfClient.SetPermissions(ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId)), SecurityConverter.FromProto(request.Settings.Permissions), request.Settings.OwnerPassword, request.Settings.UserPassword).ToDocument(request.Settings.UserPassword, request.Settings.OwnerPassword);

            // The secured copy gets its own id; the original document stays in ObjectStore
            // unchanged.
            IDocumentId id = ObjectStore.AddDocument(result);

            return Task.FromResult(new PdfDocumentResultP
            {
                Result = new PdfDocumentP
                {
                    DocumentId = id.RemoteId
                }
            });
        }
        catch (Exception ex)
        {
            return Task.FromResult(new PdfDocumentResultP
            {
                Exception = ExceptionConverter.CreateRemoteException(ex)
            });
        }
    }

    public override Task<EmptyResultP> Pdfium_Security_RemovePasswordsAndEncryption(PdfiumRemovePasswordsAndEncryptionRequestP request, ServerCallContext context)
    {
        try
        {
            // Strips passwords and encryption from the stored document in place, so later calls on
            // the same id see the unprotected document.
            PdfClientAccessor.PdfClient.RemovePasswordsAndEncryption(ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId)));

            return Task.FromResult(new EmptyResultP
            {
                Result = new EmptyP()
            });
        }
        catch (Exception ex)
        {
            return Task.FromResult(new EmptyResultP
            {
                Exception = ExceptionConverter.CreateRemoteException(ex)
            });
        }
    }

    #region --Signature--

    public override Task<PdfiumGetSignatureCountResultP> Pdfium_Signature_GetSignatureCount(PdfiumGetSignatureCountRequestP request, ServerCallContext context)
    {
        try
        {
            // Returns how many signatures PdfClient finds in the document.
            int result = PdfClientAccessor.PdfClient.GetSignatureCount(ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId)));

            return Task.FromResult(new PdfiumGetSignatureCountResultP
            {
                Result = result
            });
        }
        catch (Exception ex)
        {
            return Task.FromResult(new PdfiumGetSignatureCountResultP
            {
                Exception = ExceptionConverter.CreateRemoteException(ex)
            });
        }
    }

    public override Task<EmptyResultP> Pdfium_Signature_RemoveSignatures(PdfiumRemoveSignaturesRequestP request, ServerCallContext context)
    {
        try
        {
            // Removes all signatures from the stored document in place.
            PdfClientAccessor.PdfClient.RemoveSignatures(ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId)));

            return Task.FromResult(new EmptyResultP
            {
                Result = new EmptyP()
            });
        }
        catch (Exception ex)
        {
            return Task.FromResult(new EmptyResultP
            {
                Exception = ExceptionConverter.CreateRemoteException(ex)
            });
        }
    }

    public override Task<IntListResultP> Pdfium_Signature_GetSignatureByteRange(PdfiumGetSignatureByteRangeRequestP request, ServerCallContext context)
    {
        try
        {
            // Gets the byte range of the signature at Index; an index with no signature fails in
            // PdfClient and is returned as a remote exception.
            int[] byteRange = PdfClientAccessor.PdfClient.GetSignatureByteRange(ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId)), request.Index);

            ListIntP result = new();
            // Copies the integers in order into the proto list, so the client receives them
            // exactly as PdfClient returned them.
            result.Items.AddRange(byteRange);

            return Task.FromResult(new IntListResultP
            {
                Result = result
            });
        }
        catch (Exception ex)
        {

            return Task.FromResult(new IntListResultP
            {
                Exception = ExceptionConverter.CreateRemoteException(ex)
            });
        }
    }

    #endregion

    #region --stamp--

    /// <summary>
    /// Redacts rectangular regions on one page in place, drawing boxes over them when IsDrawBoxes
    /// is set.
    /// </summary>
    public override Task<EmptyResultP> Pdfium_Text_RedactRegions(PdfiumRedactRegionsRequestP request, ServerCallContext context)
    {
        try
        {
            IronSoftware.IDocumentId documentId = ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId));

            List<RectangleF> regions = new();
            // Each proto Rectangle is converted to a RectangleF; an empty Regions list passes an
            // empty list to RedactRegions.
            foreach (Dalranor.Rectangle r in request.Regions)
            {
                regions.Add(RenderingConverter.FromProto(r));
            }


            PdfClientAccessor.PdfClient.RedactRegions(documentId, request.PageIndex, regions, request.IsDrawBoxes);

            return Task.FromResult(new EmptyResultP { Result = new EmptyP() });
        }
        catch (Exception ex)
        {
            return Task.FromResult(new EmptyResultP()
            {
                Exception = ExceptionConverter.CreateRemoteException(ex)
            });
        }
    }

    #region --Form--

    public override Task<PdfiumGetTextObjectCollectionResultP> Pdfium_Form_GetTextObjectCollection(PdfiumGetTextObjectCollectionRequestP request, ServerCallContext context)
    {
        try
        {
            IronSoftware.IDocumentId documentId = ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId));
            // Reads the text objects of one page; the collection's ToProto builds the reply.
            TextObjectCollection collection = PdfClientAccessor.PdfClient.GetTextObjects(documentId, request.PageIndex);

            return Task.FromResult(new PdfiumGetTextObjectCollectionResultP()
            {
                Result = collection.ToProto()
            });
        }
        catch (Exception ex)
        {
            return Task.FromResult(new PdfiumGetTextObjectCollectionResultP()
            {
                Exception = ExceptionConverter.CreateRemoteException(ex)
            });
        }
    }

    public override Task<PdfiumGetPathObjectCollectionResultP> Pdfium_Form_GetPathObjectCollection(PdfiumGetPathObjectCollectionRequestP request, ServerCallContext context)
    {
        try
        {
            IronSoftware.IDocumentId documentId = ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId));
            // Reads the path objects of one page, in the same way as the text objects.
            PathObjectCollection collection = PdfClientAccessor.PdfClient.GetPathObjects(documentId, request.PageIndex);

            return Task.FromResult(new PdfiumGetPathObjectCollectionResultP()
            {
                Result = collection.ToProto()
            });
        }
        catch (Exception ex)
        {
            return Task.FromResult(new PdfiumGetPathObjectCollectionResultP()
            {
                Exception = ExceptionConverter.CreateRemoteException(ex)
            });
        }
    }

    /// <summary>
    /// Unlike the other queries this is a server-streaming RPC, but each call writes exactly one
    /// message, either the collection or the exception.
    /// </summary>
    public override async Task Pdfium_Form_GetImageObjectCollection(PdfiumGetImageObjectCollectionRequestP request, IServerStreamWriter<PdfiumGetImageObjectCollectionResultP> responseStream, ServerCallContext context)
    {
        try
        {
            IronSoftware.IDocumentId documentId = ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId));

            ImageObjectCollection collection = PdfClientAccessor.PdfClient.GetImageObjects(documentId, request.PageIndex);

            await responseStream.WriteAsync(new PdfiumGetImageObjectCollectionResultP()
            {
                Result = collection.ToProto()
            });
        }
        catch (Exception ex)
        {

            // If this write itself throws, nothing catches it here and the error reaches gRPC as a
            // failed call.
            await responseStream.WriteAsync(new PdfiumGetImageObjectCollectionResultP()
            {
                Exception = ExceptionConverter.CreateRemoteException(ex)
            });
        }
    }

    public override Task<PdfiumGetCharObjectCollectionResultP> Pdfium_Form_GetCharObjectCollection(PdfiumGetCharObjectCollectionRequestP request, ServerCallContext context)
    {
        try
        {
            IronSoftware.IDocumentId documentId = ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId));
            // Reads the characters of one page through GetCharacters and returns them through
            // ToProto.
            var collection = PdfClientAccessor.PdfClient.GetCharacters(documentId, request.PageIndex);

            return Task.FromResult(new PdfiumGetCharObjectCollectionResultP()
            {
                Result = collection.ToProto()
            });
        }
        catch (Exception ex)
        {
            return Task.FromResult(new PdfiumGetCharObjectCollectionResultP()
            {
                Exception = ExceptionConverter.CreateRemoteException(ex)
            });
        }
    }

    #region --text--

    public override Task<EmptyResultP> Pdfium_Text_DrawText(PdfiumDrawTextRequestP request, ServerCallContext context)
    {
        try
        {
            IronSoftware.IDocumentId documentId = ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId));
            // Draws text on one page in place. The font is built from its name and the color from
            // the request's Color field; the position, scale and rotation values are passed
            // straight through.
            PdfClientAccessor.PdfClient.DrawText(documentId, request.Text, new PdfFont(request.FontName), request.FontSize, request.PageIndex, request.X, request.Y, new Color(request.Color), request.Scale, request.Rotation);

            return Task.FromResult(new EmptyResultP
            {
                Result = new EmptyP()
            });
        }
        catch (Exception ex)
        {
            return Task.FromResult(new EmptyResultP
            {
                Exception = ExceptionConverter.CreateRemoteException(ex)
            });
        }
    }

    public override Task<StringResultP> Pdfium_Text_ExtractAllText(PdfiumExtractAllTextRequestP request, ServerCallContext context)
    {
        try
        {
            // Checked before the document is fetched; if it throws, the failure comes back as a
            // remote exception and no text is read.
            License.AssertLicense();
            IronSoftware.IDocumentId documentId = ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId));
            // Pages go through GetPagesOrDefault, and the current license state is passed as a
            // flag. CancellationToken.None means a client cancelling the call does not stop the
            // extraction.
            string extractText = PdfClientAccessor.PdfClient.GetPageText(documentId, GetPagesOrDefault(documentId, request.PageIndexes), IronSoftware.Licenses.LicenseManager.IsLicensed(new IronPdf.Licensing.IronPdfLicensedProduct()), CancellationToken.None);

            return Task.FromResult(new StringResultP
            {
                Result = extractText
            });
        }
        catch (Exception ex)
        {
            return Task.FromResult(new StringResultP
            {
                Exception = ExceptionConverter.CreateRemoteException(ex)
            });
        }
    }

    public override Task<EmptyResultP> Pdfium_Text_ReplaceText(PdfiumReplaceTextRequestP request, ServerCallContext context)
    {
        try
        {
            // Replaces CurrentText with NewText on one page of the stored document in place.
            PdfClientAccessor.PdfClient.ReplaceText(ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId)), request.PageIndex, request.CurrentText, request.NewText);

            return Task.FromResult(new EmptyResultP
            {
                Result = new EmptyP()
            });
        }
        catch (Exception ex)
        {
            return Task.FromResult(new EmptyResultP
            {
                Exception = ExceptionConverter.CreateRemoteException(ex)
            });
        }
    }

    public override Task<EmptyResultP> Pdfium_Text_RedactText(PdfiumRedactTextRequestP request, ServerCallContext context)
    {
        try
        {
            // Redacts matches of ReplaceText on one page in place. MatchWholeWords and
            // CaseSensitive control matching, ReplacementText is what replaces each match, and
            // IsDrawBoxes controls whether boxes are drawn.
            PdfClientAccessor.PdfClient.RedactText(ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId)), request.PageIndex, request.ReplaceText, request.IsDrawBoxes, request.MatchWholeWords, request.ReplacementText, request.CaseSensitive);

            return Task.FromResult(new EmptyResultP
            {
                Result = new EmptyP()
            });
        }
        catch (Exception ex)
        {
            return Task.FromResult(new EmptyResultP
            {
                Exception = ExceptionConverter.CreateRemoteException(ex)
            });
        }
    }

    #endregion
    #endregion
    #endregion
    #endregion
}

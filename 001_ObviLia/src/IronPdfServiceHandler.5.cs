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
    public static bool AssertVersion { get; set; } = true;

    #region --Security--

    public override Task<PdfiumGetPdfSecuritySettingsResultP> Pdfium_Security_GetPdfSecuritySettings(PdfiumGetPdfSecuritySettingsRequestP request, ServerCallContext context)
    {
        try
        {
            IronSoftware.Pdfium.PdfDocumentPermissions permissions = PdfClientAccessor.PdfClient.GetPermissions(ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId)));
            
            PdfiumPdfSecuritySettingsP pdfSecuritySettings = new()
            {
                Permissions = SecurityConverter.ToProto(permissions)
            };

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

    public override async Task<PdfiumGetVerifySignatureResultP> Pdfium_Signature_GetVerifiedSignature(IAsyncStreamReader<PdfiumGetVerifiedSignatureRequestStreamP> requestStream, ServerCallContext context)
    {
        DocumentIndex documentIndex = PdfiumGetVerifiedSignatureRequestPConverter.GetManyDataFromStream(requestStream);

        IronSoftware.IDocumentId documentId = ObjectStore.FetchDocument(documentIndex.DocumentId);

        IReadOnlyCollection<IronPdf.Signing.Inspection.VerifiedSignature> signatures = PdfClientAccessor.PdfClient.GetVerifiedSignature(documentId);

        return new PdfiumGetVerifySignatureResultP
        {
            Signatures = new PdfiumPdfSignatureCollectionP
            {
                Signatures = { from s in signatures select SignatureConverter.ToProto(s) }
            }
        };
    }

    public override async Task<PdfiumSignResultP> Pdfium_Signature_Sign(IAsyncStreamReader<PdfiumSignRequestStreamP> requestStream, ServerCallContext context)
    {
        IDocumentId documentId = PdfiumSignRequestStreamPConverter.FetchDocument(ObjectStore, requestStream);

        var signatures = PdfiumSignRequestStreamPConverter.FetchSignatures(requestStream);

        PdfClientAccessor.PdfClient.Sign(documentId, signatures.config, signatures.signingContainer);

        byte[] chunk = FileChunkHelper.ReadRawPdfChunk(documentId, ObjectStore);
        PdfiumSignResultP result = new()
        {
            Result = new PdfiumSignResultP.Types.PdfiumSignResultChunkP()
            {
                Result = new FileChunk { Content = Google.Protobuf.ByteString.CopyFrom(chunk, 0, chunk.Length), ChunkIndex = 0 }
            }
        };

        return result;
    }

    public override Task<EmptyResultP> Pdfium_Signature_RemoveSignatures(PdfiumRemoveSignaturesRequestP request, ServerCallContext context)
    {
        try
        {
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

    public override async Task<EmptyResultP> Pdfium_Signature_AddSignatureImage(IAsyncStreamReader<PdfiumAddSignatureImageRequestStreamP> requestStream, ServerCallContext context)
    {
        var chunkResult = new List<PdfiumRawSignatureChunkWithIndexP>();
        IDocumentId document = null;
        SignatureConfiguration signatureConfiguration = null;

        while (await requestStream.MoveNext())
        {
            if (FileChunkHelper.MoveNextAndValidateResult(requestStream, chunkResult))
            {
                PdfiumAddSignatureImageRequestStreamP item = requestStream.Current;

                if (item.RequestCase == PdfiumAddSignatureImageRequestStreamP.RequestOneofCase.ConfigContainer)
                {
                    document = ObjectStore.FetchDocument(new DocumentId(item.ConfigContainer.Document.DocumentId));
                    byte[] rebuiltImage = FileChunkHelper.RebuildFileBytes(chunkResult.Select(x => x.RawSignatureChunk));
                    var imageSignatureImageSource = ImageConverter.FromFileContent(rebuiltImage);
                    signatureConfiguration = item.ConfigContainer.SignatureConfiguration.FromProto(imageSignatureImageSource);
                }

                if (item.RequestCase == PdfiumAddSignatureImageRequestStreamP.RequestOneofCase.ImageFilepath)
                {
                    document = ObjectStore.FetchDocument(new DocumentId(item.ConfigContainer.Document.DocumentId));
                    SignatureImageSource imageSignatureImageSource = SignatureImageSource.FromFile(item.ImageFilepath);
                    signatureConfiguration = item.ConfigContainer.SignatureConfiguration.FromProto(imageSignatureImageSource);
                }
            }
        }

        PdfClientAccessor.PdfClient.AddSignatureImage(document, signatureConfiguration);

        return new EmptyResultP
        {
            Result = new()
        };
    }

    public override Task<IntListResultP> Pdfium_Signature_GetSignatureByteRange(PdfiumGetSignatureByteRangeRequestP request, ServerCallContext context)
    {
        try
        {
            int[] r = PdfClientAccessor.PdfClient.GetSignatureByteRange(ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId)), request.Index);

            ListIntP result = new();
            result.Items.AddRange(r);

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

    public override async Task<EmptyResultP> Pdfium_Stamp_StampBackgroundWatermark(IAsyncStreamReader<PdfiumStampBackgroundWatermarkRequestStreamP> requestStream, ServerCallContext context)
    {
        var chunkResult = new List<RawImageChunkWithIndexP>();
        IDocumentId document = null;
        PdfiumStampBackgroundWatermarkRequestStreamP.Types.ConfigContainerP chunk = null;
        while (await requestStream.MoveNext())
        {
            if (FileChunkHelper.MoveNextAndValidateResult(requestStream, chunkResult))
            {
                PdfiumStampBackgroundWatermarkRequestStreamP item = requestStream.Current;

                if (item.RequestCase == PdfiumStampBackgroundWatermarkRequestStreamP.RequestOneofCase.ConfigContainer)
                {
                    document = ObjectStore.FetchDocument(new DocumentId(item.ConfigContainer.Document.DocumentId));
                    chunk = item.ConfigContainer;
                }

                if (item.RequestCase == PdfiumStampBackgroundWatermarkRequestStreamP.RequestOneofCase.RawImageChunk)
                {
                    chunkResult.Add(item.RawImageChunk);
                }
            }
        }

        var rebuiltImage = chunkResult.GroupBy(x => x.ImageIndex)
                                    .Select(group => group.SelectMany(x => x.RawImageChunk.ToByteArray()).ToArray());


        using var imageSource = ImageConverter.FromRawImageBytes(rebuiltImage.First());

        PdfClientAccessor.PdfClient.StampBackgroundWatermark(document, imageSource, chunk.X, chunk.Y, chunk.PageIndexes, chunk.ScaleImage);

        return new EmptyResultP();
    }

    public override async Task<EmptyResultP> Pdfium_Stamp_StampStampFooterWatermark(IAsyncStreamReader<PdfiumStampFooterWatermarkRequestStreamP> requestStream, ServerCallContext context)
    {
        IDocumentId id = PdfiumStampFooterWatermarkRequestStreamPConverter.FetchDocumentAndImage(requestStream, ObjectStore, out IronSoftware.Drawing.AnyBitmap bitmap);

        var chunkResult = new List<RawImageChunkWithIndexP>();
        PdfiumStampWatermarkRequestStreamP v = null;
        while (await requestStream.MoveNext())
        {
            if (FileChunkHelper.MoveNextAndValidateResult(requestStream, chunkResult))
            {
                PdfiumStampFooterWatermarkRequestStreamP item = requestStream.Current;

                if (item.RequestCase == PdfiumStampFooterWatermarkRequestStreamP.RequestOneofCase.ConfigContainer)
                {
                    id = ObjectStore.FetchDocument(new DocumentId(item.ConfigContainer.Document.DocumentId));
                    v = item.ConfigContainer;
                }
            }
        }

        PdfClientAccessor.PdfClient.StampFooterWatermark(id, bitmap, v.RightMargin, v.BottomMargin, v.PageIndexes);

        return new EmptyResultP();
    }

    public override Task<EmptyResultP> Pdfium_Text_RedactRegions(PdfiumRedactRegionsRequestP request, ServerCallContext context)
    {
        try
        {
            IronSoftware.IDocumentId documentId = ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId));

            List<RectangleF> regions = new();
            foreach (Dalranor.Rectangle r in request.Regions)
            {
                regions.Add(RenderingConverter.FromProto(r));
            }


            PdfClientAccessor.PdfClient.RedactRegions(documentId, request.PageIndex, regions, request.IsDrawBoxes);

            return Task.FromResult(new EmptyResultP());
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
            License.AssertLicense();
            IronSoftware.IDocumentId documentId = ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId));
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

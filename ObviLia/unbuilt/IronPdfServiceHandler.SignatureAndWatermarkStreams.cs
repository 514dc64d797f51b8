/*
 * Serves client-streamed gRPC calls that verify or apply digital signatures, add a signature
 * image, and stamp background or footer watermarks on documents kept in ObjectStore. Each method
 * drains its request stream, gathering file chunks and one config message, and looks the document
 * up by id in ObjectStore. It then hands the document and settings to the matching
 * PdfClientAccessor.PdfClient method. Signing returns the signed PDF whole in a single FileChunk;
 * the other calls answer with an empty result. Pdfium_Signature_GetVerifiedSignature and
 * Pdfium_Signature_Sign contain no await, so all their work runs on the calling thread before the
 * task is returned.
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
    public override async Task<PdfiumGetVerifySignatureResultP> Pdfium_Signature_GetVerifiedSignature(IAsyncStreamReader<PdfiumGetVerifiedSignatureRequestStreamP> requestStream, ServerCallContext context)
    {
        // The converter reads the request stream and keeps only the index of the document whose
        // signatures are checked.
        DocumentIndex documentIndex = PdfiumGetVerifiedSignatureRequestPConverter.GetManyDataFromStream(requestStream);

        IronSoftware.IDocumentId documentId = ObjectStore.FetchDocument(documentIndex.DocumentId);

        // The PDF client verifies the signatures; each result is mapped through
        // SignatureConverter.ToProto in the order the client returns them.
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

        // This reads from the same request stream as the document lookup above, one after the
        // other. The result carries both the signing settings and the signing container.
        var signatures = PdfiumSignRequestStreamPConverter.FetchSignatures(requestStream);

        PdfClientAccessor.PdfClient.Sign(documentId, signatures.config, signatures.signingContainer);

        // After signing, the stored document's raw PDF bytes are read back and sent whole as one
        // chunk with ChunkIndex 0. The reply therefore holds no further chunks, however large the
        // file is.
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

    public override async Task<EmptyResultP> Pdfium_Signature_AddSignatureImage(IAsyncStreamReader<PdfiumAddSignatureImageRequestStreamP> requestStream, ServerCallContext context)
    {
        // Signature image chunks collect here through the validation helper. The image is rebuilt
        // from them when the config message arrives.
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
                    // Only chunks received before the config message go into the image. Any that
                    // arrive after it are not used.
                    byte[] rebuiltImage = FileChunkHelper.RebuildFileBytes(chunkResult.Select(x => x.RawSignatureChunk));
                    var imageSignatureImageSource = ImageConverter.FromFileContent(rebuiltImage);
                    signatureConfiguration = item.ConfigContainer.SignatureConfiguration.FromProto(imageSignatureImageSource);
                }

                if (item.RequestCase == PdfiumAddSignatureImageRequestStreamP.RequestOneofCase.ImageFilepath)
                {
                    document = ObjectStore.FetchDocument(new DocumentId(item.ConfigContainer.Document.DocumentId));
                    // In this case the image is read from a path on the server's file system
                    // rather than from streamed chunks.
                    SignatureImageSource imageSignatureImageSource = SignatureImageSource.FromFile(item.ImageFilepath);
                    signatureConfiguration = item.ConfigContainer.SignatureConfiguration.FromProto(imageSignatureImageSource);
                }
            }
        }

        // If the stream carried no usable message, document and signatureConfiguration are still
        // null when passed here.
        PdfClientAccessor.PdfClient.AddSignatureImage(document, signatureConfiguration);

        return new EmptyResultP
        {
            Result = new()
        };
    }

    public override async Task<EmptyResultP> Pdfium_Stamp_StampBackgroundWatermark(IAsyncStreamReader<PdfiumStampBackgroundWatermarkRequestStreamP> requestStream, ServerCallContext context)
    {
        var chunkResult = new List<RawImageChunkWithIndexP>();
        IDocumentId document = null;
        // Despite its name, this holds the config container with position, page indexes and
        // scaling, not an image chunk.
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

        // Chunks are grouped by ImageIndex in order of arrival, and each group's bytes are
        // concatenated without sorting. For example, chunks (0,A), (0,B), (1,C) give the images AB
        // and C.
        var rebuiltImage = chunkResult.GroupBy(x => x.ImageIndex)
                                    .Select(group => group.SelectMany(x => x.RawImageChunk.ToByteArray()).ToArray());


        // Only the first group is stamped, and First throws if no image chunk arrived. The using
        // disposes the image once the method ends.
        using var imageSource = ImageConverter.FromRawImageBytes(rebuiltImage.First());

        // A stream without a config message leaves chunk null, so reading its X throws here.
        PdfClientAccessor.PdfClient.StampBackgroundWatermark(document, imageSource, chunk.X, chunk.Y, chunk.PageIndexes, chunk.ScaleImage);

        return new EmptyResultP();
    }

    public override async Task<EmptyResultP> Pdfium_Stamp_StampStampFooterWatermark(IAsyncStreamReader<PdfiumStampFooterWatermarkRequestStreamP> requestStream, ServerCallContext context)
    {
        // The converter first takes the document and bitmap from this stream. The loop below reads
        // any messages that remain, and a later config message replaces id.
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

        // The margins and page indexes come from the last config message read. If none was read, v
        // stays null.
        PdfClientAccessor.PdfClient.StampFooterWatermark(id, bitmap, v.RightMargin, v.BottomMargin, v.PageIndexes);

        return new EmptyResultP();
    }
}

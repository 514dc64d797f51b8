/*
 * Four client-streaming gRPC handlers that read a stream of oneof messages, keep the latest Info
 * message and collect content chunks in arrival order, then join the chunks and either store a new
 * document or act on one fetched from ObjectStore by its remote id. RTF text is converted to HTML
 * and rendered by ChromeClient. Stamp text or image bytes become a Stamper that is applied once
 * per page-orientation group. Text chunks grouped by file index go to a Cleaner scan, and
 * attachment bytes are concatenated and written into a stored document. Every handler catches any
 * exception and returns it in the result's Exception field, so failures reach the client as data
 * rather than as a failed call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Grpc.Core;
using Google.Protobuf;
using IronPdf;
using IronPdf.Editing;
using IronPdf.Extensions;
using IronPdf.GrpcLayer.Converters;
using IronPdf.Logging;
using IronPdf.Pages;
using IronPdf.Security;
using IronSoftware;

namespace ObviLia;

public partial class IronPdfServiceHandler : Dalranor.IronPdfService.IronPdfServiceBase
{
    /// <summary>
    /// Info may arrive anywhere in the stream, and if it is sent more than once the last one wins.
    /// If it never arrives, info stays null, and the later dereference throws into the catch below.
    /// </summary>
    public override async Task<Dalranor.PdfDocumentResultP> Chrome_Render_RtfToPdf(Grpc.Core.IAsyncStreamReader<Dalranor.ChromeRenderPdfDocumentFromRtfStringRequestStreamP> requestStream, Grpc.Core.ServerCallContext context)
    {
        try
        {
            
            var chunks = new List<string>();
            Dalranor.ChromeRenderPdfDocumentFromRtfStringRequestStreamP.Types.InfoP info = null;
            
            while (await requestStream.MoveNext())
            {
                switch (requestStream.Current.RequestCase)
                {
                    case Dalranor.ChromeRenderPdfDocumentFromRtfStringRequestStreamP.RequestOneofCase.Info:
                        info = requestStream.Current.Info;
                        break;
                    case Dalranor.ChromeRenderPdfDocumentFromRtfStringRequestStreamP.RequestOneofCase.RtfStringChunk:
                        chunks.Add(requestStream.Current.RtfStringChunk);
                        break;
                    case Dalranor.ChromeRenderPdfDocumentFromRtfStringRequestStreamP.RequestOneofCase.None:
                    default:
                        // A message with no oneof case set aborts the whole request, because the
                        // exception is turned into a remote exception by the catch.
                        throw new ArgumentOutOfRangeException();
                }
            }

            while (await requestStream.MoveNext())
                chunks.Add(requestStream.Current.RtfStringChunk);
            
            // Chunks are joined with no separator, so a boundary may fall anywhere in the text:
            // "{\rtf1 He" plus "llo}" gives "{\rtf1 Hello}".
            var rtfString = string.Join("", chunks);
            
            // The RTF is converted to HTML before rendering, and the proto render options are
            // converted with the shared PdfClient.
            var result = ChromeClient.RenderPDFFromHTML(
                rtfString.RtfStringToHtmlConvertor(), 
                null, null, info.RenderOptions.FromProto(PdfClientAccessor.PdfClient), info.HttpOptions.FromProto());
            
            // The rendered result is kept server-side, and only its RemoteId handle goes back to
            // the client.
            var objectId = ObjectStore.AddDocument(result.ToDocument());

            return new Dalranor.PdfDocumentResultP
            {
                Result = new Dalranor.PdfDocumentP
                {
                    DocumentId = objectId.RemoteId
                }
            };
        }
        catch (Exception e)
        {
            return new Dalranor.PdfDocumentResultP
            {
                Exception = e.CreateRemoteException()
            };
        }
    }

    /// <summary>
    /// Text and image chunks are gathered separately, and only the stamper type chosen in Info
    /// decides which of them is used.
    /// </summary>
    public override async Task<Dalranor.EmptyResultP> Chrome_Stamp_ApplyStamp(Grpc.Core.IAsyncStreamReader<Dalranor.ChromeApplyStampRequestStreamP> requestStream, Grpc.Core.ServerCallContext context)
    {
        try
        {
            var stampValueChunks = new List<string>();
            var stampImageBytesChunks = new List<byte[]>();
            Dalranor.ChromeApplyStampRequestStreamP.Types.InfoP info = null;


            while (await requestStream.MoveNext())
            {
                switch (requestStream.Current.RequestCase)
                {
                    case Dalranor.ChromeApplyStampRequestStreamP.RequestOneofCase.Info:
                        info = requestStream.Current.Info;
                        break;
                    case Dalranor.ChromeApplyStampRequestStreamP.RequestOneofCase.StampValue:
                        stampValueChunks.Add(requestStream.Current.StampValue);
                        break;
                    case Dalranor.ChromeApplyStampRequestStreamP.RequestOneofCase.StampImageBytes:
                        stampImageBytesChunks.Add(requestStream.Current.StampImageBytes.ToByteArray());
                        break;
                    case Dalranor.ChromeApplyStampRequestStreamP.RequestOneofCase.None:
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            // The HTML, text and barcode stampers all take this joined string, while the image
            // stamper ignores it.
            var stampValueString = string.Join("", stampValueChunks);


            // Image chunks are flattened in arrival order, so chunks of 3 and 2 bytes become one
            // 5-byte sequence before ToImage. A missing or unknown stamper type throws, and the
            // catch reports it.
            Stamper stamper = info.StamperTypeInfoCase switch
            {
                Dalranor.ChromeApplyStampRequestStreamP.Types.InfoP.StamperTypeInfoOneofCase.HtmlStamper => new HtmlStamper(stampValueString),
                Dalranor.ChromeApplyStampRequestStreamP.Types.InfoP.StamperTypeInfoOneofCase.ImageStamper => new ImageStamper(stampImageBytesChunks.SelectMany(x => x).ToImage()),
                Dalranor.ChromeApplyStampRequestStreamP.Types.InfoP.StamperTypeInfoOneofCase.TextStamper => new TextStamper(stampValueString),
                Dalranor.ChromeApplyStampRequestStreamP.Types.InfoP.StamperTypeInfoOneofCase.BarcodeStamper => new BarcodeStamper(stampValueString),
                Dalranor.ChromeApplyStampRequestStreamP.Types.InfoP.StamperTypeInfoOneofCase.None => throw new ArgumentOutOfRangeException("No stamper type info provided"),
                _ => throw new ArgumentOutOfRangeException("Unknown stamper type info provided")
            };

            // Set Stamper options
            if (info.HorizontalAlignment != null) stamper.HorizontalAlignment = info.HorizontalAlignment.FromProto();
            // Message-typed options are checked for null and scalar ones through their Has flags,
            // so any option the client left unset keeps the stamper's default.
            if (info.HorizontalOffset != null) stamper.HorizontalOffset = info.HorizontalOffset.FromProto();
            if (info.VerticalAlignment != null) stamper.VerticalAlignment = info.VerticalAlignment.FromProto();
            if (info.VerticalOffset != null) stamper.VerticalOffset = info.VerticalOffset.FromProto();
            if (info.HasIsStampBehindContent) stamper.IsStampBehindContent = info.IsStampBehindContent;
            if (info.HasHyperlink) stamper.Hyperlink = info.Hyperlink;
            if (info.HasOpacity) stamper.Opacity = info.Opacity;
            if (info.HasRotation) stamper.Rotation = info.Rotation;
            if (info.HasScale) stamper.Scale = info.Scale;
            if (info.MaxHeight != null) stamper.MaxHeight = info.MaxHeight.FromProto();
            if (info.MinHeight != null) stamper.MinHeight = info.MinHeight.FromProto();
            if (info.MaxWidth != null) stamper.MaxWidth = info.MaxWidth.FromProto();
            if (info.MinWidth != null) stamper.MinWidth = info.MinWidth.FromProto();
            if (info.HasRenderDelay) stamper.RenderDelay = info.RenderDelay;


            // The fetched store object is what AddStamp receives; the PdfDocument built from it is
            // only used to list and group pages.
            var documentId = ObjectStore.FetchDocument(new DocumentId(info.Document.DocumentId));
            var pdfDocument = documentId.ToDocument();

            // An empty TargetPages list means every page of the document is stamped.
            IEnumerable<IPdfPage> pages = (info.TargetPages.Count > 0)
                ? info.TargetPages.Select(x => x.FromProto())
                : pdfDocument.Pages;

            // Pages are grouped by orientation and AddStamp is called once per group with the same
            // stamper. For example, portrait pages 0 and 1 and landscape page 2 give two calls.
            var pagesByOrientation = pdfDocument.GroupPagesByOrientation(pages);
            foreach (var orientation in pagesByOrientation.Keys)
            {
                ChromeClient.AddStamp(
                    documentId,
                    info.OwnerPassword,
                    info.UserPassword,
                    stamper,
                    pagesByOrientation[orientation]);
            }

            // Success carries no data, only an empty result.
            return new Dalranor.EmptyResultP { Result = new Dalranor.EmptyP() };
        }
        catch (Exception e)
        {
            return new Dalranor.EmptyResultP
            {
                Exception = e.CreateRemoteException()
            };
        }
    }

    /// <summary>
    /// Each chunk carries a FileIndex, so several text files can be interleaved in a single stream.
    /// </summary>
    public override async Task<Dalranor.ScanResultP> Cleaner_ScanPdf(Grpc.Core.IAsyncStreamReader<Dalranor.ScanPdfRequestStreamP> requestStream, Grpc.Core.ServerCallContext context)
    {
        try
        {
            var chunks = new List<Dalranor.TextFileChunkWithIndexP>();
            Dalranor.ScanPdfRequestStreamP.Types.InfoP info = null;


            while (await requestStream.MoveNext())
            {
                switch (requestStream.Current.RequestCase)
                {
                    case Dalranor.ScanPdfRequestStreamP.RequestOneofCase.Info:
                        info = requestStream.Current.Info;
                        break;
                    case Dalranor.ScanPdfRequestStreamP.RequestOneofCase.RawTextFileChunk:
                        chunks.Add(requestStream.Current.RawTextFileChunk);
                        break;
                    case Dalranor.ScanPdfRequestStreamP.RequestOneofCase.None:
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            // GroupBy orders the files by the first appearance of each index, not by the index
            // value, and keeps the chunk order within each file. For example, (1,"b"), (0,"a"),
            // (1,"c") gives ["bc","a"].
            var textFiles = chunks.GroupBy(x => x.FileIndex)
                .Select(g => string.Join("", g.Select(x => x.TextChunk)))
                .ToArray<string>();
            var documentId = new DocumentId(info.Document.DocumentId);
            var pdfDocument = ObjectStore.FetchDocument(documentId).ToDocument();

            // The scan runs over the stored document's stream together with the reassembled text
            // files.
            var scanResult = Cleaner.InternalScan(pdfDocument.Stream, null, textFiles);

            var risks = new Dalranor.RisksP();
            // The scan's risks are copied into the repeated field of a fresh RisksP message.
            risks.Risks.Add(scanResult.Risks);

            return new Dalranor.ScanResultP
            {
                Risks = risks
            };
        }
        catch (Exception e)
        {
            return new Dalranor.ScanResultP
            {
                Exception = e.CreateRemoteException()
            };
        }

    }

    /// <summary>
    /// The attachment arrives as byte chunks, and Info selects both the target document and the
    /// attachment index.
    /// </summary>
    public override async Task<Dalranor.EmptyResultP> Pdfium_Attachment_SetPdfAttachmentData(Grpc.Core.IAsyncStreamReader<Dalranor.PdfiumSetPdfAttachmentDataRequestStreamP> requestStream, Grpc.Core.ServerCallContext context)
    {
        try
        {
            var chunks = new List<byte[]>();
            Dalranor.PdfiumSetPdfAttachmentDataRequestStreamP.Types.InfoP info = null;

            while (await requestStream.MoveNext())
            {
                switch (requestStream.Current.RequestCase)
                {
                    case Dalranor.PdfiumSetPdfAttachmentDataRequestStreamP.RequestOneofCase.Info:
                        info = requestStream.Current.Info;
                        break;
                    case Dalranor.PdfiumSetPdfAttachmentDataRequestStreamP.RequestOneofCase.AttachmentChunk:
                        // A null chunk is skipped, while an empty chunk adds zero bytes, so
                        // neither of them changes the result.
                        var chunkBytes = requestStream.Current.AttachmentChunk?.ToByteArray();
                        if (chunkBytes != null)
                        {
                            chunks.Add(chunkBytes);
                        }
                        break;
                    case Dalranor.PdfiumSetPdfAttachmentDataRequestStreamP.RequestOneofCase.None:
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            // The chunks are concatenated in arrival order into a single buffer that holds the
            // whole attachment.
            var attachmentBytes = chunks.SelectMany(x => x).ToArray();

            // The document is looked up from the client's remote id, and info.Index picks which
            // attachment receives the bytes.
            PdfClientAccessor.PdfClient.SetAttachmentData(ObjectStore.FetchDocument(new DocumentId(info.Document.DocumentId)), info.Index, attachmentBytes);

            return new Dalranor.EmptyResultP
            {
                Result = new Dalranor.EmptyP()
            };
        }
        catch (Exception e)
        {
            return new Dalranor.EmptyResultP
            {
                Exception = e.CreateRemoteException()
            };
        }
    }

}

using Google.Protobuf;
using Grpc.Core;
using IronPdf;
using IronPdf.Annotations;
using IronPdf.Bookmarks;
using IronPdf.Engines;
using IronPdf.Engines.Chrome;
using IronPdf.Fonts;
using IronPdf.GrpcLayer;
using IronPdf.GrpcLayer.Api;
using IronPdf.GrpcLayer.Converters;
using IronSoftware;
using IronSoftware.Pdfium;
using Dalranor;
using Ninject;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using EnumConverter = IronPdf.GrpcLayer.Converters.EnumConverter;

namespace ObviLia
{
    public partial class IronPdfServiceHandler : IronPdfService.IronPdfServiceBase
    {
        public override async Task<EmptyResultP> Pdfium_Attachment_SetPdfAttachmentData(IAsyncStreamReader<PdfiumSetPdfAttachmentDataRequestStreamP> requestStream, ServerCallContext context)
        {
            try
            {
                // Collects every chunk before anything is done with the attachment, so the whole
                // payload is held in memory at once.
                var chunkmemory = new List<byte>();
                while (await requestStream.MoveNext())
                {
                    var chunk = requestStream.Current.RequestStreamChunk.ToByteArray();
                    chunkmemory.AddRange(chunk);
                }
                var memArray = chunkmemory.ToArray();

                // The document id and attachment index are read from the last message received,
                // after the loop has finished. They have to be present on the final chunk. With an
                // empty stream there is no current message and this throws, which is reported as
                // an exception result.
                PdfClientAccessor.PdfClient.SetAttachmentData(
                    document: ObjectStore.FetchDocument(new DocumentId(requestStream.Current.Document.DocumentId)),
                    index: requestStream.Current.Index,
                    documentData: memArray);

                var result = new EmptyResultP { Result = new EmptyP() };
                return result;
            }
            catch (Exception e)
            {
                var responseException = new EmptyResultP() { Exception = ExceptionConverter.CreateRemoteException(e) };
                return responseException;
            }
        }

        public override async Task<ScanResultP> Cleaner_ScanPdf(IAsyncStreamReader<ScanPdfRequestStreamP> requestStream, ServerCallContext context)
        {
            try
            {
                // Same buffering pattern as attachment upload: the whole PDF is assembled in
                // memory before scanning.
                var chunkmemory = new List<byte>();
                while (await requestStream.MoveNext())
                {
                    var chunk = requestStream.Current.RequestStreamChunk.ToByteArray();
                    chunkmemory.AddRange(chunk);
                }
                var memArray = chunkmemory.ToArray();

                // The barcode and OCR options come from the last message in the stream, so the
                // client must send them on the final chunk. The bytes are scanned directly and are
                // never added to the object store.
                var resultValue = SysCleaner.ScanPdf(
                    inputData: memArray,
                    barcodeOptions: BarcodeScanOptions.FromProto(requestStream.Current.BarcodeOptions),
                    searchOptions: OcrScanOptions.FromProto(requestStream.Current.OcrTextSearchOptions));

                var keywords = new ScanResultP() { Result = new DetectedKeywordsP() };
                // Each detected keyword becomes one entry. An empty scan result gives an empty
                // list, not an exception.
                keywords.Result.Value.AddRange(resultValue.Select(kw => kw.ToProto()));

                var response = keywords;
                return response;
            }
            catch (Exception e)
            {
                var result = new ScanResultP() { Exception = ExceptionConverter.CreateRemoteException(e) };
                return result;
            }
        }
    }
}

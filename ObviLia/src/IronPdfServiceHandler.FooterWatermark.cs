/*
 * Collects a client stream of messages into one info message plus a list of image byte chunks. It
 * then joins the chunks into a single bitmap and stamps it as a footer watermark on the stored
 * document that the info names. Any exception is returned in the Exception field of the result
 * instead of failing the call, including one raised for a message with no case set.
 */
using System.Linq;
using System;
using System.Threading.Tasks;
using Grpc.Core;
using IronPdf.GrpcLayer.Converters;
using ObviLia.Utilities;
using System.Collections.Generic;
#nullable enable

namespace ObviLia
{
    // ReSharper disable once InconsistentNaming
    public partial class IronPdfServiceHandler : Dalranor.IronPdfService.IronPdfServiceBase
    {
        /// <inheritdoc cref="StampFooterWatermark(Grpc.Core.IAsyncStreamReader{Dalranor.PdfiumStampFooterWatermarkRequestStreamP},Grpc.Core.ServerCallContext)"/>
        public override async Task<Dalranor.EmptyResultP> Pdfium_Stamp_StampStampFooterWatermark(
            IAsyncStreamReader<Dalranor.PdfiumStampFooterWatermarkRequestStreamP> requestStream,
            ServerCallContext context)
        {
            try
            {
                List<byte[]> imageBytes = new List<byte[]>();
                // If more than one Info message arrives, the last one wins.
                Dalranor.PdfiumStampFooterWatermarkRequestStreamP.Types.InfoP? info = null;
                while (await requestStream.MoveNext())
                {

                    switch (requestStream.Current.RequestCase)
                    {
                        case Dalranor.PdfiumStampFooterWatermarkRequestStreamP.RequestOneofCase.Info:
                            info = requestStream.Current.Info;
                            break;
                        case Dalranor.PdfiumStampFooterWatermarkRequestStreamP.RequestOneofCase.ImageBytes:
                            // Each ImageBytes message carries one chunk of the image, kept in
                            // arrival order.
                            imageBytes.Add(requestStream.Current.ImageBytes.ToByteArray());
                            break;
                        case Dalranor.PdfiumStampFooterWatermarkRequestStreamP.RequestOneofCase.None:
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
                // Chunks are joined in the order they were received. For example, chunks of 3 and
                // 2 bytes give one 5-byte image.
                var bytes = imageBytes.SelectMany(x => x).ToArray();
                // Fetching refreshes the entry's last-touched time and may start a stale-entry
                // cleanup pass before the stamp is applied.
                PdfClientAccessor.PdfClient.StampFooterWatermark(ObjectStore.FetchDocument(new IronSoftware.DocumentId(info!.Document.DocumentId)), new IronSoftware.Drawing.AnyBitmap(bytes), null);
                return new Dalranor.EmptyResultP()
                {
                    Result = new Dalranor.EmptyP()
                };
            }
            catch (Exception exception)
            {
                return new Dalranor.EmptyResultP()
                {
                    Exception = ExceptionConverter.CreateRemoteException(exception),
                };
            }
        }
    }
}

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
using static Dalranor.FixHtmlHeadersRequestP.Types;

namespace ObviLia;

public partial class IronPdfServiceHandler : Dalranor.IronPdfService.IronPdfServiceBase
{
    public override async Task<Dalranor.SizeResultP> ChromeRenderMeasureHtml(Grpc.Core.IAsyncStreamReader<Dalranor.ChromeRenderMeasureHtmlRequestStreamP> requestStream, Grpc.Core.ServerCallContext context)
    {
        // Any exception from reading, parsing or rendering is caught below and sent back in the
        // reply's Exception field, so the call still completes with a normal reply instead of a
        // failed gRPC status.
        try
        {
            
            var chunks = new List<string>();
            Dalranor.ChromeRenderMeasureHtmlRequestStreamP.Types.InfoP info = null;

            
            while (await requestStream.MoveNext())
            {
                // Info and HTML chunks may arrive in any order. If several Info messages arrive,
                // the last one wins. HTML chunks keep their arrival order.
                switch (requestStream.Current.RequestCase)
                {
                    case Dalranor.ChromeRenderMeasureHtmlRequestStreamP.RequestOneofCase.Info:
                        info = requestStream.Current.Info;
                        break;
                    case Dalranor.ChromeRenderMeasureHtmlRequestStreamP.RequestOneofCase.HtmlChunk:
                        chunks.Add(requestStream.Current.HtmlChunk);
                        break;
                    case Dalranor.ChromeRenderMeasureHtmlRequestStreamP.RequestOneofCase.None:
                    default:
                        // A message with no oneof set, or with a case this handler does not know,
                        // aborts the whole request. Chunks already read are discarded.
                        throw new ArgumentOutOfRangeException();
                }
            }

            while (await requestStream.MoveNext())
                chunks.Add(requestStream.Current.HtmlChunk);

            // Chunks are joined with no separator, so a client may split the HTML anywhere, even
            // inside a tag. With no chunks this is an empty string.
            var htmlString = string.Join("", chunks);

            // With no Info message, info is null and null render options are passed, so the
            // measurement uses whatever the client treats as defaults.
            var result = ChromeClient.MeasureHTML(htmlString, null, null, info?.RenderOptions.FromProto(PdfClientAccessor.PdfClient));
            
            return new Dalranor.SizeResultP
            {
                Result = result.ToProto()
            };
        }
        catch (Exception e)
        {
            return new Dalranor.SizeResultP
            {
                Exception = e.CreateRemoteException()
            };
        }
    }

    public override async Task<Dalranor.PdfDocumentResultP> PdfiumConvertToPdfA(Grpc.Core.IAsyncStreamReader<Dalranor.PdfiumConvertToPdfARequestStreamP> requestStream, Grpc.Core.ServerCallContext context)
    {
        try
        {
            var chunks = new List<byte[]>();
            Dalranor.PdfiumConvertToPdfARequestStreamP.Types.InfoP info = null;

            while (await requestStream.MoveNext())
            {
                switch (requestStream.Current.RequestCase)
                {
                    case Dalranor.PdfiumConvertToPdfARequestStreamP.RequestOneofCase.Info:
                        info = requestStream.Current.Info;
                        break;
                    case Dalranor.PdfiumConvertToPdfARequestStreamP.RequestOneofCase.CalledByRendererChunk:
                        // The PDF to convert arrives as raw bytes in the stream rather than as a
                        // stored document id. Null chunks are skipped.
                        var tmp = requestStream.Current.CalledByRendererChunk?.ToByteArray();
                        if (tmp != null)
                        {
                            chunks.Add(tmp);
                        }
                        break;
                    case Dalranor.PdfiumConvertToPdfARequestStreamP.RequestOneofCase.None:
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            var pdfBytes = chunks.SelectMany(x => x).ToArray();

            // The converted bytes become a new document, so the input is not stored. The client
            // receives only the converted copy's id.
            var finalPdf = new PdfDocument(
                PdfClientAccessor.PdfClient.ConvertToPdfA(pdfBytes, info.PdfADocumentType.FromProto()));


            var objectId = ObjectStore.AddDocument(finalPdf);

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
}

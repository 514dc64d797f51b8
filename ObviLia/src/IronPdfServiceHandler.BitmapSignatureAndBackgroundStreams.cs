/*
 * Serves five client-streaming gRPC calls that draw images, add or verify signatures, sign
 * documents and stamp background watermarks. Each call reads a stream where one kind of message
 * carries the request parameters and the others carry pieces of binary data. The pieces are joined
 * in arrival order, the target document is fetched from ObjectStore, and the bytes and parameters
 * are passed to the PDF client. Every reply fills either its Result branch or an Exception branch
 * built by ExceptionConverter. Any exception is caught, including the one thrown for an unknown
 * message case, so a failure comes back inside the reply.
 */
using Google.Protobuf;
using Grpc.Core;
using IronPdf;
using IronPdf.Signing;
using IronSoftware.Drawing;
using IronSoftware.Pdfium.Helpers;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using IronPdf.GrpcLayer.Converters;
using IronSoftware.Pdfium;
using IronSoftware;
using IronSoftware.ThumbnailGenerator;
using Timestamp = Google.Protobuf.WellKnownTypes.Timestamp;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using System.Collections.Generic;
using System.Text;
namespace ObviLia;

public partial class IronPdfServiceHandler : Dalranor.IronPdfService.IronPdfServiceBase
{
    /// <summary>
    /// Draws one bitmap onto each selected page, using the same position and size on every page.
    /// </summary>
    public override async Task<Dalranor.EmptyResultP> Pdfium_Image_DrawBitmap(
        IAsyncStreamReader<Dalranor.PdfiumDrawBitmapRequestStreamP> requestStream,
        ServerCallContext context)
    {
        try
        {
            var dataChunks = new List<byte[]>();
            Dalranor.PdfiumDrawBitmapRequestStreamP.Types.InfoP info = new();
            // The info message may arrive before, between or after the image chunks. If it arrives
            // more than once, the last one is used.
            await foreach (var message in requestStream.ReadAllAsync())
                switch (message.RequestCase)
                {
                    case Dalranor.PdfiumDrawBitmapRequestStreamP.RequestOneofCase.Info:
                        info = message.Info;
                        break;
                    case Dalranor.PdfiumDrawBitmapRequestStreamP.RequestOneofCase.RawImageChunk:
                        dataChunks.Add(message.RawImageChunk.ToByteArray());
                        break;
                    case Dalranor.PdfiumDrawBitmapRequestStreamP.RequestOneofCase.None:
                    default:
                        // A message with no case set, or with a case this switch does not know,
                        // ends the whole call. The exception is caught below and returned to the
                        // client as a remote exception.
                        throw new ArgumentOutOfRangeException();
                }

            // Chunks are joined in the order they arrived. For example, chunks of 3 and 2 bytes
            // give one 5-byte array that holds the encoded image.
            var dataBytes = dataChunks.SelectMany(x => x).ToArray();
            using var stream = new MemoryStream(dataBytes);
            var bitmap = new AnyBitmap(stream);
            var documentId = this.ObjectStore.FetchDocument(new DocumentId(info.Document.DocumentId));
            // The number of pages chosen here sets how long each per-page list passed to
            // DrawImages is.
            var pageIndexes = this.GetPagesOrDefault(documentId, info.PageIndexes);
            var pageCount = pageIndexes.Count();
            // DrawImages takes one X, Y, width and height per page, so each single request value
            // is repeated pageCount times. For example, with 3 pages and X = 10, the X list is
            // [10, 10, 10]. If the request gives no pixel format, 32bpp ARGB is used.
            this.PdfClientAccessor.PdfClient.DrawImages(documentId, bitmap, pageIndexes, Enumerable.Repeat(info.X, pageCount).ToList(),
                Enumerable.Repeat(info.Y, pageCount).ToList(), Enumerable.Repeat(info.DesiredWidth, pageCount).ToList(),
                Enumerable.Repeat(info.DesiredHeight, pageCount).ToList(), info.PixelFormat?.FromProto() ?? IronPdf.PixelFormat.Format32bppArgb);
            return new Dalranor.EmptyResultP() { Result = new() };
        }
        catch(Exception e)
        {
            // Only this handler writes the exception to the console before returning it.
            Console.WriteLine(e);
            return new Dalranor.EmptyResultP() { Exception = ExceptionConverter.CreateRemoteException(e) };
        }
    }

    /// <summary>
    /// Places an uploaded image into the signature at the given signature index on one page, at the
    /// requested position and size.
    /// </summary>
    public override async Task<Dalranor.EmptyResultP> Pdfium_Signature_AddSignatureImage(IAsyncStreamReader<Dalranor.PdfiumAddSignatureImageRequestStreamP> requestStream, ServerCallContext context)
    {
        try
        {
            var dataChunks = new List<byte[]>();
            // info starts as null. If the stream sends no info message, reading info.Document
            // below throws, and the client gets that error as a remote exception.
            Dalranor.PdfiumAddSignatureImageRequestStreamP.Types.InfoP info = null;
            while (await requestStream.MoveNext())
            {
                switch (requestStream.Current.RequestCase)
                {
                    case Dalranor.PdfiumAddSignatureImageRequestStreamP.RequestOneofCase.Info:
                        info = requestStream.Current.Info;
                        break;
                    case Dalranor.PdfiumAddSignatureImageRequestStreamP.RequestOneofCase.DataChunk:
                        dataChunks.Add(requestStream.Current.DataChunk.ToByteArray());
                        break;
                    case Dalranor.PdfiumAddSignatureImageRequestStreamP.RequestOneofCase.None:
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            var dataBytes = dataChunks.SelectMany(x => x).ToArray();
            var documentId = this.ObjectStore.FetchDocument(new DocumentId(info.Document.DocumentId));

            // This handler builds the bitmap straight from the joined byte array, without a
            // stream.
            this.PdfClientAccessor.PdfClient.AddSignatureImage(documentId, new AnyBitmap(dataBytes), info.PageIndex, info.SignatureIndex, info.X, info.Y, info.DesiredWidth, info.DesiredHeight);
            return new Dalranor.EmptyResultP() { Result = new() };
        }
        catch (Exception e)
        {
            return new Dalranor.EmptyResultP() { Exception = ExceptionConverter.CreateRemoteException(e) };
        }
    }

    /// <summary>
    /// Verifies the document's signatures and returns them as a proto collection. The caller may
    /// send the PDF bytes to check, or send none.
    /// </summary>
    public override async Task<Dalranor.PdfiumGetVerifySignatureResultP> Pdfium_Signature_GetVerifiedSignature(
        IAsyncStreamReader<Dalranor.PdfiumGetVerifiedSignatureRequestStreamP> requestStream, ServerCallContext context)
    {
        try
        {
            var dataChunks = new List<byte[]>();
            Dalranor.PdfiumGetVerifiedSignatureRequestStreamP.Types.InfoP info = null;
            while (await requestStream.MoveNext())
            {
                switch (requestStream.Current.RequestCase)
                {
                    case Dalranor.PdfiumGetVerifiedSignatureRequestStreamP.RequestOneofCase.Info:
                        info = requestStream.Current.Info;
                        break;
                    case Dalranor.PdfiumGetVerifiedSignatureRequestStreamP.RequestOneofCase.DataChunk:
                        dataChunks.Add(requestStream.Current.DataChunk.ToByteArray());
                        break;
                    case Dalranor.PdfiumGetVerifiedSignatureRequestStreamP.RequestOneofCase.None:
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            var dataBytes = dataChunks.SelectMany(x => x).ToArray();
            var documentId = new DocumentId(info.Document.DocumentId);
            // If no data chunks arrived, the document's own bytes are taken with GetBytes and
            // verified against the stored document. Otherwise the client's bytes are verified.
            var verifiedSignatures = dataBytes.Length == 0
                ? this.PdfClientAccessor.PdfClient.GetVerifiedSignatures(this.ObjectStore.FetchDocument(documentId), this.PdfClientAccessor.PdfClient.GetBytes(this.ObjectStore.FetchDocument(documentId), true, false, false, null))
                : this.PdfClientAccessor.PdfClient.GetVerifiedSignatures(this.ObjectStore.FetchDocument(documentId), dataBytes);
            var result = new Dalranor.PdfiumVerifiedSignatureCollectionP();
            // Each verified signature is turned into its proto form, keeping the order returned by
            // GetVerifiedSignatures.
            result.VerifiedSignatures.AddRange(verifiedSignatures.Select(s => s.ToProto()));
        
            return new Dalranor.PdfiumGetVerifySignatureResultP { VerifiedSignatures = result };
        }
        catch (Exception e)
        {
            return new Dalranor.PdfiumGetVerifySignatureResultP { Exception = ExceptionConverter.CreateRemoteException(e) };
        }
    }

    /// <summary>
    /// Signs a document. The stream holds two separate binary payloads, certificate chunks and
    /// signature image chunks. Each is collected into its own list, so the two kinds of chunk may
    /// be interleaved.
    /// </summary>
    public override async Task<Dalranor.PdfiumSignResultP> Pdfium_Signature_Sign(
        IAsyncStreamReader<Dalranor.PdfiumSignRequestStreamP> requestStream, ServerCallContext context)
    {
        try
        {
            var dataChunks = new List<byte[]>();
            var certBytesArray = new List<byte[]>();
            Dalranor.PdfiumSignRequestStreamP.Types.InfoP info = null;
            while (await requestStream.MoveNext())
            {
                switch (requestStream.Current.RequestCase)
                {
                    case Dalranor.PdfiumSignRequestStreamP.RequestOneofCase.Info:
                        info = requestStream.Current.Info;
                        break;
                    case Dalranor.PdfiumSignRequestStreamP.RequestOneofCase.CertificateFileBytesChunk:
                        certBytesArray.Add(requestStream.Current.CertificateFileBytesChunk.ToByteArray());
                        break;
                    case Dalranor.PdfiumSignRequestStreamP.RequestOneofCase.SignatureImageChunk:
                        dataChunks.Add(requestStream.Current.SignatureImageChunk.ToByteArray());
                        break;
                    case Dalranor.PdfiumSignRequestStreamP.RequestOneofCase.None:
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            // Only certificate chunks are joined here. The image chunks are joined later, and only
            // if any arrived.
            var certDataBytes = certBytesArray.SelectMany(x => x).ToArray();

            // The signature is built from the certificate bytes, the password and the timestamp
            // URL.
            var pdfSignature = new PdfSignature(certDataBytes, info.Password, info.TimeStampUrl)
            {
                InternalName = info.InternalName
            };
            // An image is attached only if at least one image chunk arrived. It goes on
            // info.PageIndex, inside the rectangle given by SignatureImageX, Y, W and H.
            if (dataChunks.Any())
            {
                using var stream = new MemoryStream(dataChunks.SelectMany(x => x).ToArray());
                pdfSignature.SignatureImage = new PdfSignatureImage(AnyBitmap.FromStream(stream), info.PageIndex, new CropRectangle(info.SignatureImageX, info.SignatureImageY, info.SignatureImageW, info.SignatureImageH));
            }

            // Each optional text field is copied only when its presence flag is set. Fields that
            // were not sent keep the values PdfSignature already has.
            if (info.HasSigningContact)
                pdfSignature.SigningContact = info.SigningContact;
            if (info.HasSigningLocation)
                pdfSignature.SigningLocation = info.SigningLocation;
            if (info.HasSigningReason)
                pdfSignature.SigningReason = info.SigningReason;
            if (info.HasContactInformation)
                pdfSignature.ContactInformation = info.ContactInformation;
            // SignatureDate is a message-typed Timestamp, so null means the client sent no date.
            // When present, it is converted to a DateTime.
            if (info.SignatureDate != null)
                pdfSignature.SignatureDate = info.SignatureDate.ToDateTime();

            var documentId = this.ObjectStore.FetchDocument(new DocumentId(info.Document.DocumentId));
            // The value returned by AddSignature goes back unchanged as the reply's Result. The
            // permission level is converted from its proto enum.
            var numberOfAddedSignature = this.PdfClientAccessor.PdfClient.AddSignature(documentId, pdfSignature,
                info.PageIndex, info.SignaturePermission.FromProto());
            return new Dalranor.PdfiumSignResultP { Result = numberOfAddedSignature };
        }
        catch (Exception e)
        {
            return new Dalranor.PdfiumSignResultP { Exception = ExceptionConverter.CreateRemoteException(e) };
        }
    }

    /// <summary>
    /// Joins the uploaded image chunks into one bitmap and stamps it onto the document as a
    /// background watermark.
    /// </summary>
    public override async Task<Dalranor.EmptyResultP> Pdfium_Stamp_StampBackgroundWatermark(IAsyncStreamReader<Dalranor.PdfiumStampBackgroundWatermarkRequestStreamP> requestStream, ServerCallContext context)
    {
        try
        {
            var dataChunks = new List<byte[]>();
            Dalranor.PdfiumStampBackgroundWatermarkRequestStreamP.Types.InfoP info = null;
            while (await requestStream.MoveNext())
            {
                switch (requestStream.Current.RequestCase)
                {
                    case Dalranor.PdfiumStampBackgroundWatermarkRequestStreamP.RequestOneofCase.Info:
                        info = requestStream.Current.Info;
                        break;
                    case Dalranor.PdfiumStampBackgroundWatermarkRequestStreamP.RequestOneofCase.ImageBytes:
                        dataChunks.Add(requestStream.Current.ImageBytes.ToByteArray());
                        break;
                    case Dalranor.PdfiumStampBackgroundWatermarkRequestStreamP.RequestOneofCase.None:
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            // An empty stream of image chunks gives a zero-length array, and that array is still
            // passed to the AnyBitmap constructor.
            var dataBytes = dataChunks.SelectMany(x => x).ToArray();
            var documentId = this.ObjectStore.FetchDocument(new DocumentId(info.Document.DocumentId));
            this.PdfClientAccessor.PdfClient.StampBackgroundWatermark(documentId, new AnyBitmap(dataBytes));
            return new Dalranor.EmptyResultP() { Result = new() };
        }
        catch (Exception e)
        {
            return new Dalranor.EmptyResultP() { Exception = ExceptionConverter.CreateRemoteException(e) };
        }
    }
}

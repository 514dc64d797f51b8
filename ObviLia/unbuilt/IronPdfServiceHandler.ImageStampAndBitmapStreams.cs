/*
 * Handles client-streamed requests that stamp HTML onto a document, draw or fetch a bitmap on a
 * page, and turn one image or several image files into a PDF. Each handler loops over the stream
 * and switches on each message's oneof case: byte or text chunks are appended, and metadata
 * messages keep the latest value. The loop runs until a CompleteMessage arrives or the stream
 * ends, and only then is ChromeClient or PdfClientAccessor.PdfClient called once with what was
 * gathered. A message with no case set throws inside the loop, before the try block, so that
 * exception leaves the call. Errors from the final client call are instead returned in the
 * result's Exception field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Google.Protobuf;
using Grpc.Core;
using Dalranor;
using IronPdf.GrpcLayer;
using IronPdf.GrpcLayer.Converters;
using IronSoftware.Pdfium;
using ChromePdfRenderOptions = IronPdf.ChromePdfRenderOptions;
using PdfDocument = IronSoftware.Pdfium.PdfDocument;
using ObviLia;
using ObviLia.Converters;
using ObviLia.Helpers;
using IronSoftware;
using IronSoftware.Drawing;
using IronSoftware.Forms;

namespace ObviLia
{
    public partial class IronPdfServiceHandler : IronPdfService.IronPdfServiceBase
    {
        public override async Task<EmptyResultP> Chrome_Stamp_ApplyStamp(IAsyncStreamReader<ChromeApplyStampRequestStreamP> requestStream, ServerCallContext context)
        {
            // Collects the HTML fragment, base URL and resources across messages, joining text and
            // bytes in arrival order.
            var chromeHtmlStampPart = new ChromeHtmlStampPart();
            var documentBytes = Array.Empty<byte>();
            var pageIndexes = new List<int>();
            var htmlStampMetaData = new ChromeApplyStampRequestStreamP.Types.HtmlStampMetaData();

            var completeProcess = false;

            // Reading stops at CompleteMessage even if more messages follow; without one, it ends
            // when the stream does.
            while (!completeProcess && await requestStream.MoveNext())
            {
                var current = requestStream.Current;
                
                switch (current.RequestCase)
                {
                    case ChromeApplyStampRequestStreamP.RequestOneofCase.HtmlContentChunk:
                        // Fragments are joined as strings, so HTML split into "<di" and "v>"
                        // arrives whole as "<div>".
                        chromeHtmlStampPart.HtmlFragment += current.HtmlContentChunk.HtmlFragment;
                        break;
                    case ChromeApplyStampRequestStreamP.RequestOneofCase.BaseUrlPath:
                        // The base URL is also appended piece by piece rather than replaced.
                        chromeHtmlStampPart.BaseUrlPath += current.BaseUrlPath.BaseUrlPath_;
                        break;
                    case ChromeApplyStampRequestStreamP.RequestOneofCase.HtmlAssetChunk:
                        // Only the first asset of each chunk message is read. A message with an
                        // empty asset list makes First() throw InvalidOperationException.
                        var htmlAsset = current.HtmlAssetChunk.HtmlAssetList.Assets.First();
                        var path = htmlAsset.FilePath;
                        // Despite its name, isExists is true when no resource has this path yet,
                        // and that is when a new resource is added.
                        var isExists = chromeHtmlStampPart.HtmlResources.All(resource => resource.FilePath != path);
                        
                        if (isExists)
                        {
                            chromeHtmlStampPart.HtmlResources.Add(new ResourceObject{ FilePath = path});
                        }
                        
                        // Chunks for the same path go to one resource and are appended in arrival
                        // order. For example, chunks of 100 and then 50 bytes for one path give a
                        // 150-byte RawFile.
                        var index = chromeHtmlStampPart.HtmlResources.FindIndex(resource => resource.FilePath == path);
                        
                        chromeHtmlStampPart.HtmlResources[index].RawFile = chromeHtmlStampPart.HtmlResources[index].RawFile.Concat(htmlAsset.RawFile.ToByteArray()).ToArray();
                        break;
                    case ChromeApplyStampRequestStreamP.RequestOneofCase.Document:
                        // Document chunks are appended in arrival order into one byte array.
                        documentBytes = documentBytes.Concat(current.Document.Chunk.ToArray()).ToArray();
                        break;
                    case ChromeApplyStampRequestStreamP.RequestOneofCase.PageIndexes:
                        // Each PageIndexes message replaces the earlier list rather than adding to
                        // it: [0, 1] followed by [4] leaves [4].
                        pageIndexes = current.PageIndexes.Indexes.ToList();
                        break;
                    
                    case ChromeApplyStampRequestStreamP.RequestOneofCase.HtmlStampMetaData:
                        // The last metadata message wins. If none arrives, Url, Hyperlink and
                        // HtmlTitle keep the defaults of a new message.
                        htmlStampMetaData = current.HtmlStampMetaData;
                        break;
                    case ChromeApplyStampRequestStreamP.RequestOneofCase.CompleteMessage:
                        completeProcess = true;
                        break;
                    
                    case ChromeApplyStampRequestStreamP.RequestOneofCase.None:
                    default:
                        throw new Exception("PdfSeviceHandler.Chrome_Stamp_ApplyStamp: Unknown request case");
                }
            }

            try
            {
                // The gathered parts go to ChromeClient in one call, and its return value is not
                // used.
                ChromeClient.StampHtmlHeadersAndFootersToDocument(
                    chromeHtmlStampPart,
                    documentBytes,
                    pageIndexes,
                    htmlStampMetaData.Url,
                    htmlStampMetaData.Hyperlink,
                    htmlStampMetaData.HtmlTitle
                    );
            }
            catch (Exception e)
            {
                return await Task.FromResult(new EmptyResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e),
                });
            }
            
            // On success the reply is an EmptyResultP with neither Result nor Exception set.
            return await Task.FromResult(new EmptyResultP());
        }
        

        public override async Task<EmptyResultP> Pdfium_Image_DrawBitmap(IAsyncStreamReader<PdfiumDrawBitmapRequestStreamP> requestStream, ServerCallContext context)
        {
            // Bitmap and mask bytes are gathered into this one part across all messages.
            PdfiumBitmapPart pdfiumBitmapPart = new PdfiumBitmapPart();

            var documentBytes = Array.Empty<byte>();
            
            var drawBitmapAtPdfCoordinatesMetaData = new PdfiumDrawBitmapRequestStreamP.Types.DrawBitmapAtPdfCoordinatesMetaData();
            
            var getBitMapOnPageIndexMetaData = new PdfiumDrawBitmapRequestStreamP.Types.GetBitmapOnPageIndexMetaData();
            
            var completeProcess = false;
            
            while (!completeProcess && await requestStream.MoveNext())
            {
                var current = requestStream.Current;
                
                switch (current.RequestCase)
                {
                    case PdfiumDrawBitmapRequestStreamP.RequestOneofCase.DrawBitmapAtPdfCoordinatesMetaData: //Draw bitmap on pdf postion
                        // Both kinds of metadata can arrive. Each replaces its own earlier value,
                        // and the choice between them is made after the loop.
                        drawBitmapAtPdfCoordinatesMetaData = current.DrawBitmapAtPdfCoordinatesMetaData;
                        break;
                    case PdfiumDrawBitmapRequestStreamP.RequestOneofCase.GetBitmapOnPageIndexMetaData: // Get bitmap
                        getBitMapOnPageIndexMetaData = current.GetBitmapOnPageIndexMetaData;
                        break;
                    case PdfiumDrawBitmapRequestStreamP.RequestOneofCase.Document:
                    {
                        documentBytes = documentBytes.Concat(current.Document.Chunk.ToArray()).ToArray();
                        break;
                    }
                    case PdfiumDrawBitmapRequestStreamP.RequestOneofCase.PdfiumBitmapPart:
                    {
                        // Each part message adds to both the bitmap and the mask in arrival order,
                        // so the two are built in step.
                        pdfiumBitmapPart.Bitmap = pdfiumBitmapPart.Bitmap.Concat(current.PdfiumBitmapPart.BitmapFileBinaryPart.ToArray())
                            .ToArray();
                        pdfiumBitmapPart.MaskBitmap = pdfiumBitmapPart.MaskBitmap.Concat(current.PdfiumBitmapPart
                            .MaskBitmapFileBinaryPart.ToArray()).ToArray();
                        break;
                    }
                    case PdfiumDrawBitmapRequestStreamP.RequestOneofCase.CompleteMessage:
                        completeProcess = true;
                        break;
                    
                    case PdfiumDrawBitmapRequestStreamP.RequestOneofCase.None:
                    default:
                        throw new Exception("PdfSeviceHandler.Pdfium_Image_DrawBitmap: Unknown request case");
                }
            }

            try
            {
                // The draw path is chosen when any of Left, Top, Width or Height is nonzero, so
                // Left 0, Top 0, Width 100, Height 0 draws at coordinates. When all four are zero,
                // including when no coordinates metadata arrived, GetBitmapOnPageIndex is called
                // instead.
                if (drawBitmapAtPdfCoordinatesMetaData.Left != 0 || drawBitmapAtPdfCoordinatesMetaData.Top != 0 || drawBitmapAtPdfCoordinatesMetaData.Width != 0 || drawBitmapAtPdfCoordinatesMetaData.Height != 0)
                {
                    // The target document is found in ObjectStore by the id given in the
                    // coordinates metadata, and the page index comes from the same message.
                    PdfClientAccessor.PdfClient.DrawBitmapAtPdfCoordinates(
                        ObjectStore.FetchDocument(new DocumentId(drawBitmapAtPdfCoordinatesMetaData.Document.DocumentId)),
                        drawBitmapAtPdfCoordinatesMetaData.PageIndex,
                        RemoteConverter.CreateAnyBitmap(pdfiumBitmapPart.Bitmap),
                        RemoteConverter.CreateAnyBitmap(pdfiumBitmapPart.MaskBitmap),
                        drawBitmapAtPdfCoordinatesMetaData.Left,
                        drawBitmapAtPdfCoordinatesMetaData.Top,
                        drawBitmapAtPdfCoordinatesMetaData.Width,
                        drawBitmapAtPdfCoordinatesMetaData.Height,
                        drawBitmapAtPdfCoordinatesMetaData.UseMatrix);
                }
                else
                {
                    // This path takes the document id, page and UseMatrix from the page-index
                    // metadata; if none arrived, the defaults of a new message are used.
                    PdfClientAccessor.PdfClient.GetBitmapOnPageIndex(
                        ObjectStore.FetchDocument(new DocumentId(getBitMapOnPageIndexMetaData.Document.DocumentId)),
                        getBitMapOnPageIndexMetaData.PageIndex,
                        RemoteConverter.CreateAnyBitmap(pdfiumBitmapPart.Bitmap),
                        RemoteConverter.CreateAnyBitmap(pdfiumBitmapPart.MaskBitmap),
                        getBitMapOnPageIndexMetaData.UseMatrix);
                }
            }
            catch (Exception e)
            {
                return await Task.FromResult(new EmptyResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e),
                });
            }
            
            return await Task.FromResult(new EmptyResultP());
        }
        

        public override async Task<PdfDocumentResultP> Chrome_Image_ImageToPdf(IAsyncStreamReader<ChromeImageToPdfRequestStreamP> requestStream, ServerCallContext context)
        {
            // Image chunks are appended into one byte list in arrival order.
            var imageBinary = new List<byte>();
            
            var renderOptionsProto = new ChromeRenderingOptionsP();

            var completeProcess = false;
            
            while (!completeProcess && await requestStream.MoveNext())
            {
                var current = requestStream.Current;
                
                switch (current.RequestCase)
                {
                    case ChromeImageToPdfRequestStreamP.RequestOneofCase.ImageBytesChunk: 
                        imageBinary.AddRange(current.ImageBytesChunk.RawImage.ToByteArray());
                        break;
                    case ChromeImageToPdfRequestStreamP.RequestOneofCase.ChromeRenderOptionsProtoChunk:
                        // 接收後處理
                        var options = renderOptionsProto;
                        // Parsing concatenated protobuf messages merges them: singular fields set
                        // in the later chunk replace earlier ones, and repeated fields are
                        // appended. So options can be spread over chunks, and one chunk setting
                        // margins plus another setting paper size leaves both set.
                        var serialization = options.ToByteArray().Concat(current.ChromeRenderOptionsProtoChunk.ChromeRenderingOptions.ToByteArray()).ToArray();
                        renderOptionsProto = ChromeRenderingOptionsP.Parser.ParseFrom(serialization);
                        break;
                    case ChromeImageToPdfRequestStreamP.RequestOneofCase.RequestPassWord: 
                        // Password messages are read and ignored.
                        break;
                    
                    case ChromeImageToPdfRequestStreamP.RequestOneofCase.CompleteMessage:
                        completeProcess = true;
                        break;
                    case ChromeImageToPdfRequestStreamP.RequestOneofCase.None:
                    default:
                        throw new Exception("PdfSeviceHandler.Chrome_Image_ImageToPdf: Unknown request case");
                }
            }

            try
            {
                // The merged proto options are converted into render options only after the whole
                // stream has been read.
                var pdfDocument = ChromeClient.ImageToPdfDocument(imageBinary.ToArray(), RenderingConverter.FromProto(renderOptionsProto, PdfClientAccessor.PdfClient));
                
                return await Task.FromResult(new PdfDocumentResultP
                {
                    Result = new PdfDocumentP
                    {
                        DocumentId = pdfDocument.ToString()
                    }
                });
            }
            catch (Exception e)
            {
                return await Task.FromResult(new PdfDocumentResultP //回傳 exception
                {
                    Exception = ExceptionConverter.CreateRemoteException(e),
                    
                });
            }
        }
        

        public override async Task<PdfDocumentResultP> Chrome_Image_ImageFilesToPdf(IAsyncStreamReader<ChromeImageFilesToPdfRequestStreamP> requestStream, ServerCallContext context)
        {
            // Holds one entry per image file name. The order of entries decides the index used in
            // stored file names and the order passed to the renderer.
            var imageFiles = new List<ChromeImageFilesToPdfMetaData>();
            
            var renderOptionsProto = new ChromeRenderingOptionsP();

            const int sizeLimit = 1024 * 1024;
            
            var completeProcess = false;
            
            while (!completeProcess && await requestStream.MoveNext())
            {
                var current = requestStream.Current;
                
                switch (current.RequestCase)
                {
                    case ChromeImageFilesToPdfRequestStreamP.RequestOneofCase.ImageFilesMetaData:
                        if (File.Exists(current.ImageFilesMetaData.ImageFileName)
                            && IsPathWithinFolder(Directory.GetCurrentDirectory(), current.ImageFilesMetaData.ImageFileName))
                        { 
                            var fileInfo = new FileInfo(current.ImageFilesMetaData.ImageFileName);
                            
                            if (fileInfo.Length < sizeLimit)
                            {
                                DeleteFileIfExists(current.ImageFilesMetaData.ImageFileName);
                            }
                        }
                        
                        // Every metadata message adds an entry, even when the same name is already
                        // listed.
                        imageFiles.Add(current.ImageFilesMetaData);
                        
                        break;
                    case ChromeImageFilesToPdfRequestStreamP.RequestOneofCase.ImageFileBytesChunk:
                    {
                        var imageFile = current.ImageFileBytesChunk.ImageFileChunk;
                        var path = imageFile.FileName;
                        // As in the stamp handler, this is true when the name is not listed yet,
                        // and then a chunk for an unseen name adds the entry itself.
                        var isExists = imageFiles.All(file => file.ImageFileName != path);
                        
                        if (isExists)
                        {
                            imageFiles.Add(new ChromeImageFilesToPdfMetaData
                            {
                                ImageFileName = path
                            });
                        }
                        
                        // FindIndex returns the first entry with the name, so a name listed twice
                        // keeps its first index.
                        var imageFileIndex = imageFiles.FindIndex(resource => resource.ImageFileName == path);
                        // Indexes 0 to 9 are padded to two digits: index 3 gives "03", and index
                        // 12 gives "12".
                        var structNumberId = imageFileIndex is >= 0 and < 10 ? $"0{imageFileIndex}" : imageFileIndex.ToString();
                        var migratedFolder = $"{Directory.GetCurrentDirectory()}/{GlobalPath.MigratedFilesPath}";
                        // The target joins the migrated folder, the index, an underscore and the
                        // file name with no extra separator. For example, index 3 and "a.png" give
                        // the folder path followed by "03_a.png".
                        var targetFile = $"{migratedFolder}{structNumberId}_{path}";

                        // If IsPathWithinFolder reports the target outside the migrated folder,
                        // the chunk is rejected with an exception before any directory or file is
                        // made.
                        if (!IsPathWithinFolder(migratedFolder, targetFile))
                        {
                            throw new Exception("PdfSeviceHandler.Chrome_Image_ImageFilesToPdf: Invalid image file name");
                        }
                            
                        // The migrated folder is created the first time a chunk needs it.
                        if (!Directory.Exists($"{Directory.GetCurrentDirectory()}/{GlobalPath.MigratedFilesPath}"))
                        {
                            Directory.CreateDirectory($"{Directory.GetCurrentDirectory()}/{GlobalPath.MigratedFilesPath}");
                        }
                        
                        if (!Directory.Exists($"{Directory.GetCurrentDirectory()}/{GlobalPath.MigratedFilesPath}{path}"))
                        {
                            await using var raw = new FileStream(targetFile, FileMode.OpenOrCreate);
                            
                            await raw.WriteAsync(imageFile.RawFile.ToArray());
                        }

                        break;
                    }
                    case ChromeImageFilesToPdfRequestStreamP.RequestOneofCase.ChromeRenderOptionsProtoChunk:
                    {
                        var options = renderOptionsProto;
                        var serialization = options.ToByteArray().Concat(current.ChromeRenderOptionsProtoChunk.ChromeRenderingOptions.ToByteArray()).ToArray();
                        
                        // Merges the options the same way as the single-image handler: later
                        // chunks overwrite singular fields and extend repeated ones.
                        renderOptionsProto = ChromeRenderingOptionsP.Parser.ParseFrom(serialization);
                        break;
                    }
                    
                    case ChromeImageFilesToPdfRequestStreamP.RequestOneofCase.CompleteMessage:
                        completeProcess = true;
                        break;
                    
                    case ChromeImageFilesToPdfRequestStreamP.RequestOneofCase.None:
                    default:
                        throw new Exception("PdfSeviceHandler.Chrome_Image_ImageFilesToPdf: Unknown request case");
                }
            }

            try
            {
                // The renderer gets the file names as the messages gave them, in first-seen order,
                // together with the converted options.
                var bytes = ChromeClient.ImageFilesToPdfDocument(imageFiles.Select(x => x.ImageFileName).ToArray(), RenderingConverter.FromProto(renderOptionsProto, PdfClientAccessor.PdfClient));
                
                return await Task.FromResult(new PdfDocumentResultP
                {
                    Result = new PdfDocumentP
                    {
                        DocumentId = bytes.ToString()
                    }
                });
            }
            catch (Exception e)
            {
                return await Task.FromResult(new PdfDocumentResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                });
            }
        }
        
    }
}

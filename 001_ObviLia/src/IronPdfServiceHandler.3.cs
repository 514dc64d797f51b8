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
        public override Task<EmptyResultP> Pdfium_Form_SetFormFieldIsReadOnly(PdfiumSetFormFieldIsReadOnlyRequestP request, ServerCallContext context)
        {
            try
            {
                var documentId = ObjectStore.FetchDocument(PdfDocumentApi.FromProto(request.Document));
                var formFields = PdfClientAccessor.PdfClient.GetFormFields(documentId);
                
                var formField = formFields.FirstOrDefault(x => x.ObjNum == request.AnnotationIndex);

                if (formField != null)
                {
                    formField.ReadOnly = request.IsReadOnly;
                    PdfClientAccessor.PdfClient.UpdateFormField(documentId, formField);
                }
                
                return Task.FromResult(new EmptyResultP
                {
                    Result = new EmptyP()
                });
            }
            catch (Exception e)
            {
                return Task.FromResult(new EmptyResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                });
            }
        }
        public override Task<IntResultP> Pdfium_Form_AddFormField(PdfiumAddFormFieldRequestP request, ServerCallContext context)
        {
            try
            {
                var documentId = ObjectStore.FetchDocument(PdfDocumentApi.FromProto(request.Document));
                
                var formFieldObjectId = PdfClientAccessor.PdfClient.AddFormField(documentId, FormConverters.FromProto(request.FormObject));
                
                return Task.FromResult(new IntResultP
                {
                    Result = formFieldObjectId,
                });
            }
            catch (Exception e)
            {
                return Task.FromResult(new IntResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                });
            }
        }
        public override Task<IntResultP> Pdfium_Form_AddFormFieldAnnotation(PdfiumAddFormFieldAnnotationRequestP request, ServerCallContext context)
        {
            try
            {
                var documentId = ObjectStore.FetchDocument(PdfDocumentApi.FromProto(request.Document));
                
                var formFieldAnnotationObjectId = PdfClientAccessor.PdfClient.AddFormFieldAnnotation(documentId, FormConverters.FromProto(request.FormObject), FormConverters.FromProto(request.Annot));
                
                return Task.FromResult(new IntResultP
                {
                    Result = formFieldAnnotationObjectId,
                });
            }
            catch (Exception e)
            {
                return Task.FromResult(new IntResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                });
            }
        }
        public override Task<EmptyResultP> Pdfium_Form_RemoveFormField(PdfiumRemoveFormFieldRequestP request, ServerCallContext context)
        {
            try
            {
                var documentId = ObjectStore.FetchDocument(PdfDocumentApi.FromProto(request.Document));
                
                PdfClientAccessor.PdfClient.RemoveFormField(documentId, FormConverters.FromProto(request.FormObject));
                
                return Task.FromResult(new EmptyResultP
                {
                    Result = new EmptyP()
                });
            }
            catch (Exception e)
            {
                return Task.FromResult(new EmptyResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                });
            }
        }
        public override Task<EmptyResultP> Pdfium_Form_RemoveFormFieldAnnotation(PdfiumRemoveFormFieldAnnotationRequestP request, ServerCallContext context)
        {
            try
            {
                var documentId = ObjectStore.FetchDocument(PdfDocumentApi.FromProto(request.Document));
                
                PdfClientAccessor.PdfClient.RemoveFormFieldAnnotation(documentId, FormConverters.FromProto(request.FormObject), FormConverters.FromProto(request.Annot));
                
                return Task.FromResult(new EmptyResultP
                {
                    Result = new EmptyP()
                });
            }
            catch (Exception e)
            {
                return Task.FromResult(new EmptyResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                });
            }
        }
        public override Task<EmptyResultP> Pdfium_Form_SetFormFieldValue(PdfiumSetFormFieldValue2RequestP request, ServerCallContext context)
        {
            try
            {
                var documentId = ObjectStore.FetchDocument(PdfDocumentApi.FromProto(request.Document));
                
                PdfClientAccessor.PdfClient.SetFormFieldValue(documentId, FormConverters.FromProto(request.FormObject), request.Value);
                
                return Task.FromResult(new EmptyResultP
                {
                    Result = new EmptyP()
                });
            }
            catch (Exception e)
            {
                return Task.FromResult(new EmptyResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                });
            }
        }
        public override Task<EmptyResultP> Pdfium_Form_UpdateFormField(PdfiumUpdateFormFieldRequestP request, ServerCallContext context)
        {
            try
            {
                var documentId = ObjectStore.FetchDocument(PdfDocumentApi.FromProto(request.Document));
                
                PdfClientAccessor.PdfClient.UpdateFormField(documentId, FormConverters.FromProto(request.FormObject));
                
                return Task.FromResult(new EmptyResultP
                {
                    Result = new EmptyP()
                });
            }
            catch (Exception e)
            {
                return Task.FromResult(new EmptyResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                });
            }
        }
        public override Task<EmptyResultP> Pdfium_Form_UpdateFormFieldAnnotation(PdfiumUpdateFormFieldAnnotationRequestP request, ServerCallContext context)
        {
            try
            {
                var documentId = ObjectStore.FetchDocument(PdfDocumentApi.FromProto(request.Document));
                
                PdfClientAccessor.PdfClient.UpdateFormFieldAnnotation(documentId, FormConverters.FromProto(request.FormObject), FormConverters.FromProto(request.Annot));
                
                return Task.FromResult(new EmptyResultP
                {
                    Result = new EmptyP()
                });
            }
            catch (Exception e)
            {
                return Task.FromResult(new EmptyResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                });
            }
        }
        
        public override Task<PdfiumGetFormFieldsResultP> Pdfium_Form_GetFormFields(PdfiumGetFormFieldsRequestP request, ServerCallContext context)
        {
            try
            {
                var formFieldCollection = PdfClientAccessor.PdfClient.GetFormFields(ObjectStore.FetchDocument(PdfDocumentApi.FromProto(request.Document)));
                var formFieldCollectionProto = new PdfiumFormFieldCollectionP();
                
                foreach (var iFormField in formFieldCollection)
                {
                    formFieldCollectionProto.Fields.Add(FormConverters.ToPdfiumIFormFieldP(iFormField));
                }
                
                return Task.FromResult(new PdfiumGetFormFieldsResultP
                {
                    Result = formFieldCollectionProto
                });
            }
            catch (Exception e)
            {
                return Task.FromResult(new PdfiumGetFormFieldsResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e),
                });
            }
        }
        
        public override Task<EmptyResultP> Chrome_HeaderFooter_AddHtmlHeaderFooter(ChromeAddHtmlHeaderFooterRequestP request, ServerCallContext context)
        {
            try
            {
                var documentId = ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId));
                
                ChromeClient.AddHtmlHeadersAndFooters(
                    documentId, 
                    request.OwnerPassword, 
                    request.UserPassword, 
                    RenderingConverter.FromProto(request.Options, PdfClientAccessor.PdfClient, documentId), 
                    GetPagesOrDefault(documentId, request.PageIndexes), 
                    request.Url,
                    request.HtmlTitle,
                    request.PdfTitle
                    );
                
                return Task.FromResult(new EmptyResultP());
            }
            catch (Exception e)
            {
                return Task.FromResult(new EmptyResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                });
            }
        }
        
        public override Task<EmptyResultP> Pdfium_HeaderFooter_AddTextHeaderFooter(PdfiumAddTextHeaderFooterRequestP request, ServerCallContext context)
        {
            try
            {
                var documentId = ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId));
                var textHeaderFooterOptions = RenderingConverter.FromProto(request.Options, PdfClientAccessor.PdfClient, documentId);
                var pageIndexes = request.PageIndexes.ToList();
                
                PdfClientAccessor.PdfClient.AddTextHeadersAndFooters(
                    documentId, 
                    textHeaderFooterOptions, 
                    GetPagesOrDefault(documentId, request.PageIndexes), 
                    request.Url, 
                    request.HtmlTitle, 
                    request.PdfTitle
                    );
                
                return Task.FromResult(new EmptyResultP
                {
                    Result = new EmptyP()
                });
            }
            catch (Exception e)
            {
                return Task.FromResult(new EmptyResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                });
            }
        }
        
        public override async Task<EmptyResultP> Chrome_Stamp_ApplyStamp(IAsyncStreamReader<ChromeApplyStampRequestStreamP> requestStream, ServerCallContext context)
        {
            var chromeHtmlStampPart = new ChromeHtmlStampPart();
            var documentBytes = Array.Empty<byte>();
            var pageIndexes = new List<int>();
            var htmlStampMetaData = new ChromeApplyStampRequestStreamP.Types.HtmlStampMetaData();

            var completeProcess = false;

            while (!completeProcess && await requestStream.MoveNext())
            {
                var current = requestStream.Current;
                
                switch (current.RequestCase)
                {
                    case ChromeApplyStampRequestStreamP.RequestOneofCase.HtmlContentChunk:
                        chromeHtmlStampPart.HtmlFragment += current.HtmlContentChunk.HtmlFragment;
                        break;
                    case ChromeApplyStampRequestStreamP.RequestOneofCase.BaseUrlPath:
                        chromeHtmlStampPart.BaseUrlPath += current.BaseUrlPath.BaseUrlPath_;
                        break;
                    case ChromeApplyStampRequestStreamP.RequestOneofCase.HtmlAssetChunk:
                        var htmlAsset = current.HtmlAssetChunk.HtmlAssetList.Assets.First();
                        var path = htmlAsset.FilePath;
                        var isExists = chromeHtmlStampPart.HtmlResources.All(resource => resource.FilePath != path);
                        
                        if (isExists)
                        {
                            chromeHtmlStampPart.HtmlResources.Add(new ResourceObject{ FilePath = path});
                        }
                        
                        var index = chromeHtmlStampPart.HtmlResources.FindIndex(resource => resource.FilePath == path);
                        
                        chromeHtmlStampPart.HtmlResources[index].RawFile = chromeHtmlStampPart.HtmlResources[index].RawFile.Concat(htmlAsset.RawFile.ToByteArray()).ToArray();
                        break;
                    case ChromeApplyStampRequestStreamP.RequestOneofCase.Document:
                        documentBytes = documentBytes.Concat(current.Document.Chunk.ToArray()).ToArray();
                        break;
                    case ChromeApplyStampRequestStreamP.RequestOneofCase.PageIndexes:
                        pageIndexes = current.PageIndexes.Indexes.ToList();
                        break;
                    
                    case ChromeApplyStampRequestStreamP.RequestOneofCase.HtmlStampMetaData:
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
            
            return await Task.FromResult(new EmptyResultP());
        }
        
        public override async Task<EmptyResultP> Pdfium_Image_DrawBitmap(IAsyncStreamReader<PdfiumDrawBitmapRequestStreamP> requestStream, ServerCallContext context)
        {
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
                if (drawBitmapAtPdfCoordinatesMetaData.Left != 0 || drawBitmapAtPdfCoordinatesMetaData.Top != 0 || drawBitmapAtPdfCoordinatesMetaData.Width != 0 || drawBitmapAtPdfCoordinatesMetaData.Height != 0)
                {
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
        
        public override async Task Pdfium_Image_ExtractAllImages(PdfiumExtractAllImagesRequestP request,
            IServerStreamWriter<ImagesResultStreamP> responseStream, ServerCallContext context)
        {
            try
            {
                var images = PdfClientAccessor.PdfClient.GetPageImages(ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId)), null,
                    default(PdfImageExtractionOptions), out var imageCoordinates, out var imagePageIndexes);

                var bitmapsWithIndex = images.Select((bitmap, index) => new { bitmap, index });

                foreach (var bitmapWithIndex in bitmapsWithIndex)
                {
                    using var stream = ((AnyBitmap)bitmapWithIndex.bitmap).ToStream(AnyBitmap.ImageFormat.Default, 100);
                    var chunks = stream.ToArray().Chunk(ChunkSize);
                    
                    foreach (var chunk in chunks)
                    {
                        await responseStream.WriteAsync(new ImagesResultStreamP
                        {
                            RawImagesChunk = new RawImageChunkWithIndexP
                            {
                                RawImageChunk = ByteString.CopyFrom(chunk),
                                ImageIndex = bitmapWithIndex.index
                            }
                        });
                    }
                }
            }
            catch (Exception e)
            {
                await responseStream.WriteAsync(new ImagesResultStreamP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                });
            }
        }
        
        public override async Task Pdfium_Image_ExtractAllRawImages(PdfiumExtractAllRawImagesRequestP request,
            IServerStreamWriter<ImagesResultStreamP> responseStream, ServerCallContext context)
        {
            try
            {
                var images = PdfClientAccessor.PdfClient.GetRawPageImages(ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId)), null,
                    default(PdfImageExtractionOptions), out var imageCoordinates);
                var bitmapsWithIndex = images.Select((bitmap, index) => new { bitmap, index });

                foreach (var bitmapWithIndex in bitmapsWithIndex)
                {
                    var chunks = bitmapWithIndex.bitmap.ToArray().Chunk(ChunkSize);
                    
                    foreach (var chunk in chunks)
                    {
                        await responseStream.WriteAsync(new ImagesResultStreamP
                        {
                            RawImagesChunk = new RawImageChunkWithIndexP
                            {
                                RawImageChunk = ByteString.CopyFrom(chunk),
                                ImageIndex = bitmapWithIndex.index
                            }
                        });
                    }
                }
            }
            catch (Exception e)
            {
                await responseStream.WriteAsync(new ImagesResultStreamP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                });
            }
        }
        
        public override async Task<PdfDocumentResultP> Chrome_Image_ImageToPdf(IAsyncStreamReader<ChromeImageToPdfRequestStreamP> requestStream, ServerCallContext context)
        {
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
                        var serialization = options.ToByteArray().Concat(current.ChromeRenderOptionsProtoChunk.ChromeRenderingOptions.ToByteArray()).ToArray();
                        renderOptionsProto = ChromeRenderingOptionsP.Parser.ParseFrom(serialization);
                        break;
                    case ChromeImageToPdfRequestStreamP.RequestOneofCase.RequestPassWord: 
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
        
        public override async Task Pdfium_Image_PdfToImages(PdfiumPdfToImagesRequestP request, IServerStreamWriter<ImagesResultStreamP> responseStream, ServerCallContext context)
        {
            try
            {
                var images = PdfClientAccessor.PdfClient.RenderPageImages(
                    ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId)),
                    GetPagesOrDefault(ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId)), request.PageIndexes),
                    request.HasMaxWidth ? request.MaxWidth : null,
                    request.HasMaxHeight ? request.MaxHeight : null,
                    default(BitmapRenderOptions),
                    request.Dpi,
                    request.Flatten
                );

                var bitmapsWithIndex = images.Select((bitmap, index) => new { bitmap, index });

                foreach (var bitmapWithIndex in bitmapsWithIndex)
                {
                    using var stream = ((AnyBitmap)bitmapWithIndex.bitmap).ToStream(AnyBitmap.ImageFormat.Default, 100);
                    var chunks = stream.ToArray().Chunk(ChunkSize);
                    
                    foreach (var chunk in chunks)
                    {
                        await responseStream.WriteAsync(new ImagesResultStreamP
                        {
                            RawImagesChunk = new RawImageChunkWithIndexP
                            {
                                RawImageChunk = ByteString.CopyFrom(chunk),
                                ImageIndex = bitmapWithIndex.index
                            }
                        });
                    }
                }
            }
            catch (Exception e)
            {
                await responseStream.WriteAsync(new ImagesResultStreamP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                });
            }
        }
        
        public override async Task Pdfium_Image_PdfToMultiPageTiffImage(PdfiumPdfToMultiPageTiffImageRequestP request, IServerStreamWriter<ImageResultStreamP> responseStream, ServerCallContext context)
        {
            try
            {
                var documentId = ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId));
                var images = PdfClientAccessor.PdfClient.RenderPageImages(
                    documentId,
                    GetPagesOrDefault(documentId, request.PageIndexes),
                    request.HasMaxWidth ? request.MaxWidth : null,
                    request.HasMaxHeight ? request.MaxHeight : null,
                    default(BitmapRenderOptions),
                    request.Dpi,
                    request.Flatten
                );

                using var temp = new TempFileHelper("tif");
                
                var chunks = AnyBitmap.CreateMultiFrameTiff(images.Select(b => (AnyBitmap)b)).GetBytes().Chunk(ChunkSize);
                
                foreach (var chunk in chunks)
                {
                    await responseStream.WriteAsync(new ImageResultStreamP
                    {
                        RawImageChunk = ByteString.CopyFrom(chunk)
                    });
                }
            }
            catch (Exception e)
            {
                await responseStream.WriteAsync(new ImageResultStreamP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e),
                });
            }
        }
        
        public override async Task<PdfDocumentResultP> Chrome_Image_ImageFilesToPdf(IAsyncStreamReader<ChromeImageFilesToPdfRequestStreamP> requestStream, ServerCallContext context)
        {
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
                        
                        imageFiles.Add(current.ImageFilesMetaData);
                        
                        break;
                    case ChromeImageFilesToPdfRequestStreamP.RequestOneofCase.ImageFileBytesChunk:
                    {
                        var imageFile = current.ImageFileBytesChunk.ImageFileChunk;
                        var path = imageFile.FileName;
                        var isExists = imageFiles.All(file => file.ImageFileName != path);
                        
                        if (isExists)
                        {
                            imageFiles.Add(new ChromeImageFilesToPdfMetaData
                            {
                                ImageFileName = path
                            });
                        }
                        
                        var imageFileIndex = imageFiles.FindIndex(resource => resource.ImageFileName == path);
                        var structNumberId = imageFileIndex is >= 0 and < 10 ? $"0{imageFileIndex}" : imageFileIndex.ToString();
                        var migratedFolder = $"{Directory.GetCurrentDirectory()}/{GlobalPath.MigratedFilesPath}";
                        var targetFile = $"{migratedFolder}{structNumberId}_{path}";

                        if (!IsPathWithinFolder(migratedFolder, targetFile))
                        {
                            throw new Exception("PdfSeviceHandler.Chrome_Image_ImageFilesToPdf: Invalid image file name");
                        }
                            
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
        
        private static bool IsPathWithinFolder(string folder, string path)
        {
            var folderFullPath = Path.GetFullPath(folder);
            if (!Path.EndsInDirectorySeparator(folderFullPath))
            {
                folderFullPath += Path.DirectorySeparatorChar;
            }

            return Path.GetFullPath(path).StartsWith(folderFullPath, StringComparison.Ordinal);
        }
        
        public override Task<BooleanResultP> System_License_IsValidLicense(SystemIsValidLicenseRequestP request, ServerCallContext context)
        {
            try
            {
                return Task.FromResult(new BooleanResultP
                {
                    Result = IronPdf.License.IsValidLicense(request.LicenseKey)
                });
            }
            catch (Exception e)
            {
                return Task.FromResult(new BooleanResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                });
            }
        }
        
        public override Task<BooleanResultP> System_License_IsLicensed(SystemIsLicensedRequestP request, ServerCallContext context)
        {
            try
            {
                return Task.FromResult(new BooleanResultP
                {
                    Result = IronPdf.License.IsLicensed
                });
            }
            catch (Exception e)
            {
                return Task.FromResult(new BooleanResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                });
            }
        }
    }
}

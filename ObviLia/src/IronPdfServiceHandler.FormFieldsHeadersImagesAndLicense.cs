/*
 * Serves gRPC calls that edit PDF form fields, add HTML or text headers and footers, turn pages or
 * embedded images into image bytes, and report license state. Every handler first maps the
 * request's document reference to a document id through ObjectStore, then hands the work to the
 * shared PDF client or to the Chrome client. No handler lets an exception escape. Unary calls
 * return a result message whose Exception field is set instead of Result. Streaming calls write
 * one final message that carries the exception. Image bytes are cut into ChunkSize pieces and
 * streamed in order, tagged with the image's position when several images are sent.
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
        /// <summary>
        /// Changes only the read-only flag of one existing field. It reads the document's current
        /// fields, picks the one whose ObjNum equals the request's AnnotationIndex, and writes that
        /// field back, so every other property keeps its stored value. If no field matches, nothing
        /// is written and the reply is the same success result as for a match.
        /// </summary>
        public override Task<EmptyResultP> Pdfium_Form_SetFormFieldIsReadOnly(PdfiumSetFormFieldIsReadOnlyRequestP request, ServerCallContext context)
        {
            try
            {
                // FromProto turns the proto document reference into the form that
                // ObjectStore.FetchDocument resolves to the id used by every client call below.
                var documentId = ObjectStore.FetchDocument(PdfDocumentApi.FromProto(request.Document));
                var formFields = PdfClientAccessor.PdfClient.GetFormFields(documentId);
                
                // FirstOrDefault takes the first field with that object number, so if several
                // shared it, only the first would change.
                var formField = formFields.FirstOrDefault(x => x.ObjNum == request.AnnotationIndex);

                if (formField != null)
                {
                    formField.ReadOnly = request.IsReadOnly;
                    // Writes the modified field back through the client, using the same call that
                    // Pdfium_Form_UpdateFormField makes with a field built from the request.
                    PdfClientAccessor.PdfClient.UpdateFormField(documentId, formField);
                }
                
                // Success is signalled by setting Result to an empty message, while the catch
                // branch sets Exception instead.
                return Task.FromResult(new EmptyResultP
                {
                    Result = new EmptyP()
                });
            }
            catch (Exception e)
            {
                // A failure in any step is reported inside the reply as a remote exception rather
                // than as a gRPC error status.
                return Task.FromResult(new EmptyResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                });
            }
        }
        /// <summary>
        /// Converts the request's form object into the client's form type and adds it to the
        /// document, then passes the integer the client returns back as Result.
        /// </summary>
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
        /// <summary>
        /// Works like Pdfium_Form_AddFormField but also converts an annotation from the request and
        /// gives the client both the field and the annotation. The returned integer goes back as
        /// Result.
        /// </summary>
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
        /// <summary>
        /// Removes the field described by the request's form object. FormConverters rebuilds the
        /// field from the request instead of looking it up first, so the client decides how it
        /// matches a stored field.
        /// </summary>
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
        /// <summary>
        /// Follows the same pattern as Pdfium_Form_RemoveFormField, with both the field and its
        /// annotation converted from the request and passed to the client.
        /// </summary>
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
        /// <summary>
        /// Sets a field's value by passing request.Value unchanged to the client, together with the
        /// converted form object.
        /// </summary>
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
        /// <summary>
        /// Writes the whole form object sent in the request. Unlike
        /// Pdfium_Form_SetFormFieldIsReadOnly, every property comes from the caller's converted
        /// object rather than from the stored field.
        /// </summary>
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
        /// <summary>
        /// Works like Pdfium_Form_UpdateFormField but also passes the converted annotation to the
        /// client.
        /// </summary>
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
        
        /// <summary>
        /// Lists every form field of the document and converts each one to its proto form in the
        /// order the client returns them. A document with no fields yields a Result whose Fields
        /// list is empty, not an error.
        /// </summary>
        public override Task<PdfiumGetFormFieldsResultP> Pdfium_Form_GetFormFields(PdfiumGetFormFieldsRequestP request, ServerCallContext context)
        {
            try
            {
                // The document id is resolved inline and not kept, because no later step of this
                // method needs it.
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
        
        /// <summary>
        /// Draws an HTML header and footer through the Chrome client rather than the PDF client.
        /// The document id is built straight from request.Document.DocumentId instead of through
        /// PdfDocumentApi.FromProto, as the form handlers do. The owner and user passwords, the URL
        /// and the titles are passed through unchanged.
        /// </summary>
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
                
                return Task.FromResult(new EmptyResultP { Result = new EmptyP() });
            }
            catch (Exception e)
            {
                return Task.FromResult(new EmptyResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                });
            }
        }
        
        /// <summary>
        /// Adds plain-text headers and footers through the PDF client. RenderingConverter converts
        /// the render options first and receives the client and the document id along with them.
        /// Page selection comes from GetPagesOrDefault for the same id.
        /// </summary>
        public override Task<EmptyResultP> Pdfium_HeaderFooter_AddTextHeaderFooter(PdfiumAddTextHeaderFooterRequestP request, ServerCallContext context)
        {
            try
            {
                var documentId = ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId));
                var textHeaderFooterOptions = RenderingConverter.FromProto(request.Options, PdfClientAccessor.PdfClient, documentId);
                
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
        
        /// <summary>
        /// Streams every image found in the document. Each bitmap is re-encoded with
        /// AnyBitmap.ToStream, and Chunk then splits its bytes into pieces of at most ChunkSize,
        /// each sent with the image's zero-based position. All chunks of one image are written
        /// before the next image starts, so a client rebuilds image k by joining, in arrival order,
        /// the chunks tagged k. For example, with a ChunkSize of 4, a 10-byte image goes out as
        /// chunks of 4, 4 and 2 bytes.
        /// </summary>
        public override async Task Pdfium_Image_ExtractAllImages(PdfiumExtractAllImagesRequestP request,
            IServerStreamWriter<ImagesResultStreamP> responseStream, ServerCallContext context)
        {
            try
            {
                var images = PdfClientAccessor.PdfClient.GetPageImages(ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId)), null,
                    default(PdfImageExtractionOptions), out var imageCoordinates, out var imagePageIndexes);

                // Select with an index pairs each bitmap with its position, 0 for the first, and
                // that position becomes ImageIndex.
                var bitmapsWithIndex = images.Select((bitmap, index) => new { bitmap, index });

                foreach (var bitmapWithIndex in bitmapsWithIndex)
                {
                    // The bitmap is cast to AnyBitmap so that it can be encoded with ToStream. The
                    // using declaration disposes the stream at the end of each loop pass.
                    using var stream = ((AnyBitmap)bitmapWithIndex.bitmap).ToStream(AnyBitmap.ImageFormat.Default, 100);
                    var chunks = stream.ToArray().Chunk(ChunkSize);
                    
                    foreach (var chunk in chunks)
                    {
                        // Each write is awaited before the next one, which keeps chunks in order,
                        // because a gRPC server stream allows only one pending write at a time.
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
                // If an error happens midway, the chunks already written stay sent, so the client
                // can see this exception message after a partial image.
                await responseStream.WriteAsync(new ImagesResultStreamP
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                });
            }
        }
        
        /// <summary>
        /// Streams images as the raw bytes that GetRawPageImages returns, without the AnyBitmap
        /// re-encoding that Pdfium_Image_ExtractAllImages applies. Chunking and ImageIndex tagging
        /// are the same as there.
        /// </summary>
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
        
        /// <summary>
        /// Renders pages to bitmaps and streams them. ImageIndex counts rendered images from 0 and
        /// is not a PDF page number: if pages 5 and 9 are rendered one image each, their images
        /// arrive tagged 0 and 1.
        /// </summary>
        public override async Task Pdfium_Image_PdfToImages(PdfiumPdfToImagesRequestP request, IServerStreamWriter<ImagesResultStreamP> responseStream, ServerCallContext context)
        {
            try
            {
                // Optional width and height arrive with presence flags, and an unset one is passed
                // as null instead of the proto default of 0.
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
        
        /// <summary>
        /// Renders the chosen pages the same way as Pdfium_Image_PdfToImages but packs every bitmap
        /// into one multi-frame TIFF. The stream therefore carries a single image split into
        /// ChunkSize pieces and has no ImageIndex.
        /// </summary>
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
                
                // Frames follow the order of the rendered bitmaps. GetBytes produces the whole
                // TIFF in memory before chunking begins.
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
        
        /// <summary>
        /// Tells whether path resolves to a location inside folder. Path.GetFullPath makes both
        /// absolute and collapses ".." segments, and the folder gets a trailing separator before
        /// the prefix test. For example, folder "/srv/out" and path "/srv/outside/a" become
        /// "/srv/out/" and "/srv/outside/a", so the result is false, whereas without the separator
        /// the prefix would match.
        /// </summary>
        private static bool IsPathWithinFolder(string folder, string path)
        {
            var folderFullPath = Path.GetFullPath(folder);
            if (!Path.EndsInDirectorySeparator(folderFullPath))
            {
                folderFullPath += Path.DirectorySeparatorChar;
            }

            // Ordinal comparison is case-sensitive, so "/Srv/out/a" is not inside "/srv/out". The
            // folder itself, "/srv/out", also gives false, because it lacks the added separator.
            return Path.GetFullPath(path).StartsWith(folderFullPath, StringComparison.Ordinal);
        }
        
        /// <summary>
        /// Checks the key in the request with IronPdf.License.IsValidLicense and returns the answer
        /// as Result. If that check throws, the exception comes back in Exception instead.
        /// </summary>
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
        
        /// <summary>
        /// Reports IronPdf.License.IsLicensed for this process, and nothing in the request is read.
        /// </summary>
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

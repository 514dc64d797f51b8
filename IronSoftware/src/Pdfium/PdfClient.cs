using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Security;
using System.Text;
using IronSoftware.Pdfium.Marshalers;
using IronSoftware.Pdfium.Extensions;
using IronSoftware.Pdfium.Structs;
using IronPdf.Fonts;
using IronPdf.Rendering;
using IronSoftware.Pdfium.Dom;
using System.IO;
using IronSoftware.Pdfium.Dom.Signing;
using IronSoftware.Drawing;
using IronSoftware.Pdfium.Marshalers.Forms;
using IronPdf.Signing.Inspection;
using IronPdf.Logging;
using StringMarshaler = IronSoftware.Pdfium.StringMarshaler;
using Color = IronSoftware.Drawing.Color;
using PointF = IronSoftware.Drawing.PointF;
using RectangleF = SixLabors.ImageSharp.RectangleF;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing;
using System.Reflection;
using IronSoftware.Pdfium.Deployment;

namespace IronSoftware.Pdfium;

/// <summary>
/// Base client implementation for Pdfium native interop
/// </summary>
[Obfuscation(Exclude = true, ApplyToMembers = true)]
public abstract partial class PdfClient<T> : IDisposable, IPdfClient
where T : PdfiumDeploymentBase
{
    /// <summary>
    /// Mutex to ensure only a single Pdfium client is active at a time
    /// </summary>
    private static readonly Mutex mutex = new Mutex(false);
    private static bool _initialized = false;
    private static StringDelegate? _eventLog = null;
    /// <summary>
    /// Whether to also attempt to deploy Pdfium native libraries automatically (on supported platforms)
    /// </summary>
    internal static bool AutomaticallyDownloadNativeBinaries { get; set; } = true;
    /// <summary>
    /// Custom directory for packed Pdfium native libraries
    /// </summary>
    internal static string CustomDeploymentDirectory { get; set; } = null!;

    private readonly bool _disposed;

    private readonly PdfDateFormatter _dateFormatter = new PdfDateFormatter();
    /// <summary>
    /// Constructs a new Pdfium client. Deploys the native library if it doesn't already exist.
    /// </summary>
    protected PdfClient(bool deployPdfium = true)
    {
        PdfiumClientInit(deployPdfium);

    }
    /// <summary>
    /// Deploys the the Pdfium native library if it doesn't already exist
    /// and initializes the Pdfium proxy
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    private void PdfiumClientInit(bool deployPdfium)
    {
        // Initialization runs once per process. The static flag is checked under the lock so
        // concurrent constructors do not deploy or initialize the engine twice.
        lock (mutex)
        {
            if (_initialized)
            {
                return;
            }

            if (deployPdfium)
            {
                DeployLogic();
            }

            // Set log delegate
            _eventLog = OnLog;
            PdfiumInterop.SetLogEvent(_eventLog);


            // Create (or reuse) job collection
            var jobResource = IronSoftware.Shared.SharedNativeResourceFactory.Get("jobs");
            if (jobResource == IntPtr.Zero)
            {
                Logger.Log("Creating new job collection resource", ConsoleColor.DarkYellow);
                PdfiumInterop.CreateJobResultCollection(out jobResource);
                // A zero handle after creation means the native side could not allocate it; this
                // throws because initialization cannot continue without it.
                if (jobResource == IntPtr.Zero)
                {
                    throw new IronSoftware.Exceptions.IronSoftwareNativeException("Failed to create new job collection resource");
                }
                IronSoftware.Shared.SharedNativeResourceFactory.Set("jobs", jobResource);
            }

            // Create (or reuse) document collection
            var docResource = IronSoftware.Shared.SharedNativeResourceFactory.Get("docs");
            if (docResource == IntPtr.Zero)
            {
                Logger.Log("Creating new document collection resource", ConsoleColor.DarkYellow);
                PdfiumInterop.CreateDocumentCollection(out docResource);
                if (docResource == IntPtr.Zero)
                {
                    throw new IronSoftware.Exceptions.IronSoftwareNativeException("Failed to create new document collection resource");
                }
                IronSoftware.Shared.SharedNativeResourceFactory.Set("docs", docResource);
            }

            // Initialize
            var success = PdfiumInterop.InitializePdfEngine(jobResource, docResource, Logger.LoggingMode == Logger.LoggingModes.None ? "" : Logger.LogFilePath) != 0;
            if (!success)
            {
                RetrieveNativeErrorAndThrow("Error while initializing Pdfium");
            }


            // The flag is set only after every step succeeded, so a failure leaves the next
            // constructor free to retry.
            _initialized = true;

            Logger.Log("Successfully initialized local pdf client", ConsoleColor.DarkYellow);
        }
    }
    /// <summary>
    /// Finalizes the client
    /// </summary>
    ~PdfClient()
    {
        // The finalizer only calls Dispose, which releases nothing itself; the shared native
        // collections outlive any single client.
        Dispose();
    }

    /// <summary>
    /// Disposes the client; the shared native resources are kept alive for other clients
    /// </summary>
    public virtual void Dispose()
    {
    }

    /// <summary>
    /// Adds a link annotation to the given page of the document
    /// </summary>
    /// <param name="id">The (native) document id</param>
    /// <param name="name">The name of the link annotation</param>
    /// <param name="url">The url the link points to</param>
    /// <param name="pageIndex">The index of the page to add the link to</param>
    /// <param name="x">The horizontal coordinate of the link</param>
    /// <param name="y">The vertical coordinate of the link</param>
    /// <param name="width">The width of the link area</param>
    /// <param name="height">The height of the link area</param>
    public void AddLinkAnnotation(IDocumentId id, string name, string url, int pageIndex, int x, int y, int width = 100, int height = 20)
    {
        var status = PdfiumInterop.AddLinkAnnotation(id.NativeId, pageIndex, name, url, x, y, width, height);
        if (status < 0)
        {
            RetrieveNativeErrorAndThrow("Error while adding link annotation");
        }
    }

    /// <summary>
    /// Adds a new empty page of the given size to the document
    /// </summary>
    /// <param name="id">The (native) document id</param>
    /// <param name="width">The width of the new page</param>
    /// <param name="height">The height of the new page</param>
    /// <returns>The native result incremented by one</returns>
    public int AddPage(IDocumentId id, double width, double height)
    {
        var status = PdfiumInterop.AddPage(id.NativeId, width, height);
        if (status < 0)
        {
            RetrieveNativeErrorAndThrow("Error while adding new page to document");
        }
        // The native result is turned into the value returned by adding one.
        return status + 1;
    }

    /// <summary>
    /// Draws a path object onto the document
    /// </summary>
    /// <param name="id">The (native) document id</param>
    /// <param name="page_index">The page index to draw the path</param>
    /// <param name="path">The path object descriptor</param>
    public void DrawPath(IDocumentId id, int page_index, IDocumentPathObject path)
    {
        var obj_path = new PathObjectDescriptor(path);
        var status = PdfiumInterop.DrawPath(id.NativeId, page_index, obj_path);
        if (status < 0)
        {
            RetrieveNativeErrorAndThrow("Error while drawing path object");
        }
    }

    /// <summary>
    /// Compresses the images embedded within the document
    /// </summary>
    /// <param name="quality"></param>
    /// <param name="useVisible"></param>
    /// <param name="useHighQualitySampling"></param>
    public void CompressImages(IDocumentId id, int quality, bool useVisible, bool useHighQualitySampling)
    {
        var failedStatus = PdfiumInterop.CompressImages(id.NativeId, quality, useVisible ? 1 : 0, useHighQualitySampling ? 1 : 0);
        if (failedStatus < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while compressing images for document {id.NativeId}");
        }
    }

    /// <summary>
    /// Creates a new text annotation within the document
    /// </summary>
    /// <param name="id">The (native) document id</param>
    /// <param name="annot">The annotation descriptor</param>
    /// <returns>The new annotation index</returns>
    public int AddTextAnnotation(IDocumentId id, IronPdf.Annotations.IAnnotation annot)
    {
        if (!id.IsValid)
        {
            throw new IronSoftware.Exceptions.IronPdfInputException("Invalid document ID when adding new text annotation");
        }
        if (annot.PageIndex < 0)
        {
            throw new IronSoftware.Exceptions.IronPdfInputException("Invalid page index when adding new text annotation");
        }
        var new_index = PdfiumInterop.AddTextAnnotation(
            id.NativeId,
            annot.PageIndex,
            annot.Title,
            annot.Contents,
            annot.X,
            annot.Y,
            annot.Width,
            annot.Height,
            0
        );
        if (new_index < 0)
        {
            RetrieveNativeErrorAndThrow("Error while adding text annotation");
        }


        // The native call returns a one-based position; the stored annotation index is zero-based,
        // while the raw value is returned.
        annot.AnnotationIndex = new_index - 1;

        return new_index;

    }

    /// <summary>
    /// Modifies an existing text annotation within the document
    /// </summary>
    /// <param name="id">The (native) document id</param>
    /// <param name="annot">The annotation descriptor</param>
    public void EditTextAnnotation(IDocumentId id, IronPdf.Annotations.IAnnotation annot)
    {
        if (!id.IsValid)
        {
            throw new IronSoftware.Exceptions.IronPdfInputException("Invalid document identifier for annotation editing");
        }

        if (annot.PageIndex < 0)
        {
            throw new IronSoftware.Exceptions.IronPdfInputException("Invalid page index for annotation editing");
        }

        if (annot.AnnotationIndex < 0)
        {
            throw new IronSoftware.Exceptions.IronPdfInputException("Invalid annotation index for annotation editing");
        }

        var res = PdfiumInterop.EditTextAnnotation(id.NativeId, annot.PageIndex, annot.AnnotationIndex, annot.Title, annot.Contents);
        if (res < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while editing annotation {annot.AnnotationIndex} on page {annot.PageIndex} for document {annot.DocumentId.NativeId}");
        }
    }

    /// <summary>
    /// Retrieves an existing text annotation within the document
    /// </summary>
    /// <param name="id">The (native) document id</param>
    /// <param name="pageIndex">The index of the page holding the annotation</param>
    /// <param name="annotationIndex">The index of the text annotation</param>
    public IronPdf.Annotations.IAnnotation GetTextAnnotation(IDocumentId id, int pageIndex, int annotationIndex)
    {
        var countStatus = PdfiumInterop.GetAnnotationCount(id.NativeId, pageIndex);
        if (countStatus < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while annotation count for document {id.NativeId}");
        }

        IronPdf.Annotations.IAnnotation? annot = null;
        int contStatus;
        IntPtr titlePtr, contPtr;
        int titleLength, contLength;
        contStatus = PdfiumInterop.GetAnnotation(id.NativeId, pageIndex, annotationIndex, out titlePtr, out titleLength, out contPtr, out contLength);

        if (contStatus < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while retrieving annotation {annotationIndex} in page {pageIndex} from document {id.NativeId}");
        }
        else
        {
            string title = "";
            string contents = "";
            // A zero length means no native string was allocated, so free is called only when
            // there is text.
            if (titleLength > 0)
            {
                title = StringMarshaler.PointerToString(titlePtr, titleLength);
                PdfiumInterop.FreeBytes(titlePtr);
            }
            if (contLength > 0)
            {
                contents = StringMarshaler.PointerToString(contPtr, contLength);
                PdfiumInterop.FreeBytes(contPtr);
            }
            
            annot = new Annotations.CommonAnnotation(new DocumentId(id.NativeId), pageIndex, annotationIndex, title, contents);
        }

        return annot;
    }


    /// <summary>
    /// Retrieves the number of annotations within the document
    /// </summary>
    /// <param name="id">The (native) document id</param>
    /// <returns>The count of text annotations</returns>
    public int GetAnnotationCount(IDocumentId id, int index)
    {
        var count = PdfiumInterop.GetAnnotationCount(id.NativeId, index);
        if (count < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while annotation count for document {id.NativeId}");
        }
        return count;
    }

    /// <summary>
    /// Retrieves all annotations within a given page of the pdf document (given native ID)
    /// </summary>
    /// <param name="pageIndex">The index of the document page</param>
    /// <returns>A list of all annotations on the given page</returns>
    public List<IronPdf.Annotations.PdfAnnotation> GetAnnotations(IDocumentId id, int pageIndex)
    {
        var res = PdfiumInterop.GetAnnotations(id.NativeId, pageIndex, out var pointer);
        // The native side returns an array of PdfAnnotationStruct records; each one is read at its
        // byte offset i * struct size before the block is freed once.
        var ret = new List<IronPdf.Annotations.PdfAnnotation>(res);
        for (int i = 0; i < res; i++)
        {
            var annotPtr = new IntPtr(pointer.ToInt64() + (i * Marshal.SizeOf<IronPdf.Annotations.PdfAnnotationStruct>()));
            ret.Add(IronPdf.Annotations.PdfAnnotationFactory.Create(annotPtr));
        }
        // The whole array is freed once after all records have been read; freeing earlier would
        // leave the factory reading released memory.
        PdfiumInterop.FreeStruct(out pointer, (int)NativeStructTypes.AnnotationDataStruct);
        return ret;
    }

    /// <summary>
    /// Removes an annotation within a given page of the pdf document (given native ID)
    /// </summary>
    /// <param name="pageIndex">The index of the document page</param>
    /// <param name="annotIndex">The index of the annotation to remove</param>
    public int RemoveAnnotation(IDocumentId id, int pageIndex, int annotIndex)
    {
        if (!id.IsValid)
        {
            throw new IronSoftware.Exceptions.IronPdfInputException("Invalid document identifier for annotation removal");
        }

        if (pageIndex < 0)
        {
            throw new IronSoftware.Exceptions.IronPdfInputException("Invalid page index for annotation removal");
        }

        if (annotIndex < 0)
        {
            throw new IronSoftware.Exceptions.IronPdfInputException("Invalid annotation index for annotation removal");
        }

        var res = PdfiumInterop.RemoveAnnotation(id.NativeId, pageIndex, annotIndex);
        if (res < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while removing annotation {annotIndex} on page {pageIndex} for document {id.NativeId}");
        }
        return res;
    }

    /// <summary>
    /// Adds a new attachment entry to the document
    /// </summary>
    /// <param name="id">The (native) document id</param>
    /// <param name="name">The name of the attachment (normally maps to a filename)</param>
    /// <returns>The index of the new attachment</returns>
    public int AddAttachment(IDocumentId id, string name)
    {

        var index = PdfiumInterop.AddAttachment(id.NativeId, name);
        if (index < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while adding new attachment '{name}'");
        }
        return index;
    }

    /// <summary>
    /// Retrieves the number of attachments within the document
    /// </summary>
    /// <param name="id">The (native) document id</param>
    /// <returns>The count of document attachments</returns>
    public int GetAttachmentCount(IDocumentId id)
    {
        var count = PdfiumInterop.GetAttachmentCount(id.NativeId);
        if (count < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while attachment count for document {id.NativeId}");
        }
        return count;
    }

    /// <summary>
    /// Retrieves the attachment data at the given index
    /// </summary>
    /// <param name="id">The (native) document id</param>
    /// <param name="index">The index of the attachment to retrieve</param>
    /// <returns>The attachment data</returns>
    public byte[] GetAttachmentData(IDocumentId id, int index)
    {
        var length = PdfiumInterop.GetAttachmentData(id.NativeId, index, out var dataPtr);

        if (length < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while retrieving data for attachment {index}");
        }

        var data = new byte[length];
        // The attachment bytes are copied into managed memory before the native buffer is freed.
        Marshal.Copy(dataPtr, data, 0, length);

        PdfiumInterop.FreeBytes(dataPtr);

        return data;
    }

    /// <summary>
    /// Retrieves the attachment name at the given index
    /// </summary>
    /// <param name="id">The (native) document id</param>
    /// <param name="index">The index of the attachment to retrieve the name of</param>
    /// <returns>The attachment name</returns>
    public string GetAttachmentName(IDocumentId id, int index)
    {
        var length = PdfiumInterop.GetAttachmentName(
                                                    id.NativeId,
                                                    index,
                                                    out var dataPtr
        );
        if (length < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while retrieving name for attachment {index}");
        }
        var data = StringMarshaler.PointerToString(dataPtr, length);

        PdfiumInterop.FreeBytes(dataPtr);

        return data;
    }

    /// <summary>
    /// Removes the attachment at the given index
    /// </summary>
    /// <param name="id">The (native) document id</param>
    /// <param name="index">The index of the attachment to remove</param>
    public void RemoveAttachment(IDocumentId id, int index)
    {
        var success = PdfiumInterop.RemoveAttachment(id.NativeId, index);

        if (success < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while removing attachment {index}");
        }
    }

    /// <summary>
    /// Updates the attachment data at the given index
    /// </summary>
    /// <param name="id">The (native) document id</param>
    /// <param name="index">The index of the attachment to update</param>
    /// <param name="bytes">The new data for the attachment</param>
    public int SetAttachmentData(IDocumentId id, int index, ReadOnlySpan<byte> bytes)
    {

        int success = -1;
        unsafe
        {
            // The span is pinned only for the duration of the native call, so the engine must copy
            // the data and must not keep the pointer.
            fixed (byte* byteAddress = &MemoryMarshal.GetReference(bytes))
            {
                IntPtr dataPtr = (IntPtr)byteAddress;
                success = PdfiumInterop.SetAttachmentData(
                                                        id.NativeId,
                                                        index,
                                                        dataPtr,
                                                        bytes.Length
                );
            }
        }


        if (success < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while setting {bytes.Length} bytes to attachment {index}");
        }
        // The index passed in is returned, not the native status.
        return index;
    }



    /// <summary>
    /// Adds a new document bookmark (outline) to the document
    /// </summary>
    /// <param name="id">The (native) document id</param>
    /// <param name="text">The text of the new bookmark</param>
    /// <param name="parentText">The bookmark parent or null</param>
    /// <param name="previousText">The bookmark sibling or null</param>
    /// <param name="pageIndex">The page that the bookmark should point to</param>
    public void AddBookmark(IDocumentId id, string text, string parentText, string previousText, int pageIndex)
    {
        var success = PdfiumInterop.AddBookmark(
                                                id.NativeId,
                                                text,
                                                parentText ?? "",
                                                previousText,
                                                pageIndex,
                                                1,
                                                0,
                                                0,
                                                0,
                                                0,
                                                0);

        if (success < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while adding bookmark '{text}' to page {pageIndex} in document {id.NativeId}");
        }
    }

    /// <summary>
    /// Retrieves all bookmarks (outlines) from the document
    /// </summary>
    /// <param name="id">The (native) document id</param>
    /// <returns>Array of bookmarks defined within the document</returns>
    public List<PdfiumBookmarkDescriptor> GetBookmarks(IDocumentId id)
    {
        var count = PdfiumInterop.GetBookmarkCount(id.NativeId);
        if (count < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while retrieving bookmark count for document {id.NativeId}");
        }

        var bookmarks = new List<PdfiumBookmarkDescriptor>();

        // Bookmarks are read one at a time by index, and each string is freed right after
        // marshaling.
        for (var i = 0; i < count; i++)
        {
            var success = PdfiumInterop.GetBookmark(
                                                    id.NativeId,
                                                    i,
                                                    out var titlePtr,
                                                    out var titleLength,
                                                    out var parentPtr,
                                                    out var parentLength,
                                                    out var hierarchyPtr,
                                                    out var hierarchyLength,
                                                    out var pageIndex);

            var title = "";
            var parent = "";
            var hierarchy = "";

            if (success < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving bookmark {i} from document {id.NativeId}");
            }
            else
            {
                if (titleLength > 0)
                {
                    title = StringMarshaler.PointerToString(titlePtr, titleLength);
                    PdfiumInterop.FreeBytes(titlePtr);
                }

                if (parentLength > 0)
                {
                    parent = StringMarshaler.PointerToString(parentPtr, parentLength);
                    PdfiumInterop.FreeBytes(parentPtr);
                }

                if (hierarchyLength > 0)
                {
                    hierarchy = StringMarshaler.PointerToString(hierarchyPtr, hierarchyLength);
                    PdfiumInterop.FreeBytes(hierarchyPtr);
                }

                var marshaledBookmark = new PdfiumBookmarkDescriptor
                {
                    Parent = parent,
                    Hierarchy = hierarchy,
                    PageIndex = pageIndex,
                    Text = title
                };

                bookmarks.Add(marshaledBookmark);
            }
        }

        return bookmarks;
    }

    /// <summary>
    /// Removes a single bookmark from the document via specific parameters
    /// </summary>
    /// <param name="id">The (native) document id</param>
    /// <param name="bookmark">The bookmark object to remove</param>
    public void RemoveBookmark(IDocumentId id, IronPdf.Bookmarks.IPdfBookmark bookmark)
    {
        var res = PdfiumInterop.RemoveBookmark(id.NativeId, bookmark.Text, bookmark.PreviousText, bookmark.ParentText);

        if (res < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while removing bookmark from document {id.NativeId}");
        }
    }

    /// <summary>
    /// Removes a set of bookmarks from the document via specific parameters
    /// </summary>
    /// <param name="id">The (native) document id</param>
    /// <param name="bookmarks">The bookmark objects to remove</param>
    public void RemoveBookmarks(IDocumentId id, List<IronPdf.Bookmarks.IPdfBookmark> bookmarks)
    {
        for (var i = 0; i < bookmarks.Count; i++)
        {
            var success = PdfiumInterop.RemoveBookmark(id.NativeId, bookmarks[i].Text, bookmarks[i].PreviousText, bookmarks[i].ParentText);

            if (success < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while removing bookmark {i} from document {id.NativeId}");
            }
        }
    }


    private void DeployLogic()
    {
        IronSoftware.Deployment.DeploymentEngine.Deploy<T>(CustomDeploymentDirectory, AutomaticallyDownloadNativeBinaries);

    }

    /// <summary>
    /// Retrieves and throws the last exception encountered by Pdfium, if any, prepended with the local error
    /// </summary>
    /// <param name="local_errorMessage">Local message to prepend if a Pdfium error exists</param>
    private static void RetrieveNativeErrorAndThrow(string local_errorMessage)
    {
        string? native_error_msg = null;

        // Fetching the native message is best effort. If it fails, the local message still reaches
        // the caller with a generic native error text.
        try
        {
            // The buffer holds up to 300 characters of the native error message.
            var tmp = new System.Text.StringBuilder(300);
            PdfiumInterop.GetError(tmp, 300);
            native_error_msg = tmp.ToString().Trim();
        }
        catch (Exception ex)
        {
            Logger.Log("Error while retrieving native exception from Pdfium", ex, ConsoleColor.DarkRed);
        }

        if (string.IsNullOrWhiteSpace(native_error_msg))
        {
            native_error_msg = "Unknown native error";
        }

        var ironMsg = IronSoftware.Exceptions.ExceptionHelper.Message($"{local_errorMessage}: '{native_error_msg}'", "https://pdf-docs.example/troubleshooting/native-exception/", "IRONPDF-NATIVE-EXECPTION", null);
        throw new IronSoftware.Exceptions.IronSoftwareNativeException(ironMsg);
    }

    /// <summary>
    /// Log event callback
    /// </summary>
    /// <param name="text"></param>
    private static void OnLog(string text)
    {
        // Log callbacks come from native code, so every exception is swallowed here to keep it
        // from crossing back into the engine.
        try
        {
            Logger.Log(text, ConsoleColor.DarkYellow);
        }
        catch { }
    }

    /// <summary>
    /// Fills in the whole page range of the document when no pages are given
    /// </summary>
    private static void ValidatePages(IDocumentId id, ref IEnumerable<int>? pages)
    {
        // A null page list means every page: 0 to pageCount - 1. A non-null list is passed through
        // unchecked.
        if (pages == null)
        {
            var pageCount = PdfiumInterop.GetPageCount(id.NativeId);
            if (pageCount < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving page count for document {id.NativeId}");
            }

            pages = Enumerable.Range(0, pageCount);
        }
    }

    /// <summary>
    /// Releases (and frees) the memory held at the given location
    /// </summary>
    /// <param name="pointer">The memory location of the data to free</param>
    /// <param name="is_array">Whether to use the array deletion operator when freeing the memory</param>
    public void FreeBytes(IntPtr pointer, bool is_array)
    {
        PdfiumInterop.FreeBytes(pointer, is_array ? 1 : 0);
    }

    /// <summary>
    /// Retrieves the characters on a given page of the document
    /// </summary>
    public IDocumentCharCollection GetCharacters(IDocumentId id, int page_index)
    {
        Logger.Log($"Retrieving character objects for document {id} page {page_index}", ConsoleColor.DarkYellow);

        var count = PdfiumInterop.GetCharInfo(id.NativeId, page_index, out var tmpPointer);

        if (count < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while retrieving character objects for document {id} page {page_index}");
        }

        var collection = new CharObjectCollection(id, tmpPointer, count, true);

        return collection;
    }

    /// <summary>
    /// Overlays a page of one pdf onto the pages of another, as foreground or background
    /// </summary>
    public void AddLayersFromAnotherPdf(IDocumentId destId, IronPdf.LayerMode layermode, IEnumerable<int>? toPageIndexes, IDocumentId srcId, int backgroundPdfPageIndex = 0)
    {
        // A null or empty target list means every page of the destination. A destination with no
        // pages is treated as an error.
        if(toPageIndexes == null || !toPageIndexes.Any())
        {
            int pageCount = PdfiumInterop.GetPageCount(destId.NativeId);
            if (pageCount < 1)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving page count for document {destId.NativeId}");
            }

            toPageIndexes = Enumerable.Range(0, pageCount);
        }

        foreach (var toPageIndex in toPageIndexes)
        {
            int status;
            switch (layermode)
            {
                case IronPdf.LayerMode.Foreground:
                    // Foreground appends the source page's objects after the destination's (drawn
                    // on top); Background prepends them (drawn beneath). Both copy annotations.
                    status = PdfiumInterop.MergePageObjectsAppend(srcId.NativeId, backgroundPdfPageIndex, destId.NativeId, toPageIndex, 1);
                    break;
                case IronPdf.LayerMode.Background:
                    status = PdfiumInterop.MergePageObjectsPrepend(srcId.NativeId, backgroundPdfPageIndex, destId.NativeId, toPageIndex, 1);
                    break;
                default:
                    throw new Exception($"Invalid LayerMode: {layermode.ToString()}");
            }

            if (status < 0)
            {
                RetrieveNativeErrorAndThrow("Error while merging two pdf documents");
            }
        }
    }

    /// <summary>
    /// Draws text headers and footers onto a document
    /// </summary>
    /// <param name="options">The headers and footers to draw (margins, font, size, and text)</param>
    /// <param name="pages">The page(s) upon which to draw the headers and footers</param>
    public void AddTextHeadersAndFooters(IDocumentId id, IronPdf.IHeaderFooter options, IEnumerable<int>? pages, string url, string htmlTitle, string pdfTitle)
    {
        var page_count = PdfiumInterop.GetPageCount(id.NativeId);
        if (page_count < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while retrieving page count for document {id}");
        }

        if (pages == null)
        {
            pages = Enumerable.Range(0, page_count);
        }

        // Page indices are checked against the document up front so no header or footer is drawn
        // before an out-of-range page is found.
        if (pages.Any(p => p < 0 || p >= page_count))
        {
            throw new ArgumentOutOfRangeException(nameof(pages), $"Invalid page number for headers/footers to document");
        }

        // A header is drawn when any of its three texts is non-blank or when only a divider line
        // is requested.
        var any_header = !String.IsNullOrWhiteSpace(options.TextHeader?.LeftText) ||
                     !String.IsNullOrWhiteSpace(options.TextHeader?.CenterText) ||
                      !String.IsNullOrWhiteSpace(options.TextHeader?.RightText) ||
                       (options.TextHeader?.DrawDividerLine ?? false);
        if (any_header)
        {
            AddTextHeaders(id, options, pages, url, htmlTitle, pdfTitle);
        }

        var any_footer = !String.IsNullOrWhiteSpace(options.TextFooter?.LeftText) ||
                    !String.IsNullOrWhiteSpace(options.TextFooter?.CenterText) ||
                     !String.IsNullOrWhiteSpace(options.TextFooter?.RightText) ||
                      (options.TextFooter?.DrawDividerLine ?? false);
        if (any_footer)
        {
            AddTextFooters(id, options, pages, url, htmlTitle, pdfTitle);
        }
    }

    /// <summary>
    /// Closes the document; the document handle points to an invalid document after this call
    /// </summary>
    public int CloseDocument(IDocumentId id)
    {
        var status = PdfiumInterop.CloseDocument(id.NativeId);
        if (status < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while closing document {id}");
        }

        // The native result is the remaining reference count for the document.
        Logger.Log($"Document {id} has {status} references remaining (-1)", ConsoleColor.DarkYellow);
        return status;
    }

    /// <summary>
    /// Draws text onto the document
    /// </summary>
    public void DrawText(IDocumentId id, string text, PdfFont pdfFont, double fontSize, int pageIndex, double x, double y, Color color, double scale, double rotation)
    {
        // protect value
        if (pageIndex >= PdfiumInterop.GetPageCount(id.NativeId))
        {
            throw new IronSoftware.Exceptions.IronPdfInputException($"Invalid page index of {pageIndex} when drawing text.");
        }

        // protect values
        if (x < 0 || y < 0)
        {
            throw new IronSoftware.Exceptions.IronPdfInputException($"Invalid coordinates of {x},{y} when drawing text.");
        }

        // A font with a positive object number is drawn through its font info; otherwise, only its
        // name is passed.
        if (pdfFont.ObjNum > 0)
        {
            PdfiumInterop.IRS_DrawTextViaFontInfo(id.NativeId, pageIndex, text, x, y, pdfFont, (float)fontSize, new IronSoftware.Pdfium.Structs.Color() { A = color.A, B = color.B, G = color.G, R = color.R }, scale, rotation);
        }
        else
        {
            PdfiumInterop.DrawText(id.NativeId, pageIndex, text, x, y, pdfFont.Name, (float)fontSize, new IronSoftware.Pdfium.Structs.Color() { A = color.A, B = color.B, G = color.G, R = color.R }, scale, rotation);
        }
    }

    /// <summary>
    /// Draws text onto the document using the given text descriptor
    /// </summary>
    /// <param name="id">The (native) document id</param>
    /// <param name="page_index">The page index to draw the text</param>
    /// <param name="text">The text object descriptor</param>
    public void DrawText(IDocumentId id, int page_index, IDocumentTextObject text)
    {
        var obj_text = new TextObjectDescriptor(text);
        PdfiumInterop.DrawTextObject(id.NativeId, page_index, obj_text);
    }

    /// <summary>
    /// Retrieves the bytes representing the document
    /// </summary>
    /// <param name="incremental">Whether to save the document incrementally</param>
    /// <param name="applyWatermark">Whether to apply header/footer watermarks for unlicensed users</param>
    /// <param name="isDeveloperDebuggingInVisualStudio"></param>
    /// <param name="signatures"></param>
    public byte[] GetBytes(IDocumentId id, bool incremental, bool applyWatermark = false, bool isDeveloperDebuggingInVisualStudio = false, List<IronPdf.Signing.PdfSignature>? signatures = null)
    {
        // Watermarks are drawn into the document before its bytes are taken, so they become part
        // of the open document and not only of the returned copy.
        if (applyWatermark)
        {
            if (isDeveloperDebuggingInVisualStudio)
            {

                Logger.Log("No license key detected, applying developer watermark", ConsoleColor.DarkYellow);
                StampFooterWatermark(id, Extensions.Util.GetDeveloperWatermark());
            }
            else
            {
                Logger.Log("No license key detected, applying trial watermarks", ConsoleColor.DarkYellow);

                // Trial mode stamps both the tiled background and the footer; the developer path
                // stamps only the footer.
                StampBackgroundWatermark(id, Extensions.Util.GetFullDeploymentTiles());
                StampFooterWatermark(id, Extensions.Util.GetFullDeploymentWatermark());
            }
        }

        IntPtr tmp_byte_ptr = IntPtr.Zero;

        // A nonzero third argument requests an incremental save.
        var length = PdfiumInterop.GetDocumentBytes(id.NativeId, out tmp_byte_ptr, incremental ? 1 : 0);

        if (length < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while retrieving bytes for document {id.NativeId}");
        }

        var byte_buffer = new byte[length];
        Marshal.Copy(tmp_byte_ptr, byte_buffer, 0, length);

        PdfiumInterop.FreeBytes(tmp_byte_ptr);

        // Signatures are only re-hashed when no watermark is applied. Stamping after signing
        // changes the bytes, so re-applying would not yield a valid signature in that case.
        if (!applyWatermark)
        { 
            // The signature only works if the watermark is not applied, re-applying the signature.
            byte_buffer = ReApplyDigitalSignatures(id, signatures, byte_buffer);
        }

        return byte_buffer;
    }

    private byte[] ReApplyDigitalSignatures(IDocumentId id, List<IronPdf.Signing.PdfSignature>? signatures, byte[] data)
    {
        if (signatures != null)
        {
            foreach (var signature in signatures)
            {

                // Update the hash of the data now that it's complete so that it can be signed again.
                data = SigningHelpers.UpdateSignatureHash(data, signature, GetSignatureByteRange(id, signature._internalIndex));
            }
        }
        return data;
    }

    /// <summary>
    /// Retrieves the (text) of one or more pages of a pdf file
    /// </summary>
    /// <param name="pages">Optional page collection; defaults to the whole document</param>
    /// <param name="isLicensed">Whether to allow extracting whole or only a preview of the text</param>
    public string GetPageText(IDocumentId id, IEnumerable<int>? pages, bool isLicensed = true, CancellationToken cancellationToken = default)
    {
        ValidatePages(id, ref pages);

        string texts = "";
        // Pages are joined by four newlines; each page's text is trimmed first, and no separator
        // comes before the first page.
        string page_delim = "\n\n\n\n";
        var added_pages = 0;

        foreach (var index in pages)
        {
            cancellationToken.ThrowIfCancellationRequested();

            var text_length = PdfiumInterop.GetPageTextLength(id.NativeId, index);
            if (text_length < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving text length for page {index} in document {id.NativeId}");
            }

            var text_bytes = IntPtr.Zero;
            var page_text_length = PdfiumInterop.GetPageText(id.NativeId, index, out text_bytes);

            string page_text = "";
            if (page_text_length < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving text for page {index} in document {id.NativeId}");
            }
            else if (page_text_length > 0)
            {
                page_text = StringMarshaler.PointerToString(text_bytes, page_text_length);

                PdfiumInterop.FreeBytes(text_bytes);
            }

            // added_pages counts pages already written, so the delimiter goes between pages only.
            if (added_pages++ > 0)
            {
                texts += page_delim;
            }

            texts += page_text.Trim();
        }

        texts = texts.Trim();

        // Unlicensed use returns at most the first 100 characters plus a notice.
        if (!isLicensed)
        {
            texts = texts.Substring(0, Math.Min(texts.Length, 100)) + "\n\n\n\nTo extract all of the page text, obtain a license key from https://pdf-docs.example/licensing/";
        }

        // U+FFFE characters are stripped from the result.
        return texts.Replace("\uFFFE", string.Empty); //Corrupt characters
    }

    /// <summary>
    /// Retrieves the number of revisions embedded within the document
    /// </summary>
    public int GetRevisionCount(IDocumentId id)
    {
        var count = PdfiumInterop.GetRevisionCount(id.NativeId);

        if (count < 1)
        {
            RetrieveNativeErrorAndThrow($"Error while retrieving revision count for document {id.NativeId}");
        }

        return count;
    }

    /// <summary>
    /// Get the document revision with the given index
    /// </summary>
    public byte[] GetRevision(IDocumentId id, int index)
    {
        var length = PdfiumInterop.GetRevision(id.NativeId, index, out var tmp_byte_ptr);

        if (length < 1)
        {
            RetrieveNativeErrorAndThrow($"Error while retrieving revision {index} of document {id.NativeId}");
        }

        var byte_buffer = new byte[length];
        Marshal.Copy(tmp_byte_ptr, byte_buffer, 0, length);

        PdfiumInterop.FreeBytes(tmp_byte_ptr);

        return byte_buffer;
    }

    /// <summary>
    /// Gets the size of the given paper preset as specified by https://en.wikipedia.org/wiki/Paper_size
    /// </summary>
    public void GetPaperSizePreset(string name, out double widthOut, out double heightOut)
    {
        double width = 0, height = 0;
        var status = PdfiumInterop.GetPaperSizePreset(name, ref width, ref height);

        if (status < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while retrieving paper size for present named '{name}'");
        }

        widthOut = width;
        heightOut = height;
    }

    /// <summary>
    /// Retrieves the permission flags for the document
    /// </summary>
    public PdfDocumentPermissions GetPermissions(IDocumentId id)
    {
        return (PdfDocumentPermissions)PdfiumInterop.GetPermissions(id.NativeId);
    }

    /// <summary>
    /// Increments the reference count of the pdf document
    /// </summary>
    public int IncrementReference(IDocumentId id)
    {
        var status = PdfiumInterop.IncrementReference(id.NativeId);
        if (status < 1)
        {
            RetrieveNativeErrorAndThrow($"Error while incrementing reference for document {id.NativeId}");
        }

        Logger.Log($"Document {id} has {status} references remaining (+1)", ConsoleColor.DarkYellow);
        return status;
    }

    /// <summary>
    /// Inserts another pdf document into this one
    /// </summary>
    public void InsertPdf(IDocumentId destId, IDocumentId srcId, int atIndex = 0)
    {
        var success = PdfiumInterop.InsertPdf(destId.NativeId, srcId.NativeId, atIndex);
        if (success < 1)
        {
            RetrieveNativeErrorAndThrow($"Error while inserting pages from one document {srcId.NativeId} to document {destId.NativeId}");
        }
    }

    /// <summary>
    /// Merges a set of pages from another document into a new document
    /// </summary>
    public IDocumentId Merge(IEnumerable<IDocumentId> pdfs)
    {
        var count = pdfs.Count();
        var ints = Marshal.AllocHGlobal(sizeof(int) * count);
        // Native document ids are copied into an unmanaged int array of the same count. The buffer
        // is freed before the status check, so an error does not leak it.
        Marshal.Copy(pdfs.Select(p => p.NativeId).ToArray(), 0, ints, count);

        var status = PdfiumInterop.MergeDocuments(ints, count);

        Marshal.FreeHGlobal(ints);

        if (status < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while merging documents");
        }

        // On success, the native status is the id of the new merged document.
        return new DocumentId(status);
    }

    /// <summary>
    /// Imports a page object from one document and appends it to another
    /// </summary>
    public void MergePageObjectsAppend(IDocumentId srcId, int srcPageIndex, IDocumentId destId, int destPageIndex, bool copyAnnotations)
    {
        var status = PdfiumInterop.MergePageObjectsAppend(srcId.NativeId, srcPageIndex, destId.NativeId, destPageIndex, copyAnnotations ? 1 : 0);
        if (status < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while append document {destId} page {destPageIndex} to {srcId} page {srcPageIndex}");
        }
    }

    /// <summary>
    /// Imports a page object from one document and prepends it to another
    /// </summary>
    public void MergePageObjectsPrepend(IDocumentId srcId, int srcPageIndex, IDocumentId destId, int destPageIndex, bool copyAnnotations)
    {
        var status = PdfiumInterop.MergePageObjectsPrepend(srcId.NativeId, srcPageIndex, destId.NativeId, destPageIndex, copyAnnotations ? 1 : 0);
        if (status < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while prepend document {destId} page {destPageIndex} to {srcId} page {srcPageIndex}");
        }
    }

    /// <summary>
    /// Opens a pdf document from a stream
    /// </summary>
    /// <param name="stream">The raw pdf bytestream</param>
    /// <param name="password">The user password</param>
    /// <param name="ownerPassword">The owner password (can later be used to modify permissions/security)</param>
    /// <param name="trackChanges"></param>
    /// <returns>A new pdf document reader</returns>
    public IDocumentId OpenDocument(Stream stream, string? password, string? ownerPassword, ChangeTrackingModes trackChanges = ChangeTrackingModes.AutoChangeTracking)
    {
        // The stream is read fully into memory in 16 KB chunks, because the engine opens documents
        // from a contiguous buffer.
        var buffer = new byte[1024 * 16];
        byte[]? fileBytes = null;
        using (MemoryStream ms = new MemoryStream())
        {
            int read;
            while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
            {
                ms.Write(buffer, 0, read);
            }
            fileBytes = ms.ToArray();
        }

        return OpenDocument(fileBytes, password, ownerPassword, trackChanges);
    }

    /// <summary>
    /// Opens a pdf document from raw bytes
    /// </summary>
    /// <param name="data">The raw pdf bytes</param>
    /// <param name="password">The user password</param>
    /// <param name="ownerPassword">The owner password (can later be used to modify permissions/security)</param>
    /// <param name="trackChanges"></param>
    /// <returns>A new pdf document reader</returns>
    public IDocumentId OpenDocument(ReadOnlySpan<byte> data, string? password, string? ownerPassword, ChangeTrackingModes trackChanges = ChangeTrackingModes.AutoChangeTracking)
    {
        var password_used = "";

        // The owner password takes precedence over the user password; if both are blank, an empty
        // password is sent.
        if (!string.IsNullOrWhiteSpace(ownerPassword))
        {
            password_used = ownerPassword;
        }
        else if (!string.IsNullOrWhiteSpace(password))
        {
            password_used = password;
        }

        int docIndex = -1;
        unsafe
        {
            // The input is pinned only during the open call, so the engine must copy what it
            // needs.
            fixed (byte* byteAddress = &MemoryMarshal.GetReference(data))
            {
                IntPtr dataPtr = (IntPtr)byteAddress;
                docIndex = PdfiumInterop.OpenDocument(dataPtr, data.Length, password_used, (int)trackChanges);
            }
        }
        if (docIndex < 0)
        {
            RetrieveNativeErrorAndThrow("Error while opening document from bytes");
        }

        return new DocumentId(docIndex);
    }
    
    /// <summary>
    /// Pagenates a document into a single new source
    /// </summary>
    /// <param name="cols">The number of columns to put on each new page</param>
    /// <param name="rows">The number of rows to put on each new page</param>
    /// <param name="width">The width of each new page</param>
    /// <param name="height">The height of each new page</param>
    /// <param name="draw_borders">Whether to draw borders around each original source page</param>
    public IDocumentId CombinePages(IDocumentId id, double width, double height, int cols, int rows, bool draw_borders)
    {
        var status = PdfiumInterop.CombinePages(id.NativeId, width, height, cols, rows, draw_borders ? 1 : 0);

        if (status < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while pagenating document {id}");
        }

        return new DocumentId(status);
    }

    /// <summary>
    /// Opens a pdf document from a path
    /// </summary>
    /// <param name="path">The path to the pdf file to open for reading</param>
    /// <param name="password">The user password</param>
    /// <param name="ownerPassword">The owner password (can later be used to modify permissions/security)</param>
    /// <param name="trackChanges"></param>
    /// <returns>A new pdf document reader</returns>
    public IDocumentId OpenDocument(string path, string? password, string? ownerPassword, ChangeTrackingModes trackChanges = ChangeTrackingModes.AutoChangeTracking)
    {
        if (!System.IO.File.Exists(path))
        {
            throw new ArgumentException($"Invalid file path '{path}'");
        }

        ReadOnlySpan<byte> data = System.IO.File.ReadAllBytes(path);
        return OpenDocument(data, password, ownerPassword, trackChanges);
    }

    /// <summary>
    /// Opens an empty pdf document of the given size
    /// </summary>
    /// <param name="width">The width of the new document in points</param>
    /// <param name="height">The height of the new document in points</param>
    /// <returns>A new pdf document entity</returns>
    public IDocumentId OpenEmptyDocument(double width, double height)
    {
        if (width <= 0 || height <= 0)
        {
            throw new ArgumentException($"Invalid width ({width}) or height ({height}) when creating new document");
        }

        var nativeId = PdfiumInterop.OpenEmptyDocument(width, height);
        if (nativeId < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while opening empty document of size {width}x{height}");
        }

        return new DocumentId(nativeId);
    }

    /// <summary>
    /// Opens a new document from the contents of a job result
    /// </summary>
    /// <param name="job_id">The (native pdfium) id of the job to open</param>
    /// <param name="password">The user password</param>
    /// <param name="owner_password">The owner password (can later be used to modify permissions/security)</param>
    /// <returns>A new pdf document entity pointer</returns>
    public IDocumentId OpenDocumentFromJobResult(int job_id, string password, string owner_password)
    {
        var password_used = "";

        if (!string.IsNullOrWhiteSpace(owner_password))
        {
            password_used = owner_password;
        }
        else if (!string.IsNullOrWhiteSpace(password))
        {
            password_used = password;
        }

        var document_id = PdfiumInterop.OpenDocumentFromJobResult(job_id, password_used);

        if (document_id < 0)
        {
            RetrieveNativeErrorAndThrow("Error while opening document from job result");
        }

        Logger.Log($"Created document {document_id} from job result {job_id}", ConsoleColor.DarkYellow);

        return new DocumentId(document_id);
    }

    /// <summary>
    /// Creates a new document from an existing job result, while not generating any associated FDFs
    /// </summary>
    /// <param name="jobId">The identifier of the native job results</param>
    /// <param name="password">The password/key</param>
    /// <returns>A new native document id</returns>
    public IDocumentId OpenDocumentFromJobResultWithoutForms(int jobId, string password)
    {
        int document_index = PdfiumInterop.OpenDocumentFromJobResultWithoutForms(jobId, password);

        if (document_index < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while open document from job {jobId}");
        }

        return new DocumentId(document_index);
    }

    /// <summary>
    /// Removes the given password and most encryption from the opened document and its bytes
    /// </summary>
    public void RemovePasswordsAndEncryption(IDocumentId id)
    {
        var status = PdfiumInterop.RemoveDocumentSecurity(id.NativeId);
        if (status < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while removing security from document {id.NativeId}");
        }
    }

    /// <summary>
    /// Replaces all instances of a given string in a document.
    /// </summary>
    /// <param name="id">The (native) document id</param>
    /// <param name="pageIndex">The index of the page to replace text within.</param>
    /// <param name="oldText">The text to replace.</param>
    /// <param name="newText">The replacement text.</param>
    public void ReplaceText(IDocumentId id, int pageIndex, string oldText, string newText)
    {
        var success = PdfiumInterop.ReplaceText(id.NativeId, pageIndex, oldText, newText);

        if (success < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while replacing text '{oldText}' in document {id.NativeId}");
        }
    }

    /// <summary>
    /// Replaces all instances of a given string in a document
    /// with a filler string.
    /// </summary>
    /// <param name="id">The (native) document id</param>
    /// <param name="pageIndex">The index of the page to replace text within.</param>
    /// <param name="replaceText">The text to replace.</param>
    /// <param name="filler_text">The replacement text.</param>
    public void RedactText(IDocumentId id, int pageIndex, string replaceText, bool isDrawBoxes, bool isMatchWholeWord, string filler_text, bool isCaseSensitive)
    {
        var success = PdfiumInterop.RedactText(id.NativeId, pageIndex, replaceText, isDrawBoxes, isMatchWholeWord, filler_text, isCaseSensitive);

        if (success < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while redacting text '{replaceText}' with '{filler_text}' on page {pageIndex} in document {id.NativeId}");
        }
    }

    /// <summary>
    /// Replaces all objects within a given region of a document
    /// with a filler text glyph/shape.
    /// </summary>
    /// <param name="id">The (native) document id</param>
    /// <param name="pageIndex">The index of the page to replace text within.</param>
    /// <param name="regions">The bounded regions of text to remove.</param>
    public void RedactRegions(IDocumentId id, int pageIndex, IEnumerable<IronSoftware.Drawing.RectangleF> regions, bool isDrawBoxes)
    {
        // Each rectangle is normalised so "top" holds the smaller vertical value and "bottom" the
        // larger, whichever order the caller used. The four arrays are parallel, one entry per
        // region.
        var left_arr = regions.Select(r => (double)r.Left).ToArray().AsSpan();
        var top_arr = regions.Select(r => (double)(r.Top > r.Bottom ? r.Bottom : r.Top)).ToArray().AsSpan();
        var right_arr = regions.Select(r => (double)r.Right).ToArray().AsSpan();
        var bottom_arr = regions.Select(r => (double)(r.Top > r.Bottom ? r.Top : r.Bottom)).ToArray().AsSpan();

        int ret = -1;
        unsafe
        {
            fixed (double* leftAddress = &MemoryMarshal.GetReference(left_arr))
            fixed (double* topAddress = &MemoryMarshal.GetReference(top_arr))
            fixed (double* rightAddress = &MemoryMarshal.GetReference(right_arr))
            fixed (double* bottomAddress = &MemoryMarshal.GetReference(bottom_arr))
            {
                ret = PdfiumInterop.RedactRegions(
                                                    id.NativeId,
                                                    pageIndex,
                                                    regions.Count(),
                                                    (IntPtr)leftAddress,
                                                    (IntPtr)topAddress,
                                                    (IntPtr)rightAddress,
                                                    (IntPtr)bottomAddress,
                                                    isDrawBoxes
                );
            }
        }
        
        if (ret < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while redacting regions in document {id.NativeId}");
        }
    }

    /// <summary>
    /// Sets the permissions on the document (whether it can be copied, printed, etc)
    /// </summary>
    /// <param name="id">The (native) document id</param>
    /// <param name="permissions">The flags describing the permissions</param>
    /// <param name="ownerPassword">The owner or master password. If null, assumes blank (permissions can be changed without a password).</param>
    /// <param name="userPassword">The user password. If null, assumes blank (can open documents without a password).</param>
    public IDocumentId SetPermissions(IDocumentId id, PdfDocumentPermissions permissions, string? ownerPassword, string? userPassword)
    {
        // Blank passwords are sent as empty strings, leaving the document without that password.
        if (string.IsNullOrWhiteSpace(ownerPassword))
        {
            ownerPassword = "";
        }

        if (string.IsNullOrWhiteSpace(userPassword))
        {
            userPassword = "";
        }

        int ret = PdfiumInterop.SetPermissionsAndPasswords(id.NativeId, (int)permissions, userPassword, ownerPassword);
        if (ret < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while setting permissions and passwords for document {id.NativeId}");
        }

        // The native result is wrapped as a document id and returned.
        return new DocumentId(ret);
    }

    /// <summary>
    /// Stamps a tiling background watermark at the center of each page
    /// </summary>
    public void StampBackgroundWatermark(IDocumentId id, Image<Rgba32> bitmap)
    {
        if (bitmap == null)
        {
            throw new IronSoftware.Exceptions.IronSoftwareEmbeddedDeploymentException("Invalid bitmap for stamping background watermark");
        }

        var firstPixelData = bitmap.GetFirstPixelData();
        var length = Math.Abs(bitmap.GetStride()) * bitmap.Height;

        var pageCount = PdfiumInterop.GetPageCount(id.NativeId);

        // Height-to-width ratio of the tile bitmap, used to keep each stamped tile undistorted.
        var heightToWidthRatio = (double)bitmap.Height / bitmap.Width;

        // The five lists are parallel; entry i of each describes one tile, and they must stay the
        // same length because a single count (desiredWidth.Count) is sent for all of them.
        List<int> tilePages = new List<int>();
        List<double> tileXs = new List<double>();
        List<double> tileYs = new List<double>();
        List<double> desiredWidth = new List<double>();
        List<double> desiredHeight = new List<double>();
        for (var page = 0; page < pageCount; page++)
        {
            double left = 0, bottom = 0, right = 0, top = 0;
            var status = PdfiumInterop.GetPageBounds(id.NativeId, page, ref left, ref right, ref top, ref bottom);
            if (status < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving bounds for page {page}");
            }

            var pageWidth = Math.Abs(right - left);
            var pageHeight = Math.Abs(top - bottom);

            // Three tiles span each page horizontally. On a 612-point-wide page, each tile is 204
            // points wide; with a 100x50 bitmap (ratio 0.5), each tile is 102 points tall.
            var tileWidth = pageWidth / 3;
            var tileHeight = tileWidth * heightToWidthRatio;

            var numX = 3;
            // Rows are counted so tiles cover the page height, rounding halves up. A 792-point
            // page with 102-point tiles gives round(7.76) = 8 rows.
            var numY = (int)Math.Round(pageHeight / tileHeight, MidpointRounding.AwayFromZero);
            for (var column = 0; column < numX; column++)
            {
                for (var y = 0; y < numY; y++)
                {
                    var xObj = column * tileWidth;
                    // Rows are laid from the page top downward; row y has its lower edge at top -
                    // height * (y + 1).
                    var yObj = top - (tileHeight * (y + 1));
                    tilePages.Add(page);
                    tileXs.Add(xObj);
                    tileYs.Add(yObj);
                    desiredWidth.Add(tileWidth);
                    desiredHeight.Add(tileHeight);
                }
            }
        }

        var tilePagesArray = Marshal.AllocHGlobal(tilePages.Count * sizeof(int));
        Marshal.Copy(tilePages.ToArray(), 0, tilePagesArray, tilePages.Count);

        var tileXsArray = Marshal.AllocHGlobal(tileXs.Count * sizeof(double));
        Marshal.Copy(tileXs.ToArray(), 0, tileXsArray, tileXs.Count);

        var tileYsArray = Marshal.AllocHGlobal(tileYs.Count * sizeof(double));
        Marshal.Copy(tileYs.ToArray(), 0, tileYsArray, tileYs.Count);

        var desiredWidthArray = Marshal.AllocHGlobal(desiredWidth.Count * sizeof(double));
        Marshal.Copy(desiredWidth.ToArray(), 0, desiredWidthArray, desiredWidth.Count);

        var desiredHeightArray = Marshal.AllocHGlobal(desiredHeight.Count * sizeof(double));
        Marshal.Copy(desiredHeight.ToArray(), 0, desiredHeightArray, desiredHeight.Count);

        // All tiles on all pages go to the engine in one call. The trailing 4 is the channel count
        // used for Rgba32 pixel data.
        var drawStatus = PdfiumInterop.DrawImages(
                                           id.NativeId,
                                           desiredWidth.Count,
                                               tilePagesArray,
                                        firstPixelData,
                                             length,
                                           tileXsArray,
                                             tileYsArray,
                                      bitmap.Width,
                                     bitmap.Height,
                            desiredWidthArray,
                           desiredHeightArray,
                                              4);

        Marshal.FreeHGlobal(tilePagesArray);
        Marshal.FreeHGlobal(tileXsArray);
        Marshal.FreeHGlobal(tileYsArray);
        Marshal.FreeHGlobal(desiredWidthArray);
        Marshal.FreeHGlobal(desiredHeightArray);
        // The pixel buffer from GetFirstPixelData is released with FreeHGlobal, as with the array
        // buffers. It must not be freed before DrawImages returns.
        Marshal.FreeHGlobal(firstPixelData);

        if (drawStatus < 0)
        {
            RetrieveNativeErrorAndThrow("Error while stamping background watermarks");
        }
    }

    /// <summary>
    /// Stamps a footer watermark at the horizontal center of each page
    /// </summary>
    public void StampFooterWatermark(IDocumentId id, Image<Rgba32> bitmap, string? licensingUrl = null)
    {

        if (bitmap == null)
        {
            throw new IronSoftware.Exceptions.IronSoftwareEmbeddedDeploymentException("Invalid bitmap for stamping footer watermark");
        }

        var firstPixelData = bitmap.GetFirstPixelData();
        var length = Math.Abs(bitmap.GetStride()) * bitmap.Height;
        var spanWidth = (double)bitmap.Height / bitmap.Width;

        List<int> pageIndex = new List<int>();
        List<double> x = new List<double>();
        List<double> y = new List<double>();
        List<double> width = new List<double>();
        List<double> height = new List<double>();

        var pageCount = PdfiumInterop.GetPageCount(id.NativeId);
        for (var page = 0; page < pageCount; page++)
        {
            double left = 0, bottom = 0, right = 0, top = 0;
            var boundsStatus = PdfiumInterop.GetPageBounds(id.NativeId, page, ref left, ref right, ref top, ref bottom);
            if (boundsStatus < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving bounds for page {page}");
            }

            var pageWidth = Math.Abs(right - left);
            // The footer image spans 60% of the page width and is centred. On a 612-point page, it
            // is 367.2 points wide at x = 306 - 183.6 = 122.4, sitting on the page bottom (y = 0).
            var widthWatermark = pageWidth * 0.6;
            var heightWatermark = widthWatermark * spanWidth;

            var xPosition = (pageWidth / 2) - (widthWatermark / 2);
            var yPosition = 0d;

            // calculate left, top, right, and bottom coordinates of the image
            pageIndex.Add(page);
            x.Add(xPosition);
            y.Add(yPosition);// Image Height from page bottom
            width.Add(widthWatermark);
            height.Add(heightWatermark);

            var tag = $"IronPdfLinkPage{page}";
            // The link target is chosen once, on the first page, and then reused, because ??= only
            // assigns while the value is null. A caller-supplied URL is never overwritten.
            licensingUrl ??= IronSoftware.Pdfium.Deployment.ExternalSettings.GetProgrammingLanguage() switch
            {
                "csharp" => "https://pdf-docs.example/licensing/?utm_medium=watermark&utm_source=Release&utm_campaign=" +
                (Debugger.IsAttached ? "Development" : "Deployment"),
                "java" => "https://pdf-docs.example/java/licensing/?utm_medium=watermark&utm_source=Release&utm_campaign=" +
                (Debugger.IsAttached ? "Development" : "Deployment"),
                _ => "https://pdf-docs.example/licensing/?utm_medium=watermark&utm_source=Release&utm_campaign=" +
                (Debugger.IsAttached ? "Development" : "Deployment"),
            };
            // A link annotation covering the same rectangle as the stamped image makes the footer
            // clickable. Coordinates are truncated to int by the annotation API.
            AddLinkAnnotation(id, tag, licensingUrl, page, (int)xPosition, (int)yPosition, (int)widthWatermark, (int)heightWatermark);
        }

        var pxArray = Marshal.AllocHGlobal(pageIndex.Count * sizeof(int));
        Marshal.Copy(pageIndex.ToArray(), 0, pxArray, pageIndex.Count);

        var xArray = Marshal.AllocHGlobal(x.Count * sizeof(double));
        Marshal.Copy(x.ToArray(), 0, xArray, x.Count);

        var yArray = Marshal.AllocHGlobal(y.Count * sizeof(double));
        Marshal.Copy(y.ToArray(), 0, yArray, y.Count);

        var widthArray = Marshal.AllocHGlobal(width.Count * sizeof(double));
        Marshal.Copy(width.ToArray(), 0, widthArray, width.Count);

        var heightArray = Marshal.AllocHGlobal(height.Count * sizeof(double));
        Marshal.Copy(height.ToArray(), 0, heightArray, height.Count);

        var status = PdfiumInterop.DrawImages(
                                          id.NativeId,
                              width.Count,
                                  pxArray,
                                  firstPixelData,
                                          length,
                                          xArray,
                                           yArray,
                                    bitmap.Width,
                                    bitmap.Height,
                            widthArray,
                           heightArray,
                                            4);

        Marshal.FreeHGlobal(pxArray);
        Marshal.FreeHGlobal(xArray);
        Marshal.FreeHGlobal(yArray);
        Marshal.FreeHGlobal(widthArray);
        Marshal.FreeHGlobal(heightArray);
        Marshal.FreeHGlobal(firstPixelData);

        if (status < 0)
        {
            RetrieveNativeErrorAndThrow("Error while stamping footer watermarks");
        }
    }

    /// <summary>
    /// Draws the text headers onto the given pages
    /// </summary>
    /// <param name="options">The headers to draw (text, margin, font, size)</param>
    /// <param name="pages">The pages upon which to draw the headers</param>
    private static void AddTextHeaders(IDocumentId id, IronPdf.IHeaderFooter options, IEnumerable<int> pages, string url, string htmlTitle, string pdfTitle)
    {
        double fontAscent = 0, fontDescent = 0;

        // The font's ascent and descent at this size set the vertical placement of the header
        // line.
        var fontSize = (float)options.TextHeader.FontSize;

        var pdfFont = options.TextHeader!.Font;
        var fontName = options.TextHeader!.Font!.Name;

        if (pdfFont.ObjNum > 0)
        {
            var failedStatus = PdfiumInterop.IRS_GetFontHeightViaFontInfo(id.NativeId, pdfFont, fontSize, ref fontAscent, ref fontDescent);

            if (failedStatus < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving height for font '{pdfFont}' in document {id}");
            }
        }
        else
        {
            // use the font name
            var failedStatus = PdfiumInterop.GetFontHeight(id.NativeId, fontName, fontSize, ref fontAscent, ref fontDescent);

            if (failedStatus < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving height for font '{fontName}' in document {id}");
            }
        }

        // Margins are given in millimetres and converted to points, the unit of the page bounds.
        var marginLeft = Helpers.UnitConverter.ConvertMMToPoint(options.MarginLeft);
        var marginRight = Helpers.UnitConverter.ConvertMMToPoint(options.MarginRight);
        var marginTop = Helpers.UnitConverter.ConvertMMToPoint(options.MarginTop);

        var page_count = PdfiumInterop.GetPageCount(id.NativeId);
        foreach (var page in pages)
        {
            if (page >= page_count)
            {
                throw new IronSoftware.Exceptions.IronPdfInputException($"Invalid page index {page} when adding text headers (document only contains {page_count} pages)");
            }

            double left = 0, right = 0, top = 0, bottom = 0;
            var failedStatus = PdfiumInterop.GetPageBounds(id.NativeId, page, ref left, ref right, ref top, ref bottom);

            if (failedStatus < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving bounds for page {page} in document {id}");
            }

            var pageHeight = Math.Abs(top - bottom);
            var pageWidth = Math.Abs(right - left);

            // The header baseline sits below the top margin by the descent, but never so high that
            // the ascent would pass the page top. For example, with height 792, margin 20, descent
            // 3 and ascent 9, the baseline is min(769, 783) = 769.
            var marginedTop = Math.Min(pageHeight - marginTop - fontDescent, pageHeight - fontAscent);

            // Page variables in the text are substituted per page, using the page count, the first
            // page number and the page index.
            var leftText = !String.IsNullOrWhiteSpace(options.TextHeader.LeftText) ? PdfTextVariableInserter.ReplacePdfVariableText(options.TextHeader.LeftText, page_count, options.FirstPageNumber, page, url, htmlTitle, pdfTitle) : String.Empty;

            var centerText = !String.IsNullOrWhiteSpace(options.TextHeader.CenterText) ? PdfTextVariableInserter.ReplacePdfVariableText(options.TextHeader.CenterText, page_count, options.FirstPageNumber, page, url, htmlTitle, pdfTitle) : String.Empty;

            var rightText = !String.IsNullOrWhiteSpace(options.TextHeader.RightText) ? PdfTextVariableInserter.ReplacePdfVariableText(options.TextHeader.RightText, page_count, options.FirstPageNumber, page, url, htmlTitle, pdfTitle) : String.Empty;

            var color = Color.Black; // default to pure black until we decide we want this to be configurable
            if (pdfFont.ObjNum > 0)
            {
                ApplyTextHeadersFooters_ViaFontInfo(id, options, page, marginedTop, pageWidth, left, right, marginLeft, marginRight, pdfFont, fontSize,
                leftText, rightText, centerText,
                color);
            }
            else
            {
                // if pdfFont was provided with a font name, we want to use it to apply the headers and footers
                ApplyTextHeadersFooters_ViaFontName(id, options, page, marginedTop, pageWidth, left, right, marginLeft, marginRight, fontName, fontSize,
                 leftText, rightText, centerText,
                 color);
            }

            // The header divider sits 2 points below the header baseline; the footer divider sits
            // 2 points above the footer text top (baseline plus ascent).
            ApplyTextHeadersFootersDrawDividerLine(id, options, page, fontAscent, marginedTop, marginLeft, marginRight, true);
        }
    }

    /// <summary>
    /// Draws the text footers onto the given pages
    /// </summary>
    /// <param name="options">The footers to draw (text, margin, font, size)</param>
    /// <param name="pages">The pages upon which to draw the footers</param>
    private static void AddTextFooters(IDocumentId id, IronPdf.IHeaderFooter options, IEnumerable<int> pages, string url, string htmlTitle, string pdfTitle)
    {

        double fontAscent = 0, fontDescent = 0;
        var fontSize = (float)options.TextFooter.FontSize;

        var pdfFont = options.TextFooter!.Font;
        var fontName = options.TextFooter!.Font!.Name;

        if (pdfFont.ObjNum > 0)
        {
            var status2 = PdfiumInterop.IRS_GetFontHeightViaFontInfo(id.NativeId, pdfFont, fontSize, ref fontAscent, ref fontDescent);

            if (status2 < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving height for font '{pdfFont}' in document {id}");
            }
        }
        else
        {
            // use the font name
            var status = PdfiumInterop.GetFontHeight(id.NativeId, fontName, fontSize, ref fontAscent, ref fontDescent);

            if (status < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving height for font '{fontName}' in document {id}");
            }
        }

        var marginLeft = Helpers.UnitConverter.ConvertMMToPoint(options.MarginLeft);
        var marginRight = Helpers.UnitConverter.ConvertMMToPoint(options.MarginRight);
        var marginBottom = Helpers.UnitConverter.ConvertMMToPoint(options.MarginBottom);

        var page_count = PdfiumInterop.GetPageCount(id.NativeId);
        foreach (var page in pages)
        {
            if (page >= page_count)
            {
                throw new IronSoftware.Exceptions.IronPdfInputException($"Invalid page index {page} when adding text footers (document only contains {page_count} pages)");
            }

            double left = 0.0, right = 0.0, top = 0.0, bottom = 0.0;
            var status = PdfiumInterop.GetPageBounds(id.NativeId, page, ref left, ref right, ref top, ref bottom);

            if (status < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving bounds for page {page} in document {id}");
            }

            var pageWidth = Math.Abs(right - left);
            // The footer baseline sits above the bottom margin by the ascent, but no lower than
            // the bottom minus the descent.
            var marginedBottom = Math.Max(bottom + marginBottom - fontAscent, bottom - fontDescent);

            var leftText = !String.IsNullOrWhiteSpace(options.TextFooter.LeftText) ? PdfTextVariableInserter.ReplacePdfVariableText(options.TextFooter.LeftText, page_count, options.FirstPageNumber, page, url, htmlTitle, pdfTitle) : String.Empty;
            var centerText = !String.IsNullOrWhiteSpace(options.TextFooter.CenterText) ? PdfTextVariableInserter.ReplacePdfVariableText(options.TextFooter.CenterText, page_count, options.FirstPageNumber, page, url, htmlTitle, pdfTitle) : String.Empty;
            var rightText = !String.IsNullOrWhiteSpace(options.TextFooter.RightText) ? PdfTextVariableInserter.ReplacePdfVariableText(options.TextFooter.RightText, page_count, options.FirstPageNumber, page, url, htmlTitle, pdfTitle) : String.Empty;

            var color = Color.Black; // default to pure black until we decide we want this to be configurable

            if (pdfFont.ObjNum > 0)
            {
                ApplyTextHeadersFooters_ViaFontInfo(id, options, page, marginedBottom, pageWidth, left, right, marginLeft, marginRight, pdfFont, fontSize,
                leftText, rightText, centerText,
                color);
            }
            else
            {
                // if pdfFont was provided with a font name, we want to use it to apply the headers and footers
                ApplyTextHeadersFooters_ViaFontName(id, options, page, marginedBottom, pageWidth, left, right, marginLeft, marginRight, fontName, fontSize,
                 leftText, rightText, centerText,
                 color);
            }

            ApplyTextHeadersFootersDrawDividerLine(id, options, page, fontAscent, marginedBottom, marginLeft, marginRight, false);
        }
    }


    private static void ApplyTextHeadersFooters_ViaFontName(IDocumentId id, IronPdf.IHeaderFooter options, int page,
        double y, double width, double left, double right, double marginLeft, double marginRight,
        string fontName, float fontSize,
        string leftText, string rightText, string centerText,
        Color color
        )
    {
        int retVal;
        double retWidth = 0;
        if (!String.IsNullOrEmpty(leftText))
        {
            PdfiumInterop.DrawText(
                                    id.NativeId,
                                    page,
                                    leftText,
                                    left + marginLeft,
                                    y,
                                    fontName,
                                    fontSize,
                                    new IronSoftware.Pdfium.Structs.Color() { R = color.R, G = color.G, B = color.B, A = color.A },
                                    1,
                                    0);
        }

        if (!String.IsNullOrEmpty(rightText))
        {
            retVal = PdfiumInterop.GetStringWidth(id.NativeId, fontName, rightText, fontSize, ref retWidth);

            if (retVal < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving width for string '{options.TextHeader.RightText}' in document {id}");
            }
            PdfiumInterop.DrawText(
                                    id.NativeId,
                                    page,
                                    rightText,
                                    right - retWidth - marginRight,
                                    y,
                                    fontName,
                                    fontSize,
                                    new IronSoftware.Pdfium.Structs.Color() { R = color.R, G = color.G, B = color.B, A = color.A },
                                    1,
                                    0);
        }

        if (!String.IsNullOrEmpty(centerText))
        {
            retVal = PdfiumInterop.GetStringWidth(id.NativeId, fontName, centerText, fontSize, ref retWidth);

            if (retVal < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving width for string '{options.TextHeader.CenterText}' in document {id}");
            }

            PdfiumInterop.DrawText(
                                    id.NativeId,
                                    page,
                                    centerText,
                                    width / 2.0 - retWidth / 2.0,
                                    y,
                                    fontName,
                                    fontSize,
                                    new IronSoftware.Pdfium.Structs.Color() { R = color.R, G = color.G, B = color.B, A = color.A },
                                    1,
                                    0);
        }
    }

    private static void ApplyTextHeadersFooters_ViaFontInfo(IDocumentId id, IronPdf.IHeaderFooter options, int page,
        double y, double width, double left, double right, double marginLeft, double marginRight,
        PdfFont pdfFontRef, float fontSize,
        string leftText, string rightText, string centerText,
        Color color
        )
    {
        int retVal;
        double retWidth = 0;
        if (!String.IsNullOrEmpty(leftText))
        {
            PdfiumInterop.IRS_DrawTextViaFontInfo(
                                    id.NativeId,
                                    page,
                                    leftText,
                                    left + marginLeft,
                                    y,
                                    pdfFontRef,
                                    fontSize,
                                    new IronSoftware.Pdfium.Structs.Color() { R = color.R, G = color.G, B = color.B, A = color.A },
                                    1,
                                    0);
        }

        if (!String.IsNullOrEmpty(rightText))
        {

            retVal = PdfiumInterop.IRS_GetStringWidthViaFontInfo(id.NativeId, pdfFontRef, rightText, fontSize, ref retWidth);

            if (retVal < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving width for string '{options.TextHeader.RightText}' in document {id}");
            }
            PdfiumInterop.IRS_DrawTextViaFontInfo(
                                    id.NativeId,
                                    page,
                                    rightText,
                                    right - retWidth - marginRight,
                                    y,
                                    pdfFontRef,
                                    fontSize,
                                    new IronSoftware.Pdfium.Structs.Color() { R = color.R, G = color.G, B = color.B, A = color.A },
                                    1,
                                    0);
        }

        if (!String.IsNullOrEmpty(centerText))
        {
            retVal = PdfiumInterop.IRS_GetStringWidthViaFontInfo(id.NativeId, pdfFontRef, centerText, fontSize, ref retWidth);

            if (retVal < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving width for string '{options.TextHeader.CenterText}' in document {id}");
            }
            PdfiumInterop.IRS_DrawTextViaFontInfo(
                                    id.NativeId,
                                    page,
                                    centerText,
                                    width / 2.0 - retWidth / 2.0,
                                    y,
                                    pdfFontRef,
                                    fontSize,
                                    new IronSoftware.Pdfium.Structs.Color() { R = color.R, G = color.G, B = color.B, A = color.A },
                                    1,
                                    0);
        }
    }

    private static void ApplyTextHeadersFootersDrawDividerLine(IDocumentId id, IronPdf.IHeaderFooter options, int pageIndex, double fontAscent, double y, double marginLeft, double marginRight, bool? isHead = null)
    {
        if (isHead.GetValueOrDefault() && options.TextHeader.DrawDividerLine)
        {

            PdfiumInterop.DrawDividerLine(
                                          id.NativeId,
                                          pageIndex,
                                          y - 2,
                                          marginLeft,
                                          marginRight,
                                          options.TextHeader.DrawDividerLineColor.R,
                                          options.TextHeader.DrawDividerLineColor.G,
                                          options.TextHeader.DrawDividerLineColor.B,
                                          options.TextHeader.DrawDividerLineColor.A); //dividerlines are set to nearer to main text 
        }

        if (!isHead.GetValueOrDefault() && options.TextFooter.DrawDividerLine)
        {
            PdfiumInterop.DrawDividerLine(
                                          id.NativeId,
                                          pageIndex,
                                          y + (fontAscent) + 2,
                                          marginLeft,
                                          marginRight,
                                          options.TextFooter.DrawDividerLineColor.R,
                                          options.TextFooter.DrawDividerLineColor.G,
                                          options.TextFooter.DrawDividerLineColor.B,
                                          options.TextFooter.DrawDividerLineColor.A);
        }
    }

    /// <summary>
    /// Draws a line of text onto the document
    /// </summary>
    /// <param name="id">The (native) document id</param>
    /// <param name="page_index">The index of the page to draw the line onto</param>
    /// <param name="start">The coordinates of the start of the line</param>
    /// <param name="end">The coordinates of the end of the line</param>
    /// <param name="width">The width, in points, of the line to draw</param>
    /// <param name="color">The color to draw the line in</param>
    public void DrawLine(IDocumentId id, int page_index, PointF start, PointF end, double width, Color color)
    {
        var status = PdfiumInterop.DrawLine(id.NativeId, page_index, start.X, start.Y, end.X, end.Y, width, color.ToStruct());

        if (status < 1)
        {
            RetrieveNativeErrorAndThrow($"Error while drawing line onto page {page_index}");
        }
    }

    /// <summary>
    /// Draws a rectangle onto the document
    /// </summary>
    /// <param name="id">The (native) document id</param>
    /// <param name="page_index">The index of the page to draw the rectangle onto</param>
    /// <param name="rect">The rectangle bounds (in points) to draw</param>
    /// <param name="line_color">The color of the rectangle border</param>
    /// <param name="fill_color">The color of the rectangle fill</param>
    /// <param name="line_width">The width, in points, of the rectangle border line</param>
    public void DrawRectangle(IDocumentId id, int page_index, IronSoftware.Drawing.RectangleF rect, Color line_color, Color fill_color, double line_width)
    {
        var status = PdfiumInterop.DrawRectangle(id.NativeId, page_index, rect.Left, rect.Bottom, rect.Width, rect.Height, line_color.ToStruct(), fill_color.ToStruct(), line_width);
        if (status < 1)
        {
            RetrieveNativeErrorAndThrow($"Error while drawing rectangle onto page {page_index}");
        }
    }

    // new objnum based implementation
    public PdfFont GetFontInfoAt(IDocumentId id, uint objNum)
    {
        IntPtr pFontInfo = IntPtr.Zero;
        int status = PdfiumInterop.IRS_GetFontInfoAt(id.NativeId, objNum, out pFontInfo);

        // Only -1 counts as failure; a zero font pointer returns null with a warning instead of
        // throwing.
        if (status == -1)
        {
            RetrieveNativeErrorAndThrow("Error while getting FontInfo");
        }

        if (pFontInfo == IntPtr.Zero)
        {
            Logger.Log($"Warning: empty gathered font after getting font info at specific objnum", ConsoleColor.DarkYellow);
            return null;
        }

        return new PdfFont(this, id, pFontInfo);
    }
    public PdfFont AddFont(IDocumentId id, string standardFontName)
    {
        IntPtr pFontInfo = IntPtr.Zero;
        int status = PdfiumInterop.IRS_AddFont(id.NativeId, standardFontName, out pFontInfo);

        if (status == -1)
        {
            RetrieveNativeErrorAndThrow("Error while adding font via AddFont()");
        }

        if (pFontInfo == IntPtr.Zero)
        {
            Logger.Log($"Warning: empty retunred FontInfo after AddFont() operation", ConsoleColor.DarkYellow);
            return null;
        }

        return new PdfFont(this, id, pFontInfo);
    }
    public PdfFont AddFont(IDocumentId id, byte[] fontData)
    {
        IntPtr pFontInfo = IntPtr.Zero;
        int status = PdfiumInterop.IRS_AddFontViaBytes(id.NativeId, fontData, (UInt32)fontData.Length, out pFontInfo);

        if (status == -1)
        {
            RetrieveNativeErrorAndThrow("Error while adding font via Stream");
        }

        if (pFontInfo == IntPtr.Zero)
        {
            Logger.Log($"Error: empty returned FontInfo after adding font", ConsoleColor.DarkYellow);
            return null;
        }

        return new PdfFont(this, id, pFontInfo);
    }
    public bool EmbedFont(IDocumentId id, UInt32 objNum, byte[] fontData, FontType embedAsType)
    {
        int status = PdfiumInterop.IRS_EmbedFont(id.NativeId, objNum, fontData, (UInt32)fontData.Length, embedAsType);

        if (status == -1)
        {
            // The helper always throws, so the return false after it is never reached.
            RetrieveNativeErrorAndThrow("Error while embeding font");
            return false;
        }

        return true;
    }
    public UInt32 RemoveFont(IDocumentId id, string fontName)
    {
        UInt32 objNum = 0;
        int status = PdfiumInterop.IRS_RemoveFont(id.NativeId, fontName, out objNum);

        if (status == -1)
        {
            RetrieveNativeErrorAndThrow("Error while removing font via font name");
        }

        return objNum;
    }
    public UInt32 ReplaceFont(IDocumentId id, UInt32 objNum, string standardFontName)
    {
        UInt32 rmObjNum = 0;
        int status = PdfiumInterop.IRS_ReplaceFontAuto(id.NativeId, objNum, standardFontName, out rmObjNum);

        if (status == -1)
        {
            RetrieveNativeErrorAndThrow("Error while replacing font via standard font name");
        }

        return rmObjNum;
    }
    public UInt32 ReplaceFont(IDocumentId id, UInt32 objNum, byte[] fontData, FontType replacingFontType = FontType.TrueType)
    {
        UInt32 rmObjNum = 0;
        int status = PdfiumInterop.IRS_ReplaceFontAutoViaBytes(id.NativeId, objNum, fontData, (UInt32)fontData.Length, replacingFontType, out rmObjNum);

        if (status == -1)
        {
            RetrieveNativeErrorAndThrow("Error while replacing font via bytes");
        }

        return rmObjNum;
    }
    public UInt32 UnEmbedFont(IDocumentId id, IDocumentFontObject font)
    {
        UInt32 rmObjNum = 0;
        int status = PdfiumInterop.IRS_UnEmbedFontViaObjNum(id.NativeId, font.ObjNum, out rmObjNum);

        if (status == -1)
        {

            RetrieveNativeErrorAndThrow($"Error while un-embed font via objnum");
        }

        return rmObjNum;
    }
    public string AddFontIntoPageResources(IDocumentId id, int pageIndex, PdfFont pdfFont, float fontSize)
    {
        string fontName = "";
        int status = PdfiumInterop.IRS_AddFontInfoIntoPageResources(id.NativeId, pageIndex, pdfFont, fontSize, out fontName);

        if (status == -1)
        {
            RetrieveNativeErrorAndThrow("Error while adding font into page's resources");
        }

        return fontName;
    }

    /// <summary>
    /// Adds a PDF form field to the document
    /// </summary>
    public int AddFormField(IDocumentId id, IronSoftware.Forms.IFormFieldObject form)
    {
        using var field = new FormFieldDescriptor(form);
        var res = PdfiumInterop.AddFormField(id.NativeId, field);

        if (res < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while adding form field to document {id}");
        }
        return res;
    }

    /// <summary>
    /// Adds a PDF form field annotation to the document
    /// </summary>
    public int AddFormFieldAnnotation(IDocumentId id, IronSoftware.Forms.IFormFieldObject form, IronSoftware.Forms.IFormFieldAnnotation annot)
    {
        using var field = new FormFieldDescriptor(form);
        using var annotation = new FormFieldAnnotationDescriptor(annot);
        var res = PdfiumInterop.AddFormFieldAnnotation(id.NativeId, field, annotation);

        if (res < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while adding form field annotation to document {id}");
        }
        return res;
    }

    /// <summary>
    /// Retrieves interactive form field data from the document
    /// </summary>
    /// <param name="id">The (native) document id</param>
    /// <returns></returns>
    public FormFieldCollection GetFormFields(IDocumentId id)
    {
        Logger.Log($"Retrieving form fields for document {id}", ConsoleColor.DarkYellow);

        var count = PdfiumInterop.GetFormFields(id.NativeId, out var tmpPointer);

        if (count < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while retrieving form fields for document {id}");
        }

        var collection = new FormFieldCollection(this, id, tmpPointer, count, true);

        return collection;
    }


    /// <summary>
    /// Sets the value of a field form
    /// </summary>
    /// <param name="id">The (native) document id</param>
    /// <param name="form">The dom field form</param>
    /// <param name="value">The new value</param>
    public void SetFormFieldValue(IDocumentId id, IronSoftware.Forms.IFormFieldObject form, string value)
    {
        using var field = new FormFieldDescriptor(form);
        var success = PdfiumInterop.SetFormFieldValue(id.NativeId, field, value);

        if (success < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while setting form field value to '{value}' in document {id.NativeId}");
        }
    }

    /// <summary>
    /// Removes a form field from the document with the given id
    /// </summary>
    /// <param name="id">The (native) document id</param>
    /// <param name="form">The form to remove</param>
    public void RemoveFormField(IDocumentId id, IronSoftware.Forms.IFormFieldObject form)
    {
        using var field = new FormFieldDescriptor(form);
        var res = PdfiumInterop.RemoveFormField(id.NativeId, field);
        if (res < 1)
        {
            RetrieveNativeErrorAndThrow("Error while removing form field");
        }
    }

    /// <summary>
    /// Removes a form field annotation from the document with the given id
    /// </summary>
    /// <param name="id">The (native) document id</param>
    /// <param name="form">The form to remove the annotation from</param>
    /// <param name="annot">The form field annotation to remove from the form</param>
    public void RemoveFormFieldAnnotation(IDocumentId id, IronSoftware.Forms.IFormFieldObject form, IronSoftware.Forms.IFormFieldAnnotation annot)
    {
        using var field = new FormFieldDescriptor(form);
        using var annotation = new FormFieldAnnotationDescriptor(annot);
        var res = PdfiumInterop.RemoveFormFieldAnnotation(id.NativeId, field, annotation);

        if (res < 1)
        {
            RetrieveNativeErrorAndThrow("Error while removing form field annotation");
        }
    }


    /// <summary>
    /// Transforms a page within the document
    /// </summary>
    /// <param name="page_index">The (0-based) page index to transform</param>
    /// <param name="translate_x">The number of points to horizontally translate the page</param>
    /// <param name="translate_y">The number of points to vertically translate page</param>
    /// <param name="scale_x">The scale to apply to the page contents along the X axis</param>
    /// <param name="scale_y">The scale to apply to the page contents along the Y axis</param>
    public void TransformPage(IDocumentId id, int page_index, double translate_x, double translate_y, double scale_x, double scale_y)
    {
        var status = PdfiumInterop.TransformPage(id.NativeId, page_index, translate_x, translate_y, scale_x, scale_y);
        if (status < 1)
        {
            RetrieveNativeErrorAndThrow($"Error while transforming page {page_index} in document {id.NativeId}");
        }
    }

    /// <summary>
    /// Flags an existing Form Field as updated so that its appearance strings are refreshed before rendering
    /// the document into bytes 
    /// </summary>
    /// <param name="form"></param>
    public void UpdateFormField(IDocumentId id, IronSoftware.Forms.IFormFieldObject form)
    {
        using var field = new FormFieldDescriptor(form);
        var status = PdfiumInterop.UpdateFormField(id.NativeId, field, 0);
        if (status < 1)
        {
            RetrieveNativeErrorAndThrow("Error while updating form field");
        }
    }

    /// <summary>
    /// Flags an existing Form Field Annotation as updated so that its appearance strings are refreshed before rendering
    /// the document into bytes 
    /// </summary>
    /// <param name="form"></param>
    /// <param name="annot"></param>
    public void UpdateFormFieldAnnotation(IDocumentId id, IronSoftware.Forms.IFormFieldObject form, IronSoftware.Forms.IFormFieldAnnotation annot)
    {
        using var field = new FormFieldDescriptor(form);
        using var annotation = new FormFieldAnnotationDescriptor(annot);
        var status = PdfiumInterop.UpdateFormFieldAnnotation(id.NativeId, field, annotation, 0);
        if (status < 1)
        {
            RetrieveNativeErrorAndThrow("Error while updating form field annotation");
        }
    }


    /// <summary>
    /// Draws a bitmap image onto the document
    /// </summary>
    /// <param name="pageIndex">The index of the page to draw the image upon</param>
    /// <param name="x">The horizontal coordinate at which to draw the image</param>
    /// <param name="y">The vertical coordinate at which to draw the image</param>
    /// <param name="desiredWidth">The desired width of the image to draw</param>
    /// <param name="desiredHeight">The desired height of the image to draw</param>
    /// <param name="format">The image bit format (supports Format32bppArgb and Format32bppRgb)</param>
    public void DrawImage(IDocumentId id, Image<Rgba32> bitmap, int pageIndex, double x, double y, double desiredWidth, double desiredHeight, IronPdf.PixelFormat format = IronPdf.PixelFormat.Format32bppArgb)
    {
        if (bitmap == null)
        {
            throw new ArgumentNullException(nameof(bitmap), "Invalid (null) bitmap for drawing images onto a document");
        }
        IntPtr pixelData = bitmap.GetFirstPixelData();
        var length = Math.Abs(bitmap.GetStride()) * bitmap.Height;
        int channels;
        switch (format)
        {
            case IronPdf.PixelFormat.Format32bppRgb:
                // Format32bppRgb is sent as 3 channels and Format32bppArgb as 4; the pixel buffer
                // itself is the same Rgba32 layout either way.
                channels = 3;
                break;
            case IronPdf.PixelFormat.Format32bppArgb:
                channels = 4;
                break;
            default:
                throw new ArgumentException("Currently only Format32bppArgb and Format32bppRgb formats are supported");
        }

        var result = PdfiumInterop.DrawImage(id.NativeId, pageIndex, pixelData, length, x, y, bitmap.Width, bitmap.Height, desiredWidth, desiredHeight, channels);
        // The unmanaged pixel copy is released right after the call, before the status check.
        Marshal.FreeHGlobal(pixelData);

        if (result < 0)
        {
            RetrieveNativeErrorAndThrow("Error while drawing image");
        }
    }

    /// <summary>
    /// Draws a bitmap image onto the document multiple times
    /// </summary>
    /// <param name="bitmap">The bitmap data to draw</param>
    /// <param name="pageIndices">The indices of the page to draw the image upon</param>
    /// <param name="xs">The horizontal coordinates at which to draw the images</param>
    /// <param name="ys">The vertical coordinates at which to draw the images</param>
    /// <param name="desiredWidths">The desired widths of the images to draw</param>
    /// <param name="desiredHeights">The desired heights of the images to draw</param>
    /// <param name="format">The image bit format (supports Format32bppArgb and Format32bppRgb)</param>
    public void DrawImages(IDocumentId id, Image<Rgba32> bitmap, List<int> pageIndices,
        List<double> xs, List<double> ys, List<double> desiredWidths, List<double> desiredHeights,
        IronPdf.PixelFormat format = IronPdf.PixelFormat.Format32bppArgb)
    {
        if (bitmap == null)
        {
            throw new ArgumentNullException(nameof(bitmap), "Invalid (null) bitmap for drawing images onto a document");
        }

        // The five lists are parallel, one entry per stamped image, so they must have equal
        // lengths.
        if ((pageIndices.Count != xs.Count) || (pageIndices.Count != ys.Count) || (pageIndices.Count != desiredWidths.Count) || (pageIndices.Count != desiredHeights.Count))
        {
            throw new ArgumentException("Error while drawing images onto document: all list parameters must contain the same number of elements");
        }
        IntPtr pixelData = bitmap.GetFirstPixelData();
        var length = Math.Abs(bitmap.GetStride()) * bitmap.Height;
        int channels;
        switch (format)
        {
            case IronPdf.PixelFormat.Format32bppRgb:
                channels = 3;
                break;
            case IronPdf.PixelFormat.Format32bppArgb:
                channels = 4;
                break;
            default:
                throw new ArgumentException("Currently only Format32bppArgb and Format32bppRgb formats are supported");
        }

        var pageIndicesPtr = Marshal.AllocHGlobal(pageIndices.Count * sizeof(int));
        Marshal.Copy(pageIndices.ToArray(), 0, pageIndicesPtr, pageIndices.Count);

        var xPtr = Marshal.AllocHGlobal(xs.Count * sizeof(double));
        Marshal.Copy(xs.ToArray(), 0, xPtr, xs.Count);

        var yPtr = Marshal.AllocHGlobal(ys.Count * sizeof(double));
        Marshal.Copy(ys.ToArray(), 0, yPtr, ys.Count);

        var desiredWidthPtr = Marshal.AllocHGlobal(desiredWidths.Count * sizeof(double));
        Marshal.Copy(desiredWidths.ToArray(), 0, desiredWidthPtr, desiredWidths.Count);

        var desiredHeightPtr = Marshal.AllocHGlobal(desiredHeights.Count * sizeof(double));
        Marshal.Copy(desiredHeights.ToArray(), 0, desiredHeightPtr, desiredHeights.Count);
        
        var result = PdfiumInterop.DrawImages(id.NativeId, desiredWidths.Count,
            pageIndicesPtr, pixelData, length, xPtr, yPtr, bitmap.Width, bitmap.Height, desiredWidthPtr,
            desiredHeightPtr, channels);

        Marshal.FreeHGlobal(pageIndicesPtr);
        Marshal.FreeHGlobal(xPtr);
        Marshal.FreeHGlobal(yPtr);
        Marshal.FreeHGlobal(desiredWidthPtr);
        Marshal.FreeHGlobal(desiredHeightPtr);
        Marshal.FreeHGlobal(pixelData);


        if (result < 0)
        {
            RetrieveNativeErrorAndThrow("Error while drawing images");
        }
    }

    /// <summary>
    /// Retrieves (extracts) the raw image bytes on the given page collection or null if no images are present
    /// </summary>
    /// <param name="id">The identifier of the document to which to write the new image data</param>
    /// <param name="pages">The set of document pages to examine for inline images</param>
    public List<byte[]> GetRawPageImages(IDocumentId id, IEnumerable<int>? pages, PdfImageExtractionOptions options, out List<RectangleF> rects)
    {
        ValidatePages(id, ref pages);

        List<byte[]> rtn = new List<byte[]>();
        rects = new List<RectangleF>();
        foreach (var page in pages)
        {
            var count = PdfiumInterop.GetPageImageCount(id.NativeId, page);
            for (var i = 0; i < count; i++)
            {
                var ptr = IntPtr.Zero;
                double left, bottom, right, top;

                var size = PdfiumInterop.GetPageImage(id.NativeId, page, i, (int)options, out ptr, out left, out bottom, out right, out top);
                // The rectangle is recorded before the size check, so rects can hold entries for
                // images that were skipped.
                rects.Add(new RectangleF((float)left, (float)bottom, (float)right, (float)top));

                if (size < 1)
                {
                    try
                    {
                        RetrieveNativeErrorAndThrow($"Error while retrieving image {i} on page {page} in document {id.NativeId}");
                    }
                    catch (Exception ex)
                    {
                        // Images whose bit depth the engine cannot handle are skipped with a
                        // warning; any other error propagates here.
                        var notSupportedStr = "unsupported bpp value";
                        var exMsg = ex.Message;
                        if (exMsg.ToLower().Contains(notSupportedStr))
                        {
                            Logger.Log($"Warning! Skipping extraction of unsupported image {i} on page {page} in document {id.NativeId}", ConsoleColor.DarkYellow);
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }

                var bytes = new byte[size];
                Marshal.Copy(ptr, bytes, 0, size);

                PdfiumInterop.FreeBytes(ptr);
                ptr = IntPtr.Zero;

                rtn.Add(bytes);
            }
        }

        return rtn;

    }

    /// <summary>
    /// Retrieves (extracts) the bitmap images on the given page collection or defaults to the whole document
    /// </summary>
    /// <param name="id">The identifier of the document to which to write the new image data</param>
    /// <param name="pages">The set of document pages to examine for inline images</param>
    public List<Image<Rgba32>> GetPageImages(IDocumentId id, IEnumerable<int>? pages, PdfImageExtractionOptions options, out List<RectangleF> rects, out List<int> pageIndices)
    {
        ValidatePages(id, ref pages);

        List<Image<Rgba32>> rtn = new List<Image<Rgba32>>();
        rects = new List<RectangleF>();
        pageIndices = new List<int>();
        foreach (var page in pages)
        {
            var count = PdfiumInterop.GetPageImageCount(id.NativeId, page);
            for (var i = 0; i < count; i++)
            {
                IntPtr ptr;
                double left, bottom, right, top;

                var size = PdfiumInterop.GetPageImage(id.NativeId, page, i, (int)options, out ptr, out left, out bottom, out right, out top);
                pageIndices.Add(page);
                rects.Add(new RectangleF((float)left, (float)bottom, (float)right, (float)top));

                if (size < 1)
                {
                    try
                    {
                        RetrieveNativeErrorAndThrow($"Error while retrieving image {i} on page {page} in document {id.NativeId}");
                    }
                    catch (Exception ex)
                    {
                        var notSupportedStr = "unsupported bpp value";
                        var exMsg = ex.Message;
                        if (exMsg.ToLower().Contains(notSupportedStr))
                        {
                            Logger.Log($"Warning! Skipping extraction of unsupported image {i} on page {page} in document {id.NativeId}", ConsoleColor.DarkYellow);
                            continue;
                        }
                        else
                        {
                            // Unlike the raw extraction, every failed image is skipped here, and
                            // rects and pageIndices still contain an entry for it.
                            Logger.Log($"Warning! Error while extracting image {i} on page {page} in document {id.NativeId}: '{ex.Message}'", ex, ConsoleColor.DarkRed);
                            continue;
                        }
                    }
                }

                var bytes = new byte[size];
                Marshal.Copy(ptr, bytes, 0, size);

                PdfiumInterop.FreeBytes(ptr);

                using var ms = new MemoryStream(bytes);
                using var img = SixLabors.ImageSharp.Image.Load(ms);
                {
                    // The decoded image is cloned to Rgba32 because the loaded image and its
                    // stream are disposed at the end of this iteration.
                    rtn.Add(img.CloneAs<Rgba32>());
                }
            }
        }

        return rtn;
    }

    /// <summary>
    /// Renders the given page of a pdf document into a bitmap
    /// </summary>
    /// <param name="page_index">The (0-based) page index to render</param>
    /// <param name="maxWidthPx">The desired maximum width of the rendered text</param>
    /// <param name="maxHeightPx">The desired maximum height of the rendered text</param>
    /// <param name="flags">The rendering options to apply to the image</param>
    /// <param name="dpi">The desired dpi to use when rendering the page</param>
    /// <param name="result_width">The width, in pixels, of the rendered bitmap</param>
    /// <param name="result_height">The height, in pixels, of the rendered bitmap</param>
    /// <param name="byte_count">The total number of bytes in the returned byte collection</param>
    /// <param name="flatten">Whether or not to flatten form fields and annotations</param>
    /// <returns>A collection of ARBB pixel data</returns>
    public IntPtr RenderPageImage(IDocumentId id, int page_index, int? maxWidthPx, int? maxHeightPx, BitmapRenderOptions flags, int dpi, out int result_width, out int result_height, out int byte_count, bool flatten)
    {
        // dpi must lie between 10 and 2000 inclusive.
        if (dpi < 10 || dpi > 2000)
        {
            throw new ArgumentOutOfRangeException(nameof(dpi), dpi, $"Invalid dpi ({dpi}) specified for rendering page image of document {id.NativeId} (valid dpi range is 10 to 2000)");
        }

        double left = 0, bottom = 0, right = 0, top = 0;
        var failedStatus = PdfiumInterop.GetPageBounds(id.NativeId, page_index, ref left, ref right, ref top, ref bottom);

        if (failedStatus < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while retrieving bounds for page {page_index} in document {id.NativeId}");
        }

        var widthAndHeight = CalculateWidthAndHeightByDPI(maxWidthPx, maxHeightPx, dpi, left, right, top, bottom);
        var width = widthAndHeight.width;
        var height = widthAndHeight.height;

        result_width = (int)width;
        result_height = (int)height;

        var bitmap_flags = (int)flags;
        var page_rotation = GetPageRotation(id, page_index);
        if (flatten)
        {
            // Flattening here changes the caller's document in place.
            FlattenPages(id, new List<int> { page_index }, PdfFlattenStyles.Normal);
        }

        var length = PdfiumInterop.RenderPageBitmap(id.NativeId, page_index, result_width, result_height, (int)page_rotation, bitmap_flags, out var result);
        byte_count = length;

        if (length < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while rendering bitmap for page {page_index} in document {id.NativeId}");
        }

        // The caller owns the returned native pixel buffer and must free it.
        return result;
    }

    /// <summary>
    /// Renders the given pages of a pdf document into bitmaps
    /// </summary>
    /// <param name="pages">The (0-based) page indices to render; if null, renders all pages</param>
    /// <param name="maxWidthPx">The desired maximum width of the rendered text</param>
    /// <param name="maxHeightPx">The desired maximum height of the rendered text</param>
    /// <param name="flags">The rendering options to apply to the images</param>
    /// <param name="dpi">The desired dpi to use when rendering each page</param>
    /// <param name="flatten">Whether or not to flatten form fields and annotations</param>
    /// <returns>A collection of ARBB pixel data</returns>
    public unsafe List<Image<Rgba32>> RenderPageImages(IDocumentId id, IEnumerable<int> pages, int? maxWidthPx, int? maxHeightPx, BitmapRenderOptions flags, int dpi, bool flatten)
    {
        var rtn = new List<Image<Rgba32>>();
        var pageCount = PdfiumInterop.GetPageCount(id.NativeId);

        if (dpi < 10 || dpi > 2000)
        {
            throw new ArgumentOutOfRangeException(nameof(dpi), dpi, $"Invalid dpi ({dpi}) specified for rendering page images of document {id.NativeId} (valid dpi range is 10 to 2000)");
        }

        if (pageCount < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while retrieving page count for document {id.NativeId}");
        }
        if (pages == null)
        {
            pages = Enumerable.Range(0, pageCount);
        }

        if (pages.Any(p => p < 0 || p >= pageCount))
        {
            throw new ArgumentOutOfRangeException(nameof(pages), "Invalid page number specified when rendering page images");
        }


        var pageIndices = pages;
        // For flattening, the selected pages are copied, flattened, saved and reopened, so the
        // caller's document stays unchanged. The copy is renumbered 0 to n - 1.
        if (flatten)
        {
            var flattenedCopyId = CopyPages(id, pages);
            pageIndices = Enumerable.Range(0, pages.Count());
            FlattenPages(flattenedCopyId, pageIndices, PdfFlattenStyles.Normal);

            // The copy is saved and reopened before rendering, so the flattened form appearances
            // are part of the page content.
            var flattenedBytes = GetBytes(flattenedCopyId, false);
            CloseDocument(flattenedCopyId);
            // Use copy of the doc, which is not held by the user but in the cache. Therefore, no need to dispose it
            id = OpenDocument(flattenedBytes, null, null, ChangeTrackingModes.AutoChangeTracking);
        }

        foreach (var page in pageIndices)
        {
           

            double left = 0, bottom = 0, right = 0, top = 0;
            var failedStatus = PdfiumInterop.GetPageBounds(id.NativeId, page, ref left, ref right, ref top, ref bottom);

            if (failedStatus < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving bounds for page {page} in document {id.NativeId}");
            }

            var widthAndHeight = CalculateWidthAndHeightByDPI(maxWidthPx, maxHeightPx, dpi, left, right, top, bottom);
            var width = widthAndHeight.width;
            var height = widthAndHeight.height;

            var bitmap_flags = (int)flags;
            var page_rotation = GetPageRotation(id, page);
            var result = IntPtr.Zero;
            var length = PdfiumInterop.RenderPageBitmap(id.NativeId, page, (int)width, (int)height, (int)page_rotation, bitmap_flags, out result);

            if (length < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while rendering bitmap for page {page} in document {id.NativeId}");
            }

            // The native buffer is wrapped without copying and decoded into a managed image before
            // it is freed.
            var span = new ReadOnlySpan<byte>(result.ToPointer(), length);

            rtn.Add(Image.Load<Rgba32>(span));
            
            PdfiumInterop.FreeBytes(result);
        }


        // Only the temporary reopened document is closed; the caller's id was replaced only in the
        // flatten case.
        if (flatten)
        {
            CloseDocument(id);
        }
        return rtn;
    }

    /// <summary>
    /// Calculates width and height by desired DPI and constrain.
    /// </summary>
    /// <param name="maxWidthPx">Maximum value of width. If null, constrain is not applicable</param>
    /// <param name="maxHeightPx">Maximum value of height. If null, constrain is not applicable</param>
    /// <param name="dpi">desired DPI, Dots-per-inch. common sense: more DPI better/better quality</param>
    /// <param name="left">Pdf document coordinate. In unit of point. 72 points - 1 inch</param>
    /// <param name="right">Pdf document coordinate. In unit of point. 72 points - 1 inch</param>
    /// <param name="top">Pdf document coordinate. In unit of point. 72 points - 1 inch</param>
    /// <param name="bottom">Pdf document coordinate. In unit of point. 72 points - 1 inch</param>
    /// <returns>Width and height of the final image output</returns>
    internal static (double width, double height) CalculateWidthAndHeightByDPI(int? maxWidthPx, int? maxHeightPx, int dpi, double left, double right, double top, double bottom)
    {
        // calculate the area using the DPI setting
        var widthByDpi = Helpers.UnitConverter.ConvertPointToPixels(right - left, dpi);
        // Page bounds are in points; the converter turns each side into pixels at the requested
        // dpi before any limits are applied.
        var heightByDPI = Helpers.UnitConverter.ConvertPointToPixels(top - bottom, dpi);

        //constrain must be applied, to ratio is like the pdf
        var constrainWidth = maxWidthPx.HasValue && maxWidthPx.Value < widthByDpi;
        var constrainHeight = maxHeightPx.HasValue && maxHeightPx.Value < heightByDPI;

        // The width/height ratio is kept so that whichever side is constrained, the other side is
        // scaled to preserve the page aspect.
        var ratio = widthByDpi / heightByDPI;

        var width = widthByDpi;
        var height = heightByDPI;

        if (constrainWidth) // true if max is something
        {
            if (constrainHeight)
            {
                // When both limits are exceeded, the longer side decides. For example, with
                // widthByDpi 1000, heightByDPI 2000, max 500x800, the image is tall, so height
                // becomes 800 and width 0.5 * 800 = 400.
                bool isHighRatio = heightByDPI > widthByDpi;
                //tall image - height constrained, equivalent maxheight
                if(isHighRatio)
                {
                    height = maxHeightPx.Value; // will apply to everything
                    width = ratio * maxHeightPx.Value;
                }
                //wide image - width constrained, equivalent maxwidth
                else
                {
                    width = maxWidthPx.Value; // will apply to everything
                    height = maxWidthPx.Value / ratio;
                }
            }
            else
            {
                //width constrained, equivalent maxwidth
                width = maxWidthPx.Value; // will apply to everything
                // Width-only case: with a 1000x2000 page image and max width 500, width is 500 and
                // height is 500 / 0.5 = 1000.
                height = maxWidthPx.Value / ratio; // constrain the height to maximum
            }
        }
        else if (constrainHeight)
        {
            //height constrained, equivalent maxheight
            height = maxHeightPx.Value; // will apply to everything
            // Height-only case: the width follows the ratio and is not checked against a width
            // limit.
            width = ratio * maxHeightPx.Value; // constrain the width, keeps ratio, might exceed widthcontraint
        }

        //  finalise
        //  round the edges as doubles. 1.9999999 | originally 200 and gets scaled down
        width = Math.Round(width, 2);
        height = Math.Round(height, 2);
        return (width, height);
    }

    /// <summary>
    /// Retrieves the metadata value of a specific key
    /// </summary>
    public string GetMetadata(IDocumentId id, string name)
    {
        var length = PdfiumInterop.GetMetadataProperty(id.NativeId, name, out var dataPtr);

        var text = "";
        if (length < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while retrieving value of metadata property {name} in document {id.NativeId}");
        }
        else if (length > 0)
        {
            text = StringMarshaler.PointerToString(dataPtr, length);

            PdfiumInterop.FreeBytes(dataPtr);
        }

        return text;
    }

    public Dictionary<string, string> GetMetadataDict(IDocumentId id)
    {
        var status = PdfiumInterop.GetMetadataDict(id.NativeId, out var dataPtr);
        if (status < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while getting metadata dictionary from document {id}");
        }

        var res = DictStringMarshaler.PointerToDict(dataPtr);
        PdfiumInterop.FreeBytes(dataPtr);
        return res;
    }

    /// <summary>
    /// Retrieves the keys of all metadata properties on the current document
    /// </summary>
    public List<string> GetMetadataKeys(IDocumentId id)
    {
        var count = PdfiumInterop.GetMetadataKeys(id.NativeId, out var tmpPointer);
        if (count < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while retrieving metadata keys for document {id.NativeId}");
        }

        var all = Marshalers.ArrayStringMarshaler.PointerToArray(tmpPointer, count);

        PdfiumInterop.FreeBytes(tmpPointer);

        return all.ToList();
    }

    /// <summary>
    /// Removes the given metadata key and value from the document
    /// </summary>
    public void RemoveMetadataKey(IDocumentId id, string key)
    {
        var success = PdfiumInterop.RemoveMetadataKey(id.NativeId, key);
        if (success < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while removing metadata key '{key}' in document {id}");
        }
    }

    /// <summary>
    /// Removes the structure tree embedded within the document
    /// </summary>
    public void RemoveStructTree(IDocumentId id)
    {
        var success = PdfiumInterop.RemoveStructTree(id.NativeId);
        if (success < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while removing struct tree in document {id}");
        }
    }

    /// <summary>
    /// Sets the value of the given metadata property on the document
    /// </summary>
    /// <param name="name">The property name</param>
    /// <param name="value">The new value, as a string</param>
    public void SetMetadata(IDocumentId id, string name, string value)
    {
        // from "2.6.1 Keys in a document's Info dictionary" in pdf specs: https://opensource.adobe.com/dc-acrobat-sdk-docs/library/pdfmark/pdfmark_reference.pdf#G23.1652376
        // A Unicode string, which must be encoded in PDFDocEncoding or UTF-16BE with a leading byte-order marker
        // https://opensource.adobe.com/dc-acrobat-sdk-docs/acrobatsdk/pdfs/acrobatsdk_developerguide.pdf#G10.1393043 // PDFDocEncoding uses the first lower 127 ascii characters, so - whole custom keys/names are in the ascii 0~127 charset
        var isAscii = Encoding.UTF8.GetByteCount(name) == name.Length;

        if (!isAscii)
            throw new Exception($"Invalid metadata key '{name}': metadata keys can only contain ASCII characters");

        var success = PdfiumInterop.SetMetadataProperty(id.NativeId, name, value);

        if (success < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while setting metadata property '{name}' to '{value}' in document {id.NativeId}");
        }
    }

    public void SetMetadataDict(IDocumentId id, Dictionary<string, string> metadataDict)
    {
        var success = PdfiumInterop.SetMetadataDict(id.NativeId, DictStringMarshaler.DictionaryToString(metadataDict));
        if (success < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while setting metadata dictionary from document {id}");
        }
    }

    /// <summary>
    /// Retrieves the image objects on the given page
    /// </summary>
    /// <param name="page_index">The index of the page to retrieve the objects from</param>
    public ImageObjectCollection GetImageObjects(IDocumentId id, int page_index)
    {
        Logger.Log($"Retrieving image objects for document {id} page {page_index}", ConsoleColor.DarkYellow);

        var count = PdfiumInterop.GetImageInfo(id.NativeId, page_index, out var tmpPointer);

        if (count < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while retrieving image objects for document {id} page {page_index}");
        }

        var collection = new ImageObjectCollection(this, id, tmpPointer, count, true);

        return collection;
    }

    /// <summary>
    /// Retrieves the path objects on the given page
    /// </summary>
    /// <param name="page_index">The index of the page to retrieve the objects from</param>
    public PathObjectCollection GetPathObjects(IDocumentId id, int page_index)
    {
        Logger.Log($"Retrieving path objects for document {id} page {page_index}", ConsoleColor.DarkYellow);

        var count = PdfiumInterop.GetPathInfo(id.NativeId, page_index, out var tmpPointer);

        if (count < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while retrieving path objects for document {id} page {page_index}");
        }

        var collection = new PathObjectCollection(this, id, tmpPointer, count, true);

        return collection;
    }

    /// <summary>
    /// Retrieves the text objects on the given page
    /// </summary>
    /// <param name="page_index">The index of the page to retrieve the objects from</param>
    public TextObjectCollection GetTextObjects(IDocumentId id, int page_index)
    {
        Logger.Log($"Retrieving text objects for document {id} page {page_index}", ConsoleColor.DarkYellow);

        var count = PdfiumInterop.GetTextInfo(id.NativeId, page_index, out var tmpPointer);

        if (count < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while retrieving text objects for document {id} page {page_index}");
        }

        var collection = new TextObjectCollection(this, id, tmpPointer, count, true);

        return collection;
    }

    /// <summary>
    /// Removes the given image object
    /// </summary>
    public void RemoveImageObject(IDocumentId id, IPdfImageObject image_object)
    {
        int removeImageStatus = PdfiumInterop.RemoveImageObject(id.NativeId, new ImageObjectDescriptor(image_object));

        if (removeImageStatus < 1)
        {
            RetrieveNativeErrorAndThrow("Error while removing image object");
        }
    }

    /// <summary>
    /// Removes the given path object
    /// </summary>
    public void RemovePathObject(IDocumentId id, IDocumentPathObject path_object)
    {
        int removePathStatus = PdfiumInterop.RemovePathObject(id.NativeId, new PathObjectDescriptor(path_object));

        if (removePathStatus < 1)
        {
            RetrieveNativeErrorAndThrow("Error while removing path object");
        }
    }

    /// <summary>
    /// Removes the given text object
    /// </summary>
    public void RemoveTextObject(IDocumentId id, IDocumentTextObject text_object)
    {
        int removeTextStatus = PdfiumInterop.RemoveTextObject(id.NativeId, new TextObjectDescriptor(text_object));

        if (removeTextStatus < 1)
        {
            RetrieveNativeErrorAndThrow("Error while removing text object");
        }
    }

    /// <summary>
    /// Updates the given image object in the document
    /// </summary>
    public void UpdateImageObject(IDocumentId id, IPdfImageObject image_object)
    {
        int updateImageStatus = PdfiumInterop.UpdateImageObject(id.NativeId, new ImageObjectDescriptor(image_object), 0);

        if (updateImageStatus < 1)
        {
            RetrieveNativeErrorAndThrow("Error while updating image object");
        }
    }

    /// <summary>
    /// Updates the given path object in the document
    /// </summary>
    public void UpdatePathObject(IDocumentId id, IDocumentPathObject path_object)
    {
        int updatePathStatus = PdfiumInterop.UpdatePathObject(id.NativeId, new PathObjectDescriptor(path_object), 0);

        if (updatePathStatus < 1)
        {
            RetrieveNativeErrorAndThrow("Error while updating path object");
        }
    }

    /// <summary>
    /// Updates the given text object in the document
    /// </summary>
    public void UpdateTextObject(IDocumentId id, IDocumentTextObject text_object)
    {
        // The text descriptor is disposed when the method ends, after the native update has used
        // its pointer.
        using var pdfTextObj = new TextObjectDescriptor(text_object);

        var updateTextStatus = PdfiumInterop.UpdateTextObject(id.NativeId, pdfTextObj.GetPointer(), 0);

        if (updateTextStatus < 1)
        {
            RetrieveNativeErrorAndThrow("Error while updating text object");
        }
    }

    /// <summary>
    /// Creates a new pdf document with the given pages
    /// </summary>
    /// <param name="srcId">The document id to copy pages from</param>
    /// <param name="pageIndexes">The set of pages from the document to copy into a new document</param>
    public IDocumentId CopyPages(IDocumentId srcId, IEnumerable<int>? pageIndexes)
    {
        // The pages argument is enumerated several times, so it must yield the same items each
        // time.
        IntPtr pagesArrPtr = Marshal.AllocHGlobal(sizeof(int) * pageIndexes.Count());
        Marshal.Copy(pageIndexes.ToArray(), 0, pagesArrPtr, pageIndexes.Count());
        var status = PdfiumInterop.CopyDocumentPages(srcId.NativeId, pagesArrPtr, pageIndexes.Count());
        Marshal.FreeHGlobal(pagesArrPtr);

        if (status < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while copying pages from document {srcId.NativeId} to a new document");
        }

        // On success, the status is the id of the new document holding the copied pages.
        return new DocumentId(status);
    }

    /// <summary>
    /// Extends a page's bounds by the given values
    /// </summary>
    /// <param name="id">The document id</param>
    /// <param name="pageIndex">The index of the page to extend</param>
    /// <param name="left">The horizontal offset to extend the left boundary of the page</param>
    /// <param name="right">The horizontal offset to extend the right boundary of the page</param>
    /// <param name="top">The vertical offset to extend the top boundary of the page</param>
    /// <param name="bottom">The vertical ofset to extend the bottom boundary of the page</param>
    public void ExtendPageSize(IDocumentId id, int pageIndex, double left, double right, double top, double bottom)
    {
        var status = PdfiumInterop.ExtendPageSize(id.NativeId, pageIndex, left, right, top, bottom);
        if (status < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while extending page {pageIndex} in document {id.NativeId} by {left},{right},{top},{bottom}");
        }
    }

    /// <summary>
    /// Flattens the form fields within the document
    /// </summary>
    /// <param name="id">The document id</param>
    /// <param name="pages">The pages to flatten from the document</param>
    /// <param name="style">The flattening style</param>
    public List<PdfFlattenResults> FlattenPages(IDocumentId id, IEnumerable<int>? pages, PdfFlattenStyles style)
    {
        ValidatePages(id, ref pages);

        var rtn = new List<PdfFlattenResults>();
        foreach (var index in pages)
        {
            var status = PdfiumInterop.FlattenPage(id.NativeId, index, (int)style);
            if (status < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while flattening page {index} of document {id.NativeId}");
            }
            // Each page's non-negative status is returned as its flatten result.
            rtn.Add((PdfFlattenResults)status);
        }

        return rtn;
    }

    /// <summary>
    /// Retrieves the bounds of the given page in the document
    /// </summary>
    public void GetPageBounds(IDocumentId id, int pageIndex, ref double left, ref double right, ref double top, ref double bottom)
    {
        var status = PdfiumInterop.GetPageBounds(id.NativeId, pageIndex, ref left, ref right, ref top, ref bottom);
        if (status < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while retrieving get page bound of document {id.NativeId}");
        }
    }

    /// <summary>
    /// Retrieves the number of pages within the document
    /// </summary>
    public int GetPageCount(IDocumentId id)
    {
        var count = PdfiumInterop.GetPageCount(id.NativeId);
        if (count < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while retrieving page count of document {id.NativeId}");
        }
        return count;
    }

    /// <summary>
    /// Retrieves the dimensions and rotation of every page within the document
    /// </summary>
    /// <returns>A descriptor for each page of the document</returns>
    public IList<IronPdf.Pages.IPdfPage> GetPageInfo(IDocumentId id)
    {
        var pdfPageDescriptors = new List<IronPdf.Pages.IPdfPage>();

        var total = GetPageCount(id);

        for (int index = 0; index < total; index++)
        {
            double left = 0, bottom = 0, right = 0, top = 0;
            var status = PdfiumInterop.GetPageBounds(id.NativeId, index, ref left, ref right, ref top, ref bottom);
            if (status < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving bounds for page {index} of document {id.NativeId}");
            }

            var rotation = GetPageRotation(id, index);

            // Width and height are absolute differences, so the orientation of the bounds does not
            // matter.
            var width = Math.Abs(right - left);
            var height = Math.Abs(top - bottom);

            var pdfPageDescriptor = new IronPdf.Pages.PdfPageDescriptor(height, width, rotation, index);
            pdfPageDescriptors.Add(pdfPageDescriptor);
        }

        return pdfPageDescriptors;
    }

    /// <summary>
    /// Retrieves the dimensions of a page at the given index
    /// </summary>
    /// <param name="id">The underlying native document id</param>
    /// <param name="index">Page index</param>
    /// <returns>The page dimensions</returns>
    public IronPdf.Pages.IPdfPage GetPageInfo(IDocumentId id, int index)
    {
        double left = 0, bottom = 0, right = 0, top = 0;
        var status = PdfiumInterop.GetPageBounds(id.NativeId, index, ref left, ref right, ref top, ref bottom);
        if (status < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while retrieving bounds for page {index} of document {id.NativeId}");
        }

        var rotation = (PdfPageRotation)PdfiumInterop.GetPageRotation(id.NativeId, index);

        var width = Math.Abs(right - left);
        var height = Math.Abs(top - bottom);

        return new IronPdf.Pages.PdfPageDescriptor(height, width, rotation, index);
    }

    /// <summary>
    /// Retrieves the page rotation of the page at the given index
    /// </summary>
    public PdfPageRotation GetPageRotation(IDocumentId id, int pageIndex)
    {
        return (PdfPageRotation)PdfiumInterop.GetPageRotation(id.NativeId, pageIndex);
    }

    /// <summary>
    /// Removes the given page indices from the document
    /// </summary>
    /// <param name="pagesIn">The pages to remove from the document or null to reset the document</param>
    /// <returns>The number of pages remaining</returns>
    public int RemovePages(IDocumentId id, IEnumerable<int>? pagesIn)
    {
        var pageCount = PdfiumInterop.GetPageCount(id.NativeId);
        if (pageCount < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while retrieving page count for document {id.NativeId}");
        }
        if (pagesIn == null)
        {
            pagesIn = Enumerable.Range(0, pageCount);
        }

        if (pagesIn.Any(p => p < 0 || p >= pageCount))
        {
            throw new ArgumentOutOfRangeException(nameof(pagesIn), "Invalid page number for removing pages");
        }

        // This re-reads the page count through the checked wrapper; it equals pageCount above and
        // serves as the bound for the later checks.
        int total = GetPageCount(id);

        // Aggregate the number of remaining pages
        List<int> pages = pagesIn.Distinct().ToList();
        pages.Sort();

        // Validate input
        if (pages.Count >= total)
        {
            throw new Exception($"Invalid number of pages for removal ({pages.Count}) from document {id.NativeId} with {total} total pages");
        }

        for (var i = 0; i < pages.Count; i++)
        {
            var page = pages[i];

            if (page < 0 || page >= total)
            {
                throw new Exception($"Invalid page index {page} for page removal from document {id.NativeId} with {total} total pages");
            }
        }   

        // Each removal shifts every later page down by one, so each later index is lowered once
        // for every earlier page removed before it. Because the list is sorted and distinct, [1,
        // 3, 5] becomes [1, 2, 3]: removing page 1 moves old page 3 to index 2, and so on.
        // Dropping this step or the sort would remove the wrong pages.
        for (var index = 0; index < pages.Count; index++)
        {
            for (var innerIndex = index + 1; innerIndex < pages.Count; innerIndex++)
            {
                if(pages[innerIndex] >= pages[index])
                {
                    pages[innerIndex] = pages[innerIndex] - 1;
                }
            }
        }


        for (var index = 0; index < pages.Count; index++)
        {
            var page = pages[index];
            // The native call returns the remaining page count, so after the loop total holds the
            // final count that is logged and returned.
            total = PdfiumInterop.RemovePage(id.NativeId, page);

            if (total < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while removing page {page} from document {id.NativeId}");
            }
        }

        Logger.Log($"Successfully removed {pages.Count} pages; {total} remaining", ConsoleColor.DarkYellow);
        return total;
    }

    /// <summary>
    /// Resizes the page at the given index
    /// </summary>
    /// <param name="id">The pdfium native document</param>
    /// <param name="pageIndex">The page index within the document</param>
    /// <param name="width">The new width of the page</param>
    /// <param name="height">The new height of the page</param>
    public void ResizePage(IDocumentId id, int pageIndex, double width, double height)
    {
        if (width <= 0 || height <= 0)
        {
            throw new ArgumentException($"Invalid width ({width}) and/or height ({height}) for resizing a page");
        }

        var status = PdfiumInterop.ResizePage(id.NativeId, pageIndex, width, height);
        if (status < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while resizing page {pageIndex} in document {id.NativeId} to {width}x{height}");
        }
    }



    /// <summary>
    /// Rotates the pages at the given indices within the document
    /// </summary>
    /// <param name="pages">The (0-based) page indices of the document</param>
    /// <param name="rotation">The rotation to set on the document</param>
    public void SetPageRotation(IDocumentId id, IEnumerable<int>? pages, PdfPageRotation rotation)
    {
        var pageCount = PdfiumInterop.GetPageCount(id.NativeId);
        if (pageCount < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while retrieving page count for document {id.NativeId}");
        }
        if (pages == null)
        {
            pages = Enumerable.Range(0, pageCount);
        }

        if (pages.Any(p => p < 0 || p >= pageCount))
        {
            throw new ArgumentOutOfRangeException(nameof(pages), "Invalid page number for setting page rotation");
        }


        foreach (var page in pages)
        {
            var status = PdfiumInterop.SetPageRotation(id.NativeId, page, (int)rotation);

            if (status < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while setting rotation for page {page} in document {id.NativeId}");
            }
        }
    }

    /// <summary>
    /// Adds a new document signature entry to the document
    /// </summary>
    /// <param name="pageIndex">The (0-indexed) page of the document upon which to stamp an image of the signature</param>
    /// <param name="signature">The signature and signing parameters</param>
    /// <param name="perms">The signature transform permissions to apply to the document</param>
    /// <exception cref="ArgumentNullException"></exception>
    /// <exception cref="KeyException"></exception>
    public int AddSignature(IDocumentId id, IronPdf.Signing.PdfSignature signature, int pageIndex, IronPdf.Signing.SignaturePermissions perms)
    {
        if (signature == null)
        {
            throw new ArgumentNullException(nameof(signature), "Invalid (null) PDF signature when adding a new signature");
        }

        // Four placeholder entries are sent for the signature byte range. The real range is read
        // back later through GetSignatureByteRange when the signature hash is updated.
        int[] byteRange = { 999999999, 999999999, 999999999, 999999999 };
        var cert = signature.GetRawCertificate;
        // A certificate without a private key cannot produce a signature, so this fails early with
        // a clear message instead of inside the crypto layer.
        var key = cert.PrivateKey;
        if (key == null)
        {            
            throw new Org.BouncyCastle.Security.KeyException("The provided certificate does not contain a private key. Please check your certificate and ensure it was exported with the private key included.");
        }

        AsymmetricKeyParameter privateKey = DotNetUtilities.GetKeyPair(key).Private;
        var chain = SigningHelpers.GetChain(cert);
        var sign_name = "Adobe.PPKMS";

        string timestampOID = "";
        // The timestamp hash is passed as an object identifier string; any value other than SHA256
        // or SHA512 falls back to the SHA1 identifier.
        switch (signature.TimestampHashAlgorithm)
        {
            case IronPdf.Signing.TimestampHashAlgorithms.SHA256:
                timestampOID = "2.16.840.1.101.3.4.2.1";
                break;
            case IronPdf.Signing.TimestampHashAlgorithms.SHA512:
                timestampOID = "2.16.840.1.101.3.4.2.3";
                break;
            default:
                timestampOID = "1.3.14.3.2.26"; // SHA1
                break;
        }

        var contents = SigningHelpers.GetContents(
            privateKey,
            chain.Select(DotNetUtilities.FromX509Certificate).ToArray(),
            sign_name,
            signature.TimeStampUrl,
            timestampOID,            
            out var subFilter
        );

        // When the signing helper reports a timestamp sub-filter, permissions are cleared to 0,
        // since a document timestamp carries no transform permissions.
        if (subFilter.ToUpper().Trim().Contains("ETSI.RFC3161")) //Timestamps
        {
            perms = 0;
        }      


        // The signature contents and byte range are copied into unmanaged buffers that stay valid
        // for the native call and are freed right after it, before any error check, so a failure
        // does not leak them.
        var contentStrPtr = Marshal.AllocHGlobal(contents.Length);
        Marshal.Copy(contents, 0, contentStrPtr, contents.Length);

        var arrPtr = Marshal.AllocHGlobal(sizeof(int) * byteRange.Length);
        Marshal.Copy(byteRange, 0, arrPtr, byteRange.Length);

        // A missing signature date falls back to the current local time before being converted to
        // the PDF date format.
        var signingDate = _dateFormatter.Convert((signature.SignatureDate ?? DateTime.Now));
        
        Logger.Log($"Signing document {id.NativeId} with signature {signature._internalName} of {contents.Length} bytes, using sub filter of {subFilter} ({privateKey.GetHashCode()})", ConsoleColor.DarkYellow);
        var index = PdfiumInterop.AddSignature(
                                                 id.NativeId,
                                            
                                               pageIndex,
                                               signature._internalName,
                                               signature.SigningContact,
                                               signature.ContactInformation,
                                               signingDate,
                                               signature.SigningReason,
                                               signature.SigningLocation,
                                               sign_name,
                                               subFilter,
                                               contentStrPtr,
                                               contents.Length,
                                               arrPtr,
                                               byteRange.Length,
                                               (int)perms
        );

        Logger.Log($"Document {id.NativeId} signing result: {index}", ConsoleColor.DarkYellow);
        Marshal.FreeHGlobal(contentStrPtr);
        Marshal.FreeHGlobal(arrPtr);


        // The native result is one-based; zero or more is treated as success, and index - 1 is the
        // zero-based signature index used for the image and the return value.
        if (index < 0)
        {
            RetrieveNativeErrorAndThrow("Error while adding signature");
        }

        if (signature.SignatureImage != null)
        {
            Logger.Log($"Adding signature image for document {id.NativeId}", ConsoleColor.DarkYellow);
            var x_pos = signature.SignatureImage.Rectangle.X;
            var y_pos = signature.SignatureImage.Rectangle.Y;
            var width = signature.SignatureImage.Rectangle.Width;
            var height = signature.SignatureImage.Rectangle.Height;


            // The signature image is placed by its own PageIndex, not by the pageIndex argument of
            // this method.
            AddSignatureImage(id, (Image<Rgba32>)signature.SignatureImage.Image, signature.SignatureImage.PageIndex, index - 1, x_pos, y_pos, width, height);
        }

        return index - 1;
    }

    /// <summary>
    /// Stamps an image onto the pdf for the given signature
    /// </summary>
    /// <param name="bitmap">The bitmap data to stamp onto the pdf as a signature image</param>
    /// <param name="signatureIndex">The index of the signature in the document</param>
    /// <param name="x">The horizontal page coordinate at which to draw the signature</param>
    /// <param name="y">The vertical page coordinate at which to draw the signature</param>
    /// <param name="desiredWidth">The desired width of the signature image</param>
    /// <param name="desiredHeight">The desired height of the signature image</param>
    /// <exception cref="ArgumentNullException"></exception>
    /// <exception cref="Exception"></exception>
    public void AddSignatureImage(IDocumentId id, Image<Rgba32> bitmap, int pageIndex, int signatureIndex, double x, double y, double desiredWidth, double desiredHeight)
    {
        if (bitmap == null)
        {
            throw new ArgumentNullException(nameof(bitmap), "Invalid (null) bitmap for drawing images onto a document");
        }

        ReadOnlySpan<byte> jpgFromBitmap = null;
        using (var memStream = new System.IO.MemoryStream())
        {
            // The image is passed as JPEG, which carries no alpha, so transparency is sent
            // separately as the alpha buffer extracted below.
            bitmap.SaveAsJpeg(memStream);
            jpgFromBitmap = memStream.ToArray();
        }

        // extract alpha bytes to deal with transparency
        ExtractAlphaData(bitmap, out IntPtr firstPixelAlphaData, out int alphaDataLength);

        var result = 0;
        unsafe
        {
            fixed (byte* jpegByteAddress = &MemoryMarshal.GetReference<byte>(jpgFromBitmap))
            {
                IntPtr jpegBytePtr = (IntPtr)jpegByteAddress;
                result = PdfiumInterop.AddSignatureImage(
                                            id.NativeId,
                                            // page
                                            pageIndex,
                                            // signature
                                            signatureIndex,
                                            // jpeg data
                                            jpegBytePtr,
                                            jpgFromBitmap.Length,
                                            // location and scale of signature
                                            x,
                                            y,
                                            bitmap.Width, bitmap.Height, desiredWidth, desiredHeight,
                                            // assume jpeg is RGB, no alpha
                                            3, 1,
                                            // alpha data
                                            firstPixelAlphaData,
                                            // length of alpha data
                                            alphaDataLength);
            }
        }
        // The alpha buffer is released right after the call, before the status check.
        Marshal.FreeHGlobal(firstPixelAlphaData);

        if (result < 0)
        {
            RetrieveNativeErrorAndThrow("Error while drawing signature image");
        }
    }



    /// <summary>
    /// Converts the current document FROM a regular pdf TO a pdf/a.
    /// </summary>
    /// <param name="id">The (native) document id</param>
    /// <param name="convtVer">PDF A conversion version: A1, A2 or A3</param>
    /// <param name="isAVariant">Yes = A changed (image and text embedded)), No = B changed (image embedded)</param>
    public void ConvertToPdfA(IDocumentId id, byte[] iccBytes, int convtVer, bool isAVariant)
    {
        //Default ICC Profile
        if (iccBytes == null || iccBytes.Length < 1)
        {
            // With no ICC profile supplied, the embedded default colour profile is used.
            using (MemoryStream m = new MemoryStream())
            {
                using (Stream colorProfile = IronSoftware.Pdfium.Extensions.Util.GetColorProfile())
                {
                    colorProfile.CopyTo(m);
                    iccBytes = m.ToArray();
                }
            }
        }

        IntPtr icc_ptr = Marshal.AllocHGlobal(iccBytes.Length);
        Marshal.Copy(iccBytes, 0, icc_ptr, iccBytes.Length);

        //Embed GlyphLessFont
        using (MemoryStream m = new MemoryStream())
        {
            using (Stream glyphlessFont = IronSoftware.Pdfium.Extensions.Util.GetEmbeddingFontFile())
            {
                glyphlessFont.CopyTo(m);

                byte[] glyph = m.ToArray();

                IntPtr emb_ptr = Marshal.AllocHGlobal(glyph.Length);
                Marshal.Copy(glyph, 0, emb_ptr, glyph.Length);

                int success = PdfiumInterop.PdfAConverter(id.NativeId,
                                            emb_ptr,
                                            glyph.Length,
                                            icc_ptr,
                                            iccBytes.Length,
                                            convtVer,
                                            isAVariant);

                // Both unmanaged buffers are freed before the error check, so a failed conversion
                // does not leak them.
                Marshal.FreeHGlobal(emb_ptr);
                Marshal.FreeHGlobal(icc_ptr);

                if (success < 0)
                {
                    if (isAVariant)
                    {
                        RetrieveNativeErrorAndThrow($"Error while converting PDF/A-{convtVer}A");
                    }
                    else
                    {
                        RetrieveNativeErrorAndThrow($"Error while converting PDF/A-{convtVer}B");
                    }
                }
            }
        }
    }

    public void ConvertToPdfUA(IDocumentId id, int naturalLangIndex)
    {
        using (MemoryStream m = new MemoryStream())
        {
            using (Stream glyphlessFont = IronSoftware.Pdfium.Extensions.Util.GetEmbeddingFontFile())
            {
                glyphlessFont.CopyTo(m);

                byte[] glyph = m.ToArray();

                IntPtr emb_ptr = Marshal.AllocHGlobal(glyph.Length);
                Marshal.Copy(glyph, 0, emb_ptr, glyph.Length);

                var dictNL = new IronSoftware.Pdfium.Extensions.NaturalLanguagesDict();

                // The language index is mapped to a language identifier string for the
                // accessibility metadata.
                string naturalLang = dictNL.GetLanguageIdentifier(naturalLangIndex);

                var success = PdfiumInterop.ApplyPdfUACompliance(id.NativeId,
                                            emb_ptr,
                                            glyph.Length,
                                            naturalLang);


                Marshal.FreeHGlobal(emb_ptr);

                if (success < 0)
                {
                    RetrieveNativeErrorAndThrow($"Error while converting PDF/UA-1");
                }
            }
        }
    }

    /// <summary>
    /// Retrieves the collection of ints representing the byte ranges of a given digital signature
    /// </summary>
    /// <param name="index">The index of the signature within the document</param>
    public int[] GetSignatureByteRange(IDocumentId id, int index)
    {
        var len = PdfiumInterop.GetSignatureByteRange(id.NativeId, index, out var arrayPtr);
        if (len < 1)
        {
            RetrieveNativeErrorAndThrow($"Error while retrieving byte range for signature {index} in document {id.NativeId}");
        }

        // The native length is in bytes and each entry is a 4-byte int, so 16 bytes yield 4
        // integers.
        var rtn = new int[len / 4];
        Marshal.Copy(arrayPtr, rtn, 0, len / 4);
        PdfiumInterop.FreeBytes(arrayPtr);

        return rtn;
    }

    /// <summary>
    /// Retrieves the digital signature count within the document
    /// </summary>
    public int GetSignatureCount(IDocumentId id)
    {
        return GetSignatures(id).Count;
    }

    /// <summary>
    /// Retrieves the collection of verified digital signatures within the document
    /// </summary>
    public List<VerifiedSignature> GetVerifiedSignatures(IDocumentId id, byte[] data)
    {
        var signatures = GetSignatures(id);
        var ret = SigningHelpers.VerifySignatures(signatures, data);
        return ret;
    }

    /// <summary>
    /// Removes all digital signatures from the document
    /// </summary>
    public void RemoveSignatures(IDocumentId id)
    {
        var status = PdfiumInterop.RemoveSignatures(id.NativeId);
        if (status < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while removing signatures in document {id.NativeId}");
        }
    }

    internal static List<PdfPkcs7> GetSignatures(IDocumentId id)
    {
        var rtn = new List<PdfPkcs7>();
        var count = PdfiumInterop.GetSignatures(id.NativeId,
                                                  out var bytesPtr,
                                            out var contentsLenPtr,
                                               out var contentsPtr,
                                           out var byteRangeLenPtr,
                                              out var byteRangePtr,
                                          out var subFilterLenPtr,
                                             out var subFilterPtr,
                                             out var reasonLenPtr,
                                                out var reasonPtr,
                                               out var nameLenPtr,
                                                  out var namePtr,
                                           out var locationLenPtr,
                                              out var locationPtr,
                                        out var signingDateLenPtr,
                                           out var signingDatePtr,
                                              out var sigPermsPtr
        );

        // A negative count is an error; zero means no signatures, and an empty list is returned
        // without reading any of the out pointers.
        if (count < 0)
        {
            RetrieveNativeErrorAndThrow("Error while retrieving digital signatures");
        }
        else if (count < 1)
        {
            return rtn;
        }

        var byteLen = new int[count];
        var contentsLen = new int[count];
        var contentsArr = new IntPtr[count];
        var contentArr = new byte[count][];
        var byteRangeLen = new int[count];
        var byteRangeArr = new IntPtr[count];
        var byteRange = new int[count][];
        var subFilterLen = new int[count];
        var subFilterArr = new IntPtr[count];
        var reasonLen = new int[count];
        var reasonArr = new IntPtr[count];
        var nameLen = new int[count];
        var nameArr = new IntPtr[count];
        var locationLen = new int[count];
        var locationArr = new IntPtr[count];
        var signingDateLen = new int[count];
        var signingDateArr = new IntPtr[count];
        var sigPermissions = new int[count];

        // Each out pointer holds count entries and is copied into a managed array and freed
        // immediately. The per-signature pointers inside contentsArr and similar arrays stay valid
        // until freed in the loop below.
        Marshal.Copy(bytesPtr, byteLen, 0, count);
        PdfiumInterop.FreeBytes(bytesPtr);
        Marshal.Copy(contentsLenPtr, contentsLen, 0, count);
        PdfiumInterop.FreeBytes(contentsLenPtr);
        Marshal.Copy(contentsPtr, contentsArr, 0, count);
        PdfiumInterop.FreeBytes(contentsPtr);
        Marshal.Copy(byteRangeLenPtr, byteRangeLen, 0, count);
        PdfiumInterop.FreeBytes(byteRangeLenPtr);
        Marshal.Copy(byteRangePtr, byteRangeArr, 0, count);
        PdfiumInterop.FreeBytes(byteRangePtr);
        Marshal.Copy(subFilterLenPtr, subFilterLen, 0, count);
        PdfiumInterop.FreeBytes(subFilterLenPtr);
        Marshal.Copy(subFilterPtr, subFilterArr, 0, count);
        PdfiumInterop.FreeBytes(subFilterPtr);
        Marshal.Copy(reasonLenPtr, reasonLen, 0, count);
        PdfiumInterop.FreeBytes(reasonLenPtr);
        Marshal.Copy(reasonPtr, reasonArr, 0, count);
        PdfiumInterop.FreeBytes(reasonPtr);
        Marshal.Copy(nameLenPtr, nameLen, 0, count);
        PdfiumInterop.FreeBytes(nameLenPtr);
        Marshal.Copy(namePtr, nameArr, 0, count);
        PdfiumInterop.FreeBytes(namePtr);
        Marshal.Copy(locationLenPtr, locationLen, 0, count);
        PdfiumInterop.FreeBytes(locationLenPtr);
        Marshal.Copy(locationPtr, locationArr, 0, count);
        PdfiumInterop.FreeBytes(locationPtr);
        Marshal.Copy(signingDateLenPtr, signingDateLen, 0, count);
        PdfiumInterop.FreeBytes(signingDateLenPtr);
        Marshal.Copy(signingDatePtr, signingDateArr, 0, count);
        PdfiumInterop.FreeBytes(signingDatePtr);
        Marshal.Copy(sigPermsPtr, sigPermissions, 0, count);
        PdfiumInterop.FreeBytes(sigPermsPtr);

        for (var index = 0; index < count; index++)
        {
            contentArr[index] = new byte[contentsLen[index]];
            Marshal.Copy(contentsArr[index], contentArr[index], 0, contentsLen[index]);
            PdfiumInterop.FreeBytes(contentsArr[index]);

            byteRange[index] = new int[byteRangeLen[index]];
            Marshal.Copy(byteRangeArr[index], byteRange[index], 0, byteRangeLen[index]);
            PdfiumInterop.FreeBytes(byteRangeArr[index]);

            // The sub-filter string is not kept, but its native buffer is still released.
            PdfiumInterop.FreeBytes(subFilterArr[index]);

            var reasonStr = StringMarshaler.PointerToString(reasonArr[index], reasonLen[index]);
            PdfiumInterop.FreeBytes(reasonArr[index]);

            var nameStr = StringMarshaler.PointerToString(nameArr[index], nameLen[index]);
            PdfiumInterop.FreeBytes(nameArr[index]);

            var locationStr = StringMarshaler.PointerToString(locationArr[index], locationLen[index]);
            PdfiumInterop.FreeBytes(locationArr[index]);

            var dateStr = StringMarshaler.PointerToString(signingDateArr[index], signingDateLen[index]);
            PdfiumInterop.FreeBytes(signingDateArr[index]);

            var pkcs = new PdfPkcs7(contentArr[index]);
            if (!string.IsNullOrWhiteSpace(dateStr))
            {
                // Signing dates are parsed from PDF date strings and shown in local time; a blank
                // date leaves SignDate unset.
                var df = new PdfDateFormatter();
                pkcs.SignDate = df.Convert(dateStr).ToLocalTime();
            }

            pkcs.ByteRange = byteRange[index];
            pkcs.Reason = reasonStr;
            pkcs.SignName = nameStr;
            pkcs.Location = locationStr;

            rtn.Add(pkcs);
        }
        return rtn;
    }

    /// <summary>
    /// Retrieves the alpha data from an ARGB bitmap.
    /// </summary>
    /// <param name="bitmap">The bitmap to examine and extract alpha data from.</param>
    /// <param name="firstPixelAlphaData">A pointer to the first pixel's alpha data.</param>
    /// <param name="alphaDataLength">The total length of the retrieved alpha data.</param>
    internal static void ExtractAlphaData(Image<Rgba32> bitmap, out IntPtr firstPixelAlphaData, out int alphaDataLength)
    {
        // When the bitmap has no alpha, the pointer stays zero and the length is 0, and the native
        // call receives no alpha data.
        firstPixelAlphaData = IntPtr.Zero;
        try
        {
            var alphaData = bitmap.ExtractAlphaData();
            alphaDataLength = alphaData.Length;
            // The caller owns this unmanaged buffer.
            firstPixelAlphaData = Marshal.AllocHGlobal(alphaData.Length);
            Marshal.Copy(alphaData, 0, firstPixelAlphaData, alphaData.Length);
        }
        catch (NotSupportedException)
        {
            // no alpha extract, image does not have transparency
            alphaDataLength = 0;
        }
        
    }
}

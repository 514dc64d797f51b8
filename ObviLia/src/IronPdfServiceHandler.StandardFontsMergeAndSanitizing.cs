/*
 * Serves gRPC calls that set a form field's font, resolve standard font names, add, replace or
 * unembed fonts, merge one page's objects into another page, create an empty document, sanitize
 * documents, and build signatures from chunks. Each handler looks up its documents in ObjectStore
 * by id and calls PdfClientAccessor.PdfClient or Cleaner. Any new document is stored back in
 * ObjectStore, and the caller gets its RemoteId. The handlers never fail the RPC itself: each
 * catch puts the exception into the Exception field of the same result message through
 * ExceptionConverter.CreateRemoteException, so callers must check which field of the result is
 * set.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Dalranor;
using Grpc.Core;
using IronPdf;
using IronPdf.Fonts;
using IronPdf.GrpcLayer;
using IronPdf.GrpcLayer.Converters;
using IronPdf.Signing;
using IronSoftware;

namespace ObviLia;

public partial class IronPdfServiceHandler : IronPdfService.IronPdfServiceBase
{
    /// <summary>
    /// Sets the font of the named field's text (its default appearance). A font size of 0, or
    /// none, lets viewers fit the text to the field.
    /// </summary>
    public override Task<EmptyResultP> Pdfium_Form_SetFieldFont(PdfiumSetFormFieldFontRequestP request, ServerCallContext context)
    {
        try
        {
            var doc = ObjectStore.FetchDocument(PdfDocumentApi.FromProto(request.Document));
            // The field is matched on either its short Name or its FullName, and the first match
            // in GetFormFields order wins. No match throws ArgumentException, which the catch
            // returns as a remote exception.
            var field = PdfClientAccessor.PdfClient.GetFormFields(doc).FirstOrDefault(x => x.Name == request.FieldName || x.FullName == request.FieldName)
                ?? throw new ArgumentException($"No form field named '{request.FieldName}'");
            // An empty FontType.Name selects a standard font by casting FontType.Id to
            // StandardFont. A C# enum cast does not check range, so an undefined Id is passed on
            // as it is. A non-empty name builds the font from that name instead.
            var font = string.IsNullOrEmpty(request.FontType.Name) ? new PdfFont((StandardFont)request.FontType.Id) : new PdfFont(request.FontType.Name);
            var fontSize = request.HasFontSize ? request.FontSize : 0;
            // The default appearance uses PDF operators: Tf sets the font resource and size, and
            // "0 g" sets a black gray fill. For a font whose Name is N, size 12 gives "/N 12 Tf 0
            // g", and no size gives "/N 0 Tf 0 g". The descriptor is built from the found field
            // with only DefaultAppearance set here.
            PdfClientAccessor.PdfClient.UpdateFormField(doc, new FormFieldDescriptor(field) { DefaultAppearance = $"/{font.Name} {fontSize} Tf 0 g" });

            return Task.FromResult(new EmptyResultP { Result = new EmptyP() });
        }
        catch (Exception e)
        {
            return Task.FromResult(new EmptyResultP { Exception = ExceptionConverter.CreateRemoteException(e) });
        }
    }

    public override Task<PdfiumResolveStandardFontNameResultP> Pdfium_Font_ResolveStandardFontName(PdfiumResolveStandardFontNameRequestP request, ServerCallContext context)
    {
        try
        {
            // Returns the Name that PdfFont reports for the requested name, so the caller gets the
            // name in the form the font library holds it. A name that PdfFont rejects comes back
            // as a remote exception.
            return Task.FromResult(new PdfiumResolveStandardFontNameResultP { Result = new PdfFont(request.FontName).Name });
        }
        catch (Exception e)
        {
            return Task.FromResult(new PdfiumResolveStandardFontNameResultP { Exception = ExceptionConverter.CreateRemoteException(e) });
        }
    }

    public override Task<PdfiumGetStandardFontNameResultP> Pdfium_Font_GetStandardFontName(PdfiumGetStandardFontNameRequestP request, ServerCallContext context)
    {
        try
        {
            // The integer is cast straight to StandardFont with no range check; any exception
            // while building the font is returned in the result.
            return Task.FromResult(new PdfiumGetStandardFontNameResultP { Result = new PdfFont((StandardFont)request.FontVal).Name });
        }
        catch (Exception e)
        {
            return Task.FromResult(new PdfiumGetStandardFontNameResultP { Exception = ExceptionConverter.CreateRemoteException(e) });
        }
    }

    public override Task<PdfiumAddFontViaStandardFontEnumValResultP> Pdfium_Font_AddViaStandardFontEnumVal(PdfiumAddFontViaStandardFontEnumValRequestP request, ServerCallContext context)
    {
        try
        {
            IDocumentId doc = ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId));
            // The font is added by the standard font's name, and the font the client returns is
            // converted to its proto form for the reply.
            var font = PdfClientAccessor.PdfClient.AddFont(doc, new PdfFont((StandardFont)request.StandardFontEnumVal).Name);

            return Task.FromResult(new PdfiumAddFontViaStandardFontEnumValResultP { Result = FontsConverter.ToProto(font) });
        }
        catch (Exception e)
        {
            return Task.FromResult(new PdfiumAddFontViaStandardFontEnumValResultP { Exception = ExceptionConverter.CreateRemoteException(e) });
        }
    }

    public override Task<PdfiumReplaceFontViaStandardFontEnumValResultP> Pdfium_Font_ReplaceViaStandardFontEnumVal(PdfiumReplaceFontViaStandardFontEnumValRequestP request, ServerCallContext context)
    {
        try
        {
            IDocumentId doc = ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId));
            // The font with object number FontObjNum is replaced by the chosen standard font, and
            // the client's return value is passed back unchanged.
            var replaced = PdfClientAccessor.PdfClient.ReplaceFont(doc, request.FontObjNum, new PdfFont((StandardFont)request.StandardFontEnumVal).Name);

            return Task.FromResult(new PdfiumReplaceFontViaStandardFontEnumValResultP { Result = replaced });
        }
        catch (Exception e)
        {
            return Task.FromResult(new PdfiumReplaceFontViaStandardFontEnumValResultP { Exception = ExceptionConverter.CreateRemoteException(e) });
        }
    }

    /// <summary>
    /// Unembeds the first font whose name matches the regular expression and returns its object
    /// number.
    /// </summary>
    public override Task<PdfiumUnEmbedFontViaRegexFontNameResultP> Pdfium_Font_UnEmbedFontViaRegexFontName(PdfiumUnEmbedFontViaRegexFontNameRequestP request, ServerCallContext context)
    {
        try
        {
            IDocumentId doc = ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId));
            // Only the first font that FindFonts returns for the pattern is unembedded, even when
            // several match. When none matches, the ArgumentException becomes the reply's remote
            // exception.
            var font = PdfClientAccessor.PdfClient.FindFonts(doc, request.RegexFontName).FirstOrDefault()
                ?? throw new ArgumentException($"No font name matches '{request.RegexFontName}'");

            return Task.FromResult(new PdfiumUnEmbedFontViaRegexFontNameResultP { Result = PdfClientAccessor.PdfClient.UnEmbedFont(doc, font) });
        }
        catch (Exception e)
        {
            return Task.FromResult(new PdfiumUnEmbedFontViaRegexFontNameResultP { Exception = ExceptionConverter.CreateRemoteException(e) });
        }
    }

    public override Task<EmptyResultP> Pdfium_Page_MergePageObjectsPrepend(PdfiumMergePageObjectsPrependRequestP request, ServerCallContext context)
    {
        try
        {
            var srcDoc = ObjectStore.FetchDocument(new DocumentId(request.SrcDocument.DocumentId));
            var destDoc = ObjectStore.FetchDocument(new DocumentId(request.DestDocument.DocumentId));
            // Both documents must already be in ObjectStore. The two page indexes and the
            // CopyAnnotations flag go to the client unchanged.
            PdfClientAccessor.PdfClient.MergePageObjectsPrepend(srcDoc, request.SrcPageIndex, destDoc, request.DestPageIndex, request.CopyAnnotations);

            return Task.FromResult(new EmptyResultP { Result = new EmptyP() });
        }
        catch (Exception e)
        {
            return Task.FromResult(new EmptyResultP { Exception = ExceptionConverter.CreateRemoteException(e) });
        }
    }

    /// <summary>
    /// Makes a document of one empty page of the size (points) the last message gives.
    /// </summary>
    public override async Task<PdfDocumentResultP> Pdfium_OpenNewDocument(IAsyncStreamReader<PdfiumOpenNewDocumentRequestP> requestStream, ServerCallContext context)
    {
        try
        {
            PdfiumOpenNewDocumentRequestP size = null;
            // Each message replaces the previous one, so only the last message's Width and Height
            // are used; earlier messages are read and dropped.
            while (await requestStream.MoveNext())
            {
                size = requestStream.Current;
            }

            // With an empty stream, size stays null. The null-forgiving operator only silences the
            // compiler, so size!.Width throws NullReferenceException, which the catch returns as a
            // remote exception.
            var document = PdfClientAccessor.PdfClient.OpenEmptyDocument(size!.Width, size.Height).ToDocument();
            // The new document is stored in ObjectStore, and its RemoteId is the handle that later
            // calls pass back to find it.
            var documentId = ObjectStore.AddDocument(document);
            return new PdfDocumentResultP { Result = new PdfDocumentP { DocumentId = documentId.RemoteId } };
        }
        catch (Exception e)
        {
            return new PdfDocumentResultP { Exception = ExceptionConverter.CreateRemoteException(e) };
        }
    }

    public override Task<PdfDocumentResultP> Cleaner_SanitizeByRemoveSomeElements(PdfDocumentP request, ServerCallContext context)
    {
        try
        {
            var stored = ObjectStore.FetchDocument(new DocumentId(request.DocumentId)).ToDocument();
            var storedid = ObjectStore.AddDocument(Cleaner.SanitizeByRemoveSomeElements(stored));

            return Task.FromResult(new PdfDocumentResultP { Result = new PdfDocumentP { DocumentId = storedid.RemoteId } });
        }
        catch (Exception e)
        {
            return Task.FromResult(new PdfDocumentResultP { Exception = ExceptionConverter.CreateRemoteException(e) });
        }
    }

    public override Task<PdfDocumentResultP> Cleaner_SanitizeByRecreatePdf(PdfDocumentP request, ServerCallContext context)
    {
        try
        {
            var stored = ObjectStore.FetchDocument(new DocumentId(request.DocumentId)).ToDocument();
            // Follows the same flow as the element-removal handler, but
            // Cleaner.SanitizeByRecreatePdf builds the new document.
            var storedid = ObjectStore.AddDocument(Cleaner.SanitizeByRecreatePdf(stored));

            return Task.FromResult(new PdfDocumentResultP { Result = new PdfDocumentP { DocumentId = storedid.RemoteId } });
        }
        catch (Exception e)
        {
            return Task.FromResult(new PdfDocumentResultP { Exception = ExceptionConverter.CreateRemoteException(e) });
        }
    }

    /// <summary>
    /// One signing certificate of a document being saved: the chunks of one signature index, with
    /// the password and timestamp server the Signatures message gives for that index.
    /// </summary>
    private PdfSignature ConvertToPdfSignature(IGrouping<int, PdfiumRawSignatureChunkWithIndexP> chunks, PdfiumPdfSignatureCollectionP signatures)
    {
        // The settings entry whose Index equals the group key is used. If signatures is null, or
        // no entry has that index, the password and timestamp URL are both null.
        var settings = signatures?.Signature.FirstOrDefault(x => x.Index == chunks.Key);
        // Chunks are joined in the order the group holds them. For example, a group for index 2
        // with chunks of 3 and 5 bytes gives one 8-byte certificate.
        var certificate = chunks.SelectMany(x => x.RawSignatureChunk).ToArray();
        // InternalIndex carries the group key onto the built signature.
        return new PdfSignature(certificate, settings?.Password, settings?.TimestampUrl) { InternalIndex = chunks.Key };
    }
}

using System;
using System.Runtime.InteropServices;
using IronPdf.Fonts;

namespace IronSoftware.Pdfium;

public abstract partial class PdfClient<T>
{
    /// <summary>
    /// Retrieves every font used in the document
    /// </summary>
    public PdfFontCollection GetFontInfo(IDocumentId id)
    {
        var count = PdfiumInterop.GetFontInfo(id.NativeId, out var fontsPtr);
        if (count < 0)
        {
            RetrieveNativeErrorAndThrow($"Error while retrieving fonts of document {id.NativeId}");
        }

        return ReadFonts(id, fontsPtr, count);
    }

    /// <summary>
    /// Retrieves the fonts of the document whose names match the regular expression
    /// </summary>
    public PdfFontCollection FindFonts(IDocumentId id, string regex)
    {
        var count = PdfiumInterop.IRS_FindFonts(id.NativeId, regex, out var fontsPtr);
        if (count == -1)
        {
            RetrieveNativeErrorAndThrow($"Error while finding fonts matching '{regex}' in document {id.NativeId}");
        }

        return ReadFonts(id, fontsPtr, count);
    }

    /// <summary>
    /// The engine returns count font records back to back in one buffer, which is freed once all
    /// of them have been read.
    /// </summary>
    private PdfFontCollection ReadFonts(IDocumentId id, IntPtr fontsPtr, int count)
    {
        var fonts = new PdfFontCollection(this, id);
        var size = Marshal.SizeOf<PdfFont.InteropStruct>();
        for (var i = 0; i < count; i++)
        {
            fonts.AddInternal(new PdfFont(this, id, fontsPtr + i * size));
        }

        if (fontsPtr != IntPtr.Zero)
        {
            PdfiumInterop.FreeBytes(fontsPtr);
        }
        return fonts;
    }
}

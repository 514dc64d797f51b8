/*
 * Adds a free-text annotation that carries an appearance string. It can be read from a native
 * record or built from managed values.
 */
using IronSoftware.Pdfium;

namespace IronPdf.Annotations
{
    public class PdfFreeTextAnnotation : PdfAnnotation
    {
        public string Appearance { get; private set; }

        internal PdfFreeTextAnnotation(PdfAnnotationStruct interopObj) : base(interopObj)
        {
            // Reads the extra native string pointer that the base constructor does not consume.
            Appearance = StringMarshaler.PointerToString(interopObj.Appearance);
        }

        public PdfFreeTextAnnotation(int x, int y, int width, int height, string name, string contents, string appearance)
            : base(PdfAnnotationType.FreeText, x, y, width, height, name, contents)
        {
            // A null argument is stored as an empty string, so Appearance is not null after this
            // constructor.
            Appearance = appearance ?? string.Empty;
        }
    }
}

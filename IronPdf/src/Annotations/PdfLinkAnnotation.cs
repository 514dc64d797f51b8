/*
 * Adds a link annotation that carries a destination string. It can be built from a native record
 * or from managed arguments.
 */
using IronSoftware.Pdfium;

namespace IronPdf.Annotations
{
    public class PdfLinkAnnotation : PdfAnnotation
    {
        public string Dest { get; private set; }

        internal PdfLinkAnnotation(PdfAnnotationStruct interopObj) : base(interopObj)
        {
            // Reads the destination from its own native pointer field after the base has taken the
            // shared fields.
            Dest = StringMarshaler.PointerToString(interopObj.Dest);
        }

        public PdfLinkAnnotation(int x, int y, int width, int height, string name, string contents, string dest)
            : base(PdfAnnotationType.Link, x, y, width, height, name, contents)
        {
            // A null destination becomes an empty string here.
            Dest = dest ?? string.Empty;
        }
    }
}

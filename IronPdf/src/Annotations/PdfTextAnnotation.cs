/*
 * Adds a text annotation that carries a state string. It can be filled from a native record or
 * from managed arguments.
 */
using IronSoftware.Pdfium;

namespace IronPdf.Annotations
{
    public class PdfTextAnnotation : PdfAnnotation
    {
        public string State { get; private set; }

        internal PdfTextAnnotation(PdfAnnotationStruct interopObj) : base(interopObj)
        {
            // Reads the state from the native record's pointer after the base has copied the
            // common fields.
            State = StringMarshaler.PointerToString(interopObj.State);
        }

        public PdfTextAnnotation(int x, int y, int width, int height, string name, string contents, string state)
            : base(PdfAnnotationType.Text, x, y, width, height, name, contents)
        {
            // A null state is normalized to an empty string.
            State = state ?? string.Empty;
        }
    }
}

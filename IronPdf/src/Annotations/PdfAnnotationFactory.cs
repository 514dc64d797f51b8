/*
 * Turns a native annotation record into a managed annotation object. The record is either read
 * from a pointer or passed in directly, and its Type field picks which subclass to build.
 */
using System;
using System.Runtime.InteropServices;

namespace IronPdf.Annotations
{
    internal class PdfAnnotationFactory
    {
        public static PdfAnnotation Create(IntPtr ptr)
        {
            // Copies the native struct into managed memory before dispatching, so the overload
            // below only ever works on a managed copy.
            var interopObj = Marshal.PtrToStructure<PdfAnnotationStruct>(ptr);
            return Create(interopObj);
        }

        public static PdfAnnotation Create(PdfAnnotationStruct interopObj)
        {
            PdfAnnotation annot;
            // Only Text, Link and FreeText are handled. Any other type value reaches the default
            // branch and throws NotImplementedException.
            switch ((PdfAnnotationType)interopObj.Type)
            {
                case PdfAnnotationType.Text:
                    annot = new PdfTextAnnotation(interopObj);
                    break;
                case PdfAnnotationType.Link:
                    annot = new PdfLinkAnnotation(interopObj);
                    break;
                case PdfAnnotationType.FreeText:
                    annot = new PdfFreeTextAnnotation(interopObj);
                    break;
                default:
                    throw new NotImplementedException();
            }
            return annot;
        }
    }
}

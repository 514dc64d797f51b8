/*
 * Moves document permissions across as their numeric value in both directions. Unlike
 * EnumConverter, FromProto needs a non-null message.
 */
using Dalranor;
using IronSoftware.Pdfium;

namespace IronPdf.GrpcLayer.Converters
{
    public static class SecurityConverter
    {
        public static PdfiumPdfDocumentPermissionsP ToProto(PdfDocumentPermissions permissions)
        {
            return new PdfiumPdfDocumentPermissionsP { EnumValue = (int)permissions };
        }

        public static PdfDocumentPermissions FromProto(PdfiumPdfDocumentPermissionsP permissions)
        {
            return (PdfDocumentPermissions)permissions.EnumValue;
        }
    }
}

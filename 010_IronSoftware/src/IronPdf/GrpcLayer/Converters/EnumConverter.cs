using Dalranor;
using IronPdf.Editing;
using IronPdf.Imaging;
using IronPdf.Rendering;
using IronPdf.Signing;

namespace IronPdf.GrpcLayer.Converters
{
    /// <summary>
    /// Enums travel as their numeric values.
    /// </summary>
    public static class EnumConverter
    {
        public static ImageBehavior FromProto(ChromeImageBehaviorP value)
        {
            return (ImageBehavior)value.EnumValue;
        }

        public static LayerMode FromProto(PdfiumLayerModeP value)
        {
            return (LayerMode)value.EnumValue;
        }

        public static PdfPageRotation FromProto(PdfiumPdfPageRotationP value)
        {
            return (PdfPageRotation)value.EnumValue;
        }

        public static HorizontalAlignment FromProto(this HorizontalAlignmentP value)
        {
            return (HorizontalAlignment)value.EnumValue;
        }

        public static VerticalAlignment FromProto(this VerticalAlignmentP value)
        {
            return (VerticalAlignment)value.EnumValue;
        }

        public static PixelFormat FromProto(this PdfiumPixelFormatP value)
        {
            return (PixelFormat)value.EnumValue;
        }

        public static SignaturePermissions FromProto(this PdfiumSignaturePermissionsP value)
        {
            return (SignaturePermissions)value.EnumValue;
        }
    }
}

/*
 * Turns enum wrapper messages into library enums by casting their numeric value, and a null
 * message gives the member numbered 0. There is no range check, so an unknown number becomes an
 * unnamed value of the target enum.
 */
using Dalranor;
using IronPdf.Editing;
using IronPdf.Imaging;
using IronPdf.Rendering;
using IronPdf.Signing;

namespace IronPdf.GrpcLayer.Converters
{
    /// <summary>
    /// Enums travel as their numeric values; an unset enum message stands for 0, as an unset enum field does.
    /// </summary>
    public static class EnumConverter
    {
        public static ImageBehavior FromProto(ChromeImageBehaviorP value)
        {
            return (ImageBehavior)(value?.EnumValue ?? 0);
        }

        public static LayerMode FromProto(PdfiumLayerModeP value)
        {
            return (LayerMode)(value?.EnumValue ?? 0);
        }

        public static PdfPageRotation FromProto(PdfiumPdfPageRotationP value)
        {
            return (PdfPageRotation)(value?.EnumValue ?? 0);
        }

        /// <summary>
        /// The alignment, pixel format and signature conversions are extension methods, unlike the
        /// first three.
        /// </summary>
        public static HorizontalAlignment FromProto(this HorizontalAlignmentP value)
        {
            return (HorizontalAlignment)(value?.EnumValue ?? 0);
        }

        public static VerticalAlignment FromProto(this VerticalAlignmentP value)
        {
            return (VerticalAlignment)(value?.EnumValue ?? 0);
        }

        public static PixelFormat FromProto(this PdfiumPixelFormatP value)
        {
            return (PixelFormat)(value?.EnumValue ?? 0);
        }

        public static SignaturePermissions FromProto(this PdfiumSignaturePermissionsP value)
        {
            return (SignaturePermissions)(value?.EnumValue ?? 0);
        }
    }
}

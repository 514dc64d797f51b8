/*
 * Copies a font's object numbers, embedding flag, name and numeric type into a protobuf message,
 * turning a null name into an empty string.
 */
using Dalranor;
using IronPdf.Fonts;

namespace IronPdf.GrpcLayer.Converters
{
    public static class FontsConverter
    {
        public static PdfiumFontInfoP ToProto(this PdfFont font)
        {
            return new PdfiumFontInfoP
            {
                ObjNum = font.ObjNum,
                IsEmbedded = font.IsEmbedded,
                Name = font.Name ?? "",
                Type = (int)font.Type,
                DescendantFontObjNum = font.DescendantFontObjNum
            };
        }
    }
}

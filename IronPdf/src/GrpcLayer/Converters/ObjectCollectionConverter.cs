/*
 * Flattens page object collections into Dalranor messages, one per object, copying each side of
 * the bounding box and each of the six matrix entries into its own field. Text objects add their
 * contents and fill colour. Paths add both colours, the fill mode, the stroke flag and their
 * segments. Images add JPEG bytes. Characters add both box sets and an angle, but no page index or
 * colour.
 */
using Dalranor;
using IronSoftware;

namespace IronPdf.GrpcLayer.Converters
{
    /// <summary>
    /// The objects of a page: bounds in points, colours as "#RRGGBBAA", transformation matrices.
    /// </summary>
    public static class ObjectCollectionConverter
    {
        public static PdfiumTextObjectCollectionP ToProto(this TextObjectCollection collection)
        {
            var result = new PdfiumTextObjectCollectionP();
            foreach (var text in collection)
            {
                result.Value.Add(new PdfiumTextObjectP
                {
                    Left = text.BoundingBox.Left,
                    Right = text.BoundingBox.Right,
                    Top = text.BoundingBox.Top,
                    Bottom = text.BoundingBox.Bottom,
                    Contents = text.Contents ?? "",
                    Color = ToHex(text.FillColor),
                    PageIndex = (int)text.PageIndex,
                    MatrixA = text.Matrix.A,
                    MatrixB = text.Matrix.B,
                    MatrixC = text.Matrix.C,
                    MatrixD = text.Matrix.D,
                    MatrixE = text.Matrix.E,
                    MatrixF = text.Matrix.F
                });
            }
            return result;
        }

        public static PdfiumPathObjectCollectionP ToProto(this PathObjectCollection collection)
        {
            var result = new PdfiumPathObjectCollectionP();
            foreach (var path in collection)
            {
                var pathP = new PdfiumPathObjectP
                {
                    Left = path.BoundingBox.Left,
                    Right = path.BoundingBox.Right,
                    Top = path.BoundingBox.Top,
                    Bottom = path.BoundingBox.Bottom,
                    FillColor = ToHex(path.FillColor),
                    StrokeColor = ToHex(path.StrokeColor),
                    PageIndex = (int)path.PageIndex,
                    MatrixA = path.Matrix.A,
                    MatrixB = path.Matrix.B,
                    MatrixC = path.Matrix.C,
                    MatrixD = path.Matrix.D,
                    MatrixE = path.Matrix.E,
                    MatrixF = path.Matrix.F,
                    FillMode = path.FillMode,
                    IsStroked = path.IsStroked
                };
                // Segments keep their order, and each is sent as its coordinate, a close flag and
                // its type as a number.
                foreach (var segment in path.Segments)
                {
                    pathP.Points.Add(new PdfiumPathSegmentObjectP { X = segment.Coordinate.X, Y = segment.Coordinate.Y, IsClose = segment.IsClose, Type = (int)segment.Type });
                }
                result.Value.Add(pathP);
            }
            return result;
        }

        public static PdfiumImageObjectCollectionP ToProto(this ImageObjectCollection collection)
        {
            var result = new PdfiumImageObjectCollectionP();
            foreach (var image in collection)
            {
                result.Value.Add(new PdfiumImageObjectP
                {
                    Left = image.BoundingBox.Left,
                    Right = image.BoundingBox.Right,
                    Top = image.BoundingBox.Top,
                    Bottom = image.BoundingBox.Bottom,
                    PageIndex = (int)image.PageIndex,
                    ImageData = Google.Protobuf.ByteString.CopyFrom(image.Image?.ExportBytesAsJpg() ?? new byte[0]),
                    MatrixA = image.Matrix.A,
                    MatrixB = image.Matrix.B,
                    MatrixC = image.Matrix.C,
                    MatrixD = image.Matrix.D,
                    MatrixE = image.Matrix.E,
                    MatrixF = image.Matrix.F
                });
            }
            return result;
        }

        public static PdfiumCharObjectCollectionP ToProto(this IronPdf.Rendering.IDocumentCharCollection collection)
        {
            var result = new PdfiumCharObjectCollectionP();
            foreach (var character in collection)
            {
                result.Value.Add(new PdfiumCharObjectP
                {
                    Left = character.Left,
                    Right = character.Right,
                    Top = character.Top,
                    Bottom = character.Bottom,
                    Looseleft = character.LooseLeft,
                    Looseright = character.LooseRight,
                    Loosetop = character.LooseTop,
                    Loosebottom = character.LooseBottom,
                    Contents = character.Contents ?? "",
                    Angle = character.Angle
                });
            }
            return result;
        }

        /// <summary>
        /// Each channel is written as two uppercase hex digits, with alpha last. For example, red
        /// 255, green 0, blue 0, alpha 128 gives #FF000080.
        /// </summary>
        private static string ToHex(System.Drawing.Color color)
        {
            return $"#{color.R:X2}{color.G:X2}{color.B:X2}{color.A:X2}";
        }
    }
}

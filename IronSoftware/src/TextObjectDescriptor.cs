/*
 * Converts a text object between a managed form and a native struct for the Pdfium interop layer.
 * One constructor copies another text object's properties. Another reads a TextObjectStruct from a
 * native pointer and frees that memory natively when it is not flagged as managed. GetPointer
 * works the other way: it marshals every property into a struct and writes it to a buffer the
 * caller passes or one it allocates. The last struct and address produced are kept in fields, and
 * DeletePointer is called from Dispose, the finalizer and the start of each GetPointer call.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using IronSoftware.Pdfium;

namespace IronSoftware
{
    internal partial class TextObjectDescriptor : IPdfTextObject
    {
        /// <summary>
        /// True when the last GetPointer call wrote into a buffer passed in by the caller rather
        /// than one it allocated itself.
        /// </summary>
        private bool skipFreeManagedPointer;
        /// <summary>
        /// Struct and address from the most recent GetPointer call; currentPointer stays
        /// IntPtr.Zero until GetPointer has run.
        /// </summary>
        private TextObjectStruct currentStruct;
        private IntPtr currentPointer = IntPtr.Zero;

        public IPdfClient Client { get; set; }

        public IDocumentId DocumentId { get; set; }

        public uint ObjNum { get; set; }

        public uint PageIndex { get; set; }

        // IBounded
        public RectangleF BoundingBox { get; set; } = RectangleF.Empty;

        // ITransformable
        public PointF Scale { get; set; } = PointF.Empty;

        public PointF Translate { get; set; } = PointF.Empty;

        public MatrixStruct Matrix { get; set; } = new MatrixStruct();

        // IColored
        public Color FillColor { get; set; } = Color.Black;

        public Color StrokeColor { get; set; } = Color.Black;

        // IDocumentTextObject
        public string Contents { get; set; }

        public float FontSize { get; set; } = 12;

        public IDocumentFontObject Font { get; set; } = new FontObject();

        public TextRenderModes RenderMode { get; set; } = TextRenderModes.Unknown;

        /// <summary>
        /// Copies each property of the given text object one by one; Client is not copied and stays
        /// null.
        /// </summary>
        internal TextObjectDescriptor(IDocumentTextObject value)
        {
            DocumentId = value.DocumentId;
            ObjNum = value.ObjNum;
            Contents = value.Contents;
            FillColor = value.FillColor;
            StrokeColor = value.StrokeColor;
            RenderMode = value.RenderMode;
            FontSize = value.FontSize;
            Font = value.Font;
            PageIndex = value.PageIndex;
            Scale = value.Scale;
            Translate = value.Translate;
            BoundingBox = value.BoundingBox;
            Matrix = value.Matrix;
        }

        internal TextObjectDescriptor() { }

        internal TextObjectDescriptor(IDocumentId id, IntPtr ptr)
        {
            // The nested Font struct is turned into a font descriptor with the same document id.
            var structure = Marshal.PtrToStructure<TextObjectStruct>(ptr);
            PageIndex = structure.PageIndex;
            Contents = StringMarshaler.PointerToString(structure.Content, structure.ContentLength);
            FillColor = Color.FromArgb((int)structure.FillA, (int)structure.FillR, (int)structure.FillG, (int)structure.FillB);
            StrokeColor = Color.FromArgb((int)structure.StrokeA, (int)structure.StrokeR, (int)structure.StrokeG, (int)structure.StrokeB);
            FontSize = structure.FontSize;
            RenderMode = (TextRenderModes)structure.RenderMode;
            ObjNum = structure.ObjNum;
            DocumentId = id;
            Scale = new PointF((float)structure.ScaleX, (float)structure.ScaleY);
            Translate = new PointF((float)structure.TranslateX, (float)structure.TranslateY);
            // Width is Right minus Left and height is Bottom minus Top; for Left 10, Top 700,
            // Right 110, Bottom 680 this gives a rectangle at (10, 700) with width 100 and height
            // -20.
            BoundingBox = new RectangleF((float)structure.Left, (float)structure.Top, (float)structure.Right - (float)structure.Left, (float)-1 * ((float)structure.Top - (float)structure.Bottom));
            Matrix = new MatrixStruct { A = structure.MatrixA, B = structure.MatrixB, C = structure.MatrixC, D = structure.MatrixD, E = structure.MatrixE, F = structure.MatrixF };
            Font = new IronSoftware.Pdfium.Structs.FontObjectDescriptor(id, structure.Font);
            // Only structs not flagged as managed are freed natively; GetPointer sets the flag to
            // 1, so a pointer it produced is not freed here.
            if (structure.IsManagedMemory == 0)
            {
                PdfiumInterop.FreeStruct(out ptr, (int)IronSoftware.Pdfium.Structs.NativeStructTypes.TextInfoStruct);
            }
        }

        /// <summary>
        /// Each conversion calls GetPointer with no buffer, so it allocates new memory and includes
        /// the font; that address is then held in currentPointer.
        /// </summary>
        public static implicit operator IntPtr(TextObjectDescriptor settings)
        {
            var ptr = settings.GetPointer(null);
            return ptr;
        }

        ~TextObjectDescriptor()
        {
            Dispose();
        }
        public void Dispose()
        {
            DeletePointer();
        }

        public override int GetHashCode()
        {
            // Every instance returns the same hash, 1, so hashed collections put all of them in
            // one bucket.
            var hash = 1;
            return hash;
        }

        // IMarshalableStruct
        public IntPtr GetPointer(IntPtr? ptr = null)
        {
            return GetPointer(ptr, true);
        }
        /// <summary>
        /// When include_font is false, the Font field is left as an empty FontObjectStruct instead
        /// of being built from the Font property.
        /// </summary>
        public IntPtr GetPointer(IntPtr? ptr, bool include_font)
        {
            // Runs before the new struct is built, so the fields only ever track the newest
            // pointer.
            DeletePointer();
            TextObjectStruct structure = new TextObjectStruct();
            structure.FillR = FillColor.R;
            structure.FillG = FillColor.G;
            structure.FillB = FillColor.B;
            structure.FillA = FillColor.A;
            structure.StrokeR = StrokeColor.R;
            structure.StrokeG = StrokeColor.G;
            structure.StrokeB = StrokeColor.B;
            structure.StrokeA = StrokeColor.A;
            structure.RenderMode = (int)RenderMode;
            structure.ObjNum = ObjNum;
            structure.PageIndex = PageIndex;
            structure.ScaleX = Scale.X;
            structure.ScaleY = Scale.Y;
            structure.TranslateX = Translate.X;
            structure.TranslateY = Translate.Y;
            structure.Left = BoundingBox.Left;
            structure.Right = BoundingBox.Right;
            structure.Top = BoundingBox.Top;
            structure.Bottom = BoundingBox.Bottom;
            structure.MatrixA = Matrix.A;
            structure.MatrixB = Matrix.B;
            structure.MatrixC = Matrix.C;
            structure.MatrixD = Matrix.D;
            structure.MatrixE = Matrix.E;
            structure.MatrixF = Matrix.F;
            if (include_font == true)
            {
                // The as cast gives null when Font does not implement IPdfFontObject.
                var f = new IronSoftware.Pdfium.Structs.FontObjectDescriptor(Font as IPdfFontObject);
                structure.Font = f.GetStructure();
            }
            else
            {
                structure.Font = new IronSoftware.Pdfium.Structs.FontObjectStruct();
            }
            structure.FontSize = FontSize;
            // Contents is written as a wide string, and its length is stored in ContentLength
            // through the out argument.
            structure.Content = StringMarshaler.StringToWidePointer(Contents, out structure.ContentLength);
            // Flags the struct as managed, so reading it back through the pointer constructor does
            // not free it natively.
            structure.IsManagedMemory = 1;
            currentStruct = structure;
            skipFreeManagedPointer = ptr.HasValue;
            // A buffer sized to the struct is allocated only when the caller passed none;
            // skipFreeManagedPointer records which case applied.
            ptr = ptr ?? Marshal.AllocHGlobal(Marshal.SizeOf(structure));
            currentPointer = ptr.Value;
            // Because fDeleteOld is false, the buffer's previous contents are overwritten without
            // releasing any structures they held.
            Marshal.StructureToPtr(structure, ptr.Value, false);
            return ptr.Value;
        }
    }
}

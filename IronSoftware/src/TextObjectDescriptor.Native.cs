using System;
using System.Runtime.InteropServices;
using IronSoftware.Pdfium.Structs;

namespace IronSoftware
{
    /// <summary>
    /// A text object in the document. Text is wide (wchar_t) with a byte length that includes
    /// the terminator; the font is embedded by value.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct TextObjectStruct
    {
        internal uint PageIndex;
        internal uint ObjNum;
        internal int ContentLength;
        internal IntPtr Content;
        internal double Left;
        internal double Right;
        internal double Top;
        internal double Bottom;
        internal double ScaleX;
        internal double ScaleY;
        internal double TranslateX;
        internal double TranslateY;
        internal double MatrixA;
        internal double MatrixB;
        internal double MatrixC;
        internal double MatrixD;
        internal double MatrixE;
        internal double MatrixF;
        internal uint FillR;
        internal uint FillG;
        internal uint FillB;
        internal uint FillA;
        internal uint StrokeR;
        internal uint StrokeG;
        internal uint StrokeB;
        internal uint StrokeA;
        internal int RenderMode;
        internal float FontSize;
        internal FontObjectStruct Font;
        internal int IsManagedMemory;
    }

    internal partial class TextObjectDescriptor
    {
        /// <summary>
        /// Frees the text and, unless it was written into a caller's block, the struct itself.
        /// </summary>
        public void DeletePointer()
        {
            if (currentPointer == IntPtr.Zero)
            {
                return;
            }

            if (currentStruct.Content != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(currentStruct.Content);
            }
            if (!skipFreeManagedPointer)
            {
                Marshal.FreeHGlobal(currentPointer);
            }
            currentStruct = default;
            currentPointer = IntPtr.Zero;
        }
    }
}

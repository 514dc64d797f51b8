using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using IronPdf.Rendering;
using IronSoftware.Pdfium;
using IronSoftware.Pdfium.Dom;

namespace IronSoftware
{
    /// <summary>
    /// The image objects of a page. The engine hands over count pointers to image structs; each
    /// struct is released as it is read and the pointer array afterwards.
    /// </summary>
    public class ImageObjectCollection : ObservableCollection<IPdfImageObject>
    {
        internal ImageObjectCollection(IPdfClient client, IDocumentId id, IntPtr ptr, int count, bool free)
        {
            foreach (var item in NativeArray.ReadPointers(ptr, count, free))
            {
                Add(new ImageObjectDescriptor(id, item) { Client = client });
            }
        }
    }

    /// <summary>
    /// The path objects of a page, read like the image objects.
    /// </summary>
    public class PathObjectCollection : ObservableCollection<IDocumentPathObject>
    {
        internal PathObjectCollection(IPdfClient client, IDocumentId id, IntPtr ptr, int count, bool free)
        {
            foreach (var item in NativeArray.ReadPointers(ptr, count, free))
            {
                Add(new PathObjectDescriptor(id, item));
            }
        }
    }

    /// <summary>
    /// The text objects of a page, read like the image objects.
    /// </summary>
    public class TextObjectCollection : ObservableCollection<IPdfTextObject>, IPdfTextObjectCollection
    {
        internal TextObjectCollection(IPdfClient client, IDocumentId id, IntPtr ptr, int count, bool free)
        {
            foreach (var item in NativeArray.ReadPointers(ptr, count, free))
            {
                Add(new TextObjectDescriptor(id, item) { Client = client });
            }
        }
    }

    /// <summary>
    /// One character of a page's text with its box and its loose box (page points) and the angle
    /// of its baseline in radians.
    /// </summary>
    public class CharObject
    {
        public string Contents { get; internal set; }
        public double Left { get; internal set; }
        public double Right { get; internal set; }
        public double Top { get; internal set; }
        public double Bottom { get; internal set; }
        public double LooseLeft { get; internal set; }
        public double LooseRight { get; internal set; }
        public double LooseTop { get; internal set; }
        public double LooseBottom { get; internal set; }
        public double Angle { get; internal set; }
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct CharObjectStruct
    {
        internal double Left;
        internal double Right;
        internal double Top;
        internal double Bottom;
        internal double LooseLeft;
        internal double LooseRight;
        internal double LooseTop;
        internal double LooseBottom;
        internal double Angle;
        internal uint Unicode;
    }

    /// <summary>
    /// The characters of a page. The engine hands over count char structs back to back in one
    /// buffer.
    /// </summary>
    public class CharObjectCollection : ObservableCollection<CharObject>, IDocumentCharCollection
    {
        internal CharObjectCollection(IDocumentId id, IntPtr ptr, int count, bool free)
        {
            var size = Marshal.SizeOf<CharObjectStruct>();
            for (int i = 0; i < count; i++)
            {
                var cs = Marshal.PtrToStructure<CharObjectStruct>(ptr + i * size);
                Add(new CharObject
                {
                    // Code points that are not characters (0, lone surrogates) give empty text.
                    Contents = cs.Unicode == 0 || cs.Unicode > 0x10FFFF || (cs.Unicode >= 0xD800 && cs.Unicode <= 0xDFFF) ? "" : char.ConvertFromUtf32((int)cs.Unicode),
                    Left = cs.Left,
                    Right = cs.Right,
                    Top = cs.Top,
                    Bottom = cs.Bottom,
                    LooseLeft = cs.LooseLeft,
                    LooseRight = cs.LooseRight,
                    LooseTop = cs.LooseTop,
                    LooseBottom = cs.LooseBottom,
                    Angle = cs.Angle
                });
            }
            if (free && ptr != IntPtr.Zero)
            {
                PdfiumInterop.FreeBytes(ptr);
            }
        }
    }

    internal static class NativeArray
    {
        /// <summary>
        /// Copies count pointers out of a native pointer array, releasing the array when asked.
        /// </summary>
        internal static IntPtr[] ReadPointers(IntPtr ptr, int count, bool free)
        {
            if (count <= 0 || ptr == IntPtr.Zero)
            {
                return Array.Empty<IntPtr>();
            }
            var items = new IntPtr[count];
            Marshal.Copy(ptr, items, 0, count);
            if (free)
            {
                PdfiumInterop.FreeBytes(ptr);
            }
            return items;
        }
    }
}

namespace IronPdf.Rendering
{
    public interface IDocumentCharCollection : IReadOnlyList<IronSoftware.CharObject>
    {
    }
}

using IronSoftware.Drawing;
using IronSoftware.Pdfium;
using System;

namespace IronSoftware
{
    /// <summary>
    /// Represent a path segment as managed memory
    /// </summary>
    internal struct PathSegmentStruct
    {
        /// <summary>
        /// Type and Close hold native integer codes; Close is an int rather than bool so its size
        /// matches the native layout.
        /// </summary>
        internal int Type;
        internal int Close;
        internal float X;
        internal float Y;
        /// <summary>
        /// Int flag saying whether the segment's memory is managed; non-zero means true, kept as
        /// int to match the native layout.
        /// </summary>
        internal int IsManagedMemory;
}
}

/*
 * Declares a glyph-width record (a value count, integer fields IsArray and IsManagedMemory, and a
 * pointer to the values) plus a numbered enumeration of record kinds.
 */
using System;

namespace IronSoftware.Pdfium.Structs
{
    internal struct CIDGlyphWidthStruct
    {
        internal uint ValueCount;
        internal int IsArray;
        internal IntPtr Values;
        internal int IsManagedMemory;
    }

    internal enum NativeStructTypes
    {
        /// <summary>
        /// Each kind has an explicit number, 0 through 7, so reordering members keeps their values.
        /// </summary>
        FontInfoStruct = 0,
        AnnotationDataStruct = 1,
        FormInfoStruct = 2,
        TextInfoStruct = 3,
        PathInfoStruct = 4,
        ImageInfoStruct = 5,
        CharInfoStruct = 6,
        FontObjectStruct = 7
    }
}

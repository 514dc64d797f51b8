/*
 * Mirrors a native annotation record for marshaling. It holds the object number, page, flags,
 * bounding edges, appearance data and script, with each string passed as a length plus a pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace IronSoftware
{
    // see fpdf_annot.h
    [StructLayout(LayoutKind.Sequential)]
    internal struct AnnotStruct
    {
        /// <summary>
        /// The sequential field order must match the native layout exactly, or every later field is
        /// read from the wrong offset.
        /// </summary>
        internal uint ObjNum;
        internal int PageIndex;
        internal int Flags;
        internal int AppearanceStateLength;
        internal IntPtr AppearanceState;
        internal Double Left;
        internal Double Right;
        internal Double Top;
        internal Double Bottom;
        /// <summary>
        /// Gives the number of entries in both AppearanceLengths and Appearances.
        /// </summary>
        internal int AppearanceCount;
        internal IntPtr AppearanceLengths; // array
        internal IntPtr Appearances; // array
        internal int OnAppearanceLength;
        internal IntPtr OnAppearance;
        internal int JavascriptLength;
        internal IntPtr Javascript;
        /// <summary>
        /// An int flag that marks how the memory behind the pointers was allocated.
        /// </summary>
        internal int IsManagedMemory;
        internal IntPtr Unused;
    }
}

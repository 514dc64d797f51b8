/*
 * Releases the unmanaged memory behind a font's wrapped pointer: first the name string, then the
 * struct itself.
 */
using System;
using System.Runtime.InteropServices;

namespace IronPdf.Fonts
{
    public partial class PdfFont
    {
        internal partial class WrappedIntPtr
        {
            /// <summary>
            /// Frees the struct made by CreateUnmanagedPointer together with its name string.
            /// </summary>
            public void Dispose()
            {
                if (Pointer == IntPtr.Zero)
                {
                    return;
                }

                // The struct is read before Pointer is freed, because Name is stored inside that
                // memory.
                var structure = Marshal.PtrToStructure<InteropStruct>(Pointer);
                if (structure.Name != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(structure.Name);
                }
                Marshal.FreeHGlobal(Pointer);
                // Zeroing the pointer makes a second Dispose return early instead of freeing the
                // memory twice.
                Pointer = IntPtr.Zero;
            }
        }
    }
}

using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace IronSoftware.Pdfium
{
    /// <summary>
    /// Copies bytes between managed arrays and native memory. Memory it allocates comes from
    /// Marshal.AllocHGlobal and is released with Marshal.FreeHGlobal.
    /// </summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    internal static class ByteArrayMarshaler
    {
        /// <summary>
        /// A native copy of the bytes, exactly as given (no terminator is added).
        /// </summary>
        public static IntPtr ByteArrayToPointer(byte[] bytes)
        {
            var pointer = Marshal.AllocHGlobal(bytes.Length);
            Marshal.Copy(bytes, 0, pointer, bytes.Length);
            return pointer;
        }

        /// <summary>
        /// The bytes up to (not including) the first zero byte; null for a null pointer.
        /// </summary>
        public static byte[] PointerToByteArray(IntPtr pointer)
        {
            if (pointer == IntPtr.Zero)
            {
                return null;
            }

            var length = 0;
            while (Marshal.ReadByte(pointer, length) != 0)
            {
                length++;
            }

            var bytes = new byte[length];
            Marshal.Copy(pointer, bytes, 0, length);
            return bytes;
        }

        /// <summary>
        /// A byte[] of exactly length bytes; null for a null pointer or a negative length.
        /// </summary>
        public static object MarshalNativeToManaged(IntPtr pointer, int length)
        {
            if (pointer == IntPtr.Zero || length < 0)
            {
                return null;
            }

            var bytes = new byte[length];
            Marshal.Copy(pointer, bytes, 0, length);
            return bytes;
        }
    }
}

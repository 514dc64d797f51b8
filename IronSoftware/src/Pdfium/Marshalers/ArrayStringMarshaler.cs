using System;
using System.Collections.Generic;
using System.Text;

namespace IronSoftware.Pdfium.Marshalers
{
    /// <summary>
    /// Reads a list of strings the engine returns in one buffer: count UTF-8 strings, each ending
    /// in a zero byte, back to back ("Title\0Author\0"). One FreeBytes releases the whole buffer.
    /// </summary>
    internal static class ArrayStringMarshaler
    {
        public static List<string> PointerToArray(IntPtr pointer, int count)
        {
            var strings = new List<string>(Math.Max(count, 0));
            for (var i = 0; i < count && pointer != IntPtr.Zero; i++)
            {
                var bytes = ByteArrayMarshaler.PointerToByteArray(pointer);
                strings.Add(Encoding.UTF8.GetString(bytes));
                pointer += bytes.Length + 1;
            }
            return strings;
        }
    }
}

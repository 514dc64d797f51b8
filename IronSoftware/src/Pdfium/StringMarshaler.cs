using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace IronSoftware.Pdfium
{
    /// <summary>
    /// A converter class that provides several static methods for different kinds of conversions.
    /// </summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    internal class StringMarshaler : ICustomMarshaler
    {

        /// <summary>
        /// a readonly static instance of <seealso cref="StringMarshaler"/> that can be used from anywhere else in code.
        /// </summary>
        public static readonly StringMarshaler Instance = new StringMarshaler();

        /// <summary>
        /// Decodes a string from a pointer.
        /// </summary>
        /// <returns>string result from pointer</returns>
        public static string PointerToString(IntPtr ptr)
        {
            return (string)Instance.MarshalNativeToManaged(ptr);
        }

        /// <summary>
        /// Decodes a string from a pointer.
        /// </summary>
        /// <returns>string result from pointer</returns>
        public static string PointerToUtf8String(IntPtr ptr, int length)
        {
            return (string)Instance.MarshalNativeToManagedUtf8(ptr, length);
        }

        /// <summary>
        /// Decodes a string from a pointer.
        /// </summary>
        /// <returns>string result from pointer</returns>
        public static string PointerToString(IntPtr ptr, int length)
        {
            return (string)MarshalNativeToManaged(ptr, length);
        }

        /// <summary>
        /// Encodes a string into a pointer.
        /// </summary>
        /// <returns>Pointer to the native UTF8 string</returns>
        public static IntPtr StringToPointer(string text)
        {
            // Whitespace-only text is treated like null and yields IntPtr.Zero, not an allocated
            // empty string.
            if (string.IsNullOrWhiteSpace(text))
            {
                return System.IntPtr.Zero;
            }
            else
            {
                return Instance.MarshalManagedToNative(text);
            }
        } 

        /// <summary>
        /// Encodes a string into a pointer and returns the number of bytes written.
        /// </summary>
        public static IntPtr StringToPointer(string text, out int byte_count)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                // byte_count is 0 whenever the returned pointer is zero.
                byte_count = default;
                return System.IntPtr.Zero;
            }
            else
            {
                // byte_count includes the trailing null byte: "ab" gives 3.
                return Instance.MarshalManagedToNative(text, out byte_count);
            }
        }
        
        /// <summary>
        /// Encodes a string into a pointer. Uses different encodings depending on the runtime operating system.
        /// </summary>
        public static IntPtr StringToWidePointer(string text_in, out int byte_count)
        {
            if (string.IsNullOrWhiteSpace(text_in))
            {
                byte_count = default;
                return System.IntPtr.Zero;
            }


            // Null was already rejected above, so the ?? only guards the interpolation; the
            // appended char 0 becomes the wide terminator.
            var text = $"{text_in ?? ""}{(char)0}";
            byte[] ptr = null;

            // Wide characters are 2 bytes on Windows and 4 bytes elsewhere, matching the native
            // wchar_t width. Example: "ab" plus terminator gives 6 bytes on Windows and 12 bytes
            // otherwise.
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                ptr = UnicodeEncoding.Unicode.GetBytes(text);
                // The count covers the terminator, so it equals ptr.Length.
                byte_count = UnicodeEncoding.Unicode.GetByteCount(text);
            }
            else
            {
                ptr = UTF32Encoding.UTF32.GetBytes(text);
                byte_count = UTF32Encoding.UTF32.GetByteCount(text);
            }

            return ByteArrayMarshaler.ByteArrayToPointer(ptr);
        }

        /// <summary>
        /// Required to produce an instance of StringMarshaler CustomMarshaler.
        /// </summary>
        public static ICustomMarshaler GetInstance(string cookie)
        {
            return Instance;
        }
        /// <summary>
        /// We don't need to do extra cleanup for managed objects here.
        /// </summary>
        public void CleanUpManagedData(object managedObj)
        {
            //No cleanup required
        }

        /// <summary>
        /// requires custom work to cleanup native data
        /// </summary>
        public void CleanUpNativeData(IntPtr pNativeData)
        {
            Marshal.FreeHGlobal(pNativeData);
        }
        /// <summary>
        ///  We don't need this method
        /// </summary>
        public int GetNativeDataSize()
        {
            return 0;
        }
        /// <summary>
        /// Converts a string into a native UTF8 byte array.
        /// </summary>
        public IntPtr MarshalManagedToNative(object managedObj)
        {
            // Unlike StringToPointer, this path does not reject empty text: null becomes a single
            // zero byte. The terminator is appended before encoding so native code can read a C
            // string.
            string text = $"{managedObj ?? ""}{(char)0}";
            byte[] ptr = System.Text.UTF8Encoding.UTF8.GetBytes(text);
            return ByteArrayMarshaler.ByteArrayToPointer(ptr);
        }

        /// <summary>
        /// Converts a string into a native UTF8 byte array
        /// </summary>
        public IntPtr MarshalManagedToNative(object managedObj, out int byte_count)
        {
            string text = $"{managedObj ?? ""}{(char)0}";
            byte[] ptr = System.Text.UTF8Encoding.UTF8.GetBytes(text);
            
            // Counts UTF-8 bytes, not chars, including the null: "é" gives 3.
            byte_count = ptr.Length;

            return ByteArrayMarshaler.ByteArrayToPointer(ptr);
        }

        /// <summary>
        /// Converts a native byte[] to a String.
        /// </summary>
        public object MarshalNativeToManaged(IntPtr pNativeData)
        {
            var arrayResult = ByteArrayMarshaler.PointerToByteArray(pNativeData);
            if (arrayResult == null) return null;
            // Whatever PointerToByteArray returns is decoded as UTF-8; any terminator handling
            // depends on that helper.
            string result = Encoding.UTF8.GetString(arrayResult);

            return result;
        }


        /// <summary>
        /// Converts a native byte[] to a String.
        /// </summary>
        /// <param name="pNativeData"></param>
        /// <param name="length">The number of bytes</param>
        public object MarshalNativeToManagedUtf8(IntPtr pNativeData, int length)
        {
            // Reads exactly length bytes with no trimming, so an embedded or trailing null stays
            // in the result.
            var arrayResult = ByteArrayMarshaler.MarshalNativeToManaged(pNativeData, length) as byte[];
            if (arrayResult == null) return null;
            string result = UTF8Encoding.UTF8.GetString(arrayResult);

            return result;
        }

        /// <summary>
        /// Converts a native byte[] to a String.
        /// </summary>
        /// <param name="pNativeData"></param>
        /// <param name="length">The number of bytes</param>
        public static object MarshalNativeToManaged(IntPtr pNativeData, int length)
        {
            // Unicode is 2 bytes per character
            // so length is 2* the number of chars
            var arrayResult = ByteArrayMarshaler.MarshalNativeToManaged(pNativeData, length) as byte[];
            if (arrayResult == null) return null;

            string result;

            // Must mirror StringToWidePointer: length is a byte count, so 2 bytes per char on
            // Windows and 4 elsewhere.
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                result = UnicodeEncoding.Unicode.GetString(arrayResult);
            }
            else
            {
                result = UTF32Encoding.UTF32.GetString(arrayResult);
            }

            // Strips the wide terminator, plus any zero padding counted in length.
            result = result.TrimEnd('\0');
            return result;
        }
    }
}

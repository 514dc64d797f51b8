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
    internal class PasswordStringMarshaler : ICustomMarshaler
    {
        // native code requires ISO-8859-1
        private static readonly Encoding _iso8859_1Encoding = Encoding.GetEncoding(28591);
        /// <summary>
        /// Constructs an instance of the CustomMarshaler.
        /// </summary>
        public static readonly PasswordStringMarshaler Instance = new PasswordStringMarshaler();
        /// <summary>
        /// We don't need to do extra cleanup for managed objects here.
        /// </summary>
        /// <param name="managedObj">Managed object to be cleaned up</param>
        public void CleanUpManagedData(object managedObj)
        {
            //No cleanup required
        }
        /// <summary>
        /// requires custom work to cleanup native data
        /// </summary>
        /// <param name="pNativeData">Pointer to the native data to be cleaned up</param>
        public void CleanUpNativeData(IntPtr pNativeData)
        {
            // Must release memory with the same allocator that
            // ByteArrayMarshaler.ByteArrayToPointer used.
            Marshal.FreeHGlobal(pNativeData);
        }
        /// <summary>
        ///  We don't need this method
        /// </summary>
        public int GetNativeDataSize()
        {
            // -1 tells the interop layer the native size is not fixed.
            return -1;
        }
        /// <summary>
        /// Convert a managed object into its native representation.
        /// </summary>
        /// <param name="managedObj">Managed object to be converted into a native pointer</param>
        /// <returns>Pointer to the native data</returns>
        public IntPtr MarshalManagedToNative(object managedObj)
        {
            // ISO-8859-1 maps each char to one byte; characters above U+00FF cannot be represented
            // and are replaced by the encoder's fallback byte.
            var encoded = ConvertToNullTerminatedBytes(managedObj);
            return ByteArrayMarshaler.ByteArrayToPointer(encoded);
        }
        /// <summary>
        /// Convert a native data object into its managed representation.
        /// </summary>
        /// <param name="pNativeData">The pointer to the native data</param>
        /// <returns>Object that is the native data converted to managed format</returns>
        public object MarshalNativeToManaged(IntPtr pNativeData)
        {
            var array = ByteArrayMarshaler.PointerToByteArray(pNativeData);
            if (array != null)
            {
                // Decodes with the same single-byte encoding used for writing, so Latin-1
                // passwords round-trip.
                return _iso8859_1Encoding.GetString(array);
            }
            return null;
        }
        /// <summary>
        /// required method for ICustomMarshaler
        /// </summary>
        public static ICustomMarshaler GetInstance(string cookie)
        {
            return Instance;
        }

        /// <summary>
        /// Helper method that converts a .net string into a Null terminated Byte array
        /// </summary>
        private static byte[] ConvertToNullTerminatedBytes(object managedObj)
        {
            // A null password becomes an empty string, so native code still receives a valid
            // pointer to a lone terminator. The appended char 0 encodes to the trailing zero byte.
            string password = $"{managedObj ?? ""}{(char)0}";
            return _iso8859_1Encoding.GetBytes(password);
        }
    }
}

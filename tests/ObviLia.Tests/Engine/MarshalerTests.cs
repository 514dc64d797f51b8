/*
 * Pins down the bytes that strings take to and from the native engine. Wide strings are UTF-32
 * with the terminator counted. Ordinary arguments are NUL-terminated UTF-8, passwords are Latin-1,
 * and dictionaries become one string joined by separator tokens. Every pointer produced here is
 * unmanaged memory, which is released with Marshal.FreeHGlobal once it has been read.
 */
using System.Runtime.InteropServices;
using System.Text;
using IronSoftware.Pdfium;
using Xunit;

namespace ObviLia.Tests.Engine
{
    /// <summary>
    /// The byte encodings strings take on their way to and from the native engine.
    /// </summary>
    public class MarshalerTests
    {
        /// <summary>
        /// Copies exactly length bytes and then frees the pointer, so the caller must not use the
        /// pointer afterwards. The length must include the terminator for the terminator to be
        /// checked.
        /// </summary>
        private static byte[] Read(IntPtr pointer, int length)
        {
            var bytes = new byte[length];
            Marshal.Copy(pointer, bytes, 0, length);
            Marshal.FreeHGlobal(pointer);
            return bytes;
        }

        [Fact]
        public void WideStringsRoundTripAsUtf32WithTheTerminatorCounted()
        {
            // The text has nine code points, including a character outside the Basic Multilingual
            // Plane. UTF-32 uses four bytes for each, so with the terminator the count is (9 + 1)
            // × 4 = 40.
            var text = "Grüße € 𝄞";
            var pointer = StringMarshaler.StringToWidePointer(text, out var byteCount);

            Assert.Equal(Encoding.UTF32.GetByteCount(text + "\0"), byteCount);
            Assert.Equal(text, StringMarshaler.PointerToString(pointer, byteCount));
            Marshal.FreeHGlobal(pointer);

            // Whitespace-only input gives a zero pointer and a count of 0 rather than allocating a
            // blank string.
            Assert.Equal(IntPtr.Zero, StringMarshaler.StringToWidePointer("  ", out byteCount));
            Assert.Equal(0, byteCount);
        }

        [Fact]
        public void ArgumentStringsAreNulTerminatedUtf8AndNullBecomesEmpty()
        {
            var marshaler = (ICustomMarshaler)StringMarshaler.Instance;

            // 'a' is 0x61 and 'é' is 0xC3 0xA9 in UTF-8, followed by a single zero terminator.
            Assert.Equal(new byte[] { 0x61, 0xC3, 0xA9, 0 }, Read(marshaler.MarshalManagedToNative("aé"), 4));
            // Null becomes a real pointer to an empty string, not a zero pointer.
            var empty = marshaler.MarshalManagedToNative(null);
            Assert.NotEqual(IntPtr.Zero, empty);
            Assert.Equal("", StringMarshaler.PointerToString(empty));
            Marshal.FreeHGlobal(empty);

            var narrow = StringMarshaler.StringToPointer("é", out var byteCount);
            // The count is the two UTF-8 bytes of 'é' plus the terminator, which is 3.
            Assert.Equal(3, byteCount);
            Assert.Equal("é", StringMarshaler.PointerToString(narrow));
            Marshal.FreeHGlobal(narrow);
        }

        [Fact]
        public void PasswordsAreLatin1AndUnmappableCharactersBecomeQuestionMarks()
        {
            var pointer = PasswordStringMarshaler.Instance.MarshalManagedToNative("pä€");

            // 'ä' is 0xE4 in Latin-1. The euro sign has no Latin-1 code, so it becomes '?'.
            Assert.Equal(new byte[] { (byte)'p', 0xE4, (byte)'?', 0 }, Read(pointer, 4));
        }

        [Fact]
        public void DictionariesRoundTripThroughTheSeparatedString()
        {
            var dict = new Dictionary<string, string> { ["Title"] = "Ünïcode", ["Author"] = "" };
            // Key and value are joined by one token and pairs by another. An empty value leaves
            // nothing after its token, and no pair separator follows the last pair.
            Assert.Equal("Title(:IRON)Ünïcode(,IRON)Author(:IRON)", DictStringMarshaler.DictionaryToString(dict));

            var pointer = DictStringMarshaler.DictToPointer(dict);
            Assert.Equal(dict, DictStringMarshaler.PointerToDict(pointer));
            Marshal.FreeHGlobal(pointer);

            // An empty dictionary gives a zero pointer, and a zero pointer reads back as null.
            Assert.Equal(IntPtr.Zero, DictStringMarshaler.DictToPointer(new Dictionary<string, string>()));
            Assert.Null(DictStringMarshaler.PointerToDict(IntPtr.Zero));

            // The second pair has no key/value token, so reading its value indexes past the split
            // result and throws.
            var broken = StringMarshaler.StringToPointer("Title(:IRON)A(,IRON)NoValue");
            Assert.Throws<IndexOutOfRangeException>(() => DictStringMarshaler.PointerToDict(broken));
            Marshal.FreeHGlobal(broken);
        }
    }
}
